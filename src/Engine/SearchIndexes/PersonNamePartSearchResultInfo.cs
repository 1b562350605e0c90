namespace DorneRix.Akin.Engine.SearchIndexes
{
    /// <summary>
    ///   Summary of a person-name search: the searched words and the best name part found.
    /// </summary>
    public class PersonNamePartSearchResultInfo
    {
        internal PersonNamePartSearchResultInfo(int searchTokensCount)
        {
            SearchTokensCount = searchTokensCount;
        }

        /// <summary>
        ///   The number of words searched.
        /// </summary>
        public int SearchTokensCount { get; private set; }

        /// <summary>
        ///   True when a word is exactly a known first or last name.
        /// </summary>
        public bool ExactFound { get; internal set; }

        /// <summary>
        ///   Similarity of the best name part found, 0 to 1.
        /// </summary>
        public double HighestScoreFound { get; internal set; }

        /// <summary>
        ///   The best name part found; null when none.
        /// </summary>
        public string HighestScoringName { get; internal set; }
    }
}
