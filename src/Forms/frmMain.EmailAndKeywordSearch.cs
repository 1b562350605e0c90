/*
 * Runs two of the form's background searches and loads their results into two result controls,
 * making each UI change through a blocking Invoke on the UI thread. One search covers mail,
 * calendar items and events; the other covers keyword tags and leaves emails and events out. Text
 * holding commas or semicolons is split into terms, each term is searched on its own, and the
 * per-term responses are intersected and merged into one set. Both searches increment
 * searchCompletedCount, and whichever increment reaches 4 puts back the global include and exclude
 * filters the caller saved. The remaining helpers check one item against type, extension, keyword
 * and email specifier rules, and pull an identifier string out of a URL or an encoded string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Engine;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.SearchMatch;
using DorneRix.Akin.WCFSharedContracts;
using Microsoft.WindowsAPICodePack.Shell;

namespace DorneRix.Akin.Forms
{
    public partial class frmMain : AkinFormBase
    {
        #region SearchGenerateExecute
       
        /// <summary>
        /// Searches mail, calendar items and events for the text and shows the results in
        /// emailToFromSearchResultsControl, applying keyword and email specifier limits from
        /// parsedFilterRelevance when it is given.
        /// </summary>
        private void SearchEmailToFrom(string searchText, SearchFilterRelevanceParsed parsedFilterRelevance, bool searchItemsOnly, bool searchTopics,
            SearchFilter origExcludeFilter, SearchFilter origIncludeFilter, bool isLast)
        {
            // This filter is passed in the fourth argument position of SearchTopicsAndItems, where
            // DoMultiKeywordTagSearch passes its include filter, and the exclude position gets
            // null. Responses are therefore limited to the Email, CalendarItem and Event types set
            // below.
            SearchFilter excludeNothingAndNotTopic = new SearchFilter(new InformationTypesSpecification(GlobalsAkin.InfoTypesMap), GlobalsAkin.InfoTypesMap);
            InformationTypesSpecification excludeNothingAndNotTopicTypes = new InformationTypesSpecification(GlobalsAkin.InfoTypesMap);
            excludeNothingAndNotTopicTypes.SetType(GlobalsAkin.Email);
            excludeNothingAndNotTopicTypes.SetType(GlobalsAkin.CalendarItem);
            excludeNothingAndNotTopicTypes.SetType(GlobalsAkin.Event);
            excludeNothingAndNotTopic.TypesToFilter = excludeNothingAndNotTopicTypes;

            // This type set is handed to LoadTopicItemSearchResultsIntoControls. Every type is set
            // except Email, CalendarItem, Event and Item, which makes it the complement of the
            // searched types plus Item.
            InformationTypesSpecification excludeFilter = new InformationTypesSpecification(GlobalsAkin.InfoTypesMap);
            excludeFilter.SetAllTypesToTrueExcept(new List<InformationType>()
            {
                GlobalsAkin.Email, GlobalsAkin.CalendarItem, GlobalsAkin.Event, GlobalsAkin.Item
            });

            // Invoke blocks this worker thread until the UI thread has shown and checked the
            // similarity sort option, so the option is set before any results are loaded.
            emailToFromSearchResultsControl.Invoke(new MethodInvoker(() =>
            {
                emailToFromSearchResultsControl.radioSortBySimilarity.Visible = true;
                emailToFromSearchResultsControl.radioSortBySimilarity.Checked = true;
            }));


            // Any comma or semicolon switches to one search per term; otherwise the whole text is
            // one query. For example, "alice;bob" runs two searches whose results are then
            // intersected.
            if ((searchText.Contains(",")) || (searchText.Contains(";")))
            {
                // Two entries are kept per non-empty term, so the starting capacity of 4 fits a
                // two-term search.
                List<SearchResultGeneric> resultsList = new List<SearchResultGeneric>(4), queryResSet = null;

                List<List<KeyValuePair<uint, double?>>> finalSet = new List<List<KeyValuePair<uint, double?>>>(2);

                string[] queryTerms = searchText.Split(new char[] { ',', ';' });

                foreach (string query in queryTerms)
                {
                    // Only empty strings are skipped, so "a,,b" runs two searches. A term made of
                    // spaces, such as the middle of "a, ,b", is still searched, and terms are not
                    // trimmed, so leading spaces stay part of the query.
                    if (!String.IsNullOrEmpty(query))
                    {
                        // Both paths of this method use the Experimental2 relevance type; the
                        // keyword tag search below passes no relevance type at all.
                        queryResSet = DataAccess.Instance.SearchTopicsAndItems(query, true, null, excludeNothingAndNotTopic, true, searchTopics, true, new AkinFuzzyRelevanceType(FuzzyRelevanceTypesBuiltIn.Experimental2)).ToList();
                        // Only the first two entries of each response are kept, in order, and this
                        // pairing is what IntersectAndMergeMultiQueryTopicItemResponsesSet
                        // receives. A response with fewer than two entries makes the indexer throw
                        // ArgumentOutOfRangeException.
                        resultsList.Add(queryResSet[0]);
                        resultsList.Add(queryResSet[1]);
                    }
                }

                // Folds the per-term pairs into the nested lists of id and nullable score pairs
                // that the loader accepts.
                finalSet = GlobalFormOperations.IntersectAndMergeMultiQueryTopicItemResponsesSet(resultsList);

                emailToFromSearchResultsControl.Invoke(new MethodInvoker(() =>
                {
                    emailToFromSearchResultsControl.TopicControl.UseFiltersForListViewSearchResults = true;
                    emailToFromSearchResultsControl.ItemsControl.UsesFilters = true;
                    List<string> filterOutKeyWordsList = null;
                    string emailOutSpecifier = null;

                    // Works out the keyword list and the email specifier passed to the loader.
                    // Explicit RelevantKeyWords take priority. SearchText is split into keywords
                    // only when a specifier is given and no keywords were parsed. With no parsed
                    // relevance, both values stay null.
                    if (parsedFilterRelevance != null)
                    {
                        if ((parsedFilterRelevance.RelevantKeyWords != null) && (parsedFilterRelevance.RelevantKeyWords.Count > 0))
                        {
                            filterOutKeyWordsList = parsedFilterRelevance.RelevantKeyWords.ToList();
                        }

                        if (!String.IsNullOrEmpty(parsedFilterRelevance.EmailReceivedOrSentSpecifier))
                        {
                            emailOutSpecifier = parsedFilterRelevance.EmailReceivedOrSentSpecifier;

                            if ((filterOutKeyWordsList == null) && (!String.IsNullOrEmpty(parsedFilterRelevance.SearchText)))
                            {
                                // Example: SearchText " alice ; Bob," splits into " alice ", "
                                // Bob" and "", and becomes ["ALICE", "BOB"] after trimming,
                                // upper-casing and dropping the empty piece. Upper case lines up
                                // with the upper-cased item keywords that CheckItemPassesFilter
                                // compares against.
                                string[] kwds = parsedFilterRelevance.SearchText.Split(new char[] { ',', ';' });

                                filterOutKeyWordsList = new List<string>(kwds.Length);

                                string keyWordNormalized;

                                foreach (string keyWordOrg in kwds)
                                {
                                    keyWordNormalized = keyWordOrg.Trim().ToUpperInvariant();

                                    if (!String.IsNullOrEmpty(keyWordNormalized))
                                    {
                                        filterOutKeyWordsList.Add(keyWordNormalized);
                                    }
                                }
                            }
                        }
                    }
                    // The type set passed here is the one built above, not the SearchFilter
                    // parameters. The caller's original filters are used only for the restore at
                    // the end.
                    GlobalFormOperations.LoadTopicItemSearchResultsIntoControls(finalSet, emailToFromSearchResultsControl.TopicControl, emailToFromSearchResultsControl.ItemsControl, null, DataAccess.Instance, searchText, filterOutKeyWordsList, emailOutSpecifier, searchItemsOnly, excludeFilter, 0);
                    emailToFromSearchResultsControl.LblItems.Text = "Emails having keyword tags like search";
                    emailToFromSearchResultsControl.LblTopics.Text = "Use this pane to look at email context";
                }));
            }
            else
            {
                // Single-query path: the whole text is searched once with the same include filter
                // and relevance type. The full response collection, not just its first two
                // entries, goes to the loader.
                ICollection<SearchResultGeneric> responsesKeyWords = DataAccess.Instance.SearchTopicsAndItems(searchText, true, null, excludeNothingAndNotTopic, true, searchTopics, true, new AkinFuzzyRelevanceType(FuzzyRelevanceTypesBuiltIn.Experimental2));

                keyWordSearchResultsControl.Invoke(new MethodInvoker(() =>
                {
                    emailToFromSearchResultsControl.TopicControl.UseFiltersForListViewSearchResults = true;
                    emailToFromSearchResultsControl.ItemsControl.UsesFilters = true;
                    List<string> filterOutKeyWordsList = null;
                    string emailOutSpecifier = null;

                    if (parsedFilterRelevance != null)
                    {
                        if ((parsedFilterRelevance.RelevantKeyWords != null) && (parsedFilterRelevance.RelevantKeyWords.Count > 0))
                        {
                            filterOutKeyWordsList = parsedFilterRelevance.RelevantKeyWords.ToList();
                        }

                        if (!String.IsNullOrEmpty(parsedFilterRelevance.EmailReceivedOrSentSpecifier))
                        {
                            emailOutSpecifier = parsedFilterRelevance.EmailReceivedOrSentSpecifier;

                            if ((filterOutKeyWordsList == null) && (!String.IsNullOrEmpty(parsedFilterRelevance.SearchText)))
                            {
                                string[] kwds = parsedFilterRelevance.SearchText.Split(new char[] { ',', ';' });

                                filterOutKeyWordsList = new List<string>(kwds.Length);

                                string keyWordNormalized;

                                foreach (string keyWordOrg in kwds)
                                {
                                    keyWordNormalized = keyWordOrg.Trim().ToUpperInvariant();

                                    if (!String.IsNullOrEmpty(keyWordNormalized))
                                    {
                                        filterOutKeyWordsList.Add(keyWordNormalized);
                                    }
                                }
                            }
                        }
                    }


                    GlobalFormOperations.LoadTopicItemSearchResultsIntoControls(responsesKeyWords, emailToFromSearchResultsControl.TopicControl, emailToFromSearchResultsControl.ItemsControl, null, DataAccess.Instance, searchText, filterOutKeyWordsList, emailOutSpecifier, searchItemsOnly, excludeFilter, 0);
                    emailToFromSearchResultsControl.LblItems.Text = "Emails having keyword tags like search";
                    emailToFromSearchResultsControl.LblTopics.Text = "Use this pane to look at email context";
                }));

                
            }

            // Lets make sure that filters we may have changed be reset, they may have been restored or
            // not depending on when this thread actually completes
            // Four searches each increment this counter, and only the one that reaches 4 restores
            // the original global filters. The increment is atomic, so two threads finishing
            // together cannot skip 4.
            if (System.Threading.Interlocked.Increment(ref searchCompletedCount) == 4)
            {
                // The restore runs only after this search's results are loaded, because each
                // Invoke above blocks until the UI thread has finished.
                GlobalFormOperations.ExcludeFilter = origExcludeFilter;
                GlobalFormOperations.IncludeFilter = origIncludeFilter;
            }

            this.Invoke(new MethodInvoker(() =>
            {
                // The busy indicator is hidden whatever count was reached, so it reflects this
                // search alone and not the group of four.
                this.searchingGif3.Visible = false;
            }));
        }

        /// <summary>
        /// Searches keyword tags across items and topics while excluding emails and events, and
        /// shows the results in keyWordSearchResultsControl. Text containing two or more spaces is
        /// also treated as a multi-term query.
        /// </summary>
        private void SearchKeywordTags(string searchText, SearchFilterRelevanceParsed parsedFilterRelevance, bool searchItemsOnly, bool searchTopics,
            SearchFilter origExcludeFilter, SearchFilter origIncludeFilter, bool isLast)
        {
            SearchFilter excludeFilter;
            List<SearchResultGeneric> resultsList;

            keyWordSearchResultsControl.Invoke(new MethodInvoker(() =>
            {
                keyWordSearchResultsControl.radioSortBySimilarity.Visible = true;
                keyWordSearchResultsControl.radioSortBySimilarity.Checked = true;
            }));

            // This Email and Event set serves two purposes: it is the exclude filter's types when
            // no global exclude filter exists, and it is the type set handed to the loader.
            InformationTypesSpecification emailType= new InformationTypesSpecification(GlobalsAkin.InfoTypesMap);
            emailType.SetType(GlobalsAkin.Email);
            emailType.SetType(GlobalsAkin.Event);

            if (GlobalFormOperations.ExcludeFilter != null)
            {
                // Email and Event are set on the object Copy returns rather than on
                // GlobalFormOperations.ExcludeFilter itself. The search keeps the other exclusions
                // already in the global filter and adds these two.
                excludeFilter = GlobalFormOperations.ExcludeFilter.Copy();
                excludeFilter.TypesToFilter.SetType(GlobalsAkin.Email);
                excludeFilter.TypesToFilter.SetType(GlobalsAkin.Event);
            }
            else
            {
                // With no global exclude filter, a new one excludes only emails and events. Its
                // TypesToFilter is the same emailType object that is later passed to the loader.
                excludeFilter = new SearchFilter(new InformationTypesSpecification(GlobalsAkin.InfoTypesMap), GlobalsAkin.InfoTypesMap);
                excludeFilter.TypesToFilter = emailType;
            }

            // finalSet is filled only on the comma path or when doMultiQuery is true; otherwise it
            // stays null and the single response is loaded instead.
            resultsList = null;
            List<List<KeyValuePair<uint, double?>>> finalSet = null;

            if ((searchText.Contains(",")) || (searchText.Contains(";")))
            {
                // Comma or semicolon text: each term is searched with the exclude filter and no
                // include filter, and the per-term pairs are then intersected and merged.
                resultsList = DoMultiKeywordTagSearch(searchText, excludeFilter, null, searchTopics);

                finalSet = GlobalFormOperations.IntersectAndMergeMultiQueryTopicItemResponsesSet(resultsList);

                keyWordSearchResultsControl.Invoke(new MethodInvoker(() =>
                {
                    keyWordSearchResultsControl.TopicControl.UseFiltersForListViewSearchResults = true;
                    keyWordSearchResultsControl.ItemsControl.UsesFilters = true;
                    List<string> filterOutKeyWordsList = null;
                    string emailOutSpecifier = null;

                    if (parsedFilterRelevance != null)
                    {
                        if ((parsedFilterRelevance.RelevantKeyWords != null) && (parsedFilterRelevance.RelevantKeyWords.Count > 0))
                        {
                            filterOutKeyWordsList = parsedFilterRelevance.RelevantKeyWords.ToList();
                        }

                        if (!String.IsNullOrEmpty(parsedFilterRelevance.EmailReceivedOrSentSpecifier))
                        {
                            emailOutSpecifier = parsedFilterRelevance.EmailReceivedOrSentSpecifier;

                            if ((filterOutKeyWordsList == null) && (!String.IsNullOrEmpty(parsedFilterRelevance.SearchText)))
                            {
                                string[] kwds = parsedFilterRelevance.SearchText.Split(new char[] { ',', ';' });

                                filterOutKeyWordsList = new List<string>(kwds.Length);

                                string keyWordNormalized;

                                foreach (string keyWordOrg in kwds)
                                {
                                    keyWordNormalized = keyWordOrg.Trim().ToUpperInvariant();

                                    if (!String.IsNullOrEmpty(keyWordNormalized))
                                    {
                                        filterOutKeyWordsList.Add(keyWordNormalized);
                                    }
                                }
                            }
                        }
                    }

                    // Multi-term results are loaded with 2000 as the final argument, the same
                    // value the space-separated multi-query path uses; the single-phrase path uses
                    // 100.
                    GlobalFormOperations.LoadTopicItemSearchResultsIntoControls(finalSet, keyWordSearchResultsControl.TopicControl, keyWordSearchResultsControl.ItemsControl, null, DataAccess.Instance, searchText, filterOutKeyWordsList, emailOutSpecifier, searchItemsOnly, emailType, 2000);
                    keyWordSearchResultsControl.LblItems.Text = "Items having keyword tags like search";
                    keyWordSearchResultsControl.LblTopics.Text = "Topics having keyword tags like search";
                }));

            }
            else
            {
                bool doMultiQuery = false;
                // Counts spaces, not words, as the length before minus the length after removing
                // spaces. "red big car" has 2 spaces and runs as a multi-query, while "red car"
                // has 1 and stays single. "red  car", with a double space, also counts 2.
                int wordCnt = searchText.Length - searchText.Replace(" ", string.Empty).Length;

                if (wordCnt >= 2)
                {
                    doMultiQuery = true;
                }

                // The whole phrase is always searched, also in multi-query mode, because its
                // response is appended to the multi-query list below.
                ICollection<SearchResultGeneric> responsesKeyWords = DataAccess.Instance.SearchTopicsAndItems(searchText, true, excludeFilter, null, true, searchTopics, true);

                if (doMultiQuery)
                {
                    // "red big car" becomes "red,big,car". Consecutive spaces produce empty terms,
                    // which DoMultiKeywordTagSearch skips.
                    string multq = searchText.Replace(" ", ",");
                    resultsList = DoMultiKeywordTagSearch(multq, excludeFilter, null, searchTopics);

                    // Enforce logic that the even fobbed off single query, must also meet all in the list requirements
                    resultsList.Add(responsesKeyWords.ToList()[0]);
                    // A response with fewer than two entries makes this indexer throw
                    // ArgumentOutOfRangeException.
                    resultsList.Add(responsesKeyWords.ToList()[1]);

                    finalSet = GlobalFormOperations.IntersectAndMergeMultiQueryTopicItemResponsesSet(resultsList);
                }

                keyWordSearchResultsControl.Invoke(new MethodInvoker(() =>
                {
                    keyWordSearchResultsControl.TopicControl.UseFiltersForListViewSearchResults = true;
                    keyWordSearchResultsControl.ItemsControl.UsesFilters = true;
                    List<string> filterOutKeyWordsList = null;
                    string emailOutSpecifier = null;

                    if (parsedFilterRelevance != null)
                    {
                        if ((parsedFilterRelevance.RelevantKeyWords != null) && (parsedFilterRelevance.RelevantKeyWords.Count > 0))
                        {
                            filterOutKeyWordsList = parsedFilterRelevance.RelevantKeyWords.ToList();
                        }

                        if (!String.IsNullOrEmpty(parsedFilterRelevance.EmailReceivedOrSentSpecifier))
                        {
                            emailOutSpecifier = parsedFilterRelevance.EmailReceivedOrSentSpecifier;

                            if ((filterOutKeyWordsList == null) && (!String.IsNullOrEmpty(parsedFilterRelevance.SearchText)))
                            {
                                string[] kwds = parsedFilterRelevance.SearchText.Split(new char[] { ',', ';' });

                                filterOutKeyWordsList = new List<string>(kwds.Length);

                                string keyWordNormalized;

                                foreach (string keyWordOrg in kwds)
                                {
                                    keyWordNormalized = keyWordOrg.Trim().ToUpperInvariant();

                                    if (!String.IsNullOrEmpty(keyWordNormalized))
                                    {
                                        filterOutKeyWordsList.Add(keyWordNormalized);
                                    }
                                }
                            }
                        }
                    }

                    // doMultiQuery, captured by the lambda, decides what is loaded: the
                    // full-phrase response with 100, or the intersected set with 2000 as the final
                    // argument.
                    if (!doMultiQuery)
                    {
                        GlobalFormOperations.LoadTopicItemSearchResultsIntoControls(responsesKeyWords, keyWordSearchResultsControl.TopicControl, keyWordSearchResultsControl.ItemsControl, null, DataAccess.Instance, searchText, filterOutKeyWordsList, emailOutSpecifier, searchItemsOnly, emailType, 100);
                    }
                    else
                    {
                        GlobalFormOperations.LoadTopicItemSearchResultsIntoControls(finalSet, keyWordSearchResultsControl.TopicControl, keyWordSearchResultsControl.ItemsControl, null, DataAccess.Instance, searchText, filterOutKeyWordsList, emailOutSpecifier, searchItemsOnly, emailType, 2000);
                    }

                    keyWordSearchResultsControl.LblItems.Text = "Items having keyword tags like search";
                    keyWordSearchResultsControl.LblTopics.Text = "Topics having keyword tags like search";
                }));
            }

            // Lets make sure that filters we may have changed be reset, they may have been restored or
            // not depending on when this thread actually completes
            if (System.Threading.Interlocked.Increment(ref searchCompletedCount) == 4)
            {
                GlobalFormOperations.ExcludeFilter = origExcludeFilter;
                GlobalFormOperations.IncludeFilter = origIncludeFilter;
            }

            this.Invoke(new MethodInvoker(() =>
            {
                this.searchingGif4.Visible = false;
            }));
        }

        /// <summary>
        /// Runs one SearchTopicsAndItems call per non-empty term of comma- or semicolon-separated
        /// text. It returns the first two entries of each response in term order, so the list holds
        /// two entries per searched term. Empty text, or text made only of separators, returns an
        /// empty list because every split piece is empty.
        /// </summary>
        private List<SearchResultGeneric> DoMultiKeywordTagSearch(string searchText, SearchFilter excludeFilter, SearchFilter includeFilter, bool searchTopics)
        {
            List<SearchResultGeneric> queryResSetProc = new List<SearchResultGeneric>(4), queryResSet = null;

            string[] queryTerms = searchText.Split(new char[] { ',', ';' });

            foreach (string query in queryTerms)
            {
                if (!String.IsNullOrEmpty(query))
                {
                    queryResSet = DataAccess.Instance.SearchTopicsAndItems(query, true, excludeFilter, includeFilter, true, searchTopics, true).ToList();
                    queryResSetProc.Add(queryResSet[0]);
                    queryResSetProc.Add(queryResSet[1]);
                }
            }

            return queryResSetProc;
        }

        /// <summary>
        /// Decides whether one item passes a type and extension stage and then a keyword and
        /// specifier stage. Filters in parsedFilterRelevance replace the matching parameters when
        /// they are set.
        /// </summary>
        private bool CheckItemPassesFilter(InfoObjectAkin item, SearchFilter excludeFilter, SearchFilter includeFilter, SearchFilterRelevanceParsed parsedFilterRelevance)
        {
            bool result = false;
            bool haveFilter = false;
            bool failByType = false;

            SearchFilter exFind = excludeFilter;
            SearchFilter inFind = includeFilter;

            if (parsedFilterRelevance != null)
            {
                if (parsedFilterRelevance.ExcludeFilter != null)
                {
                    exFind = parsedFilterRelevance.ExcludeFilter;
                }

                if (parsedFilterRelevance.IncludeFilter != null)
                {
                    inFind = parsedFilterRelevance.IncludeFilter;
                }
            }

            // haveFilter is true when either filter exists; with neither, the type stage passes
            // every item.
            if ((exFind != null) || (inFind != null))
            {
                haveFilter = true;
            }

            // An exclude type set sharing any type with the item marks it as failed; an empty
            // (IsNone) set never does.
            if (haveFilter && (exFind != null) && !(exFind.TypesToFilter.IsNone))
            {
                if (exFind.TypesToFilter.ContainsAnyTypes(item.GeneralItemTypes))
                {
                    failByType = true;
                }
            }

            if (haveFilter && (exFind != null) && !String.IsNullOrEmpty(exFind.FileExtensionFilters))
            {
                // Extensions are matched with a trailing comma, so the filter string must end each
                // extension with a comma. Example: ".doc" matches ".pdf,.doc," but not
                // ".pdf,.doc", and it does not match ".docx,".
                if (!String.IsNullOrEmpty(item.FileExtension) && exFind.FileExtensionFilters.Contains(item.FileExtension + ","))
                {
                    failByType = true;
                }
            }

            // The type stage passes when there is no filter, when the include types or include
            // extensions match, when an exclude type set or extension list exists and the item did
            // not fail it, or when the item is TopicOnly. Because these tests are ORed, an include
            // match outweighs an exclude failure. An item facing only an empty include filter
            // fails.
            if (!haveFilter || (haveFilter && ((inFind != null) && !(inFind.TypesToFilter.IsNone) && inFind.TypesToFilter.ContainsAnyTypes(item.GeneralItemTypes))
                || ((inFind != null) && !String.IsNullOrEmpty(inFind.FileExtensionFilters) && !String.IsNullOrEmpty(item.FileExtension) && inFind.FileExtensionFilters.Contains(item.FileExtension + ","))
                || ((exFind != null) && !(exFind.TypesToFilter.IsNone) && !failByType)
                || ((exFind != null) && !String.IsNullOrEmpty(exFind.FileExtensionFilters)) && !failByType
                || (haveFilter && item.GeneralItemTypes.GetIsType(GlobalsAkin.TopicOnly))
                ))
            {
                // Keyword stage: with no parsed relevance, or with neither keywords nor a
                // specifier, the item passes on type alone.
                if (parsedFilterRelevance != null)
                {
                    if (((parsedFilterRelevance.RelevantKeyWords != null) && (parsedFilterRelevance.RelevantKeyWords.Count > 0))
                              || (!String.IsNullOrEmpty(parsedFilterRelevance.EmailReceivedOrSentSpecifier)))
                    {
                        // No specifier is set here, so reaching this branch means the keyword list
                        // is non-empty.
                        if (String.IsNullOrEmpty(parsedFilterRelevance.EmailReceivedOrSentSpecifier))
                        {
                            // The item must have every keyword. Keywords are compared against the
                            // upper-cased item keywords, so they must already be upper case to match.
                            bool pass = parsedFilterRelevance.RelevantKeyWords.All(keyWordRef => item.KeyWords.ToUpperInvariant().Contains(keyWordRef));

                            if (pass)
                            {
                                result = true;
                            }
                        }
                        else if (item.IsEmail)
                        {
                            if (!String.IsNullOrEmpty(parsedFilterRelevance.EmailReceivedOrSentSpecifier))
                            {
                                // With a specifier set, only emails reach this point; any other
                                // item keeps result false.
                                bool pass = false;

                                // With keywords, every keyword must appear in the item keywords
                                // and CurrentValue must hold the marker "[" + specifier + ":".
                                // Without keywords, the whole upper-cased SearchText must appear
                                // in the item keywords instead. The marker is matched
                                // case-sensitively: for a specifier S, CurrentValue must contain
                                // "[S:".
                                if ((parsedFilterRelevance.RelevantKeyWords != null) && (parsedFilterRelevance.RelevantKeyWords.Count > 0))
                                {

                                    // As above, every keyword is needed, together with the
                                    // "[specifier:" marker in the item's current value.
                                    pass = parsedFilterRelevance.RelevantKeyWords.All(keyWordRef => item.KeyWords.ToUpperInvariant().Contains(keyWordRef) && item.CurrentValue.Contains("[" + parsedFilterRelevance.EmailReceivedOrSentSpecifier + ":"));
                                }
                                else if (item.CurrentValue.Contains("[" + parsedFilterRelevance.EmailReceivedOrSentSpecifier + ":") && item.KeyWords.ToUpperInvariant().Contains(parsedFilterRelevance.SearchText.ToUpperInvariant()))
                                {
                                    pass = true;
                                }

                                if (pass)
                                {
                                    result = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        result = true;
                    }
                }
                else
                {
                    result = true;
                }
            }

            return result;
        }

        #endregion


        /// <summary>
        /// Returns the text after the last "/" in url, or an empty string when there is no slash or
        /// the slash is the last character. Example: "a/b/XYZ" gives "XYZ".
        /// </summary>
        private string ParseEntryIdFromMapiUrl(string url)
        {
            string entryId = "";

            int i = -1;
            // The scan runs backwards from the end and stops at the first slash it meets, which is
            // the last slash in the string.
            for (int max = url.Length - 1; max > -1; max--)
            {
                if (url.Substring(max, 1) == "/")
                {
                    i = max;
                    break;
                }
            }

            if (i > -1)
            {
                // The length url.Length - (i + 1) reaches the end of the string; it is 0 for a
                // trailing slash, which yields "".
                entryId = url.Substring(i + 1, url.Length - (i + 1));
            }

            return entryId;
        }

        /// <summary>
        /// Turns each input character into two upper-case hex digits: the character's 16-bit code
        /// minus a fixed offset, keeping only the low byte. The output is twice the input length.
        /// Example: a character with code 0xAC41 gives 0x41 and appends "41".
        /// </summary>
        private string GetEntryIdFromEncodedStringWDS30(string strEIDEncoded)
        {
            int iIndex;
            StringBuilder strEID = new StringBuilder(strEIDEncoded.Length);
            int iLength = strEIDEncoded.Length;
            UInt64 ui32Chunk = 0xAC00;

            for (iIndex = 0; iIndex < iLength; iIndex++)
            {
                // The subtraction is done on UInt64 in the default unchecked context, so a code
                // below the offset wraps instead of throwing. The next line keeps only the low 8
                // bits either way; for example, 0xABFF gives a low byte of 0xFF and appends "FF".
                UInt64 ui32Val = (strEIDEncoded[iIndex] & (UInt64)0xFFFF) - ui32Chunk;
                strEID.AppendFormat("{0:X2}", ((byte)(ui32Val >> 0) & 0xFF));
            }

            return strEID.ToString();
        }
    }
}
