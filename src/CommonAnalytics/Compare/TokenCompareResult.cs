namespace DorneRix.Akin.CommonAnalytics.Compare
{
    /// <summary>
    ///   The target token closest to one source token.
    /// </summary>
    public class TokenCompareResult
    {
        internal TokenCompareResult(string targetToken, float similarity, bool isContained)
        {
            TargetToken = targetToken;
            Similarity = similarity;
            IsContained = isContained;
        }

        /// <summary>
        ///   Similarity of the source token and the target token, 0 to 1.
        /// </summary>
        public float Similarity { get; private set; }

        /// <summary>
        ///   True when the target token already occurs in the source text.
        /// </summary>
        public bool IsContained { get; private set; }

        /// <summary>
        ///   The closest target token (upper case).
        /// </summary>
        public string TargetToken { get; private set; }
    }
}
