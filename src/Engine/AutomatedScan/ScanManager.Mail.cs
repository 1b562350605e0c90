using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using DorneRix.Akin.CommonTypes.Settings;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.SearchIndexes;
using DorneRix.Akin.ProcessManagement;
using DorneRix.Akin.WCFSharedContracts;
using EvernoteSDK;

namespace DorneRix.Akin.Engine.AutomatedScan
{
    /// <summary>
    ///   The sources outside the file system: the mail client, which pushes its items through the
    ///   program's service while a scan listens for them, and Evernote.
    /// </summary>
    public partial class ScanManager
    {
        private const string EmailCacheFileName = "OLCONTDMP.akn";

        // The root topics of DataManager: Contacts 2, E-mail 4, Calendar 5, Tasks 6, Notes 7, Evernote 9.
        private const uint ContactsTopicId = 2, EmailTopicId = 4, CalendarTopicId = 5, TasksTopicId = 6, NotesTopicId = 7, EvernoteTopicId = 9;

        private ScanReceiveModes receiveMode;

        private volatile bool listeningForOutlookData;

        private int outlookActivity;

        private int emailsTaken;

        private int maxEmailsToScan = int.MaxValue;

        private int mailItemsAdded;

        private CancellationTokenSource mailScanCancelSource = new CancellationTokenSource();

        /// <summary>
        ///   What the program asks the mail client for now; None while no sub-scan listens.
        /// </summary>
        public ScanReceiveModes ScanReceiveMode
        {
            get { return listeningForOutlookData ? receiveMode : ScanReceiveModes.None; }
        }

        /// <summary>
        ///   The result the mail client reported for its last sub-scan.
        /// </summary>
        public OutlookIndexingResult OutlookIndexingResult { get; set; }

        /// <summary>
        ///   True while a sub-scan waits for the mail client; the service clears it when the client
        ///   reports the sub-scan complete.
        /// </summary>
        public bool ListeningForOutlookData
        {
            get { return listeningForOutlookData; }
            set { listeningForOutlookData = value; }
        }

        /// <summary>
        ///   The mail client's report of the items it has sent in the sub-scan; it shows the client is
        ///   still at work, and the scan's progress tells it while the scan listens.
        /// </summary>
        public void NotifyOutlookScanProgress(int progressCount, string itemName)
        {
            Interlocked.Increment(ref outlookActivity);
            if (listeningForOutlookData)
            {
                ReportProgress("Scanning: Mail client, " + progressCount + " items received (" + itemName + ")...");
            }
        }

        /// <summary>
        ///   The token that stops the batches the mail client pushes; cancelled when the mail scan is
        ///   interrupted.
        /// </summary>
        public CancellationToken GetCancellationToken()
        {
            return mailScanCancelSource.Token;
        }

        /// <summary>
        ///   Stores a new e-mail under the E-mail topic; one already stored (by entry id) is left as it is.
        /// </summary>
        public bool AddNewEmailForIndexing(EmailItemAkin email)
        {
            return AddMailClientItem(email, EmailTopicId);
        }

        /// <summary>
        ///   Takes the e-mails of a scan up to the scan's most e-mails (MaxNumEmailsToScan; 0: all); false
        ///   when one was refused or the batch was cancelled.
        /// </summary>
        public bool AddNewBatchOfEmailsForIndexing(ICollection<EmailItemAkin> emails, CancellationToken token)
        {
            return AddBatch(emails, token, email => Interlocked.Increment(ref emailsTaken) <= maxEmailsToScan && AddNewEmailForIndexing(email));
        }

        /// <summary>
        ///   Stores a new contact (from the contacts or the global address list) under the Contacts topic.
        /// </summary>
        public bool AddNewContactForIndexing(InfoObjectAkin contact)
        {
            return AddMailClientItem(contact, ContactsTopicId);
        }

        public bool AddNewBatchOfContactsForIndexing(ICollection<InfoObjectAkin> contacts, CancellationToken token)
        {
            return AddBatch(contacts, token, AddNewContactForIndexing);
        }

        public bool AddNewTaskForIndexing(TaskItem task)
        {
            return AddMailClientItem(task, TasksTopicId);
        }

        public bool AddNewBatchOfTasksForIndexing(ICollection<TaskItem> tasks, CancellationToken token)
        {
            return AddBatch(tasks, token, AddNewTaskForIndexing);
        }

        public bool AddNewNoteForIndexing(NoteItem note)
        {
            return AddMailClientItem(note, NotesTopicId);
        }

        public bool AddNewBatchOfNotesForIndexing(ICollection<NoteItem> notes, CancellationToken token)
        {
            return AddBatch(notes, token, AddNewNoteForIndexing);
        }

        public bool AddNewCalendarEventForIndexing(EventItem ev)
        {
            return AddMailClientItem(ev, CalendarTopicId);
        }

        public bool AddNewBatchOfCalendarEventsForIndexing(ICollection<EventItem> events, CancellationToken token)
        {
            return AddBatch(events, token, AddNewCalendarEventForIndexing);
        }

        /// <summary>
        ///   Runs the mail-client sub-scans the settings ask for (contacts, global address list,
        ///   calendar, tasks, notes, e-mail), each listening for the client's items until it reports the
        ///   sub-scan complete. When content is asked for, the e-mail cache file is written anew first
        ///   if BuildNewEmailFile, the stored RebuildEmailCacheFileRequired or a missing file asks for
        ///   it, and the content of the stored items is indexed from it. Returns the number of items
        ///   stored anew. Throws TimeoutException when the mail client is not reachable; an interrupted
        ///   sub-scan ends the mail scan.
        /// </summary>
        internal int ScanMailClientSources(ScanSettings settings)
        {
            ScanReceiveModes emailScope = (settings.ScanContentAllAccounts ? ScanReceiveModes.AllAccounts : ScanReceiveModes.None)
                                          | (settings.ScanDeletedEmail ? ScanReceiveModes.DeletedItems : ScanReceiveModes.None);
            List<ScanReceiveModes> subScans = new List<ScanReceiveModes>();
            if (settings.ScanOutlookContacts)
            {
                subScans.Add(ScanReceiveModes.Contacts);
            }
            if (settings.ScanOutlookGlobalAddressList)
            {
                subScans.Add(ScanReceiveModes.GlobalAddressList);
            }
            if (settings.ScanOutlookCalendar)
            {
                subScans.Add(ScanReceiveModes.Calendar);
            }
            if (settings.ScanOutlookTasks)
            {
                subScans.Add(ScanReceiveModes.Tasks);
            }
            if (settings.ScanOutlookNotes)
            {
                subScans.Add(ScanReceiveModes.Notes);
            }
            if (settings.ScanOutlookEmail)
            {
                subScans.Add(ScanReceiveModes.Email | emailScope);
            }

            bool content = settings.ScanEmailContent || settings.ScanNotesContent || settings.ScanTaskContent || settings.ScanCalendarContent;
            string cachePath = Path.Combine(GlobalsAkin.AkinDataDirectoryPath, EmailCacheFileName);
            bool rebuildCache = settings.BuildNewEmailFile || (content && (DataManager.Instance.CoreSettings.RebuildEmailCacheFileRequired || !File.Exists(cachePath)));
            if (rebuildCache)
            {
                subScans.Add(ScanReceiveModes.EmailCache | emailScope);
            }

            mailScanCancelSource = new CancellationTokenSource();
            emailsTaken = 0;
            mailItemsAdded = 0;
            maxEmailsToScan = settings.MaxNumEmailsToScan > 0 ? settings.MaxNumEmailsToScan : int.MaxValue;
            foreach (ScanReceiveModes subScan in subScans)
            {
                if (!ListenForMailClient(subScan))
                {
                    return mailItemsAdded;
                }
            }

            if (rebuildCache)
            {
                DataManager.Instance.CoreSettings.RebuildEmailCacheFileRequired = false;
                DataManager.Instance.SaveDatabaseSettings();
            }

            if (content)
            {
                IndexMailClientContent(settings, cachePath);
            }

            return mailItemsAdded;
        }

        /// <summary>
        ///   Stores the notes Evernote finds (at most the stored FuzzyContentMaxNumEvernote; 0: all)
        ///   under the Evernote topic, each once (by its note link), and with ScanEvernoteContent
        ///   indexes their text (all of it with GetAllOneNoteAndEvernoteContent, else the stored top-N
        ///   terms). Returns the number of notes stored anew. Throws InvalidOperationException when
        ///   Evernote is not reachable.
        /// </summary>
        internal int ScanEvernoteNotes(ScanSettings settings)
        {
            ENSession session = ENSession.SharedSession;
            if (!session.IsAuthenticated)
            {
                throw new InvalidOperationException("Evernote is not reachable.");
            }

            ContentScanSetting options = DataManager.Instance.CoreSettings.FuzzyContentEvernote;
            int topNTerms = ContentIndexSettings.GetAllOneNoteAndEvernoteContent ? 0 : options.IndexTopNTerms;
            int notesAdded = 0;
            foreach (ENSessionFindNotesResult found in session.FindNotes(options.MaxNumItems))
            {
                string noteLink = "evernote:///view/" + found.NoteRef.Guid + "/";
                InfoObjectAkin note = DataManager.Instance.GetItemBasedOnFilePath(noteLink, false, false);
                if (note == null)
                {
                    note = AddUnderTopic(new InfoObjectAkin(0, found.Title, noteLink, null, string.Empty, InfoObjectTypes.Note), EvernoteTopicId);
                    notesAdded++;
                }
                if (settings.ScanEvernoteContent)
                {
                    SearchIndexManager.ContentIndex.AddDocument(note.InfoObjectId, session.DownloadNote(found.NoteRef).TextContent, topNTerms);
                }
            }

            return notesAdded;
        }

        /// <summary>
        ///   Asks the mail client for one kind of item and waits until it reports the sub-scan
        ///   complete (true). Each stored timeout (OutlookCommTimeout seconds) without a push or a
        ///   progress report uses up one of the stored attempts (OutlookCommAttempts), the status
        ///   telling meanwhile that contact is being set up again; when none is left, or no mail client
        ///   is registered, the client is not reachable. False when the pass came back without the
        ///   result (the scan was interrupted).
        /// </summary>
        private bool ListenForMailClient(ScanReceiveModes mode)
        {
            if (!GlobalsAkin.OutlookInstallIsGood)
            {
                throw new TimeoutException("The mail client is not reachable: none is registered with the program.");
            }

            SettingsOutlook outlookSettings = Program.OutlookSettings;
            int timeout = outlookSettings.OutlookCommTimeout, attempts = outlookSettings.OutlookCommAttempts;
            ProcessSynchronizer synchronizer = ScanProcessSynchronizer;
            AkinWCFService.SetScanProcessSynchronizer(synchronizer);
            receiveMode = mode;
            synchronizer.PassToPartner();
            ListeningForOutlookData = true;

            ScanStatusTypes statusBefore = scanStatus.StatusType;
            int silentAttempts = 0, activitySeen = Volatile.Read(ref outlookActivity);
            try
            {
                while (!synchronizer.WaitForPass(TimeSpan.FromSeconds(timeout)))
                {
                    int activity = Volatile.Read(ref outlookActivity);
                    silentAttempts = activity == activitySeen ? silentAttempts + 1 : 0;
                    activitySeen = activity;
                    if (silentAttempts >= attempts)
                    {
                        ListeningForOutlookData = false;
                        synchronizer.ReturnPass();
                        throw new TimeoutException("The mail client is not reachable: it did not answer in " + attempts + " attempts of " + timeout + " seconds.");
                    }
                    SetMailClientContactLost(silentAttempts > 0, statusBefore);
                }
            }
            finally
            {
                SetMailClientContactLost(false, statusBefore);
            }

            if (ListeningForOutlookData)
            {
                ListeningForOutlookData = false;
                mailScanCancelSource.Cancel();
                return false;
            }

            return true;
        }

        /// <summary>
        ///   While the mail client is silent the status is OutlookReinit; when it answers again (or
        ///   the sub-scan ends) the status is set back and ScanManagerInitialized raised.
        /// </summary>
        private void SetMailClientContactLost(bool lost, ScanStatusTypes statusBefore)
        {
            bool wasLost = scanStatus.StatusType == ScanStatusTypes.OutlookReinit;
            if (lost && !wasLost)
            {
                scanStatus.StatusType = ScanStatusTypes.OutlookReinit;
                ReportProgress("Re-establishing contact with the mail client...");
            }
            else if (!lost && wasLost)
            {
                scanStatus.StatusType = statusBefore;
                Action initialized = ScanManagerInitialized;
                if (initialized != null)
                {
                    Post(() => Invoke(initialized));
                }
            }
        }

        /// <summary>
        ///   Indexes the text the e-mail cache file holds for the stored mail-client items whose content
        ///   the settings ask for: e-mails up to the scan's most e-mails with the e-mail top-N terms, notes,
        ///   tasks and events up to their stored most items (0: all).
        /// </summary>
        private void IndexMailClientContent(ScanSettings settings, string cachePath)
        {
            SettingsOutlook outlookSettings = Program.OutlookSettings;
            Dictionary<InfoObjectTypes, int> left = new Dictionary<InfoObjectTypes, int>
            {
                { InfoObjectTypes.Email, settings.ScanEmailContent ? maxEmailsToScan : 0 },
                { InfoObjectTypes.Note, settings.ScanNotesContent ? MostItems(outlookSettings.FuzzyContentNotes) : 0 },
                { InfoObjectTypes.Task, settings.ScanTaskContent ? MostItems(outlookSettings.FuzzyContentTasks) : 0 },
                { InfoObjectTypes.CalendarEvent, settings.ScanCalendarContent ? MostItems(outlookSettings.FuzzyContentCalendar) : 0 }
            };

            foreach (string line in File.ReadLines(cachePath))
            {
                int tab = line.IndexOf('\t');
                InfoObjectAkin item = tab < 0 ? null : DataManager.Instance.GetOutlookItemBasedOnEntryId(line.Substring(0, tab));
                if (item != null && left.ContainsKey(item.ObjectType) && left[item.ObjectType] > 0)
                {
                    left[item.ObjectType]--;
                    SearchIndexManager.ContentIndex.AddDocument(item.InfoObjectId, line.Substring(tab + 1),
                        item.ObjectType == InfoObjectTypes.Email ? ContentIndexSettings.LimitToTopNTermsEmail : ContentIndexSettings.LimitToTopNTerms);
                }
            }
        }

        private static int MostItems(ContentScanSetting options)
        {
            return options.MaxNumItems > 0 ? options.MaxNumItems : int.MaxValue;
        }

        /// <summary>
        ///   Adds each item while the token is not cancelled; false when one was refused or the batch
        ///   was cut short.
        /// </summary>
        private static bool AddBatch<T>(ICollection<T> items, CancellationToken token, Func<T, bool> add)
        {
            bool allTaken = true;
            foreach (T item in items)
            {
                if (token.IsCancellationRequested)
                {
                    return false;
                }
                allTaken &= add(item);
            }

            return allTaken;
        }

        private bool AddMailClientItem(InfoObjectAkin item, uint topicId)
        {
            Interlocked.Increment(ref outlookActivity);
            if (DataManager.Instance.GetOutlookItemBasedOnEntryId(item.OutlookEntryId) != null)
            {
                return true;
            }

            AddUnderTopic(item, topicId);
            Interlocked.Increment(ref mailItemsAdded);
            return true;
        }

        /// <summary>
        ///   Stores the item as a member of the root topic of the id.
        /// </summary>
        private static InfoObjectAkin AddUnderTopic(InfoObjectAkin item, uint topicId)
        {
            InfoObjectAkin topic = DataManager.Instance.GetTopicById(topicId, 0, 0, false, false, false);
            item.Relations = new List<Relation> { new RelationMemberOfTopic(0, RelationTypes.MemberOfTopic, item, topic, null, false, false) };
            DataManager.Instance.AddInfoObject(item);
            return item;
        }
    }
}
