namespace DorneRix.Akin.Engine.SearchIndexes
{
    /// <summary>
    ///   A document found in the content index, with its score.
    /// </summary>
    public class FuzzyContentSearchScoredDoc
    {
        internal FuzzyContentSearchScoredDoc(uint docId, double score, int searchTermCount)
        {
            DocId = docId;
            Score = score;
            SearchTermCount = searchTermCount;
        }

        /// <summary>
        ///   The document id: the InfoObjectId of the item.
        /// </summary>
        public uint DocId { get; private set; }

        /// <summary>
        ///   How well the document matches the search, 0 to 1.
        /// </summary>
        public double Score { get; private set; }

        /// <summary>
        ///   How many of the search's terms the document matched.
        /// </summary>
        public int SearchTermCount { get; private set; }
    }
}
