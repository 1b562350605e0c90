using System.ServiceModel;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    ///   The endpoint a satellite client hosts itself and names at registration
    ///   (ClientServiceInstance.EndpointAddress): the program tells it of the selected item and topic.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(EmailItemAkin))]
    [ServiceKnownType(typeof(TaskItem))]
    [ServiceKnownType(typeof(NoteItem))]
    [ServiceKnownType(typeof(EventItem))]
    [ServiceKnownType(typeof(PersonItem))]
    [ServiceKnownType(typeof(OrganizationItem))]
    [ServiceKnownType(typeof(EmailAddressItem))]
    public interface ISatelliteClientService
    {
        /// <summary>
        ///   The item selected in the program (null when the selection was cleared).
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NotifyAkinItemSelection(InfoObjectAkin item);

        /// <summary>
        ///   The topic selected in the program (null when the selection was cleared).
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NotifyAkinTopicSelection(InfoObjectAkin topic);
    }
}
