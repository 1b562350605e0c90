using System.Collections.Generic;

namespace DorneRix.Akin.Engine.SearchIndexes
{
    /// <summary>
    ///   A known person name, or part of one, similar to a searched name.
    /// </summary>
    public class ClusterItemPersonNameEvaluation
    {
        internal ClusterItemPersonNameEvaluation(string nameFound, double score, HashSet<uint> personIds)
        {
            NameFound = nameFound;
            Score = score;
            PersonIds = personIds;
        }

        /// <summary>
        ///   The name found, as stored.
        /// </summary>
        public string NameFound { get; private set; }

        internal double Score { get; private set; }

        internal HashSet<uint> PersonIds { get; private set; }
    }
}
