namespace DorneRix.Akin.Engine.Data
{
    /// <summary>
    /// Counts of keyword associations repaired, by how sure the match of the object was.
    /// </summary>
    public class KeywordAutoRepairResult
    {
        /// <summary>
        /// Creates the result with its three counts.
        /// </summary>
        public KeywordAutoRepairResult(int confident, int probable, int possible)
        {
            this.ItemsFixedConfidentCount = confident;
            this.ItemsFixedProbableCount = probable;
            this.ItemsFixedPossibleCount = possible;
        }

        /// <summary>
        /// Objects found again by their file path or mail entry id.
        /// </summary>
        public int ItemsFixedConfidentCount { get; private set; }

        /// <summary>
        /// Objects found again as the only one of the same value and type.
        /// </summary>
        public int ItemsFixedProbableCount { get; private set; }

        /// <summary>
        /// Objects found again only by value (several of the same value and type, or the value in
        /// another case or type); the tags go to the first of them.
        /// </summary>
        public int ItemsFixedPossibleCount { get; private set; }
    }
}
