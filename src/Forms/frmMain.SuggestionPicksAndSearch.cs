/*
 * Drives the main search box of the form. While the user types, it looks up similar person-name
 * parts and shows them in up to two extra hover lists beside the main suggestion hover. Picking a
 * suggestion rewrites the search text and either runs a search or refreshes the hovers. SearchMain
 * clears all four result panels, parses filters out of the text, and starts background threads for
 * the search types. The code shares state across these steps: the hover fields, the
 * interruptHoverSuggest flag (checked between slow steps), txtFindTopics, and the global include
 * and exclude filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.Engine.Data;
using System.Runtime.CompilerServices;
using System.Drawing;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.WCFSharedContracts;
using DorneRix.Akin.CommonAnalytics;
using DorneRix.Akin.CommonAnalytics.Compare;
using DorneRix.Akin.Engine.SearchIndexes;
using System.Threading;
namespace DorneRix.Akin.Forms
{
    public partial class frmMain : AkinFormBase
    {
        #region Additional hover suggestions from a search
        /// <summary>
        /// Runs only when the trimmed text has fewer than three spaces and no interruption is
        /// flagged. Two or more words produce combined full-name suggestions in the main hover and
        /// close the extra hovers. A single word puts first names in additionalSuggestHover1 and
        /// last names in additionalSuggestHover2, placed left to right. In every other case both
        /// extra hovers are closed. Form creation and updates go through Invoke so they happen on
        /// the window's UI thread.
        /// </summary>
        public void OpenAdditionalHoverSuggestForms(string searchText, TextBox textBox, Point location)
        {
            // Counts single space characters in the trimmed text. For example, "jon smith" gives 1
            // and goes on to the full-name step, while "a b c d" gives 3 and only closes the extra
            // hovers.
            int spaceCount = searchText.Trim().Count(i => i == ' ');
            if (spaceCount < 3 && !interruptHoverSuggest)
            {
                // Background scanning is paused before the search index is queried for similar
                // names.
                ScanManager.Instance.PauseProcessing();
                // The capacity of 20 is only an initial size hint; FindSimilarPersonNames fills
                // both lists in place.
                List<ClusterItemPersonNameEvaluation> firstNames = new List<ClusterItemPersonNameEvaluation>(20);
                List<ClusterItemPersonNameEvaluation> lastNames = new List<ClusterItemPersonNameEvaluation>(20);
                SearchIndexManager.FindSimilarPersonNames(searchText, firstNames, lastNames);
                List<ClusterItemPersonNameEvaluation> nameSuggestions = null;
                // Full names are combined only when the text has at least two words. With one word
                // nameSuggestions stays null, so the first-name and last-name branch is used
                // instead.
                if (spaceCount > 0)
                {
                    nameSuggestions = SearchIndexManager.GetPersonNameSuggestionsFromSimilarNamePartsFound(firstNames, lastNames).ToList();
                }
                // interruptHoverSuggest is rechecked after each slow step so a newer request can
                // abandon this pass; returning leaves the hovers as they were.
                if (interruptHoverSuggest)
                    return;

                // use name suggestions instead of remaining options
                if (nameSuggestions != null && nameSuggestions.Count > 0)
                {
                    // Each name is lowercased before title-case normalization, so the shown casing
                    // does not depend on how the index stored it.
                    List<string> fullNames = new List<string>(nameSuggestions.Count);
                    foreach (ClusterItemPersonNameEvaluation nameItem in nameSuggestions)
                        fullNames.Add(StringNormalization.NormalizeToTitleCaseLongString(nameItem.NameFound.ToLowerInvariant()));

                    // Full-name matches replace the main hover's list. The part-name hovers would
                    // then be redundant, so they are closed next.
                    suggestHover.SuggestionsListControl.ShowValueSuggestionsWithSearchResults(fullNames, true, false);

                    // close remaining hovers
                    CloseAdditionalSuggestHovers();
                }
                else if (firstNames.Count > 0 || lastNames.Count > 0)
                {
                    // Each invoker is created lazily and at most once per call.
                    MethodInvoker firstNameInvoker = null;
                    MethodInvoker lastNameInvoker = null;
                    MethodInvoker firstNameUpdateInvoker = null;
                    MethodInvoker lastNameUpdateInvoker = null;

                    if (firstNames.Count > 0)
                    {
                        // Moves location to the right edge of the main hover plus
                        // suggestHoverSeparation. For example, X 100, width 250 and separation 5
                        // give 355. Invoke runs the creation delegate synchronously, so the hover
                        // opens at this value before location moves again for the last-name hover.
                        location = new Point(location.X + suggestHover.Width + suggestHoverSeparation, location.Y);
                        List<string> names = new List<string>(firstNames.Count);
                        foreach (ClusterItemPersonNameEvaluation nameItem in firstNames)
                        {
                            // Stops building the list as soon as a newer request flags an
                            // interruption.
                            if (interruptHoverSuggest)
                                return;

                            names.Add(StringNormalization.NormalizeToTitleCaseLongString(nameItem.NameFound.ToLowerInvariant()));
                        }
                        // A first-name hover is created only if none is alive; an existing one is
                        // reused and just gets new contents.
                        if (additionalSuggestHover1 == null || additionalSuggestHover1.IsDisposed)
                        {
                            if (firstNameInvoker == null)
                                firstNameInvoker = delegate { ShowAdditionalHoverSuggestForFirstName(textBox, location); };
                            Invoke(firstNameInvoker);
                        }

                        // If an interruption arrived while the hover was being opened, the hover
                        // is closed so it does not keep stale suggestions.
                        if (interruptHoverSuggest)
                        {
                            if (additionalSuggestHover1 != null && !additionalSuggestHover1.IsDisposed)
                                Invoke(new MethodInvoker(delegate { additionalSuggestHover1.Close(); }));

                            return;
                        }

                        // Contents are pushed only to a hover that exists and is not disposed
                        // after the creation step.
                        if (additionalSuggestHover1 != null && !additionalSuggestHover1.IsDisposed)
                        {
                            if (firstNameUpdateInvoker == null)
                                firstNameUpdateInvoker = delegate { additionalSuggestHover1.SuggestionsListControl.ShowValueSuggestionsWithSearchResults(names, true, false); };
                            Invoke(firstNameUpdateInvoker);
                        }
                    }
                    else if (additionalSuggestHover1 != null && !additionalSuggestHover1.IsDisposed)
                    {
                        // With no similar first names, any open first-name hover is closed through
                        // its own Invoke.
                        additionalSuggestHover1.Invoke(new MethodInvoker(delegate { additionalSuggestHover1.Close(); }));
                    }

                    if (lastNames.Count > 0)
                    {
                        // When first names were shown, location already marks hover 1's left edge,
                        // so hover 2 goes past its width. For example, 355 plus width 200 plus
                        // separation 5 gives 560. Otherwise hover 2 takes the slot next to the
                        // main hover.
                        if (firstNames.Count > 0)
                        {
                            location = new Point(location.X + additionalSuggestHover1.Width + suggestHoverSeparation, location.Y);
                        }
                        else
                        {
                            location = new Point(location.X + suggestHover.Width + suggestHoverSeparation, location.Y);
                        }
                        if (interruptHoverSuggest)
                            return;

                        List<string> names = new List<string>(lastNames.Count);
                        foreach (ClusterItemPersonNameEvaluation nameItem in lastNames)
                        {
                            if (interruptHoverSuggest)
                                return;

                            names.Add(StringNormalization.NormalizeToTitleCaseLongString(nameItem.NameFound.ToLowerInvariant()));
                        }

                        // As with first names, the last-name hover is only created when no live
                        // one exists.
                        if (additionalSuggestHover2 == null || additionalSuggestHover2.IsDisposed)
                        {
                            if (lastNameInvoker == null)
                                lastNameInvoker = delegate { ShowAdditionalHoverSuggestForLastName(textBox, location); };
                            Invoke(lastNameInvoker);
                        }

                        // An interruption after opening closes the last-name hover and ends the
                        // pass.
                        if (interruptHoverSuggest)
                        {
                            if (additionalSuggestHover2 != null && !additionalSuggestHover2.IsDisposed)
                                additionalSuggestHover2.Invoke(new MethodInvoker(delegate { additionalSuggestHover2.Close(); }));
                            return;
                        }

                        if (additionalSuggestHover2 != null && !additionalSuggestHover2.IsDisposed)
                        {
                            if (lastNameUpdateInvoker == null)
                                lastNameUpdateInvoker = delegate { additionalSuggestHover2.SuggestionsListControl.ShowValueSuggestionsWithSearchResults(names, true, false); };
                            Invoke(lastNameUpdateInvoker);
                        }
                    }
                    else if (additionalSuggestHover2 != null && !additionalSuggestHover2.IsDisposed)
                    {
                        // With no similar last names, any open last-name hover is closed.
                        additionalSuggestHover2.Invoke(new MethodInvoker(delegate { additionalSuggestHover2.Close(); }));
                    }
                }
                else
                {
                    // No similar name parts at all: both extra hovers close and the main hover is
                    // left as it is.
                    if (additionalSuggestHover1 != null && !additionalSuggestHover1.IsDisposed)
                    {
                        additionalSuggestHover1.Invoke(new MethodInvoker(delegate { additionalSuggestHover1.Close(); }));
                    }

                    if (additionalSuggestHover2 != null && !additionalSuggestHover2.IsDisposed)
                    {
                        additionalSuggestHover2.Invoke(new MethodInvoker(delegate { additionalSuggestHover2.Close(); }));
                    }
                }
            }
            else
            {
                // Three or more spaces, or an interruption: the extra hovers close and no lookup
                // is done.
                if (additionalSuggestHover1 != null && !additionalSuggestHover1.IsDisposed)
                {
                    additionalSuggestHover1.Invoke(new MethodInvoker(delegate { additionalSuggestHover1.Close(); }));
                }

                if (additionalSuggestHover2 != null && !additionalSuggestHover2.IsDisposed)
                {
                    additionalSuggestHover2.Invoke(new MethodInvoker(delegate { additionalSuggestHover2.Close(); }));
                }
            }
        }

        /// <summary>
        /// Reports which hover holds focus: 0 for the main hover, 1 for the first-name hover, 2 for
        /// the last-name hover. The checks run in that order, so the first match wins.
        /// </summary>
        private int GetSuggestHoverIndex()
        {
            if (suggestHover != null && suggestHover.ContainsFocus)
                return 0;
            if (additionalSuggestHover1 != null && additionalSuggestHover1.ContainsFocus)
                return 1;
            if (additionalSuggestHover2 != null && additionalSuggestHover2.ContainsFocus)
                return 2;

            return -1;
        }

        private void SetSelectedSuggestedObjectHandler(InfoObjectAkin selectedSuggestObject)
        {
            // check if after adding the space the results will change.
            string previousText = txtFindTopics.Text;
            // A result of -1 means no hover has focus. It falls into the contact-suggest branch,
            // which then replaces the first word.
            int hoverIndex = GetSuggestHoverIndex();

            // The main hover was used. The search text becomes the stripped value and a search
            // runs. Afterwards all three hovers are closed, disposed and set to null, so the next
            // hover pass builds new forms.
            if (hoverIndex == 0)
            {
                // updating from a search
                txtFindTopics.Text = StringNormalization.StripEmailItemRelatedTokensFromString(selectedSuggestObject.CurrentValue);
                // The text box was already set on the line above, so SearchMain is told not to
                // change it again.
                SearchMain(txtFindTopics.Text, false, false);

                // check results
                ItemsListControl itemsControl = nameSearchResultsControl.ItemsControl;
                ListView itemView = itemsControl.lstItems;

                // Extra matching runs only when the name list holds between 1 and 15 items, is
                // showing search results, and the user had typed something before picking.
                if (itemView.Items.Count > 0 && itemView.Items.Count <= 15 && itemsControl.ShowingSearchResults && !string.IsNullOrEmpty(previousText))
                {
                    InfoObjectAkin filterInfoObject = selectedSuggestObject;
                    // Each token of the picked value is compared with the typed text. A token with
                    // Similarity below 1.0 that is not contained in the typed text goes into a
                    // second query. For example, a token "smith" with Similarity 0.4 and
                    // IsContained false is searched again.
                    List<TokenCompareResult> closestMatchedTokens = AkinStringComparer.GetClosestCorrespondingTokensFromTarget(
                        previousText, filterInfoObject.CurrentValue,
                        null, null, null).ToList();

                    if (closestMatchedTokens.Count > 0)
                    {
                        List<string> newAdditionalTokens = new List<string>(closestMatchedTokens.Count);
                        foreach (TokenCompareResult matchedToken in closestMatchedTokens)
                        {
                            if (matchedToken.Similarity < 1.0f && !matchedToken.IsContained)
                            {
                                newAdditionalTokens.Add(matchedToken.TargetToken);
                            }
                        }

                        // The extra query uses the current global include and exclude filters, the
                        // same ones SearchMain may have just set.
                        ICollection<SearchResultGeneric> extraResults = DataAccess.Instance.SearchTopicsAndItems(StringComposition.ComposeStringFromTokens(newAdditionalTokens),
                            false, GlobalFormOperations.ExcludeFilter, GlobalFormOperations.IncludeFilter,
                            true, true, true);

                        ICollection<InfoObjectSearchCompareResult> fullFilterResults = GlobalFormOperations.GetInfoObjectSearchResultsFromSearchResponses(extraResults,
                            false, true, DataAccess.Instance, false);

                        // A null conversion result is skipped. Otherwise each result is added both
                        // to the list view and to ItemSearchResults so the two stay in step.
                        if (fullFilterResults != null)
                        {
                            foreach (InfoObjectSearchCompareResult result in fullFilterResults)
                            {
                                itemsControl.AddItemToListView(result.ResultInfoObject, true, false, false, Color.Black,
                                    itemsControl.lstItems.HeaderStyle == ColumnHeaderStyle.Clickable);

                                itemsControl.ItemSearchResults.Add(result);
                            }
                        }
                    }
                }

                // close forms
                if (suggestHover != null && !suggestHover.IsDisposed)
                {
                    // After Close the field is checked again before Dispose and nulling, so the
                    // hover is released only while the field still holds it.
                    suggestHover.Close();
                    if (suggestHover != null)
                    {
                        suggestHover.Dispose();
                        suggestHover = null;
                    }
                }
                if (additionalSuggestHover1 != null && !additionalSuggestHover1.IsDisposed)
                {
                    additionalSuggestHover1.Close();
                    if (additionalSuggestHover1 != null)
                    {
                        additionalSuggestHover1.Dispose();
                        additionalSuggestHover1 = null;
                    }
                }
                if (additionalSuggestHover2 != null && !additionalSuggestHover2.IsDisposed)
                {
                    additionalSuggestHover2.Close();
                    if (additionalSuggestHover2 != null)
                    {
                        additionalSuggestHover2.Dispose();
                        additionalSuggestHover2 = null;
                    }
                }
            }
            else
            {
                // updating hover contact suggest
                string[] textSplit = previousText.Split(new char[] { ' ', ',' });
                // The previous text is split on spaces and commas and empty pieces are dropped.
                // For example, "Smith, Jon" gives ["Smith", "Jon"].
                List<string> currentWords = new List<string>(textSplit.Length);
                for (int i = 0; i < textSplit.Length; i++)
                {
                    if (!string.IsNullOrEmpty(textSplit[i]))
                        currentWords.Add(textSplit[i]);
                }

                // Hover index 1 replaces the first word and 2 the second. If the text has fewer
                // words than that, or no hover has focus, the first word is replaced. With no
                // words at all, the value becomes the only word.
                if (hoverIndex > 0 && hoverIndex - 1 < currentWords.Count)
                {
                    // For example, hoverIndex 2 with words ["jon", "smit"] replaces "smit", giving
                    // "jon" followed by the picked value.
                    currentWords[hoverIndex - 1] = selectedSuggestObject.CurrentValue;
                }
                else if (currentWords.Count > 0)
                {
                    currentWords[0] = selectedSuggestObject.CurrentValue;
                }
                else
                {
                    currentWords.Add(selectedSuggestObject.CurrentValue);
                }
                // Words are rejoined with single spaces and trimmed. Commas from the original text
                // are therefore not kept, so "Smith, Jon" comes back as "Smith Jon" with one word
                // replaced.
                string updatedText = string.Empty;
                foreach (string newWord in currentWords)
                {
                    updatedText += newWord + " ";
                }
                updatedText = updatedText.Trim();
                // After the text changes, HandleHoverSuggest is given the box's screen position so
                // the hovers reposition and refresh for the new words.
                txtFindTopics.Text = updatedText;

                // update hover positions and resul
                HandleHoverSuggest(null, txtFindTopics, panelFormBody.PointToScreen(txtFindTopics.Location));
            }
        }

        #endregion

        #region Searching Functions

        /// <summary>
        /// Everything runs inside Invoke on the form's thread: the box is reset, a search starts, a
        /// minimized window is restored, and the form moves to newLocation and comes to the front.
        /// </summary>
        public void SendSearchToUI(string searchText, Point newLocation)
        {
            Invoke(new MethodInvoker(delegate
            {
                // first clear the box contents, then re-write the string so that the form shows results
                txtFindTopics.Text = searchText;
                txtFindTopics.Text = string.Empty;
                // The box font is reset to the regular style and the text colour to black before
                // the search fills it.
                txtFindTopics.Font = new Font(txtFindTopics.Font.FontFamily, txtFindTopics.Font.Size, FontStyle.Regular);
                txtFindTopics.ForeColor = Color.Black;

                // Passing true for changeTextInSearchBox puts searchText back into the box, which
                // was emptied just above.
                SearchMain(searchText, true, false);

                if (WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Normal;

                Location = newLocation;
                // Setting TopMost and then clearing it raises the window above others without
                // leaving it pinned on top.
                TopMost = true;
                BringToFront();
                TopMost = false;

            }));

        }

        /// <summary>
        /// Clears all results, normalizes and parses the search text, and applies any filters found
        /// in it. It then starts one background thread for the selected results tab and a second
        /// thread that runs the remaining search types in sequence. searching is true only during
        /// this setup; it turns false once the threads have been started, not when they finish.
        /// </summary>
        public void SearchMain(string searchText, bool changeTextInSearchBox, bool searchItemsOnly)
        {
            searching = true;
            // Clearing runs before any thread starts; ClearAllResults waits on each control's
            // Invoke, so the panels are empty first.
            ClearAllResults();
            searchCompletedCount = 0;
            bool searchTopics = true;
            if (searchItemsOnly)
            {
                searchTopics = false;
            }

            // display the search text for a full title search
            if (string.IsNullOrEmpty(searchText))
            {
                searchText = txtFindTopics.Text;
            }
            else if (changeTextInSearchBox)
            {
                txtFindTopics.Text = searchText;
            }

            searchText = searchText.Trim();

            // The placeholder label text or blank input ends here with the results already cleared
            // and no search started.
            if (searchText == FindTopicLabel || string.IsNullOrEmpty(searchText))
            {
                searching = false;
                return;
            }

            GlobalMouseKeyboardHooker.UnhookFromGlobalMouseEvents();

            // with the search string, check if there are filters or relevance identifiers
            SearchFilter origExcludeFilter = GlobalFormOperations.ExcludeFilter;
            SearchFilter origIncludeFilter = GlobalFormOperations.IncludeFilter;

            // The notice appears if either original filter has any types set.
            if (origExcludeFilter != null && origExcludeFilter.TypesToFilter != null && origExcludeFilter.TypesToFilter.HasTypes()
                || origIncludeFilter != null && origIncludeFilter.TypesToFilter != null && origIncludeFilter.TypesToFilter.HasTypes())
            {
                // show indication that filters are on
                MethodInvoker showFiltersOnInvoker = delegate
                {
                    new MessageTransient("Filters are on!", 3000,
                       panelFormBody.PointToScreen(new Point(btnFilter.Location.X + 26, btnFilter.Location.Y + 5)),
                       new Size(90, 15));
                };
                Invoke(showFiltersOnInvoker);
            }

            // parse filter search if it is there
            SearchFilterRelevanceParsed parsedFilterRelevance = SearchFilterParsing.ParseSearchTextFilterAndRelevantPartsFromSearchString(searchText,
                GlobalsAkin.InfoTypesMap);
            // From here on every search thread uses the parsed SearchText, not the raw input.
            searchText = parsedFilterRelevance.SearchText;

            // An email received-or-sent specifier triggers the email results label's click handler
            // before selectedLabel is examined below.
            if (!string.IsNullOrEmpty(parsedFilterRelevance.EmailReceivedOrSentSpecifier))
            {
                lblEmailResults_Click(lblEmailResults, new EventArgs());
            }

            // Parsed filters replace the global ones only when present; otherwise the earlier
            // global filters stay in force.
            if (parsedFilterRelevance.ExcludeFilter != null)
            {
                GlobalFormOperations.ExcludeFilter = parsedFilterRelevance.ExcludeFilter;
            }

            if (parsedFilterRelevance.IncludeFilter != null)
            {
                GlobalFormOperations.IncludeFilter = parsedFilterRelevance.IncludeFilter;
            }

            Thread searchThread = null;

            // Parsing can leave no search text, in which case the results are cleared again and no
            // thread starts.
            if (!string.IsNullOrEmpty(searchText))
            {
                // The animations are shown only when the window handle exists and the form is not
                // disposed, since Invoke needs a live handle.
                if (IsHandleCreated && !IsDisposed)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        searchingGif1.Visible = true;
                        searchingGif2.Visible = true;
                        searchingGif3.Visible = true;
                        searchingGif4.Visible = true;
                    }));
                }

                // searchIndex marks the entry of searchTypeMethodsList already covered by the
                // dedicated thread, so the loop below skips it. The values 0 to 3 below must line
                // up with the positions of those methods in that list.
                int searchIndex = 0;

                // start search
                if (selectedLabel == lblNameResults)
                {
                    // Threads are marked as background so they do not keep the process alive on
                    // exit. Names and keyword searches get searchTopics, while content and email
                    // searches get false for that argument.
                    searchThread = new Thread(GuardSearch(delegate () { SearchNames(searchText, parsedFilterRelevance, searchItemsOnly, searchTopics, origExcludeFilter, origIncludeFilter, false); }));
                    searchThread.IsBackground = true;
                    searchThread.Start();
                }
                else if (selectedLabel == lblContentResults)
                {
                    searchIndex = 1;

                    searchThread = new Thread(GuardSearch(delegate () { SearchContent(searchText, parsedFilterRelevance, searchItemsOnly, false, origExcludeFilter, origIncludeFilter, false); }));
                    searchThread.IsBackground = true;
                    searchThread.Start();
                }
                else if (selectedLabel == lblEmailResults)
                {
                    searchIndex = 2;

                    searchThread = new Thread(GuardSearch(delegate () { SearchEmailToFrom(searchText, parsedFilterRelevance, searchItemsOnly, false, origExcludeFilter, origIncludeFilter, false); }));
                    searchThread.IsBackground = true;
                    searchThread.Start();
                }
                else if (selectedLabel == lblKeywordResults)
                {
                    searchIndex = 3;

                    searchThread = new Thread(GuardSearch(delegate () { SearchKeywordTags(searchText, parsedFilterRelevance, searchItemsOnly, searchTopics, origExcludeFilter, origIncludeFilter, false); }));
                    searchThread.IsBackground = true;
                    searchThread.Start();
                }

                // then loop through other search types
                Thread searchTypesThread = new Thread(GuardSearch(delegate ()
                {
                    int innerIndex = 0;

                    foreach (SearchTypeDelegate searchType in searchTypeMethodsList)
                    {
                        if (innerIndex != searchIndex)
                        {
                            bool lastSearchType = false;
                            if (innerIndex == searchTypeMethodsList.Count - 1)
                                lastSearchType = true;
                            searchType(searchText, parsedFilterRelevance, searchItemsOnly, searchTopics, origExcludeFilter, origIncludeFilter, lastSearchType);
                        }
                        innerIndex++;
                    }
                }));
                searchTypesThread.IsBackground = true;
                searchTypesThread.Start();
            }
            else
            {
                ClearAllResults();
            }
            searching = false;
        }
        /// <summary>
        /// Resets all four result controls the same way: topic nodes and item lists are cleared,
        /// sorting is removed, and ItemSearchResults and SearchedText are set to null. Each runs
        /// through its control's Invoke and the form is refreshed last.
        /// </summary>
        private void ClearAllResults()
        {
            // reset results
            nameSearchResultsControl.Invoke(new MethodInvoker(delegate
            {
                nameSearchResultsControl.TopicControl.ClearNodes(false);
                nameSearchResultsControl.ItemsControl.ClearList(true);
                nameSearchResultsControl.ItemsControl.lstItems.ListViewItemSorter = null;
                nameSearchResultsControl.ItemsControl.lstItems.Sorting = SortOrder.None;
                nameSearchResultsControl.ItemsControl.ItemSearchResults = null;
                nameSearchResultsControl.ItemsControl.SearchedText = null;
            }));
            // reset results
            contentSearchResultsControl.Invoke(new MethodInvoker(delegate
            {
                contentSearchResultsControl.TopicControl.ClearNodes(false);
                contentSearchResultsControl.ItemsControl.ClearList(true);
                contentSearchResultsControl.ItemsControl.lstItems.ListViewItemSorter = null;
                contentSearchResultsControl.ItemsControl.lstItems.Sorting = SortOrder.None;
                contentSearchResultsControl.ItemsControl.ItemSearchResults = null;
                contentSearchResultsControl.ItemsControl.SearchedText = null;
            }));
            // reset results
            emailToFromSearchResultsControl.Invoke(new MethodInvoker(delegate
            {
                emailToFromSearchResultsControl.TopicControl.ClearNodes(false);
                emailToFromSearchResultsControl.ItemsControl.ClearList(true);
                emailToFromSearchResultsControl.ItemsControl.lstItems.ListViewItemSorter = null;
                emailToFromSearchResultsControl.ItemsControl.lstItems.Sorting = SortOrder.None;
                emailToFromSearchResultsControl.ItemsControl.ItemSearchResults = null;
                emailToFromSearchResultsControl.ItemsControl.SearchedText = null;
            }));
            // reset results
            keyWordSearchResultsControl.Invoke(new MethodInvoker(delegate
            {
                keyWordSearchResultsControl.TopicControl.ClearNodes(false);
                keyWordSearchResultsControl.ItemsControl.ClearList(true);
                keyWordSearchResultsControl.ItemsControl.lstItems.ListViewItemSorter = null;
                keyWordSearchResultsControl.ItemsControl.lstItems.Sorting = SortOrder.None;
                keyWordSearchResultsControl.ItemsControl.ItemSearchResults = null;
                keyWordSearchResultsControl.ItemsControl.SearchedText = null;
            }));
            Invoke(new MethodInvoker(delegate
            {
                Refresh();
            }));
        }
        /// <summary>
        /// Rewrites a name query of more than three tokens (split on space, comma and period) when
        /// every token after the first has at most four characters. The result is the first token
        /// plus the rest joined with no spaces. For example, "Mary J. R. T. Lee" gives "Mary
        /// JRTLee". Any longer later token, or three or fewer tokens, leaves the text unchanged.
        /// </summary>
        private void CheckNameSearchTokenRepresentation(ref string searchText)
        {
            if (string.IsNullOrEmpty(searchText))
                return;

            string[] tokens = searchText.Split(new char[] { ' ', ',', '.' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length > 3)
            {
                bool allLaterTokensShort = true;
                StringBuilder joinedLaterTokens = new StringBuilder(20);
                for (int i = 1; i < tokens.Length; i++)
                {
                    if (tokens[i].Length > 4)
                    {
                        allLaterTokensShort = false;
                        break;
                    }
                    else
                    {
                        joinedLaterTokens.Append(tokens[i]);
                    }
                }
                if (allLaterTokensShort && joinedLaterTokens.Length > 0)
                {
                    searchText = tokens[0] + " " + joinedLaterTokens.ToString();
                }
            }
        }

        #endregion
    }
}
