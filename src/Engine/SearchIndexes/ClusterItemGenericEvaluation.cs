using DorneRix.Akin.CommonAnalytics.Compare;

namespace DorneRix.Akin.Engine.SearchIndexes
{
    /// <summary>
    ///   One hit of a search: the object's id, the value that matched and how it compared.
    /// </summary>
    public class ClusterItemGenericEvaluation
    {
        /// <summary>
        ///   Creates a hit for the object id with its matched value and comparison.
        /// </summary>
        public ClusterItemGenericEvaluation(uint id, string originalTextualValue, GenericStringCompareResult compareResult)
        {
            Id = id;
            OriginalTextualValue = originalTextualValue;
            CompareResult = compareResult;
        }

        /// <summary>
        ///   Id of the object hit (the lowest one when several objects have the value).
        /// </summary>
        public uint Id { get; private set; }

        /// <summary>
        ///   The value that matched, as stored.
        /// </summary>
        public string OriginalTextualValue { get; private set; }

        /// <summary>
        ///   Similarity and containment of the search text in the value.
        /// </summary>
        public GenericStringCompareResult CompareResult { get; private set; }

        /// <summary>
        ///   Length of the matched value.
        /// </summary>
        public int LengthOfLongString
        {
            get { return OriginalTextualValue == null ? 0 : OriginalTextualValue.Length; }
        }
    }
}
