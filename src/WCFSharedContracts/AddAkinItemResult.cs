using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// Result of filing an item under a topic for a client.
    /// </summary>
    [DataContract]
    public class AddAkinItemResult
    {
        /// <summary>
        /// Creates a result that has not succeeded yet.
        /// </summary>
        public AddAkinItemResult()
        {
        }

        /// <summary>
        /// True when the item was filed.
        /// </summary>
        [DataMember]
        public bool Success { get; set; }

        /// <summary>
        /// The topic the item was filed under.
        /// </summary>
        [DataMember]
        public InfoObjectAkin CurrentSelectedTopic { get; set; }

        /// <summary>
        /// Why the item was not filed.
        /// </summary>
        [DataMember]
        public string Message { get; set; }
    }
}
