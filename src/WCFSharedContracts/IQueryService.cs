using System.Collections.Generic;
using System.ServiceModel;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    ///   The operations satellite clients (the mail add-in, the editor client) call on the program's
    ///   service. Each operation of the program's data and UI raises the QueryService event of the
    ///   same name; registration, open items and composite documents are kept by the service itself.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(EmailItemAkin))]
    [ServiceKnownType(typeof(TaskItem))]
    [ServiceKnownType(typeof(NoteItem))]
    [ServiceKnownType(typeof(EventItem))]
    [ServiceKnownType(typeof(PersonItem))]
    [ServiceKnownType(typeof(OrganizationItem))]
    [ServiceKnownType(typeof(EmailAddressItem))]
    [ServiceKnownType(typeof(RelationMemberOfTopic))]
    public interface IQueryService
    {
        /// <summary>
        ///   Registers (or re-registers) a client under its ClientId.
        /// </summary>
        [OperationContract]
        void RegisterClientServiceInstance(ClientServiceInstance client);

        [OperationContract]
        void UnregisterClientServiceInstance(string clientId);

        /// <summary>
        ///   Records an item the client has open, under a key of the client's choice.
        /// </summary>
        [OperationContract]
        void RegisterOpenItem(string itemKey, InfoObjectAkin openItem);

        [OperationContract]
        void UnregisterOpenItem(string itemKey);

        /// <summary>
        ///   Takes the next composite document the program asked for; null when none waits.
        /// </summary>
        [OperationContract]
        ICollection<InfoObjectAkin> GetNextCompositeDocumentToCreate();

        [OperationContract]
        AddAkinItemResult AddEmailItemToTopic(InfoObjectAkin topic, EmailItemAkin emailItem);

        [OperationContract]
        void SendSearchQueryToAkinUI(string searchText, int newLocationX, int newLocationY);

        [OperationContract]
        InfoObjectAkin GetInfoObjectById(uint infoObjectId, uint contextRelationId);

        [OperationContract]
        InfoObjectAkin GetAkinItem(string filePath, string outlookEntryId);

        [OperationContract]
        ICollection<Relation> GetAllRelationsForObject(uint infoObjectId);

        [OperationContract]
        InfoObjectAkin GetRootTopic(Relation relation);

        [OperationContract]
        ICollection<InfoObjectAkin> GetAllMembersOfTopic(InfoObjectAkin topic, bool getCustomOrdering, bool itemsOnly, bool addTopicItemHybridAsSelfMember, out InfoObjectAkin newTopicInst);

        [OperationContract]
        ICollection<InfoObjectAkin> GetNonCategorizedItems();

        [OperationContract]
        IEnumerable<InfoObjectAkin> GetTopicsFiltered(ICollection<uint> idFilterList, bool rootTopicsOnly);

        [OperationContract]
        ICollection<InfoObjectAkin> GetChildTopics(uint parentContextRelationId, bool useCustomOrder, string contextPath);

        [OperationContract]
        UpdateInfoObjectResult UpdateInfoObject(InfoObjectAkin objToUpdate, ToDoDeadlineTypes todoType, bool updateName, bool isItemToTopic, bool updateKeyWords);

        [OperationContract]
        void OpenItemInAkin(InfoObjectAkin itemToOpen);

        [OperationContract]
        ICollection<InfoObjectSearchCompareResult> SearchTopicsAndItems(string searchText, SearchFilter excludeFilter, SearchFilter includeFilter, bool onlyFilterItems, bool searchTopics, bool searchItems, bool onlyGetFirstInstanceOfItems);

        [OperationContract]
        void ShowAkin();

        [OperationContract]
        Relation GetFirstRelationForObject(uint infoObjectId);

        [OperationContract]
        Relation GetContextRelationForObject(uint infoObjectId, uint contextRelationId);

        [OperationContract]
        AssociateMoveObjectResult AssociateObject(InfoObjectAkin sourceObject, InfoObjectAkin targetObject, bool doMove, bool isLinked, bool associateChildren);

        [OperationContract]
        ICollection<InfoObjectAkin> GetAllAddressesForPersonOrOrg(InfoObjectAkin personOrOrg);

        [OperationContract]
        ICollection<InfoObjectAkin> GetAllEmailAddressesForPersonOrOrg(InfoObjectAkin personOrOrg);

        [OperationContract]
        ICollection<InfoObjectAkin> GetAllPhoneNumbersForPersonOrOrg(InfoObjectAkin personOrOrg);

        [OperationContract]
        void AddRecentObject(InfoObjectAkin recentObject);

        [OperationContract]
        InfoObjectAkin GetTopicById(uint infoObjectId, uint contextRelationId, uint parentContextRelationId, bool isTargetOfRelation, bool tryPopulateRelations);

        [OperationContract]
        void AddObjectToStickySurfaceAtLocation(InfoObjectAkin objectToAdd, int xLocation, int yLocation);

        [OperationContract]
        void ClearDragSurface();

        [OperationContract]
        void NotifyOutlookScanProgress(int progressCount, string itemName);

        [OperationContract]
        void NotifyOutlookSubScanComplete(OutlookIndexingResult indexResult);

        [OperationContract]
        bool AddNewEmailForIndexing(EmailItemAkin email);

        [OperationContract]
        bool AddNewEmailsForIndexing(ICollection<EmailItemAkin> emails);

        [OperationContract]
        bool AddNewContactForIndexing(InfoObjectAkin contact);

        [OperationContract]
        bool AddNewContactsForIndexing(ICollection<InfoObjectAkin> contacts);

        [OperationContract]
        bool UpdateIndexedContact(InfoObjectAkin contact);

        [OperationContract]
        bool AddNewTaskForIndexing(TaskItem task);

        [OperationContract]
        bool AddNewTasksForIndexing(ICollection<TaskItem> tasks);

        [OperationContract]
        bool UpdateIndexedTask(TaskItem task);

        [OperationContract]
        bool AddNewNoteForIndexing(NoteItem note);

        [OperationContract]
        bool AddNewNotesForIndexing(ICollection<NoteItem> notes);

        [OperationContract]
        bool UpdateIndexedNote(NoteItem note);

        [OperationContract]
        bool AddNewCalendarEventForIndexing(EventItem calendarEvent);

        [OperationContract]
        bool AddNewCalendarEventsForIndexing(ICollection<EventItem> calendarEvents);

        [OperationContract]
        bool UpdateIndexedCalendarEvent(EventItem calendarEvent);

        [OperationContract]
        ScanReceiveModes GetScanReceiveMode();

        [OperationContract]
        void KickOffAutomatedScan();

        [OperationContract]
        void NotifyNewEmailCacheFileReady();
    }
}
