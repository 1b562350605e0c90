using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// Result of associating an object with a topic or moving it there.
    /// </summary>
    [DataContract]
    public class AssociateMoveObjectResult
    {
        /// <summary>
        /// True when the object is now a member of the target topic.
        /// </summary>
        [DataMember]
        public bool Success { get; set; }

        /// <summary>
        /// Why the association was not made.
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// The relation that makes the object a member of the target (null on failure).
        /// </summary>
        [DataMember]
        public Relation NewRelation { get; set; }
    }
}
