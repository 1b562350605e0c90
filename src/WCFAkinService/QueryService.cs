using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.ProcessManagement;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.WCFAkinService
{
    /// <summary>
    ///   The one service instance the program hosts. A client operation of the program's data or UI
    ///   raises the event of the same name and returns what its handler returns (nothing, or the
    ///   default, when no handler is attached); registered clients, open items and the
    ///   composite-document queue are kept here.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class QueryService : IQueryService
    {
        private readonly bool tracingEnabled;
        private readonly Dictionary<string, ClientServiceInstance> registeredClientServiceInstances = new Dictionary<string, ClientServiceInstance>();
        private readonly ConcurrentDictionary<string, InfoObjectAkin> registeredOpenItems = new ConcurrentDictionary<string, InfoObjectAkin>();
        private readonly ConcurrentQueue<ICollection<InfoObjectAkin>> createCompositeDocQueue = new ConcurrentQueue<ICollection<InfoObjectAkin>>();
        private ProcessSynchronizer scanProcessSynchronizer;
        private CancellationTokenSource cancelSource = new CancellationTokenSource();
        private readonly SynchronizationContext handlerContext = SynchronizationContext.Current;

        /// <summary>
        ///   With tracing enabled, an operation whose handler throws is written to the trace log before
        ///   the fault goes back to the client. The events are raised on the synchronization context of
        ///   the thread that creates the service (the main window's, as a host opened there has them).
        /// </summary>
        public QueryService(bool setTracingEnabled)
        {
            tracingEnabled = setTracingEnabled;
        }

        /// <summary>
        ///   Ends the service's work at exit: operations are cancelled, and clients, open items and
        ///   queued composite documents are dropped.
        /// </summary>
        public void ApplicationExitHandler(object sender, EventArgs e)
        {
            CancelWCFOperations();
            ClearProcessingQueues();
            lock (registeredClientServiceInstances)
            {
                registeredClientServiceInstances.Clear();
            }
            registeredOpenItems.Clear();
        }

        /// <summary>
        ///   Refuses the partner's indexing pushes (they return false) until a new scan synchronizer is
        ///   set, and hands the pass of the current one back so a scan waiting for the partner goes on.
        /// </summary>
        public void CancelWCFOperations()
        {
            cancelSource.Cancel();
            ProcessSynchronizer synchronizer = scanProcessSynchronizer;
            if (synchronizer != null)
            {
                synchronizer.ReturnPass();
            }
        }

        /// <summary>
        ///   The synchronizer of the running scan; setting one starts a new scan's intake, so pushes
        ///   refused after a cancel are taken again.
        /// </summary>
        public ProcessSynchronizer ScanProcessSynchronizer
        {
            get { return scanProcessSynchronizer; }
            set
            {
                scanProcessSynchronizer = value;
                if (cancelSource.IsCancellationRequested)
                {
                    cancelSource = new CancellationTokenSource();
                }
            }
        }

        /// <summary>
        ///   Drops the composite documents no client has taken yet.
        /// </summary>
        public void ClearProcessingQueues()
        {
            ICollection<InfoObjectAkin> docParts;
            while (createCompositeDocQueue.TryDequeue(out docParts))
            {
            }
        }

        /// <summary>
        ///   The registered clients by ClientId; lock it while reading it off the service's threads.
        /// </summary>
        public Dictionary<string, ClientServiceInstance> RegisteredClientServiceInstances
        {
            get { return registeredClientServiceInstances; }
        }

        /// <summary>
        ///   Composite documents (their parts) waiting for a client to create them.
        /// </summary>
        public ConcurrentQueue<ICollection<InfoObjectAkin>> CreateCompositeDocQueue
        {
            get { return createCompositeDocQueue; }
        }

        /// <summary>
        ///   The items clients have open, by the key each client gave.
        /// </summary>
        public IDictionary<string, InfoObjectAkin> RegisteredOpenItems
        {
            get { return registeredOpenItems; }
        }

        #region Registration and queues

        public void RegisterClientServiceInstance(ClientServiceInstance client)
        {
            lock (registeredClientServiceInstances)
            {
                registeredClientServiceInstances[client.ClientId] = client;
            }
        }

        public void UnregisterClientServiceInstance(string clientId)
        {
            lock (registeredClientServiceInstances)
            {
                registeredClientServiceInstances.Remove(clientId);
            }
        }

        public void RegisterOpenItem(string itemKey, InfoObjectAkin openItem)
        {
            registeredOpenItems[itemKey] = openItem;
        }

        public void UnregisterOpenItem(string itemKey)
        {
            InfoObjectAkin removed;
            registeredOpenItems.TryRemove(itemKey, out removed);
        }

        public ICollection<InfoObjectAkin> GetNextCompositeDocumentToCreate()
        {
            ICollection<InfoObjectAkin> docParts;
            return createCompositeDocQueue.TryDequeue(out docParts) ? docParts : null;
        }

        #endregion

        #region Operations raising the events

        public AddAkinItemResult AddEmailItemToTopic(InfoObjectAkin topic, EmailItemAkin emailItem)
        {
            return Raise("AddEmailItemToTopic", () => AppOperationHandlerAddEmailItem == null ? null : AppOperationHandlerAddEmailItem(topic, emailItem));
        }

        public void SendSearchQueryToAkinUI(string searchText, int newLocationX, int newLocationY)
        {
            Raise("SendSearchQueryToAkinUI", () => AppQueryHandlerSendSearchQueryToAkinUI?.Invoke(searchText, newLocationX, newLocationY));
        }

        public InfoObjectAkin GetInfoObjectById(uint infoObjectId, uint contextRelationId)
        {
            return Raise("GetInfoObjectById", () => AppQueryHandlerGetInfoObjectById == null ? null : AppQueryHandlerGetInfoObjectById(infoObjectId, contextRelationId));
        }

        public InfoObjectAkin GetAkinItem(string filePath, string outlookEntryId)
        {
            return Raise("GetAkinItem", () => AppQueryHandlerGetAkinItem == null ? null : AppQueryHandlerGetAkinItem(filePath, outlookEntryId));
        }

        public ICollection<Relation> GetAllRelationsForObject(uint infoObjectId)
        {
            return Raise("GetAllRelationsForObject", () => AppQueryHandlerGetAllRelationsForObject == null ? null : AppQueryHandlerGetAllRelationsForObject(infoObjectId));
        }

        public InfoObjectAkin GetRootTopic(Relation relation)
        {
            return Raise("GetRootTopic", () => AppQueryHandlerGetRootTopic == null ? null : AppQueryHandlerGetRootTopic(relation));
        }

        public ICollection<InfoObjectAkin> GetAllMembersOfTopic(InfoObjectAkin topic, bool getCustomOrdering, bool itemsOnly, bool addTopicItemHybridAsSelfMember, out InfoObjectAkin newTopicInst)
        {
            InfoObjectAkin newTopic = null;
            ICollection<InfoObjectAkin> members = Raise("GetAllMembersOfTopic", () => AppQueryHandlerGetAllMembersOfTopic == null ? null
                : AppQueryHandlerGetAllMembersOfTopic(topic, getCustomOrdering, itemsOnly, addTopicItemHybridAsSelfMember, out newTopic));
            newTopicInst = newTopic;
            return members;
        }

        public ICollection<InfoObjectAkin> GetNonCategorizedItems()
        {
            return Raise("GetNonCategorizedItems", () => AppQueryHandlerGetNonCategorizedItems == null ? null : AppQueryHandlerGetNonCategorizedItems());
        }

        public IEnumerable<InfoObjectAkin> GetTopicsFiltered(ICollection<uint> idFilterList, bool rootTopicsOnly)
        {
            return Raise("GetTopicsFiltered", () => AppQueryHandlerGetTopicsFiltered == null ? null : AppQueryHandlerGetTopicsFiltered(idFilterList, rootTopicsOnly));
        }

        public ICollection<InfoObjectAkin> GetChildTopics(uint parentContextRelationId, bool useCustomOrder, string contextPath)
        {
            return Raise("GetChildTopics", () => AppQueryHandlerGetChildTopics == null ? null : AppQueryHandlerGetChildTopics(parentContextRelationId, useCustomOrder, contextPath));
        }

        public UpdateInfoObjectResult UpdateInfoObject(InfoObjectAkin objToUpdate, ToDoDeadlineTypes todoType, bool updateName, bool isItemToTopic, bool updateKeyWords)
        {
            return Raise("UpdateInfoObject", () => AppOperationHandlerUpdateInfoObject == null ? null : AppOperationHandlerUpdateInfoObject(objToUpdate, todoType, updateName, isItemToTopic, updateKeyWords));
        }

        public void OpenItemInAkin(InfoObjectAkin itemToOpen)
        {
            Raise("OpenItemInAkin", () => AppOperationHandlerOpenItemInAkin?.Invoke(itemToOpen));
        }

        public ICollection<InfoObjectSearchCompareResult> SearchTopicsAndItems(string searchText, SearchFilter excludeFilter, SearchFilter includeFilter, bool onlyFilterItems, bool searchTopics, bool searchItems, bool onlyGetFirstInstanceOfItems)
        {
            return Raise("SearchTopicsAndItems", () => AppQueryHandlerSearchTopicsAndItems == null ? null
                : AppQueryHandlerSearchTopicsAndItems(searchText, excludeFilter, includeFilter, onlyFilterItems, searchTopics, searchItems, onlyGetFirstInstanceOfItems));
        }

        public void ShowAkin()
        {
            Raise("ShowAkin", () => AppOperationHandlerShowAkin?.Invoke());
        }

        public Relation GetFirstRelationForObject(uint infoObjectId)
        {
            return Raise("GetFirstRelationForObject", () => AppQueryHandlerGetFirstRelationForObject == null ? null : AppQueryHandlerGetFirstRelationForObject(infoObjectId));
        }

        public Relation GetContextRelationForObject(uint infoObjectId, uint contextRelationId)
        {
            return Raise("GetContextRelationForObject", () => AppQueryHandlerGetContextRelationForObject == null ? null : AppQueryHandlerGetContextRelationForObject(infoObjectId, contextRelationId));
        }

        public AssociateMoveObjectResult AssociateObject(InfoObjectAkin sourceObject, InfoObjectAkin targetObject, bool doMove, bool isLinked, bool associateChildren)
        {
            return Raise("AssociateObject", () => AppOperationHandlerAssociateObject == null ? null : AppOperationHandlerAssociateObject(sourceObject, targetObject, doMove, isLinked, associateChildren));
        }

        public ICollection<InfoObjectAkin> GetAllAddressesForPersonOrOrg(InfoObjectAkin personOrOrg)
        {
            return Raise("GetAllAddressesForPersonOrOrg", () => AppQueryHandlerGetAllAddressesForPersonOrOrg == null ? null : AppQueryHandlerGetAllAddressesForPersonOrOrg(personOrOrg));
        }

        public ICollection<InfoObjectAkin> GetAllEmailAddressesForPersonOrOrg(InfoObjectAkin personOrOrg)
        {
            return Raise("GetAllEmailAddressesForPersonOrOrg", () => AppQueryHandlerGetAllEmailAddressesForPersonOrOrg == null ? null : AppQueryHandlerGetAllEmailAddressesForPersonOrOrg(personOrOrg));
        }

        public ICollection<InfoObjectAkin> GetAllPhoneNumbersForPersonOrOrg(InfoObjectAkin personOrOrg)
        {
            return Raise("GetAllPhoneNumbersForPersonOrOrg", () => AppQueryHandlerGetAllPhoneNumbersForPersonOrOrg == null ? null : AppQueryHandlerGetAllPhoneNumbersForPersonOrOrg(personOrOrg));
        }

        public void AddRecentObject(InfoObjectAkin recentObject)
        {
            Raise("AddRecentObject", () => AppOperationHandlerAddRecentObject?.Invoke(recentObject));
        }

        public InfoObjectAkin GetTopicById(uint infoObjectId, uint contextRelationId, uint parentContextRelationId, bool isTargetOfRelation, bool tryPopulateRelations)
        {
            return Raise("GetTopicById", () => AppQueryHandlerGetTopicById == null ? null
                : AppQueryHandlerGetTopicById(infoObjectId, contextRelationId, parentContextRelationId, isTargetOfRelation, tryPopulateRelations));
        }

        public void AddObjectToStickySurfaceAtLocation(InfoObjectAkin objectToAdd, int xLocation, int yLocation)
        {
            Raise("AddObjectToStickySurfaceAtLocation", () => AppOperationHandlerAddObjectToStickySurfaceAtLocation?.Invoke(objectToAdd, xLocation, yLocation));
        }

        public void ClearDragSurface()
        {
            Raise("ClearDragSurface", () => AppOperationHandlerClearDragSurface?.Invoke());
        }

        public void NotifyOutlookScanProgress(int progressCount, string itemName)
        {
            Raise("NotifyOutlookScanProgress", () => AppOperationHandlerNotifyOutlookScanProgress?.Invoke(progressCount, itemName));
        }

        /// <summary>
        ///   After the handler stored the result, the pass goes back from the partner to the scan.
        /// </summary>
        public void NotifyOutlookSubScanComplete(OutlookIndexingResult indexResult)
        {
            Raise("NotifyOutlookSubScanComplete", () => AppOperationHandlerNotifyOutlookSubScanComplete?.Invoke(indexResult));
            ProcessSynchronizer synchronizer = scanProcessSynchronizer;
            if (synchronizer != null)
            {
                synchronizer.ReturnPass();
            }
        }

        public bool AddNewEmailForIndexing(EmailItemAkin email)
        {
            return RaisePush("AddNewEmailForIndexing", () => AppOperationHandlerAddNewEmailForIndexing != null && AppOperationHandlerAddNewEmailForIndexing(email));
        }

        public bool AddNewEmailsForIndexing(ICollection<EmailItemAkin> emails)
        {
            return RaisePush("AddNewEmailsForIndexing", () => AppOperationHandlerAddNewEmailsForIndexing != null && AppOperationHandlerAddNewEmailsForIndexing(emails));
        }

        public bool AddNewContactForIndexing(InfoObjectAkin contact)
        {
            return RaisePush("AddNewContactForIndexing", () => AppOperationHandlerAddNewContactForIndexing != null && AppOperationHandlerAddNewContactForIndexing(contact));
        }

        public bool AddNewContactsForIndexing(ICollection<InfoObjectAkin> contacts)
        {
            return RaisePush("AddNewContactsForIndexing", () => AppOperationHandlerAddNewContactsForIndexing != null && AppOperationHandlerAddNewContactsForIndexing(contacts));
        }

        public bool UpdateIndexedContact(InfoObjectAkin contact)
        {
            return RaisePush("UpdateIndexedContact", () => AppOperationHandlerUpdateIndexedContact != null && AppOperationHandlerUpdateIndexedContact(contact));
        }

        public bool AddNewTaskForIndexing(TaskItem task)
        {
            return RaisePush("AddNewTaskForIndexing", () => AppOperationHandlerAddNewTaskForIndexing != null && AppOperationHandlerAddNewTaskForIndexing(task));
        }

        public bool AddNewTasksForIndexing(ICollection<TaskItem> tasks)
        {
            return RaisePush("AddNewTasksForIndexing", () => AppOperationHandlerAddNewTasksForIndexing != null && AppOperationHandlerAddNewTasksForIndexing(tasks));
        }

        public bool UpdateIndexedTask(TaskItem task)
        {
            return RaisePush("UpdateIndexedTask", () => AppOperationHandlerUpdateIndexedTask != null && AppOperationHandlerUpdateIndexedTask(task));
        }

        public bool AddNewNoteForIndexing(NoteItem note)
        {
            return RaisePush("AddNewNoteForIndexing", () => AppOperationHandlerAddNewNoteForIndexing != null && AppOperationHandlerAddNewNoteForIndexing(note));
        }

        public bool AddNewNotesForIndexing(ICollection<NoteItem> notes)
        {
            return RaisePush("AddNewNotesForIndexing", () => AppOperationHandlerAddNewNotesForIndexing != null && AppOperationHandlerAddNewNotesForIndexing(notes));
        }

        public bool UpdateIndexedNote(NoteItem note)
        {
            return RaisePush("UpdateIndexedNote", () => AppOperationHandlerUpdateIndexedNote != null && AppOperationHandlerUpdateIndexedNote(note));
        }

        public bool AddNewCalendarEventForIndexing(EventItem calendarEvent)
        {
            return RaisePush("AddNewCalendarEventForIndexing", () => AppOperationHandlerAddNewCalendarEventForIndexing != null && AppOperationHandlerAddNewCalendarEventForIndexing(calendarEvent));
        }

        public bool AddNewCalendarEventsForIndexing(ICollection<EventItem> calendarEvents)
        {
            return RaisePush("AddNewCalendarEventsForIndexing", () => AppOperationHandlerAddNewCalendarEventsForIndexing != null && AppOperationHandlerAddNewCalendarEventsForIndexing(calendarEvents));
        }

        public bool UpdateIndexedCalendarEvent(EventItem calendarEvent)
        {
            return RaisePush("UpdateIndexedCalendarEvent", () => AppOperationHandlerUpdateIndexedCalendarEvent != null && AppOperationHandlerUpdateIndexedCalendarEvent(calendarEvent));
        }

        public ScanReceiveModes GetScanReceiveMode()
        {
            return Raise("GetScanReceiveMode", () => AppOperationHandlerGetScanReceiveMode == null ? default(ScanReceiveModes) : AppOperationHandlerGetScanReceiveMode());
        }

        void IQueryService.KickOffAutomatedScan()
        {
            Raise("KickOffAutomatedScan", () => KickOffAutomatedScan?.Invoke());
        }

        public void NotifyNewEmailCacheFileReady()
        {
            Raise("NotifyNewEmailCacheFileReady", () => AppOperationHandlerNotifyNewEmailCacheFileReady?.Invoke());
        }

        #endregion

        /// <summary>
        ///   A push of the partner's items is refused (false, no handler runs) after CancelWCFOperations.
        /// </summary>
        private bool RaisePush(string operation, Func<bool> call)
        {
            return !cancelSource.IsCancellationRequested && Raise(operation, call);
        }

        private void Raise(string operation, Action call)
        {
            Raise(operation, () =>
            {
                call();
                return true;
            });
        }

        private T Raise<T>(string operation, Func<T> call)
        {
            try
            {
                if (handlerContext == null || handlerContext == SynchronizationContext.Current)
                {
                    return call();
                }
                T result = default(T);
                handlerContext.Send(state => result = call(), null);
                return result;
            }
            catch (Exception ex)
            {
                if (tracingEnabled)
                {
                    FileOperationsCommon.TraceException(ex, "QueryService." + operation, null, true, GlobalsAkin.ProductVersion);
                }
                throw;
            }
        }

        public event Action KickOffAutomatedScan;

        public event Action AppOperationHandlerNotifyNewEmailCacheFileReady;

        public event AppOperationAddEmailItemToTopicDelegate AppOperationHandlerAddEmailItem;

        public event AppQuerySendSearchQueryToAkinUI AppQueryHandlerSendSearchQueryToAkinUI;

        public event AppQueryGetInfoObjectByIdDelegate AppQueryHandlerGetInfoObjectById;

        public event AppQueryGetAkinItemDelegate AppQueryHandlerGetAkinItem;

        public event AppQueryGetAllRelationsForObjectDelegate AppQueryHandlerGetAllRelationsForObject;

        public event AppQueryGetRootTopicDelegate AppQueryHandlerGetRootTopic;

        public event AppQueryGetAllMembersOfTopicDelegate AppQueryHandlerGetAllMembersOfTopic;

        public event AppQueryGetNonCategorizedItemsDelegate AppQueryHandlerGetNonCategorizedItems;

        public event AppQueryGetTopicsFilteredDelegate AppQueryHandlerGetTopicsFiltered;

        public event AppQueryGetChildTopicsDelegate AppQueryHandlerGetChildTopics;

        public event AppOperationUpdateInfoObjectDelegate AppOperationHandlerUpdateInfoObject;

        public event AppOperationOpenItemInAkinDelegate AppOperationHandlerOpenItemInAkin;

        public event AppQuerySearchTopicsAndItemsDelegate AppQueryHandlerSearchTopicsAndItems;

        public event AppOperationShowAkinDelegate AppOperationHandlerShowAkin;

        public event AppQueryGetFirstRelationForObjectDelegate AppQueryHandlerGetFirstRelationForObject;

        public event AppQueryGetContextRelationForObjectDelegate AppQueryHandlerGetContextRelationForObject;

        public event AppOperationAssociateObjectDelegate AppOperationHandlerAssociateObject;

        public event AppQueryGetPersonOrOrgInfoDelegate AppQueryHandlerGetAllAddressesForPersonOrOrg;

        public event AppQueryGetPersonOrOrgInfoDelegate AppQueryHandlerGetAllEmailAddressesForPersonOrOrg;

        public event AppQueryGetPersonOrOrgInfoDelegate AppQueryHandlerGetAllPhoneNumbersForPersonOrOrg;

        public event AppOperationAddRecentObjectDelegate AppOperationHandlerAddRecentObject;

        public event AppQueryGetTopicByIdDelegate AppQueryHandlerGetTopicById;

        public event AppOperationAddObjectToStickySurfaceAtLocationDelegate AppOperationHandlerAddObjectToStickySurfaceAtLocation;

        public event AppOperationClearDragSurfaceDelegate AppOperationHandlerClearDragSurface;

        public event AppOperationNotifyOutlookScanProgressDelegate AppOperationHandlerNotifyOutlookScanProgress;

        public event AppOperationNotifyOutlookSubScanCompleteDelegate AppOperationHandlerNotifyOutlookSubScanComplete;

        public event AppOperationAddNewEmailForIndexingDelegate AppOperationHandlerAddNewEmailForIndexing;

        public event AppOperationAddNewEmailsForIndexingDelegate AppOperationHandlerAddNewEmailsForIndexing;

        public event AppOperationAddNewContactForIndexingDelegate AppOperationHandlerAddNewContactForIndexing;

        public event AppOperationAddNewContactsForIndexingDelegate AppOperationHandlerAddNewContactsForIndexing;

        public event AppOperationUpdateIndexedContactDelegate AppOperationHandlerUpdateIndexedContact;

        public event AppOperationAddNewTaskForIndexingDelegate AppOperationHandlerAddNewTaskForIndexing;

        public event AppOperationAddNewTasksForIndexingDelegate AppOperationHandlerAddNewTasksForIndexing;

        public event AppOperationUpdateIndexedTaskDelegate AppOperationHandlerUpdateIndexedTask;

        public event AppOperationAddNewNoteForIndexingDelegate AppOperationHandlerAddNewNoteForIndexing;

        public event AppOperationAddNewNotesForIndexingDelegate AppOperationHandlerAddNewNotesForIndexing;

        public event AppOperationUpdateIndexedNoteDelegate AppOperationHandlerUpdateIndexedNote;

        public event AppOperationAddNewCalendarEventForIndexingDelegate AppOperationHandlerAddNewCalendarEventForIndexing;

        public event AppOperationAddNewCalendarEventsForIndexingDelegate AppOperationHandlerAddNewCalendarEventsForIndexing;

        public event AppOperationUpdateIndexedCalendarEventDelegate AppOperationHandlerUpdateIndexedCalendarEvent;

        public event AppOperationGetScanReceiveModeDelegate AppOperationHandlerGetScanReceiveMode;
    }
    public delegate AddAkinItemResult AppOperationAddEmailItemToTopicDelegate(InfoObjectAkin topic, EmailItemAkin emailItem);
    public delegate void AppQuerySendSearchQueryToAkinUI(string searchText, int newLocationX, int newLocationY);
    public delegate InfoObjectAkin AppQueryGetInfoObjectByIdDelegate(uint infoObjectId, uint contextRelationId);
    public delegate InfoObjectAkin AppQueryGetAkinItemDelegate(string filePath, string outlookEntryId);
    public delegate ICollection<Relation> AppQueryGetAllRelationsForObjectDelegate(uint infoObjectId);
    public delegate InfoObjectAkin AppQueryGetRootTopicDelegate(Relation relation);
    public delegate ICollection<InfoObjectAkin> AppQueryGetAllMembersOfTopicDelegate(InfoObjectAkin topic, bool getCustomOrdering, bool itemsOnly, bool addTopicItemHybridAsSelfMember, out InfoObjectAkin newTopicInst);
    public delegate ICollection<InfoObjectAkin> AppQueryGetNonCategorizedItemsDelegate();
    public delegate IEnumerable<InfoObjectAkin> AppQueryGetTopicsFilteredDelegate(ICollection<uint> idFilterList, bool rootTopicsOnly);
    public delegate ICollection<InfoObjectAkin> AppQueryGetChildTopicsDelegate(uint parentContextRelationId, bool useCustomOrder, string contextPath);
    public delegate UpdateInfoObjectResult AppOperationUpdateInfoObjectDelegate(InfoObjectAkin objToUpdate, ToDoDeadlineTypes todoType, bool updateName, bool isItemToTopic, bool updateKeyWords);
    public delegate void AppOperationOpenItemInAkinDelegate(InfoObjectAkin itemToOpen);
    public delegate ICollection<InfoObjectSearchCompareResult> AppQuerySearchTopicsAndItemsDelegate(string searchText, SearchFilter excludeFilter, SearchFilter includeFilter, bool onlyFilterItems, bool searchTopics, bool searchItems, bool onlyGetFirstInstanceOfItems);
    public delegate void AppOperationShowAkinDelegate();
    public delegate Relation AppQueryGetFirstRelationForObjectDelegate(uint infoObjectId);
    public delegate Relation AppQueryGetContextRelationForObjectDelegate(uint infoObjectId, uint contextRelationId);
    public delegate AssociateMoveObjectResult AppOperationAssociateObjectDelegate(InfoObjectAkin sourceObject, InfoObjectAkin targetObject, bool doMove, bool isLinked, bool associateChildren);
    public delegate ICollection<InfoObjectAkin> AppQueryGetPersonOrOrgInfoDelegate(InfoObjectAkin personOrOrg);
    public delegate void AppOperationAddRecentObjectDelegate(InfoObjectAkin recentObject);
    public delegate InfoObjectAkin AppQueryGetTopicByIdDelegate(uint infoObjectId, uint contextRelationId, uint parentContextRelationId, bool isTargetOfRelation, bool tryPopulateRelations);
    public delegate void AppOperationAddObjectToStickySurfaceAtLocationDelegate(InfoObjectAkin objectToAdd, int xLocation, int yLocation);
    public delegate void AppOperationClearDragSurfaceDelegate();
    public delegate void AppOperationNotifyOutlookScanProgressDelegate(int progressCount, string itemName);
    public delegate void AppOperationNotifyOutlookSubScanCompleteDelegate(OutlookIndexingResult indexResult);
    public delegate bool AppOperationAddNewEmailForIndexingDelegate(EmailItemAkin email);
    public delegate bool AppOperationAddNewEmailsForIndexingDelegate(ICollection<EmailItemAkin> emails);
    public delegate bool AppOperationAddNewContactForIndexingDelegate(InfoObjectAkin contact);
    public delegate bool AppOperationAddNewContactsForIndexingDelegate(ICollection<InfoObjectAkin> contacts);
    public delegate bool AppOperationUpdateIndexedContactDelegate(InfoObjectAkin contact);
    public delegate bool AppOperationAddNewTaskForIndexingDelegate(TaskItem task);
    public delegate bool AppOperationAddNewTasksForIndexingDelegate(ICollection<TaskItem> tasks);
    public delegate bool AppOperationUpdateIndexedTaskDelegate(TaskItem task);
    public delegate bool AppOperationAddNewNoteForIndexingDelegate(NoteItem note);
    public delegate bool AppOperationAddNewNotesForIndexingDelegate(ICollection<NoteItem> notes);
    public delegate bool AppOperationUpdateIndexedNoteDelegate(NoteItem note);
    public delegate bool AppOperationAddNewCalendarEventForIndexingDelegate(EventItem calendarEvent);
    public delegate bool AppOperationAddNewCalendarEventsForIndexingDelegate(ICollection<EventItem> calendarEvents);
    public delegate bool AppOperationUpdateIndexedCalendarEventDelegate(EventItem calendarEvent);
    public delegate ScanReceiveModes AppOperationGetScanReceiveModeDelegate();
}
