using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// Result of updating a stored object.
    /// </summary>
    [DataContract]
    public class UpdateInfoObjectResult
    {
        /// <summary>
        /// True when the stored object was found and updated.
        /// </summary>
        [DataMember]
        public bool Success { get; set; }

        /// <summary>
        /// Why the object was not updated.
        /// </summary>
        [DataMember]
        public string Message { get; set; }
    }
}
