using System.Runtime.Serialization;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    ///   A satellite client registered with the service: its id, and the address of its own
    ///   ISatelliteClientService endpoint where it hears of the selected item and topic (null when it
    ///   only calls the service).
    /// </summary>
    [DataContract]
    public class ClientServiceInstance
    {
        /// <summary>
        ///   The key the client is registered under.
        /// </summary>
        [DataMember]
        public string ClientId { get; set; }

        /// <summary>
        ///   net.tcp address of the client's own endpoint, or null.
        /// </summary>
        [DataMember]
        public string EndpointAddress { get; set; }
    }
}
