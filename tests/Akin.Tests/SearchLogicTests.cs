using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DorneRix.Akin.CommonAnalytics;
using DorneRix.Akin.CommonAnalytics.Compare;
using DorneRix.Akin.CommonOperationsAndControls.SortingCompare;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Engine.SearchIndexes;
using DorneRix.Akin.WCFSharedContracts;
using Xunit;
using Group = DorneRix.Akin.CommonOperationsAndControls.SortingCompare.SortInfoObjectSearchResultByScoreRelevanceDesc.SortSearchResultRelevanceGroup;

namespace DorneRix.Akin.Tests
{
    /// <summary>
    ///   The search rules below the main window: string similarity, the typed filter parts, the
    ///   content, mailbox and person-name indexes, and the relevance sort.
    /// </summary>
    public class SearchLogicTests
    {
        private static GenericStringCompareResult Compare(string source, string target)
        {
            // As SearchContent compares: mixed-case search text with the upper-cased item value.
            CompareReferenceSetAttributeValueString refSet = new CompareReferenceSetAttributeValueString(true);
            refSet.Source = new InfoValueString(false) { StartOrPreviousValue = source };
            refSet.Target = new InfoValueString(false) { StartOrPreviousValue = target.ToUpperInvariant() };
            return AkinStringComparer.GetGenericStringSimilarity(refSet, new GenericStringCompareResult());
        }

        /// <summary>
        ///   Runs the check with the index files in a fresh data folder, loaded empty.
        /// </summary>
        private static void WithFreshIndexes(Action<string> check)
        {
            string savedPath = GlobalsAkin.AkinDataDirectoryPath;
            string folder = Path.Combine(Path.GetTempPath(), "AkinIndexTest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                GlobalsAkin.AkinDataDirectoryPath = folder;
                SearchIndexManager.LoadIndexes();
                check(folder);
            }
            finally
            {
                GlobalsAkin.AkinDataDirectoryPath = savedPath;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Similarity_RanksCloserStringsHigher_AndMeasuresContainment()
        {
            double same = Compare("Budget Report", "budget-report").Similarity;
            double typo = Compare("jon smith", "John Smith").Similarity;
            double other = Compare("jon smith", "Jane Smythe").Similarity;
            double unrelated = Compare("jon smith", "Budget Report").Similarity;

            Assert.Equal(1.0, same);
            Assert.True(typo > other && other > unrelated, typo + " > " + other + " > " + unrelated);
            Assert.True(typo >= 0.8 && unrelated < 0.3);
            Assert.True(Compare("smith john", "John Smith").Similarity == 1.0, "word order does not matter");

            GenericStringCompareResult part = Compare("budg report", "Budget Report 2020.docx");
            Assert.Equal(1.0, part.Containment);
            Assert.True(part.Similarity < 0.8);
            Assert.Equal(0.5, Compare("budget xyz", "Budget Report").Containment);
            Assert.Equal(0.0, Compare("", "Budget").Similarity);
        }

        [Fact]
        public void ClosestTokens_GiveTheTargetWordsTheTypedTextDidNotHave()
        {
            List<TokenCompareResult> tokens = AkinStringComparer.GetClosestCorrespondingTokensFromTarget("jon smith", "John Smith [From: x]", null, null, null).ToList();

            Assert.Equal(new[] { "JOHN", "SMITH" }, tokens.Select(t => t.TargetToken).ToArray());
            Assert.True(tokens[0].Similarity < 1.0f && !tokens[0].IsContained);
            Assert.True(tokens[1].Similarity == 1.0f && tokens[1].IsContained);
            Assert.Equal("JOHN", StringComposition.ComposeStringFromTokens(tokens.Where(t => t.Similarity < 1.0f && !t.IsContained).Select(t => t.TargetToken).ToList()));
            Assert.Equal("Re: Budget", StringNormalization.StripEmailItemRelatedTokensFromString("Re: Budget [From: Ann Lee <ann@x.org>] [TO: Bob"));
            Assert.Equal("Mary-Ann O'Neil", StringNormalization.NormalizeToTitleCaseLongString("mary-ann  o'neil"));
        }

        [Fact]
        public void FilterParsing_SplitsTypesExtensionsKeywordsAndMailSpecifierFromTheText()
        {
            if (GlobalsAkin.InfoTypesMap == null)
            {
                GlobalsAkin.Initialize();
            }
            InfoTypesMap map = GlobalsAkin.InfoTypesMap;
            SearchFilterRelevanceParsed parsed = SearchFilterParsing.ParseSearchTextFilterAndRelevantPartsFromSearchString(
                "budget type:email,PERSON -type:Event ext:.pdf,docx -ext:tmp #Finance from:john", map);

            Assert.Equal("budget john", parsed.SearchText);
            Assert.True(parsed.IncludeFilter.TypesToFilter.GetIsType(GlobalsAkin.Email) && parsed.IncludeFilter.TypesToFilter.GetIsType(GlobalsAkin.Person));
            Assert.False(parsed.IncludeFilter.TypesToFilter.GetIsType(GlobalsAkin.Event));
            Assert.True(parsed.ExcludeFilter.TypesToFilter.GetIsType(GlobalsAkin.Event));
            Assert.Equal("PDF,DOCX,", parsed.IncludeFilter.FileExtensionFilters);
            Assert.Equal("TMP,", parsed.ExcludeFilter.FileExtensionFilters);
            Assert.Equal(new[] { "FINANCE" }, parsed.RelevantKeyWords);
            Assert.Equal("From", parsed.EmailReceivedOrSentSpecifier);

            SearchFilterRelevanceParsed plain = SearchFilterParsing.ParseSearchTextFilterAndRelevantPartsFromSearchString("anna  de vries 10:30", map);
            Assert.Equal("anna  de vries 10:30", plain.SearchText);
            Assert.True(plain.IncludeFilter == null && plain.ExcludeFilter == null && plain.RelevantKeyWords.Count == 0 && plain.EmailReceivedOrSentSpecifier == null);

            Assert.Equal(string.Empty, SearchFilterParsing.ParseSearchTextFilterAndRelevantPartsFromSearchString("type:Email", map).SearchText);
            Assert.Equal("finance", SearchFilterParsing.ParseSearchTextFilterAndRelevantPartsFromSearchString("#finance -ext:tmp", map).SearchText);
            Assert.Equal("To", SearchFilterParsing.ParseSearchTextFilterAndRelevantPartsFromSearchString("to: ann", map).EmailReceivedOrSentSpecifier);
        }

        [Fact]
        public void ContentIndex_FindsFuzzyTerms_ScoresAndFilters_RemovesAndPersistsDocuments()
        {
            WithFreshIndexes(folder =>
            {
                FuzzyContentIndex index = SearchIndexManager.ContentIndex;
                index.AddDocument(1, "The quarterly invoice for the garden project. Invoice total and invoice date.", 150);
                index.AddDocument(2, "Garden and garden notes: roses, tulips, lilies, daisies and ferns. The invoice is attached.", 150);
                index.AddDocument(3, "Minutes of the board meeting about the budget.", 150);
                index.AddDocument(4, "Invoice garden", 1);

                List<FuzzyContentSearchScoredDoc> hits = SearchIndexManager.SearchContentIndex("invoce", null, null, 0, 500, false).ToList();
                Assert.Equal(new uint[] { 1, 4, 2 }, hits.Select(h => h.DocId).ToArray());
                Assert.True(hits[0].Score > hits[2].Score && hits[0].Score > 0.7 && hits.All(h => h.SearchTermCount == 1));

                // Both words beat one word; with proximity, words close together beat the same words far apart.
                hits = SearchIndexManager.SearchContentIndex("garden invoice", null, null, 0, 500, false).ToList();
                Assert.Equal(new uint[] { 2, 1, 4 }, hits.Select(h => h.DocId).ToArray());
                Assert.Equal(new[] { 2, 2, 1 }, hits.Select(h => h.SearchTermCount).ToArray());
                Assert.Equal(new uint[] { 1, 2, 4 }, SearchIndexManager.SearchContentIndex("garden invoice", null, null, 0, 500, true).Select(h => h.DocId).ToArray());
                Assert.Equal(new uint[] { 2 }, SearchIndexManager.SearchContentIndex("garden invoice", null, null, 1, 1, true).Select(h => h.DocId).ToArray());

                SearchFilter include = new SearchFilter(new InformationTypesSpecification(GlobalsAkin.InfoTypesMap), "PDF,", GlobalsAkin.InfoTypesMap);
                SearchIndexManager.ContentDocumentFilter = (docId, exclude, incl) => incl == include && docId != 1;
                try
                {
                    Assert.Equal(new uint[] { 4, 2 }, SearchIndexManager.SearchContentIndex("invoice", null, include, 0, 500, false).Select(h => h.DocId).ToArray());
                    Assert.Equal(3, SearchIndexManager.SearchContentIndex("invoice", null, null, 0, 500, false).Count);
                }
                finally
                {
                    SearchIndexManager.ContentDocumentFilter = null;
                }

                index.RemoveDocument(1);
                index.AddDocument(4, "budget", 150);
                SearchIndexManager.SaveIndexes();
                SearchIndexManager.LoadIndexes();
                Assert.NotSame(index, SearchIndexManager.ContentIndex);
                Assert.Equal(new uint[] { 2 }, SearchIndexManager.SearchContentIndex("invoice", null, null, 0, 500, false).Select(h => h.DocId).ToArray());
                Assert.Equal(new uint[] { 3, 4 }, SearchIndexManager.SearchContentIndex("budgets", null, null, 0, 500, false).Select(h => h.DocId).OrderBy(d => d).ToArray());
                Assert.Empty(SearchIndexManager.SearchContentIndex("the and", null, null, 0, 500, false));
            });
        }

        [Fact]
        public void PersonNames_AndMailboxValues_AreFoundBySimilarity_AndSurviveSaveAndLoad()
        {
            WithFreshIndexes(folder =>
            {
                SearchIndexManager.AddPersonName(10, "John Smith");
                SearchIndexManager.AddPersonName(11, "Joan Smythe");
                SearchIndexManager.AddPersonName(12, "Smith, Anna");
                SearchIndexManager.EmailSenderReceiverSearchIndex.AddValue("John Smith <john.smith@example.com>", 20);
                SearchIndexManager.EmailSenderReceiverSearchIndex.AddValue("Board <board@example.com>", 21);
                SearchIndexManager.SaveIndexes();
                SearchIndexManager.LoadIndexes();

                List<ClusterItemPersonNameEvaluation> firstNames = new List<ClusterItemPersonNameEvaluation>();
                List<ClusterItemPersonNameEvaluation> lastNames = new List<ClusterItemPersonNameEvaluation>();
                PersonNamePartSearchResultInfo info = SearchIndexManager.FindSimilarPersonNames("jon smth", firstNames, lastNames);
                Assert.Equal(2, info.SearchTokensCount);
                Assert.False(info.ExactFound);
                Assert.Equal(new[] { "Joan", "John" }, firstNames.Select(n => n.NameFound).ToArray());
                Assert.Equal("Smith", lastNames[0].NameFound);
                List<string> suggestions = SearchIndexManager.GetPersonNameSuggestionsFromSimilarNamePartsFound(firstNames, lastNames).Select(n => n.NameFound).ToList();
                Assert.Equal(new[] { "John Smith", "Joan Smythe" }, suggestions);

                info = SearchIndexManager.FindSimilarPersonNames("anna", new List<ClusterItemPersonNameEvaluation>(), new List<ClusterItemPersonNameEvaluation>());
                Assert.True(info.ExactFound && info.HighestScoreFound == 1 && info.HighestScoringName == "Anna" && info.SearchTokensCount == 1);

                InfoValueString typed = new InfoValueString { StartOrPreviousValue = "john sm" };
                SearchResultGeneric mailboxes = SearchIndexManager.EmailSenderReceiverSearchIndex.SearchForSimilarValues(typed, 100, 0.33f, 20);
                Assert.Equal("John Smith <john.smith@example.com>", mailboxes.ResultItems.Single().OriginalTextualValue);
                Assert.Equal(20u, mailboxes.ResultItems[0].Id);
            });
        }

        [Fact]
        public void RelevanceSort_PutsTheGroupBeforeTheScore_AndUnratedResultsLast()
        {
            InfoObjectSearchCompareResult unrated = new InfoObjectSearchCompareResult(null, 0.99);
            InfoObjectSearchCompareResult highLow = new InfoObjectSearchCompareResult(null, 0.41) { RelevanceGroup = Group.High };
            InfoObjectSearchCompareResult highTop = new InfoObjectSearchCompareResult(null, 0.90) { RelevanceGroup = Group.High };
            InfoObjectSearchCompareResult perfect = new InfoObjectSearchCompareResult(null, 0.95) { RelevanceGroup = Group.PerfectRegex };
            InfoObjectSearchCompareResult below = new InfoObjectSearchCompareResult(null, 0.0) { RelevanceGroup = Group.BelowPerfectRegex };
            List<InfoObjectSearchCompareResult> results = new List<InfoObjectSearchCompareResult> { unrated, below, highLow, perfect, highTop };

            results.Sort(new SortInfoObjectSearchResultByScoreRelevanceDesc());

            Assert.Equal(new[] { highTop, highLow, perfect, below, unrated }, results);
        }
    }
}
