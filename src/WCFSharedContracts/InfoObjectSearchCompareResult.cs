using System.Runtime.Serialization;
using DorneRix.Akin.CommonOperationsAndControls.SortingCompare;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// A search hit: the object found and its score.
    /// </summary>
    [DataContract]
    public class InfoObjectSearchCompareResult
    {
        /// <summary>
        /// Creates a hit for the object with the score.
        /// </summary>
        public InfoObjectSearchCompareResult(InfoObjectAkin obj, double score)
        {
            this.ResultInfoObject = obj;
            this.Score = score;
        }

        /// <summary>
        /// The object found.
        /// </summary>
        [DataMember]
        public InfoObjectAkin ResultInfoObject { get; private set; }

        /// <summary>
        /// Relevance group, set before sorting.
        /// </summary>
        [DataMember]
        public SortInfoObjectSearchResultByScoreRelevanceDesc.SortSearchResultRelevanceGroup RelevanceGroup { get; set; }

        /// <summary>
        /// Similarity or content score.
        /// </summary>
        [DataMember]
        public double Score { get; private set; }
    }
}
