/*
 * Runs the name search and the content search for the main form, and grades how closely each
 * content hit's text matches the query. Data lookups run on the calling thread. Control updates
 * are passed to the controls through Invoke. SearchNames loads topics and items whose names match.
 * When the filters allow people or organizations, it also consults the person-name index to retry,
 * suggest or promote names. SearchContent gathers fuzzy content-index hits and then Windows
 * file-content hits, skips duplicates by ID, checks each against the filters and grades it with
 * AdjustRelevanceOfContentCompareResult. Each search increments the shared searchCompletedCount;
 * when an increment yields 4, the global exclude and include filters are restored from the
 * originals passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.WCFSharedContracts;
using DorneRix.Dynamic.Client;
using System.Linq;
using System.ServiceModel;
using DorneRix.Akin.CommonAnalytics;
using DorneRix.Akin.CommonAnalytics.Compare;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonOperationsAndControls.SortingCompare;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.SearchIndexes;
using DorneRix.Akin.PrivateCloud;
using DorneRix.Akin.ProcessManagement;
using DorneRix.Akin.SearchMatch;
using DorneRix.Akin.WCFAkinService;
using DorneRix.Akin.WCFSharedContracts.EReleve;
using DorneRix.Transformers;
using DorneRix.Akin.CommonTypes.Providers;

namespace DorneRix.Akin.Forms
{
    public partial class frmMain : AkinFormBase
    {
		/// <summary>
		/// Fills nameSearchResultsControl. It first loads the plain name search and then, if
		/// filters permit, refines it with person-name similarity. It finishes by bumping the
		/// shared completion counter and hiding its spinner.
		/// </summary>
		private void SearchNames(string searchText, SearchFilterRelevanceParsed parsedFilterRelevance, bool searchItemsOnly, bool searchTopics, SearchFilter origExcludeFilter, SearchFilter origIncludeFilter, bool isLast){
			
			// Resets the pane before new results arrive. Topics are cleared only when topics are
			// part of this search. Clearing the list sorter stops an earlier sort choice from
			// applying to the new rows.
			nameSearchResultsControl.Invoke(new MethodInvoker(delegate
			{
				nameSearchResultsControl.radioSortBySimilarity.Visible = true;
				nameSearchResultsControl.radioSortBySimilarity.Checked = true;

				if(!searchItemsOnly)
				{
					nameSearchResultsControl.TopicControl.ClearNodes(false);
				}

				nameSearchResultsControl.ItemsControl.ClearList(true);
				nameSearchResultsControl.ItemsControl.lstItems.ListViewItemSorter = null;
			}));

		    // Uses the global filters, not the parsed ones, and the result is later read by
		    // position as entries 0 and 1.
		    ICollection<SearchResultGeneric> responsesStrong =
		        DataAccess.Instance.SearchTopicsAndItems(searchText, false, GlobalFormOperations.ExcludeFilter, GlobalFormOperations.IncludeFilter, true, searchTopics, true);
            nameSearchResultsControl.Invoke(new MethodInvoker(delegate
		    {
		        nameSearchResultsControl.TopicControl.UseFiltersForListViewSearchResults = true;
		        nameSearchResultsControl.ItemsControl.UsesFilters = true;
		    }));
            // A failure while loading is traced and swallowed, so the person-name stage below
            // still runs. The last argument is 2000 here, against 100 in the retry below.
            try { GlobalFormOperations.LoadTopicItemSearchResultsIntoControls(responsesStrong, nameSearchResultsControl.TopicControl, nameSearchResultsControl.ItemsControl, null, DataAccess.Instance, searchText, parsedFilterRelevance.RelevantKeyWords, parsedFilterRelevance.EmailReceivedOrSentSpecifier, searchItemsOnly, new InformationTypesSpecification(GlobalsAkin.InfoTypesMap), 2000);
				nameSearchResultsControl.Invoke(new MethodInvoker(delegate { nameSearchResultsControl.LblItems.Text = "Items having names like search";
				nameSearchResultsControl.LblTopics.Text = "Topics having names like search"; }));
			}
			catch (Exception ex) { FileOperationsCommon.TraceException(ex, "frmMain.SearchMain loading results into strongResultsSplitPaneControl", "Error loading search results", true, GlobalsAkin.ProductVersion); }

			// The person-name stage runs only when no global filters are set at all, or when the
			// include filter covers person or organization types; && binds tighter than ||.
			InformationTypesSpecification personOrgSpecifier = new InformationTypesSpecification(GlobalsAkin.InfoTypesMap);
			personOrgSpecifier.SetType(GlobalsAkin.Person);
			personOrgSpecifier.SetType(GlobalsAkin.Organization);

			if (GlobalFormOperations.ExcludeFilter == null && GlobalFormOperations.IncludeFilter == null ||
				(GlobalFormOperations.IncludeFilter != null && GlobalFormOperations.IncludeFilter.TypesToFilter.ContainsAnyTypes(personOrgSpecifier)))
			{
				// May rewrite searchText through ref; every later use of searchText, including its
				// length in the checks below, sees the rewritten value.
				CheckNameSearchTokenRepresentation(ref searchText);

				//Check similar names
				int spaces = searchText.Trim().Count(i => i == ' ');
				// Counts single space characters after trimming, so "a b c d" (3 spaces) skips the
				// stage; doubled inner spaces count twice.
				if (spaces < 3)
				{
					List<ClusterItemPersonNameEvaluation> similarNames = new List<ClusterItemPersonNameEvaluation>(20);
					List<ClusterItemPersonNameEvaluation> partialNames = new List<ClusterItemPersonNameEvaluation>(20);
					// Fills both lists and returns the token count, whether an exact match exists,
					// and the best score with its name; all the later branches read this info.
					PersonNamePartSearchResultInfo nameSearchInfo = SearchIndexManager.FindSimilarPersonNames(searchText, similarNames, partialNames);
					List<ClusterItemPersonNameEvaluation> personNameSuggestions = null;
					// Suggestions are built only for multi-token searches, so single-token
					// searches never get the retry or the suggestion list.
					if (nameSearchInfo.SearchTokensCount > 1)
					{
						personNameSuggestions = SearchIndexManager.GetPersonNameSuggestionsFromSimilarNamePartsFound(similarNames, partialNames).ToList();
					}

					// Snapshot of the first search; the checks below keep reading it even after
					// responsesStrong is reassigned by the retry. Indexing [0] and [1] requires at
					// least two entries.
					List<SearchResultGeneric> nameRslts = responsesStrong.ToList();
					//no results found or only fuzzy people or only fuzzy organizations found
					if ((nameRslts[0].ResultItems == null || nameRslts[0].ResultItems.Count == 0) && (nameRslts[1].ResultItems == null || nameRslts[1].ResultItems.Count == 0))
					{
						//if suggestoins of names then research with top name
						if (personNameSuggestions != null && personNameSuggestions.Count > 0)
						{
							// When both entries came back empty, searches again with the top
							// suggestion's name. The original searchText is still passed for
							// display, with no keywords or e-mail specifier.
							responsesStrong = DataAccess.Instance.SearchTopicsAndItems(personNameSuggestions[0].NameFound, false, GlobalFormOperations.ExcludeFilter, GlobalFormOperations.IncludeFilter, true, searchTopics, true);
							nameSearchResultsControl.Invoke(new MethodInvoker(delegate
							{
								GlobalFormOperations.LoadTopicItemSearchResultsIntoControls(responsesStrong, nameSearchResultsControl.TopicControl, nameSearchResultsControl.ItemsControl,
	                                    null, DataAccess.Instance, searchText, null, null, searchItemsOnly, new InformationTypesSpecification(GlobalsAkin.InfoTypesMap), 100);
							}));
						}
					}

					if(personNameSuggestions != null)
					{
						// Shows suggestions when the first hit in entry 1 has a long string more
						// than 1.6 times the query length. For example, an 8-character query gives
						// a threshold of 12.8, so a 13-character name qualifies.
						if (nameRslts[1].ResultItems != null && nameRslts[1].ResultItems.Count > 0 && nameRslts[1].ResultItems[0].LengthOfLongString > searchText.Length * 1.6 && personNameSuggestions.Count > 0)
						{
							List<string> personNameSuggestionsStrings = new List<string>(personNameSuggestions.Count);
							foreach (ClusterItemPersonNameEvaluation name in personNameSuggestions)
							{
								// Lower-cases first so the title-case normalization starts from
								// uniform casing.
								personNameSuggestionsStrings.Add(DorneRix.Akin.CommonAnalytics.StringNormalization.NormalizeToTitleCaseLongString(name.NameFound.ToLowerInvariant()));
							}

							nameSearchResultsControl.ItemsControl.ShowValueSuggestionsWithSearchResults(personNameSuggestionsStrings, true, true, false, true);
						}
					}


					//add this to the top of the search results of people in the search results
					if (searchText.Length >= 4 && nameSearchInfo.SearchTokensCount == 1)
					{
						// Only single-token queries of 4 or more characters qualify, and only with
						// an exact match or a best score above 0.55. A non-exact match searches
						// the highest-scoring name instead of the query.
						if (nameSearchInfo.ExactFound || nameSearchInfo.HighestScoreFound > 0.55)
						{
							string nameToSearch = searchText;
							if (!nameSearchInfo.ExactFound)
							{
								nameToSearch = nameSearchInfo.HighestScoringName;
							}


							InformationTypesSpecification peopleSpecifier = new InformationTypesSpecification(GlobalsAkin.InfoTypesMap);
							peopleSpecifier.SetType(GlobalsAkin.Person);
							// This people-only include filter replaces the global filters for this
							// lookup; no exclude filter is applied.
							SearchFilter includeFilterPeople = new SearchFilter(peopleSpecifier, null, GlobalsAkin.InfoTypesMap);

							ICollection<InfoObjectSearchCompareResult> nameSearchRslt = DataAccess.Instance.SearchTopicsAndItemsCombinedResult(nameToSearch, null, includeFilterPeople, false, false, true, false);
							if (nameSearchRslt != null)
							{
								List<InfoObjectSearchCompareResult> personSearchResults = nameSearchRslt.ToList();
								// Keeps the first five results in the collection's own order;
								// fewer are kept if fewer came back.
								List<InfoObjectSearchCompareResult> top5PeopleSearchResults = new List<InfoObjectSearchCompareResult>(5);

								int cnt = 0;
								if (personSearchResults.Count > 0)
								{
									foreach (InfoObjectSearchCompareResult rslt in personSearchResults)
									{
										if (cnt >= 5)
										{
											break;
										}

										top5PeopleSearchResults.Add(rslt);
										cnt++;
									}
								}

								// The kept people, possibly none, are placed above the existing
								// item rows.
								nameSearchResultsControl.ItemsControl.AddPeopleToTopOfSearchResultItems(top5PeopleSearchResults, true);
							}
						}
					}
				}
			}

			// Interlocked keeps concurrent completions from losing a count, so only one caller
			// sees exactly 4 and restores the filters.
			if (System.Threading.Interlocked.Increment(ref searchCompletedCount) == 4)
			{
				GlobalFormOperations.ExcludeFilter = origExcludeFilter;
				GlobalFormOperations.IncludeFilter = origIncludeFilter;
			}

			// Hidden on the form's thread through the form's own Invoke.
			Invoke(new MethodInvoker(delegate
			{
				searchingGif1.Visible = false;
			}));
		}

	    /// <summary>
	    /// Fills contentSearchResultsControl in two passes, fuzzy content index first and Windows
	    /// file search second. Both passes share one dedupe set, one batch list and one comparison
	    /// setup.
	    /// </summary>
	    private void SearchContent(string searchText, SearchFilterRelevanceParsed parsedFilterRelevance, bool searchItemsOnly, bool searchTopics, SearchFilter origExcludeFilter, SearchFilter origIncludeFilter, bool isLast)
	    {
	        // The label update is skipped if the main form has no handle yet or is disposed; the
	        // later Invoke calls have no such guard.
	        if (MainForm.IsHandleCreated && !MainForm.IsDisposed)
	        {
	            MainForm.Invoke(new MethodInvoker(delegate
	            {
	                contentSearchResultsControl.LblItems.Text = "Items having content like search";
	                contentSearchResultsControl.LblTopics.Text = "Use this pane to view item context";
	            }));
	        }

			contentSearchResultsControl.Invoke(new MethodInvoker(delegate
			{
				contentSearchResultsControl.radioSortBySimilarity.Visible = true;
				contentSearchResultsControl.radioSortBySimilarity.Checked = true;
			}));

			// Redraw stays suspended until the matching EndUpdate near the end, so both passes add
			// rows without repainting after each one.
			contentSearchResultsControl.ItemsControl.Invoke(new MethodInvoker(delegate { contentSearchResultsControl.ItemsControl.lstItems.BeginUpdate(); }));
			// Holds document IDs shown by the index pass, so the Windows search pass does not list
			// them again.
			HashSet<uint> itemsAlreadyAdded = new HashSet<uint>();

			int searchResultsToCountOfFuzzy = 500;

	        SearchFilter exclFilterParsedSearch = null;
	        SearchFilter inclFilterParsedSearch = null;

	        // The parsed filters narrow the index query, while each hit is later checked again
	        // against the global filters by CheckItemPassesFilter.
	        exclFilterParsedSearch = parsedFilterRelevance.ExcludeFilter;
	        inclFilterParsedSearch = parsedFilterRelevance.IncludeFilter;

	        ICollection<FuzzyContentSearchScoredDoc> contentRslts = SearchIndexManager.SearchContentIndex(parsedFilterRelevance.SearchText,
	            exclFilterParsedSearch, inclFilterParsedSearch, 0, searchResultsToCountOfFuzzy, GlobalsAkin.ProximityContentSearch);

            DorneRix.Akin.WCFSharedContracts.InfoObjectAkin rsltObj = null;

			List<InfoObjectSearchCompareResult> searchResultItems = new List<InfoObjectSearchCompareResult>(10);
			SortInfoObjectSearchResultByScoreRelevanceDesc cmpRsltSorter = new SortInfoObjectSearchResultByScoreRelevanceDesc();
			List<uint> itemsToDelete = new List<uint>(50);
	        InfoObjectSearchCompareResult contentCompRslt = null;
	        // One reference set and one result object are reused for every hit. The source stays
	        // as the query, the target is overwritten per item, and
	        // AdjustRelevanceOfContentCompareResult clears the result after each use.
	        CompareReferenceSetAttributeValueString refSet =
	            new CompareReferenceSetAttributeValueString(true);
	        refSet.Source = new InfoValueString(false);
	        refSet.Target = new InfoValueString(false);
	        refSet.Source.StartOrPreviousValue = searchText;
	        GenericStringCompareResult nameCompRslt = new GenericStringCompareResult();


	        // The whole index pass, including the object lookups, runs inside this Invoke on the
	        // items control's thread.
	        if (!appIsClosing && contentRslts != null && IsHandleCreated)
            {
                contentSearchResultsControl.ItemsControl.Invoke(new MethodInvoker(delegate{

                    // The threshold depends on the first hit's term count: 1 term gives 0.40, 2
                    // give 0.35, and more than 2 give 0.30. Zero terms or no hits keep 0.30.
                    double minScore = 0.30;
                    int itemsCount = 0;
                    contentSearchResultsControl.ItemsControl.ProximityDetectionEnabled = !ContentIndexSettings.IgnoreProximity;

	                if (contentRslts.Count > 0)
	                {
	                    FuzzyContentSearchScoredDoc firstDoc = contentRslts.ToList()[0];
	                    if (firstDoc.SearchTermCount == 1)
	                    {
	                        minScore = 0.40;
	                    }

	                    else if (firstDoc.SearchTermCount == 2)
	                    {
	                        minScore = 0.35;
	                    }

	                    else if (firstDoc.SearchTermCount > 2)
	                    {
	                        minScore = 0.30;
	                    }
	                }

                    // The loop stops at the first hit below the threshold instead of skipping it,
                    // so no later hit is examined.
                    foreach (FuzzyContentSearchScoredDoc doc in contentRslts)
                    {
                        if (doc.Score < minScore)
                        {
                            break;
                        }

                        // A hit whose object can't be found is queued in itemsToDelete instead of
                        // being shown.
                        rsltObj = DataManager.Instance.GetObjectByKeyOrId(doc.DocId, null, 0, false, true);
                        if (rsltObj != null)
                        {
                            rsltObj.IsContentSearchResult = true;
                            rsltObj.FuzzyScoredContentDoc = doc;
                        }

                        if (rsltObj != null)
                        {
                            contentCompRslt = new InfoObjectSearchCompareResult(rsltObj, doc.Score);
                            refSet.Source.StartOrPreviousValue = searchText;
                            // The target is upper-cased with e-mail tokens stripped before
                            // comparison; the source is the query as given.
                            refSet.Target.StartOrPreviousValue = DorneRix.Akin.CommonAnalytics.StringNormalization.StripEmailItemRelatedTokensFromString(rsltObj.CurrentValue.ToUpperInvariant());
                            AdjustRelevanceOfContentCompareResult(contentCompRslt, refSet, nameCompRslt);

                            if (CheckItemPassesFilter(rsltObj, GlobalFormOperations.ExcludeFilter, GlobalFormOperations.IncludeFilter, parsedFilterRelevance))
                            {
                                // While the control has no results, hits are batched for one
                                // sorted display after the loop. Otherwise they are appended
                                // straight to the list in blue. The batch branch never fills
                                // ItemSearchResults, so the choice made on the first hit holds for
                                // the rest of the loop.
                                if (contentSearchResultsControl.ItemsControl.ItemSearchResults == null || contentSearchResultsControl.ItemsControl.ItemSearchResults.Count == 0)
                                {
                                    searchResultItems.Add(contentCompRslt);
                                    itemsAlreadyAdded.Add(doc.DocId);
                                    itemsCount++;
                                }
                                else
                                {
                                    contentSearchResultsControl.ItemsControl.AddItemToListView(rsltObj, true, false, true, Color.Blue, true);
                                    contentSearchResultsControl.ItemsControl.ItemSearchResults.Add(contentCompRslt);
                                    itemsAlreadyAdded.Add(doc.DocId);
                                    itemsCount++;
                                }
                            }
                        }
                        else
                        {
                            itemsToDelete.Add(doc.DocId);
                        }
                    }

                    // The batch is sorted by relevance group and score, then shown in one call.
                    if (searchResultItems != null && searchResultItems.Count > 0)
                    {
                        searchResultItems.Sort(cmpRsltSorter);
                        contentSearchResultsControl.ItemsControl.ShowSearchResultItems(searchResultItems, parsedFilterRelevance.SearchText, true, true, 5000);
                    }
                }));
            }

			// Missing documents are reported after the UI pass, off the Invoke.
			if (itemsToDelete.Count > 0) { DataManager.Instance.AddDeletedContentItems(itemsToDelete); }

	        // Second source: Windows file-content search on the parsed search text.
	        List<ContentSearchResult> resultsList = SearchWindowsFileContents(parsedFilterRelevance.SearchText);
	        if (resultsList != null && resultsList.Count > 0)
	        {
	            contentSearchResultsControl.ItemsControl.Invoke(new MethodInvoker(delegate
	            {
	                if (contentSearchResultsControl.ItemsControl.IsHandleCreated)
	                {
	                    if (searchResultItems == null)
	                    {
	                        searchResultItems = new List<InfoObjectSearchCompareResult>(10);
	                    }

	                    foreach (ContentSearchResult item in resultsList)
	                    {						    
							rsltObj = null;
							// Non-Outlook hits are matched by file path, with "\My Documents\"
							// mapped to "\Documents\". Outlook hits are matched by an entry ID
							// parsed from the MAPI URL and then decoded.
							if (!item.ItemType.ToUpperInvariant().Contains("OUTLOOK"))
							{
								rsltObj = DataManager.Instance.GetItemBasedOnFilePath(item.Path.Replace("\\My Documents\\", "\\Documents\\"), false, true);

								if (rsltObj != null)
								{
									rsltObj.IsContentSearchResult = true;
								}
							}

							else
							{
								string entryIdKeyString = null;
								entryIdKeyString = ParseEntryIdFromMapiUrl(item.URL);
								entryIdKeyString = GetEntryIdFromEncodedStringWDS30(entryIdKeyString);
								rsltObj = DataManager.Instance.GetOutlookItemBasedOnEntryId(entryIdKeyString);

								if (rsltObj != null)
								{
									rsltObj.IsContentSearchResult = true;
								}
							}

						    // Created even when rsltObj is null, but only used inside the null
						    // check below.
						    InfoObjectSearchCompareResult rslt = new InfoObjectSearchCompareResult(rsltObj, 0);

						    

							if (rsltObj != null)
							{
								//we don't yet have a score; we for now make this less important
                                //we also need to check to see if the item already came up within the contents search result list
                                //we do not show the item again if it has already been shown in search list
							    if (itemsAlreadyAdded.Count == 0 || !itemsAlreadyAdded.Contains(rsltObj.InfoObjectId))
								{
                                    refSet.Source.StartOrPreviousValue = searchText;
									refSet.Target.StartOrPreviousValue = DorneRix.Akin.CommonAnalytics.StringNormalization.StripEmailItemRelatedTokensFromString(rsltObj.CurrentValue.ToUpperInvariant());
                                    AdjustRelevanceOfContentCompareResult(rslt, refSet, nameCompRslt);

                                    if (CheckItemPassesFilter(rsltObj, GlobalFormOperations.ExcludeFilter, GlobalFormOperations.IncludeFilter, parsedFilterRelevance))
                                    {
                                        if (contentSearchResultsControl.ItemsControl.ItemSearchResults == null ||
                                        contentSearchResultsControl.ItemsControl.ItemSearchResults.Count == 0)
                                        {
                                            searchResultItems.Add(rslt);
                                        }
                                        else
                                        {
                                            // A slightly different blue from the index pass, so
                                            // rows from the two sources can be told apart.
                                            contentSearchResultsControl.ItemsControl.AddItemToListView(rsltObj, true, false, true, Color.FromArgb(17, 90, 200), true);
                                            contentSearchResultsControl.ItemsControl.ItemSearchResults.Add(rslt);
                                        }
                                    }
								}
							}
	                    }

	                    // The list may still hold entries batched in the first pass, so those are
	                    // sorted and passed again together with the new ones.
	                    if (searchResultItems != null && searchResultItems.Count > 0)
	                    {
	                        searchResultItems.Sort(cmpRsltSorter);
	                        contentSearchResultsControl.ItemsControl.ShowSearchResultItems(searchResultItems, parsedFilterRelevance.SearchText, true, true, 5000);
	                    }
	                }
	            }));
	        }

	        // Re-attaches the global mouse hook on the main form's thread after the search.
	        MainForm.Invoke(new MethodInvoker(delegate
	        {
	            GlobalMouseKeyboardHooker.HookToGlobalMouseEvents();
	        }));

	        // Ends the redraw suspension begun before the first pass.
	        contentSearchResultsControl.ItemsControl.Invoke(new MethodInvoker(delegate { contentSearchResultsControl.ItemsControl.lstItems.EndUpdate(); }));

			// Shares the counter with SearchNames; whichever increment reaches 4 restores the
			// filters.
			if (System.Threading.Interlocked.Increment(ref searchCompletedCount) == 4)
			{
				GlobalFormOperations.ExcludeFilter = origExcludeFilter;
				GlobalFormOperations.IncludeFilter = origIncludeFilter;
			}


			// Uses the label's Invoke to hide the content-search spinner.
			lblContentResults.Invoke(new MethodInvoker(delegate
			{
				searchingGif2.Visible = false;
			}));
		}
        
        /// <summary>
        /// Compares the query with the item text and sets RelevanceGroup only when similarity is 1,
        /// or when similarity is at least 0.40 with containment at least 0.50. Otherwise the group
        /// is left untouched. Bands run from 0.90 for High, then 0.80, 0.70 and 0.50, with Low
        /// below. For example, similarity 0.45 with containment 0.60 gives Low, while 0.85 gives
        /// AbovePerfectRegex.
        /// </summary>
        private void AdjustRelevanceOfContentCompareResult(InfoObjectSearchCompareResult rslt, CompareReferenceSetAttributeValueString compareRefSet, GenericStringCompareResult nameCompRslt)
        {
            nameCompRslt = AkinStringComparer.GetGenericStringSimilarity(compareRefSet, nameCompRslt);

            if (nameCompRslt.Similarity == 1 || (nameCompRslt.Similarity >= 0.40 && nameCompRslt.Containment >= 0.50))
            {
                if (nameCompRslt.Similarity >= 0.90)
                {
                    rslt.RelevanceGroup = SortInfoObjectSearchResultByScoreRelevanceDesc.SortSearchResultRelevanceGroup.High;
                }

                else if (nameCompRslt.Similarity >= 0.80)
                {
                    rslt.RelevanceGroup = SortInfoObjectSearchResultByScoreRelevanceDesc.SortSearchResultRelevanceGroup.AbovePerfectRegex;
                }

                else if (nameCompRslt.Similarity >= 0.70)
                {
                    rslt.RelevanceGroup = SortInfoObjectSearchResultByScoreRelevanceDesc.SortSearchResultRelevanceGroup.PerfectRegex;
                }

                else if (nameCompRslt.Similarity >= 0.50)
                {
                    rslt.RelevanceGroup = SortInfoObjectSearchResultByScoreRelevanceDesc.SortSearchResultRelevanceGroup.BelowPerfectRegex;
                }

                else
                {
                    rslt.RelevanceGroup = SortInfoObjectSearchResultByScoreRelevanceDesc.SortSearchResultRelevanceGroup.Low;
                }
            }

            // Clears the result object held in nameCompRslt before the next item's comparison.
            nameCompRslt.Clear();
        }
	}
}
