using System.Collections.Generic;
using DorneRix.Akin.Engine.SearchIndexes;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// One response of a search: its hits.
    /// </summary>
    public class SearchResultGeneric
    {
        private readonly List<ClusterItemGenericEvaluation> resultItems = new List<ClusterItemGenericEvaluation>();

        /// <summary>
        /// The hits of the response (empty when nothing was found).
        /// </summary>
        public List<ClusterItemGenericEvaluation> ResultItems
        {
            get { return this.resultItems; }
        }
    }
}
