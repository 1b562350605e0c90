/*
 * Hosts a single WCF query service object and connects its many incoming requests to the desktop
 * application's scan engine, data layer and windows. StartService builds the service and host,
 * opens the host, then attaches fault handlers and assigns one static method in this class to each
 * handler member of the service. Most of those methods forward their arguments to ScanManager,
 * DataManager or DataAccess singletons, sometimes adding a fixed trailing flag. The two static
 * fields are shared by every method, and several methods dereference qryService without a check,
 * so StartService must run before them. StopService closes the host, and a later StartService call
 * rebuilds both the service and the host.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DorneRix.Akin.WCFAkinService;
using System.ServiceModel;
using DorneRix.Akin.WCFSharedContracts;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.ProcessManagement;
using System.Windows.Forms;
using System.Drawing;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Forms;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.Engine;
using System.Threading;

namespace DorneRix.Akin
{
    /// <summary>
    /// Static holder for the running service and its host; all calls share the same two fields for
    /// the life of the process.
    /// </summary>
    public static class AkinWCFService
    {
        /// <summary>
        /// The service instance passed to the host as its single object; it stays set after
        /// StopService and is replaced only by StartService or by assigning null to Host.
        /// </summary>
        private static QueryService qryService;
        private static ServiceHost host;

        /// <summary>
        /// Lets other code read or replace the service object directly; assigning it does not
        /// change which object the host is serving.
        /// </summary>
        public static QueryService QryService
        {
            get { return AkinWCFService.qryService; }
            set { AkinWCFService.qryService = value; }
        }

        public static ServiceHost Host
        {
            get { return AkinWCFService.host; }
            set
            {
                // Setting Host to null first runs the service's exit handler and drops the
                // service, so no stale service is kept after the host is cleared. The host itself
                // is not closed here.
                if (value == null)
                {
                    if (AkinWCFService.qryService != null)
                    {
                        AkinWCFService.qryService.ApplicationExitHandler(null, null);
                        AkinWCFService.qryService = null;
                    }
                }

                AkinWCFService.host = value;
            }
        }

        /// <summary>
        /// Does nothing when a host exists and is in any state other than Closed, such as Opened or
        /// Faulted, so calling it twice does not create a second host.
        /// </summary>
        public static void StartService(bool setTracingEnabled)
        {
            if ((host == null) || (host.State == CommunicationState.Closed))
            {
                qryService = new QueryService(setTracingEnabled);
                // The host is built around an existing service instance, so one object answers
                // every client call. An empty address array means no base addresses are supplied
                // here.
                host = new ServiceHost(qryService, new Uri[0]);
                host.Open();

                // The fault handlers are attached only after Open returns, so a failure while
                // opening raises an exception from Open rather than reaching these handlers.
                host.Faulted += host_Faulted;

                // Each channel dispatcher the opened host created gets its own fault handler,
                // which reports that dispatcher's state.
                foreach (var disp in host.ChannelDispatchers)
                {
                    disp.Faulted += disp_Faulted;
                }

                // Every handler below is assigned with += once per StartService call on a freshly
                // created service, so each handler has exactly one subscriber.
                qryService.AppOperationHandlerAddEmailItem += new AppOperationAddEmailItemToTopicDelegate(AddEmailItemToTopic);
                qryService.AppQueryHandlerSendSearchQueryToAkinUI += new AppQuerySendSearchQueryToAkinUI(SendSearchQueryToAkinUI);

                qryService.AppQueryHandlerGetInfoObjectById += new AppQueryGetInfoObjectByIdDelegate(GetInfoObjectById);
                qryService.AppQueryHandlerGetAkinItem += new AppQueryGetAkinItemDelegate(GetAkinItem);
                qryService.AppQueryHandlerGetAllRelationsForObject += new AppQueryGetAllRelationsForObjectDelegate(GetAllRelationsForObject);
                qryService.AppQueryHandlerGetRootTopic += new AppQueryGetRootTopicDelegate(GetRootTopic);
                qryService.AppQueryHandlerGetAllMembersOfTopic += new AppQueryGetAllMembersOfTopicDelegate(GetAllMembersOfTopic);
                qryService.AppQueryHandlerGetNonCategorizedItems += new AppQueryGetNonCategorizedItemsDelegate(GetNonCategorizedItems);
                qryService.AppQueryHandlerGetTopicsFiltered += new AppQueryGetTopicsFilteredDelegate(GetTopicsFiltered);
                qryService.AppQueryHandlerGetChildTopics += new AppQueryGetChildTopicsDelegate(GetChildTopics);
                qryService.AppOperationHandlerUpdateInfoObject += new AppOperationUpdateInfoObjectDelegate(UpdateInfoObject);
                qryService.AppOperationHandlerOpenItemInAkin += new AppOperationOpenItemInAkinDelegate(OpenItemInAkin);
                qryService.AppQueryHandlerSearchTopicsAndItems += new AppQuerySearchTopicsAndItemsDelegate(SearchTopicsAndItems);
                qryService.AppOperationHandlerShowAkin += new AppOperationShowAkinDelegate(ShowAkin);
                qryService.AppQueryHandlerGetFirstRelationForObject += new AppQueryGetFirstRelationForObjectDelegate(GetFirstRelationForObject);
                qryService.AppQueryHandlerGetContextRelationForObject += new AppQueryGetContextRelationForObjectDelegate(GetContextRelationForObject);
                qryService.AppOperationHandlerAssociateObject += new AppOperationAssociateObjectDelegate(AssociateObject);
                qryService.AppQueryHandlerGetAllAddressesForPersonOrOrg += new AppQueryGetPersonOrOrgInfoDelegate(GetAllAddressesForPersonOrOrg);
                qryService.AppQueryHandlerGetAllEmailAddressesForPersonOrOrg += new AppQueryGetPersonOrOrgInfoDelegate(GetAllEmailAddressesForPersonOrOrg);
                qryService.AppQueryHandlerGetAllPhoneNumbersForPersonOrOrg += new AppQueryGetPersonOrOrgInfoDelegate(GetAllPhoneNumbersForPersonOrOrg);
                qryService.AppOperationHandlerAddRecentObject += new AppOperationAddRecentObjectDelegate(AddRecentObject);
                qryService.AppQueryHandlerGetTopicById += new AppQueryGetTopicByIdDelegate(GetTopicById);
                qryService.AppOperationHandlerAddObjectToStickySurfaceAtLocation += new AppOperationAddObjectToStickySurfaceAtLocationDelegate(AddObjectToStickySurfaceAtLocation);
                qryService.AppOperationHandlerClearDragSurface += new AppOperationClearDragSurfaceDelegate(ClearDragSurface);
                qryService.AppOperationHandlerNotifyOutlookScanProgress += new AppOperationNotifyOutlookScanProgressDelegate(NotifyOutlookScanProgress);
                qryService.AppOperationHandlerNotifyOutlookSubScanComplete += new AppOperationNotifyOutlookSubScanCompleteDelegate(NotifyOutlookSubScanComplete);

                // HOLD
                qryService.AppOperationHandlerAddNewEmailForIndexing += new AppOperationAddNewEmailForIndexingDelegate(AddNewEmailForIndexing);
                qryService.AppOperationHandlerAddNewEmailsForIndexing += new AppOperationAddNewEmailsForIndexingDelegate(AddNewEmailsForIndexing);

                qryService.AppOperationHandlerAddNewContactForIndexing += new AppOperationAddNewContactForIndexingDelegate(AddNewContactForIndexing);
                qryService.AppOperationHandlerAddNewContactsForIndexing += new AppOperationAddNewContactsForIndexingDelegate(AddNewContactsForIndexing);
                qryService.AppOperationHandlerUpdateIndexedContact += new AppOperationUpdateIndexedContactDelegate(UpdateIndexedContact);

                qryService.AppOperationHandlerAddNewTaskForIndexing += new AppOperationAddNewTaskForIndexingDelegate(AddNewTaskForIndexing);
                qryService.AppOperationHandlerAddNewTasksForIndexing += new AppOperationAddNewTasksForIndexingDelegate(AddNewTasksForIndexing);
                qryService.AppOperationHandlerUpdateIndexedTask += new AppOperationUpdateIndexedTaskDelegate(UpdateIndexedTask);

                qryService.AppOperationHandlerAddNewNoteForIndexing += new AppOperationAddNewNoteForIndexingDelegate(AddNewNoteForIndexing);
                qryService.AppOperationHandlerAddNewNotesForIndexing += new AppOperationAddNewNotesForIndexingDelegate(AddNewNotesForIndexing);
                qryService.AppOperationHandlerUpdateIndexedNote += new AppOperationUpdateIndexedNoteDelegate(UpdateIndexedNote);

                qryService.AppOperationHandlerAddNewCalendarEventForIndexing += new AppOperationAddNewCalendarEventForIndexingDelegate(AddNewCalendarEventForIndexing);
                qryService.AppOperationHandlerAddNewCalendarEventsForIndexing += new AppOperationAddNewCalendarEventsForIndexingDelegate(AddNewCalendarEventsForIndexing);
                qryService.AppOperationHandlerUpdateIndexedCalendarEvent += new AppOperationUpdateIndexedCalendarEventDelegate(UpdateIndexedCalendarEvent);

                qryService.AppOperationHandlerGetScanReceiveMode += new AppOperationGetScanReceiveModeDelegate(GetScanReceiveMode);

                // These two handlers take no arguments, so they use plain Action delegates rather
                // than a named delegate type.
                qryService.KickOffAutomatedScan += new Action(KickOffAutomatedScan);
                qryService.AppOperationHandlerNotifyNewEmailCacheFileReady += new Action(NotifyNewEmailCacheFileReady);
            }
        }

        /// <summary>
        /// Reads the state from the static host field rather than from the sender, so it shows the
        /// state of whatever host is current when the message appears.
        /// </summary>
        private static void host_Faulted(object sender, EventArgs e)
        {
            MessageBox.Show("AKIN Host fault! State = " + host.State.ToString());
        }

        /// <summary>
        /// The sender is cast to ChannelDispatcher because this handler is attached only to the
        /// host's channel dispatchers.
        /// </summary>
        private static void disp_Faulted(object sender, EventArgs e)
        {
            var disp = (System.ServiceModel.Dispatcher.ChannelDispatcher)sender;

            MessageBox.Show("AKIN Host Channel dispatcher fault! State = " + disp.State.ToString());
        }

        /// <summary>
        /// Passes shutdown on to the service; qryService must be set, otherwise the call throws a
        /// NullReferenceException.
        /// </summary>
        public static void ApplicationExitHandler(object sender, EventArgs e)
        {
            qryService.ApplicationExitHandler(sender, e);
        }

        /// <summary>
        /// Starts automated scanning only while the scan manager does not suppress scans; otherwise
        /// the request is dropped without notice.
        /// </summary>
        public static void KickOffAutomatedScan()
        {
            if (!ScanManager.Instance.SuppressScan)
            {
                ScanManager.Instance.StartAutomatedScanning(true);
            }
        }

        /// <summary>
        /// Builds scan settings for an Outlook-only scan with no file directories. It then either
        /// starts that scan at once or queues it behind the one already running.
        /// </summary>
        public static void NotifyNewEmailCacheFileReady()
        {
            ScanSettings newScanSettings = new ScanSettings();
            // An empty list, so no file system folders are scanned; the capacity of 3 only
            // presizes it.
            newScanSettings.FileScanDirectories = new List<string>(3);
            newScanSettings.ScanOutlookEmail = true;
            newScanSettings.BuildNewEmailFile = false;
            newScanSettings.ScanCalendarContent = true;
            newScanSettings.ScanTaskContent = true;
            newScanSettings.ScanNotesContent = true;
            newScanSettings.ScanEmailContent = true;

            // Three stored settings are read by key and converted: two to bool and one to int. For
            // example, stored strings "True", "500" and "False" give scanAllAccounts true,
            // maxNumEmails 500 and scanDeletedEmail false.
            var setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentAllAccounts");
            bool scanAllAccounts = Convert.ToBoolean(setting.Value);

            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentMaxNumEmails");
            int maxNumEmails = Convert.ToInt32(setting.Value);

            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentDeletedEmailItems");
            bool scanDeletedEmail = Convert.ToBoolean(setting.Value);

            newScanSettings.ScanContentAllAccounts = scanAllAccounts;
            newScanSettings.MaxNumEmailsToScan = maxNumEmails;
            newScanSettings.ScanDeletedEmail = scanDeletedEmail;

            // A status of None means no scan is active, so a new scan starts immediately; any
            // other status queues the settings as an extra job instead.
            if (ScanManager.Instance.ScanStatus.StatusType == ScanStatusTypes.None)
            {
                ScanManager.Instance.StartNewScan(newScanSettings, true, true);
            }
            else
            {
                ScanManager.Instance.AddScanJob(newScanSettings, 0, 0, false);
            }
        }

        /// <summary>
        /// No null check is made here, so the service must be running before this is called.
        /// </summary>
        public static void CancelWCFOperations()
        {
            qryService.CancelWCFOperations();
        }

        /// <summary>
        /// A silent no-op when the service has not been started, unlike CancelWCFOperations.
        /// </summary>
        public static void SetScanProcessSynchronizer(ProcessSynchronizer scanProcSynchronizer)
        {
            if (qryService != null)
            {
                qryService.ScanProcessSynchronizer = scanProcSynchronizer;
            }
        }

        public static void ClearProcessingQueues()
        {
            if (qryService != null)
            {
                qryService.ClearProcessingQueues();
            }
        }

        /// <summary>
        /// Closing the host leaves it in the Closed state, which is what allows a later
        /// StartService call to rebuild it.
        /// </summary>
        public static void StopService()
        {
            if (host != null)
            {
                host.Close();
            }
        }

        /// <summary>
        /// Returns null when no service exists, so callers must handle null as well as an empty
        /// dictionary.
        /// </summary>
        public static Dictionary<string, ClientServiceInstance> GetRegisteredClientServiceInstances()
        {
            if (qryService != null)
            {
                return qryService.RegisteredClientServiceInstances;
            }

            return null;
        }

        public static void ShowAkin()
        {
            DataAccess.Instance.ShowAkin();
        }

        /// <summary>
        /// The whole collection is enqueued as one entry, so the parts of one composite document
        /// stay together in the queue.
        /// </summary>
        public static void EnqueueCompositeDocumentToCreate(ICollection<InfoObjectAkin> docPartsToEnqueue)
        {
            qryService.CreateCompositeDocQueue.Enqueue(docPartsToEnqueue);
        }

        #region HOLD WCF Service Functions

        /// <summary>
        /// The single-item indexing methods below forward to ScanManager and return its result
        /// unchanged.
        /// </summary>
        public static bool AddNewEmailForIndexing(EmailItemAkin email)
        {
            return ScanManager.Instance.AddNewEmailForIndexing(email);
        }

        public static ScanReceiveModes GetScanReceiveMode()
        {
            return ScanManager.Instance.ScanReceiveMode;
        }

        /// <summary>
        /// Batch variants fetch the scan manager's current cancellation token first, so a batch can
        /// be stopped along with the scan it belongs to.
        /// </summary>
        public static bool AddNewEmailsForIndexing(ICollection<EmailItemAkin> emails)
        {
            CancellationToken cancelToken = ScanManager.Instance.GetCancellationToken();
            return ScanManager.Instance.AddNewBatchOfEmailsForIndexing(emails, cancelToken);
        }

        public static bool AddNewContactForIndexing(InfoObjectAkin contact)
        {
            return ScanManager.Instance.AddNewContactForIndexing(contact);
        }

        public static bool AddNewContactsForIndexing(ICollection<InfoObjectAkin> contacts)
        {
            CancellationToken cancelToken = ScanManager.Instance.GetCancellationToken();
            return ScanManager.Instance.AddNewBatchOfContactsForIndexing(contacts, cancelToken);
        }

        /// <summary>
        /// Finds the stored item by its Outlook entry id and copies over only CurrentValue before
        /// saving it. Any other changed fields on the incoming contact are not applied. The method
        /// returns false whatever the update does.
        /// </summary>
        public static bool UpdateIndexedContact(InfoObjectAkin contact)
        {
            var origItem = DataManager.Instance.GetOutlookItemBasedOnEntryId(contact.OutlookEntryId);
            origItem.CurrentValue = contact.CurrentValue;
            DataManager.Instance.UpdateInfoObject(origItem);
            return false;
        }

        public static bool AddNewTaskForIndexing(TaskItem task)
        {
            return ScanManager.Instance.AddNewTaskForIndexing(task);
        }

        public static bool AddNewTasksForIndexing(ICollection<TaskItem> tasks)
        {
            CancellationToken cancelToken = ScanManager.Instance.GetCancellationToken();
            return ScanManager.Instance.AddNewBatchOfTasksForIndexing(tasks, cancelToken);
        }

        /// <summary>
        /// Same lookup-and-copy pattern as UpdateIndexedContact: only CurrentValue is taken from
        /// the incoming task, and the result is the constant false.
        /// </summary>
        public static bool UpdateIndexedTask(TaskItem task)
        {
            var origItem = DataManager.Instance.GetOutlookItemBasedOnEntryId(task.OutlookEntryId);
            origItem.CurrentValue = task.CurrentValue;
            DataManager.Instance.UpdateInfoObject(origItem);
            return false;
        }

        public static bool AddNewNoteForIndexing(NoteItem note)
        {
            return ScanManager.Instance.AddNewNoteForIndexing(note);
        }

        public static bool AddNewNotesForIndexing(ICollection<NoteItem> notes)
        {
            CancellationToken cancelToken = ScanManager.Instance.GetCancellationToken();
            return ScanManager.Instance.AddNewBatchOfNotesForIndexing(notes, cancelToken);
        }

        /// <summary>
        /// Same pattern for notes: only CurrentValue is copied onto the stored item found by
        /// Outlook entry id, and false is returned.
        /// </summary>
        public static bool UpdateIndexedNote(NoteItem note)
        {
            var origItem = DataManager.Instance.GetOutlookItemBasedOnEntryId(note.OutlookEntryId);
            origItem.CurrentValue = note.CurrentValue;
            DataManager.Instance.UpdateInfoObject(origItem);
            return false;
        }

        public static bool AddNewCalendarEventForIndexing(EventItem calendarEvent)
        {
            return ScanManager.Instance.AddNewCalendarEventForIndexing(calendarEvent);
        }

        public static bool AddNewCalendarEventsForIndexing(ICollection<EventItem> calendarEvents)
        {
            CancellationToken cancelToken = ScanManager.Instance.GetCancellationToken();
            return ScanManager.Instance.AddNewBatchOfCalendarEventsForIndexing(calendarEvents, cancelToken);
        }

        /// <summary>
        /// Same pattern for calendar events: the stored item is looked up by Outlook entry id, only
        /// CurrentValue is copied, and false is returned.
        /// </summary>
        public static bool UpdateIndexedCalendarEvent(EventItem calendarEvent)
        {
            var origItem = DataManager.Instance.GetOutlookItemBasedOnEntryId(calendarEvent.OutlookEntryId);
            origItem.CurrentValue = calendarEvent.CurrentValue;
            DataManager.Instance.UpdateInfoObject(origItem);
            return false;
        }

        public static void NotifyOutlookScanProgress(int progressCount, string itemName)
        {
            ScanManager.Instance.NotifyOutlookScanProgress(progressCount, itemName);
        }

        /// <summary>
        /// Stores the indexing result on the scan manager before clearing its listening flag, so
        /// the result is already set once the flag reads false.
        /// </summary>
        public static void NotifyOutlookSubScanComplete(OutlookIndexingResult indexResult)
        {
            ScanManager.Instance.OutlookIndexingResult = indexResult;
            ScanManager.Instance.ListeningForOutlookData = false;
        }

        /// <summary>
        /// Shows the main window first and then passes the search text and screen point to it. The
        /// main form must be a frmMain, or the cast yields null and the call throws.
        /// </summary>
        public static void SendSearchQueryToAkinUI(string searchText, int newLocationX, int newLocationY)
        {
            Point loc = new Point(newLocationX, newLocationY);
            ShowAkin();
            (Program.AppContext.MainForm as frmMain).SendSearchToUI(searchText, loc);
        }

        #endregion

        #region Client GetInfo methods

        /// <summary>
        /// The client-facing data methods below forward their arguments to DataManager or
        /// DataAccess, each adding one fixed trailing flag. Any difference between methods comes
        /// from those singletons.
        /// </summary>
        public static InfoObjectAkin GetTopicById(uint infoObjectId, uint contextRelationId, uint parentContextRelationId, bool isTargetOfRelation, bool tryPopulateRelations)
        {
            return DataManager.Instance.GetTopicById(infoObjectId, contextRelationId, parentContextRelationId, isTargetOfRelation, tryPopulateRelations, true);
        }

        public static void AddRecentObject(InfoObjectAkin recentObject)
        {
            DataManager.Instance.AddRecentObject(recentObject, true);
        }

        /// <summary>
        /// Clearing the tracked surface makes the next AddObjectToStickySurfaceAtLocation call
        /// create a new sticky form instead of adding to a list.
        /// </summary>
        public static void ClearDragSurface()
        {
            DragSurfaces.CurrentDragSurfaceMouseIsOver = null;
        }

        /// <summary>
        /// A null object is ignored. Otherwise the object goes into the list control under the
        /// mouse if there is one, or else into a new sticky surface form placed at the given point.
        /// </summary>
        public static void AddObjectToStickySurfaceAtLocation(InfoObjectAkin objectToAdd, int xLocation, int yLocation)
        {
            if (objectToAdd != null)
            {
                // Any relations the client sent are discarded and replaced by the single context
                // relation looked up for the object's id and context relation id.
                objectToAdd.Relations = new List<Relation>();
                objectToAdd.Relations.Add(DataManager.Instance.GetContextRelationForObject(objectToAdd.InfoObjectId, objectToAdd.ContextRelationId, true));
                bool objAddedToDragSurface = false;
                
                // First check to see if mouse is over a drag surface and if so add to it

                IDragSurface currDragSurface = DragSurfaces.CurrentDragSurfaceMouseIsOver;

                if (currDragSurface != null)
                {
                    // Only an ItemsListControl accepts the object here; a drag surface of any
                    // other type falls through to the new form below.
                    var currList = currDragSurface as ItemsListControl;

                    if (currList != null)
                    {
                        currList.AddInfoObjectToControl(objectToAdd, false);
                        objAddedToDragSurface = true;
                    }
                }

                // Next, add a new sticky surface form

                if (!objAddedToDragSurface)
                {
                    // The form gets the data access object, the main form's selection method and
                    // GetRegisteredOpenItems as callbacks, and copies the main form's taskbar
                    // setting.
                    StickySurfaceForm addForm = new StickySurfaceForm(new Point(xLocation, yLocation), DataAccess.Instance, new SetSelectedAkinObjectDelegate(frmMain.MainForm.SetSelectedItem), new GetRegisteredOpenItemsDelegate(GetRegisteredOpenItems), frmMain.MainForm.ShowInTaskbar);
                    addForm.AddItemToList(objectToAdd);
                    addForm.TopMost = true;
                    addForm.MainForm = frmMain.MainForm;
                    addForm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Copies the values of the service's registered open items into a new list sized to their
        /// count; the keys are dropped. This is the callback handed to each sticky surface form.
        /// </summary>
        public static ICollection<InfoObjectAkin> GetRegisteredOpenItems()
        {
            List<InfoObjectAkin> retList = new List<InfoObjectAkin>(qryService.RegisteredOpenItems.Count);
            
            foreach (var item in qryService.RegisteredOpenItems)
            {
                retList.Add(item.Value);
            }

            return retList;
        }

        /// <summary>
        /// The three person-or-organization lookups pass false as the trailing flag, unlike the
        /// relation and topic lookups, which pass true.
        /// </summary>
        public static ICollection<InfoObjectAkin> GetAllAddressesForPersonOrOrg(InfoObjectAkin personOrOrg)
        {
            return DataManager.Instance.GetAllAddressesForPersonOrOrg(personOrOrg, false);
        }

        public static ICollection<InfoObjectAkin> GetAllEmailAddressesForPersonOrOrg(InfoObjectAkin personOrOrg)
        {
            return DataManager.Instance.GetAllEmailAddressesForPersonOrOrg(personOrOrg, false);
        }

        public static ICollection<InfoObjectAkin> GetAllPhoneNumbersForPersonOrOrg(InfoObjectAkin personOrOrg)
        {
            return DataManager.Instance.GetAllPhoneNumbersForPersonOrOrg(personOrOrg, false);
        }

        public static AssociateMoveObjectResult AssociateObject(InfoObjectAkin sourceObject, InfoObjectAkin targetObject,
            bool doMove, bool isLinked, bool associateChildren)
        {
            return DataAccess.Instance.AssociateObject(sourceObject, targetObject, doMove, isLinked, associateChildren, false);
        }

        public static Relation GetFirstRelationForObject(uint infoObjectId)
        {
            return DataAccess.Instance.GetFirstRelationForObject(infoObjectId, true);
        }

        public static Relation GetContextRelationForObject(uint infoObjectId, uint contextRelationId)
        {
            return DataAccess.Instance.GetContextRelationForObject(infoObjectId, contextRelationId, true);
        }

        /// <summary>
        /// Returns the combined topic and item result list from DataAccess; the filter and scope
        /// arguments are passed through unchanged.
        /// </summary>
        public static ICollection<InfoObjectSearchCompareResult> SearchTopicsAndItems(string searchText, SearchFilter excludeFilter, SearchFilter includeFilter, 
            bool onlyFilterItems, bool searchTopics, bool searchItems, bool onlyGetFirstInstanceOfItems)
        {
            return DataAccess.Instance.SearchTopicsAndItemsCombinedResult(searchText, excludeFilter, includeFilter, onlyFilterItems,
                searchTopics, searchItems, onlyGetFirstInstanceOfItems);
        }

        public static void OpenItemInAkin(InfoObjectAkin itemToOpen)
        {
            DataAccess.Instance.OpenItemInAkin(itemToOpen);
        }

        /// <summary>
        /// Forwards the update with a trailing false and returns DataManager's result object
        /// unchanged.
        /// </summary>
        public static UpdateInfoObjectResult UpdateInfoObject(InfoObjectAkin objToUpdate, ToDoDeadlineTypes todoType, 
            bool updateName, bool isItemToTopic, bool updateKeyWords)
        {
            return DataManager.Instance.UpdateInfoObject(objToUpdate, todoType, updateName, isItemToTopic, updateKeyWords, false);
        }

        public static InfoObjectAkin GetAkinItem(string filePath, string outlookEntryId)
        {
            return DataManager.Instance.GetAkinItem(filePath, outlookEntryId, false);
        }

        public static ICollection<Relation> GetAllRelationsForObject(uint infoObjectId)
        {
            return DataManager.Instance.GetAllRelationsForObject(infoObjectId, true);
        }

        public static InfoObjectAkin GetRootTopic(Relation relation)
        {
            return DataManager.Instance.GetRootTopic(relation, true);
        }

        public static ICollection<InfoObjectAkin> GetAllMembersOfTopic(InfoObjectAkin topic, bool getCustomOrdering,
            bool itemsOnly, bool addTopicItemHybridAsSelfMember, out InfoObjectAkin newTopicInst)
        {
            return DataManager.Instance.GetAllMembersOfTopic(topic, getCustomOrdering, itemsOnly, addTopicItemHybridAsSelfMember, out newTopicInst, true);
        }

        public static ICollection<InfoObjectAkin> GetNonCategorizedItems()
        {
            return DataManager.Instance.GetNonCategorizedItems();
        }

        public static IEnumerable<InfoObjectAkin> GetTopicsFiltered(ICollection<uint> idFilterList, bool rootTopicsOnly)
        {
            return DataManager.Instance.GetTopicsFiltered(idFilterList, rootTopicsOnly, true);
        }

        public static ICollection<InfoObjectAkin> GetChildTopics(uint parentContextRelationId, bool useCustomOrder, string contextPath)
        {
            return DataManager.Instance.GetChildTopics(parentContextRelationId, useCustomOrder, contextPath, true);
        }

        /// <summary>
        /// Passes null as the key, so the object is looked up by its numeric id within the given
        /// context relation.
        /// </summary>
        public static InfoObjectAkin GetInfoObjectById(uint infoObjectId, uint contextRelationId)
        {
            return DataManager.Instance.GetObjectByKeyOrId(infoObjectId, null, contextRelationId, false, true);
        }

        /// <summary>
        /// Attaches an Outlook email to a topic, creating the email's stored record if it has none.
        /// A null topic means the topic currently selected in the application. The result reports
        /// success and the topic used, or a message when no topic is available.
        /// </summary>
        public static AddAkinItemResult AddEmailItemToTopic(InfoObjectAkin topic, EmailItemAkin emailItem)
        {
            AddAkinItemResult retResult = new AddAkinItemResult();

            // Program.SelectedTopic can itself be null, and that case ends in the failure message
            // below.
            if (topic == null)
            {
                topic = Program.SelectedTopic;
            }
            else
            {
                // The incoming topic could be stale so we need to re-retrieve the topic independently of the ORM
                topic = DataManager.Instance.GetTopicById(topic.InfoObjectId, topic.ContextRelationId, 0, false, true, false);
            }

            // Every single quote and double quote in CurrentValue is doubled. For example, It's
            // "done" becomes It''s ""done"". This happens before the context path is built, so the
            // path holds the doubled form too.
            emailItem.IsEmail = true;
            emailItem.CurrentValue = emailItem.CurrentValue.Replace("'", "''").Replace("\"", "\"\"");
            RelationMemberOfTopic newRel = null;

            // Nothing is stored and Success stays at its default when no topic could be found.
            if (topic != null)
            {
                string contextPath = topic.ContextPath;

                // The new relation has id 0 and a path made of the topic's context path, a
                // backslash and the email's value. For example, a topic path Projects\Alpha and
                // value Report gives Projects\Alpha\Report.
                newRel = new RelationMemberOfTopic(0, RelationTypes.MemberOfTopic, emailItem,
                    topic, contextPath + "\\" + emailItem.CurrentValue, false, false, 
                    topic.ContextRelationId);

                emailItem.Relations = new List<Relation>();
                emailItem.Relations.Add(newRel);

                // The lookup uses only the Outlook entry id (the file path is null), so an email
                // already stored under that id reuses its InfoObjectId instead of creating a
                // duplicate.
                var existingItem = DataManager.Instance.GetAkinItem(null, emailItem.OutlookEntryId, false);

                if (existingItem != null)
                {
                    emailItem.InfoObjectId = existingItem.InfoObjectId;
                }

                // An id below 1 means no stored record was found, so the email is added with its
                // new relation attached. An existing record is instead associated with the topic,
                // with the move, link and child flags all false.
                if (emailItem.InfoObjectId < 1)
                {
                    DataManager.Instance.AddInfoObject(emailItem);
                }
                else
                {
                    DataManager.Instance.AssociateObject(emailItem, topic, false, false, false, false);
                }

                // The topic returned is the one actually used: either the selected topic or the
                // re-fetched copy, not the caller's original object.
                retResult.Success = true;
                retResult.CurrentSelectedTopic = topic;
            }
            else
            {
                retResult.Message = "There is no topic currently selected in aKin. Please select a topic and try again.";
            }

            return retResult;
        }

        #endregion Client GetInfo methods
    }
}
