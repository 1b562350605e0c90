using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.ProcessManagement;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.WCFAkinService
{
    public class QueryService : IQueryService
    {
        public QueryService(bool setTracingEnabled)
        {
            throw new NotImplementedException();
        }

        public void ApplicationExitHandler(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        public void CancelWCFOperations()
        {
            throw new NotImplementedException();
        }

        public ProcessSynchronizer ScanProcessSynchronizer { get; set; }

        public void ClearProcessingQueues()
        {
            throw new NotImplementedException();
        }

        public Dictionary<string, ClientServiceInstance> RegisteredClientServiceInstances { get { throw new NotImplementedException(); } }

        public Queue<ICollection<InfoObjectAkin>> CreateCompositeDocQueue { get { throw new NotImplementedException(); } }

        public IDictionary<string, InfoObjectAkin> RegisteredOpenItems { get { throw new NotImplementedException(); } }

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
