using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.ProcessManagement;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.AutomatedScan
{
    public class ScanManager
    {
        private static readonly ScanManager instance = new ScanManager();
        private readonly ProgressOfProcess scanProgress = new ProgressOfProcess();

        public static ScanManager Instance
        {
            get { return instance; }
        }

        public static bool IsDoingFullIndexRebuild { get; set; }

        public bool SuppressScan { get; set; }

        public bool UseTestFiles { get; set; }

        public ScanResult StartNewScan(ScanSettings settings, bool b2, bool b3)
        {
            throw new NotImplementedException();
        }

        public void AddScanJob(ScanSettings settings, int i2, int i3, bool b4)
        {
            throw new NotImplementedException();
        }

        public ScanResult StartAutomatedScanning(bool flag)
        {
            throw new NotImplementedException();
        }

        public void InterruptScan()
        {
            throw new NotImplementedException();
        }

        public bool PauseProcessing()
        {
            throw new NotImplementedException();
        }

        public bool ResumeProcessing()
        {
            throw new NotImplementedException();
        }

        public ScanStatus ScanStatus { get { throw new NotImplementedException(); } }

        /// <summary>
        ///   Progress of the running scan, updated in place; its callback reports each step.
        /// </summary>
        public ProgressOfProcess ScanProgress
        {
            get { return scanProgress; }
        }

        public ScanCompletedDelegate ScanCompletedCallBack;

        public event Action ScanManagerInitialized;

        public string LastScanTimeAndCount { get { throw new NotImplementedException(); } }

        public ProcessSynchronizer ScanProcessSynchronizer { get { throw new NotImplementedException(); } }

        public ScanReceiveModes ScanReceiveMode { get { throw new NotImplementedException(); } }

        public OutlookIndexingResult OutlookIndexingResult { get; set; }

        public bool ListeningForOutlookData { get; set; }

        public void NotifyOutlookScanProgress(int progressCount, string itemName)
        {
            throw new NotImplementedException();
        }

        public CancellationToken GetCancellationToken()
        {
            throw new NotImplementedException();
        }

        public bool AddNewEmailForIndexing(EmailItemAkin email)
        {
            throw new NotImplementedException();
        }

        public bool AddNewBatchOfEmailsForIndexing(ICollection<EmailItemAkin> emails, CancellationToken token)
        {
            throw new NotImplementedException();
        }

        public bool AddNewContactForIndexing(InfoObjectAkin contact)
        {
            throw new NotImplementedException();
        }

        public bool AddNewBatchOfContactsForIndexing(ICollection<InfoObjectAkin> contacts, CancellationToken token)
        {
            throw new NotImplementedException();
        }

        public bool AddNewTaskForIndexing(TaskItem task)
        {
            throw new NotImplementedException();
        }

        public bool AddNewBatchOfTasksForIndexing(ICollection<TaskItem> tasks, CancellationToken token)
        {
            throw new NotImplementedException();
        }

        public bool AddNewNoteForIndexing(NoteItem note)
        {
            throw new NotImplementedException();
        }

        public bool AddNewBatchOfNotesForIndexing(ICollection<NoteItem> notes, CancellationToken token)
        {
            throw new NotImplementedException();
        }

        public bool AddNewCalendarEventForIndexing(EventItem ev)
        {
            throw new NotImplementedException();
        }

        public bool AddNewBatchOfCalendarEventsForIndexing(ICollection<EventItem> events, CancellationToken token)
        {
            throw new NotImplementedException();
        }

        public bool ScanMyDocuments { get; set; }

        public bool ScanOptDir6 { get; set; }

        public bool ScanOptDir7 { get; set; }

        public bool ScanOptDir8 { get; set; }

        public bool ScanOptDir9 { get; set; }

        public bool ScanIExplorer { get; set; }

        public bool ScanChrome { get; set; }

        public bool ScanFirefox { get; set; }

        public bool ScanContacts { get; set; }

        public bool ScanCalendar { get; set; }

        public bool ScanEmail { get; set; }

        public bool ScanGlobalAddrList { get; set; }

        public bool ScanTasks { get; set; }

        public bool ScanNotes { get; set; }

        public bool ScanEvernote { get; set; }
    }
}
