using System.Collections.Generic;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls.SortingCompare
{
    /// <summary>
    ///   Orders search results by relevance group (High first, Low last), then by score, highest first.
    /// </summary>
    public class SortInfoObjectSearchResultByScoreRelevanceDesc : IComparer<InfoObjectSearchCompareResult>
    {
        /// <summary>
        ///   Creates the comparer.
        /// </summary>
        public SortInfoObjectSearchResultByScoreRelevanceDesc()
        {
        }

        /// <summary>
        ///   Negative when a comes before b: a higher group, or the same group and a higher score.
        /// </summary>
        public int Compare(InfoObjectSearchCompareResult a, InfoObjectSearchCompareResult b)
        {
            int byGroup = b.RelevanceGroup.CompareTo(a.RelevanceGroup);
            return byGroup != 0 ? byGroup : b.Score.CompareTo(a.Score);
        }

        /// <summary>
        ///   Relevance groups, from the least relevant to the most; a result not yet rated is Low.
        /// </summary>
        public enum SortSearchResultRelevanceGroup { Low, BelowPerfectRegex, PerfectRegex, AbovePerfectRegex, High }
    }
}
