namespace DorneRix.Akin.CommonAnalytics.Compare
{
    /// <summary>
    ///   Result of comparing two strings; one instance may be filled again for each comparison.
    /// </summary>
    public class GenericStringCompareResult
    {
        /// <summary>
        ///   Creates an empty result (similarity and containment 0).
        /// </summary>
        public GenericStringCompareResult()
        {
        }

        /// <summary>
        ///   How alike the two strings are, 0 to 1 (1: the same words).
        /// </summary>
        public double Similarity { get; set; }

        /// <summary>
        ///   Share of the source's words found inside the target, 0 to 1.
        /// </summary>
        public double Containment { get; set; }

        /// <summary>
        ///   Resets the result for the next comparison.
        /// </summary>
        public void Clear()
        {
            Similarity = 0;
            Containment = 0;
        }
    }
}
