/*
 * Handles the suggestion hover windows for the main form. One method moves focus between up to
 * three hover windows, the main suggestHover and additionalSuggestHover1 and 2, and highlights the
 * first entry of the list it lands on. The other method fills the main hover as text is typed. It
 * runs a combined topic and item search, then adds similar mailbox values, person-name suggestions
 * and people-only results, and finally opens the additional hovers when the global filters allow
 * it. Both methods share the three hover fields. GetSuggestions checks the shared
 * interruptHoverSuggest flag between steps and returns early once it is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using DorneRix.Akin.WCFSharedContracts;
using DorneRix.DynamicProcessing;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.Engine.SearchIndexes;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.CommonAnalytics;
using DorneRix.Akin.Engine.Data;

namespace DorneRix.Akin.Forms
{
    public partial class frmMain : AkinFormBase
    {
        /// <summary>
        /// Returns true only when focus moved to another hover that exists and is not disposed.
        /// Forward order is main, then 1, then 2, then back to main, and a missing window is
        /// skipped. For example, if focus is in main and hover 1 is disposed but hover 2 is open,
        /// Down moves to hover 2. Backward order is the reverse.
        /// </summary>
        private bool MoveNextHoverSuggestHandler(bool moveForward)
        {
            //Returns True if moved to another list to be able to prevent other Arrow Key actions if needed.
            bool moved = false;

            #region Determine List to Move To & Move/Open

            // Stays null when no move happens, so nothing is selected at the end.
            ListView itemsList = null;

            if (moveForward)
            {//Forward

                #region Arrow Downs

                // Forward from the main hover goes to the first additional hover, or to the second
                // if the first is missing.
                if (suggestHover != null && suggestHover.ContainsFocus)
                {
                    if (additionalSuggestHover1 != null && !additionalSuggestHover1.IsDisposed)
                    {
                        // The window being left is flagged with IsMoving before focus changes.
                        suggestHover.IsMoving = true;
                        // In this branch, Focus is routed through the form's Invoke.
                        Invoke(new MethodInvoker(() => additionalSuggestHover1.Focus()));
                        itemsList = additionalSuggestHover1.SuggestionsListControl.lstItems;
                        moved = true;
                    }
                    else if (additionalSuggestHover2 != null && !additionalSuggestHover2.IsDisposed)
                    {
                        suggestHover.IsMoving = true;
                        additionalSuggestHover2.Focus();
                        itemsList = additionalSuggestHover2.SuggestionsListControl.lstItems;
                        moved = true;
                    }
                }
                else if (additionalSuggestHover1 != null && additionalSuggestHover1.ContainsFocus)
                {
                    // Forward from hover 1 goes to hover 2, or wraps around to the main hover when
                    // hover 2 is missing.
                    if (additionalSuggestHover2 != null && !additionalSuggestHover2.IsDisposed)
                    {
                        additionalSuggestHover1.IsMoving = true;
                        additionalSuggestHover2.Focus();
                        itemsList = additionalSuggestHover2.SuggestionsListControl.lstItems;
                        moved = true;
                    }
                    else if (suggestHover != null && !suggestHover.IsDisposed)
                    {
                        additionalSuggestHover1.IsMoving = true;
                        suggestHover.Focus();
                        itemsList = suggestHover.SuggestionsListControl.lstItems;
                        moved = true;
                    }
                }
                else if (additionalSuggestHover2 != null && additionalSuggestHover2.ContainsFocus)
                {
                    // Wrapping forward from hover 2 to the main hover also requires the main list
                    // to hold at least one item. With an empty main list, focus goes to hover 1
                    // instead.
                    if (suggestHover != null && !suggestHover.IsDisposed && suggestHover.SuggestionsListControl.lstItems.Items.Count > 0)
                    {
                        additionalSuggestHover2.IsMoving = true;
                        suggestHover.Focus();
                        itemsList = suggestHover.SuggestionsListControl.lstItems;
                        moved = true;
                    }
                    else if (additionalSuggestHover1 != null && !additionalSuggestHover1.IsDisposed)
                    {
                        additionalSuggestHover2.IsMoving = true;
                        additionalSuggestHover1.Focus();
                        itemsList = additionalSuggestHover1.SuggestionsListControl.lstItems;
                        moved = true;
                    }
                }

                #endregion

            }
            else
            {//Backward

                #region Arrow Ups

                // Backward from the main hover prefers hover 2, then falls back to hover 1.
                if (suggestHover != null && suggestHover.ContainsFocus)
                {
                    if (additionalSuggestHover2 != null && !additionalSuggestHover2.IsDisposed)
                    {
                        suggestHover.IsMoving = true;
                        Invoke(new MethodInvoker(() => additionalSuggestHover2.Focus()));
                        itemsList = additionalSuggestHover2.SuggestionsListControl.lstItems;
                        moved = true;
                    }
                    else if (additionalSuggestHover1 != null && !additionalSuggestHover1.IsDisposed)
                    {
                        suggestHover.IsMoving = true;
                        Invoke(new MethodInvoker(() => additionalSuggestHover1.Focus()));
                        itemsList = additionalSuggestHover1.SuggestionsListControl.lstItems;
                        moved = true;
                    }
                }
                else if (additionalSuggestHover1 != null && additionalSuggestHover1.ContainsFocus)
                {
                    // Backward from hover 1 goes to the main hover, or to hover 2 if the main
                    // hover is gone.
                    if (suggestHover != null && !suggestHover.IsDisposed)
                    {
                        additionalSuggestHover1.IsMoving = true;
                        Invoke(new MethodInvoker(() => suggestHover.Focus()));
                        itemsList = suggestHover.SuggestionsListControl.lstItems;
                        moved = true;
                    }
                    else if (additionalSuggestHover2 != null && !additionalSuggestHover2.IsDisposed)
                    {
                        additionalSuggestHover1.IsMoving = true;
                        Invoke(new MethodInvoker(() => additionalSuggestHover2.Focus()));
                        itemsList = additionalSuggestHover2.SuggestionsListControl.lstItems;
                        moved = true;
                    }
                }
                else if (additionalSuggestHover2 != null && additionalSuggestHover2.ContainsFocus)
                {
                    // Backward from hover 2 goes to hover 1, or else to the main hover. Unlike the
                    // forward branch, this does not check the main hover's item count.
                    if (additionalSuggestHover1 != null && !additionalSuggestHover1.IsDisposed)
                    {
                        additionalSuggestHover2.IsMoving = true;
                        Invoke(new MethodInvoker(() => additionalSuggestHover1.Focus()));
                        itemsList = additionalSuggestHover1.SuggestionsListControl.lstItems;
                        moved = true;
                    }
                    else if (suggestHover != null && !suggestHover.IsDisposed)
                    {
                        additionalSuggestHover2.IsMoving = true;
                        Invoke(new MethodInvoker(() => suggestHover.Focus()));
                        itemsList = suggestHover.SuggestionsListControl.lstItems;
                        moved = true;
                    }
                }

                #endregion

            }

            // Focus and selection for the target list run on the form's thread. The selection is
            // cleared first, so the first item ends up as the only highlighted entry.
            if (itemsList != null)
            {
                Invoke(new MethodInvoker(() =>
                    {
                        itemsList.Focus();
                        if (itemsList.Items.Count > 0)
                        {
                            itemsList.SelectedItems.Clear();
                            itemsList.Items[0].Selected = true; //HighLight first item.
                        }
                    }));
            }

            #endregion

            // Callers use this result to suppress other arrow-key handling after a move.
            return moved;
        }

        /// <summary>
        /// Does nothing unless the main hover and its list control exist and are not disposed, the
        /// text is non-empty, and no interruption is pending. Each early return keeps whatever
        /// results were already shown.
        /// </summary>
        private void GetSuggestions(string searchText, TextBox textBox, Point location)
        {
            #region Local Control
            if (suggestHover != null && !suggestHover.IsDisposed && !suggestHover.SuggestionsListControl.IsDisposed && !string.IsNullOrEmpty(searchText) 
                && !interruptHoverSuggest)
            {//Basically note longer canceled out by new typed in value.
                // Any exception is traced and not rethrown, so a failed lookup never reaches the
                // caller.
                try
                {
                    //Common Information Search
                    var responseCombined = Engine.Data.DataAccess.Instance.SearchTopicsAndItemsCombinedResult(searchText, GlobalFormOperations.ExcludeFilter, GlobalFormOperations.IncludeFilter);
                    // This first search, using the global include and exclude filters, fills the
                    // main list. Later steps either add to these results or replace them.
                    suggestHover.SuggestionsListControl.ShowSearchResultItems(responseCombined, searchText, false);

                    // The ref call may rewrite names. searchText is kept as typed for display and
                    // for the length checks.
                    string names = searchText;
                    CheckNameSearchTokenRepresentation(ref names);

                    // Mailbox similarity only runs for more than three characters: "anna" (4)
                    // qualifies, "ann" does not.
                    if (searchText.Length > 3)
                    {//Grab all similar results also.
                        InfoObjectSearchCompareResult item;
                        InfoValueString infoValue = new InfoValueString();
                        infoValue.StartOrPreviousValue = names;
                        // Searches the email sender/receiver index for values similar to names.
                        var resultsMailbox = SearchIndexManager.EmailSenderReceiverSearchIndex.SearchForSimilarValues(infoValue, 100, 0.33f, 20);
                        List<InfoObjectSearchCompareResult> mailBoxResults = new List<InfoObjectSearchCompareResult>(resultsMailbox.ResultItems.Count);
                        foreach (ClusterItemGenericEvaluation result in resultsMailbox.ResultItems)
                        {
                            if (interruptHoverSuggest)
                            {
                                return;
                            }

                            // Each hit becomes a minimal InfoObjectAkin built from its original
                            // text, with a relation pointing to itself. This lets it be listed
                            // with the regular results and carry its similarity score.
                            InfoObjectAkin mailboxRecord = new InfoObjectAkin(0, result.OriginalTextualValue, string.Empty, string.Empty, string.Empty, InfoObjectTypes.None);
                            RelationMemberOfTopic memberOfRelation = new RelationMemberOfTopic(0, RelationTypes.Unknown, mailboxRecord, mailboxRecord, string.Empty, false, false);
                            mailboxRecord.Relations = new List<Relation>();
                            mailboxRecord.Relations.Add(memberOfRelation);
                            item = new InfoObjectSearchCompareResult(mailboxRecord, result.CompareResult.Similarity);
                            mailBoxResults.Add(item);
                        }
                        // The hits are added only after the loop finishes. An interruption inside
                        // the loop therefore shows none of them.
                        suggestHover.SuggestionsListControl.AddNewItemsToSearchResults(mailBoxResults);
                    }

                    // Counts spaces after trimming. "john smith" has 1, so text of up to three
                    // words (fewer than 3 spaces) goes through the person-name search.
                    int namePartsCount = names.Trim().Count(i => i == ' ');
                    if (namePartsCount < 3)
                    {//Check for top 2 Person name results and if Person not included, then add it if above 70% PersonName index score is.

                        #region Personal Name Search & People Extras

                        if (interruptHoverSuggest)
                        {
                            return;
                        }

                        List<ClusterItemPersonNameEvaluation> resultsPersonName = new List<ClusterItemPersonNameEvaluation>(20);
                        List<ClusterItemPersonNameEvaluation> resultsPersonNameParts = new List<ClusterItemPersonNameEvaluation>(20);
                        #region Text to show & Find Name Results

                        // Fills both lists passed in and returns summary data: token count,
                        // whether an exact match was found, the best score and the best-scoring
                        // name.
                        PersonNamePartSearchResultInfo recordInfo = SearchIndexManager.FindSimilarPersonNames(names, resultsPersonName, resultsPersonNameParts);

                        List<ClusterItemPersonNameEvaluation> suggestedNames = null;
                        if (interruptHoverSuggest)
                        {
                            return;
                        }
                        // Suggestions built from name parts are only produced when the text has
                        // more than one token. Otherwise suggestedNames stays null and the next
                        // two branches are skipped.
                        if (recordInfo.SearchTokensCount > 1)
                        {
                            suggestedNames = SearchIndexManager.GetPersonNameSuggestionsFromSimilarNamePartsFound(resultsPersonName, resultsPersonNameParts).ToList();
                        }

                        #endregion

                        // When the first search found nothing but a name suggestion exists, the
                        // search runs again on the top suggestion's name and replaces the main
                        // list. searchText is still passed as the text shown.
                        if ((responseCombined == null || responseCombined.Count == 0) && (suggestedNames != null && suggestedNames.Count > 0))
                        {//Take the name.
                            if (interruptHoverSuggest)
                            {
                                return;
                            }

                            #region Second Try, if no people results and name parse results found.
                            responseCombined = Engine.Data.DataAccess.Instance.SearchTopicsAndItemsCombinedResult(suggestedNames[0].NameFound, GlobalFormOperations.ExcludeFilter, GlobalFormOperations.IncludeFilter);

                            // The update is marshalled through nameSearchResultsControl's thread.
                            nameSearchResultsControl.Invoke(new MethodInvoker(() => suggestHover.SuggestionsListControl.ShowSearchResultItems(responseCombined, searchText, false)));

                            if (interruptHoverSuggest)
                            {
                                return;
                            }
                            #endregion
                        }
                        else if (suggestedNames != null && suggestedNames.Count > 0 && responseCombined != null && responseCombined.Count > 0 
                            && responseCombined.ToList()[0].ResultInfoObject.CurrentValue.Length > searchText.Length * 1.6)
                        {//Check for People Not Included.
                            //Response is longer
                            if (interruptHoverSuggest)
                            {
                                return;
                            }

                            List<string> longNameSuggestions = new List<string>(suggestedNames.Count);
                            foreach (ClusterItemPersonNameEvaluation item in suggestedNames)
                            {
                                // Each name is lowercased first, then title-cased, so mixed-case
                                // index values come out uniform.
                                longNameSuggestions.Add(StringNormalization.NormalizeToTitleCaseLongString(item.NameFound.ToLowerInvariant()));
                            }
                            suggestHover.SuggestionsListControl.ShowValueSuggestionsWithSearchResults(longNameSuggestions, true, false, false, false);

                        }

                        // The people check needs at least 5 characters, a single token, and either
                        // an exact match or a best score above 0.55. For example, "maria" with a
                        // best score of 0.6 qualifies.
                        if (searchText.Length >= 5 && recordInfo.SearchTokensCount == 1 && (recordInfo.ExactFound || recordInfo.HighestScoreFound > 0.55))
                        {//Check specifically People.
                            string specificName = searchText;
                            if (interruptHoverSuggest)
                            {
                                return;
                            }

                            // Without an exact match, the search uses the best-scoring indexed
                            // name in place of the typed text.
                            if (!recordInfo.ExactFound)
                            {
                                specificName = recordInfo.HighestScoringName;
                            }

                            // This filter includes only the Person type, and no exclude filter is
                            // applied to this search.
                            InformationTypesSpecification includePeopleOnly = new InformationTypesSpecification(GlobalsAkin.InfoTypesMap);
                            includePeopleOnly.SetType(GlobalsAkin.Person);
                            SearchFilter includeFilterPeopleOnly = new SearchFilter(includePeopleOnly, null, GlobalsAkin.InfoTypesMap);

                            responseCombined = Engine.Data.DataAccess.Instance.SearchTopicsAndItemsCombinedResult(specificName, null, includeFilterPeopleOnly, false, true, true, true);

                            List<InfoObjectSearchCompareResult> listAll = responseCombined.ToList();
                            List<InfoObjectSearchCompareResult> listPeopleOnly = new List<InfoObjectSearchCompareResult>(5);
                            if (interruptHoverSuggest)
                            {
                                return;
                            }

                            // Results are copied only when the search returned more than one item.
                            // A single result leaves listPeopleOnly empty, so nothing is added on
                            // top.
                            if (listAll.Count > 1)
                            {//Check for Mail contacts/boxes with same words
                                foreach (InfoObjectSearchCompareResult item in listAll)
                                {
                                    if (interruptHoverSuggest)
                                    {
                                        return;
                                    }
                                    listPeopleOnly.Add(item);
                                }
                            }

                            if (interruptHoverSuggest)
                            {
                                return;
                            }
                            // The copied results are placed at the top of the main list, ahead of
                            // the general results.
                            suggestHover.SuggestionsListControl.AddPeopleToTopOfSearchResultItems(listPeopleOnly);
                        }

                        #endregion
                    }

                    // The set of types, Person and Organization, that allows the additional hovers
                    // to open.
                    InformationTypesSpecification includeTypes = new InformationTypesSpecification(GlobalsAkin.InfoTypesMap);
                    includeTypes.SetType(GlobalsAkin.Person);
                    includeTypes.SetType(GlobalsAkin.Organization);

                    // The additional hovers open when there are no filters at all, or when the
                    // include filter contains Person or Organization. If only an exclude filter is
                    // set, they stay closed.
                    if ((GlobalFormOperations.ExcludeFilter == null && GlobalFormOperations.IncludeFilter == null) 
                        || (GlobalFormOperations.IncludeFilter != null && GlobalFormOperations.IncludeFilter.TypesToFilter.ContainsAnyTypes(includeTypes)))
                    {//No filters or Filters are only for People or Organizations.

                        #region Addition Hover Suggestions with Additional Forms

                        // Receives names, the possibly rewritten text, rather than searchText.
                        OpenAdditionalHoverSuggestForms(names, textBox, location);

                        #endregion
                    }

                    // The main hover closes only when it is empty and neither additional hover is
                    // open and visible. An empty main hover stays open beside a visible additional
                    // one.
                    if (suggestHover != null && suggestHover.SuggestionsListControl.lstItems.Items.Count == 0)
                    {
                        if (additionalSuggestHover1 == null || additionalSuggestHover1.IsDisposed || !additionalSuggestHover1.Visible)
                        {
                            if (additionalSuggestHover2 == null || additionalSuggestHover2.IsDisposed || !additionalSuggestHover2.Visible)
                            {
                                suggestHover.Invoke(new MethodInvoker(() => suggestHover.Close()));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ex != null)
                    {
                        // The error is logged with the method name and product version, and the
                        // suggestion lookup simply ends.
                        FileOperationsCommon.TraceException(ex, "frmMain.GetSuggestions", "Error getting suggestions", true, GlobalsAkin.ProductVersion);
                    }
                }
            }
            #endregion
        }
    }
}
