using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.CommonTypes.Settings;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.SearchIndexes;
using DorneRix.Akin.ProcessManagement;
using Application = System.Windows.Forms.Application;

namespace DorneRix.Akin.Engine.AutomatedScan
{
    /// <summary>
    ///   Runs one scan at a time on a background task and queues further jobs behind it. It keeps one
    ///   ScanStatus and one ProgressOfProcess, updated in place, and calls ScanProgress.UpdateScanProgressCallBack
    ///   and ScanCompletedCallBack on a callback thread of its own, in order, so a scan never waits for a
    ///   window. At its end a scan writes the data and the indexes.
    /// </summary>
    public partial class ScanManager
    {
        /// <summary>
        ///   A pause lasts this long unless it is renewed or ResumeProcessing ends it sooner.
        /// </summary>
        private const int PauseMilliseconds = 5000;

        /// <summary>
        ///   Changes the file-system watchers report are scanned once none came for this long.
        /// </summary>
        private const int WatcherSettleMilliseconds = 1000;

        /// <summary>
        ///   The callback thread waits this long for a subscriber before it goes on without it.
        /// </summary>
        private const int CallbackMilliseconds = 10000;

        private static readonly string[] WatchedSlots = { "My Documents", "Desktop", "MyMusic", "MyPictures", "MyVideos", "OptDir6", "OptDir7", "OptDir8", "OptDir9" };

        private static readonly ScanManager instance = new ScanManager();

        private readonly object sync = new object();
        private readonly ProgressOfProcess scanProgress = new ProgressOfProcess();
        private readonly ScanStatus scanStatus = new ScanStatus();
        private readonly ProcessSynchronizer scanProcessSynchronizer = new ProcessSynchronizer();
        private readonly Queue<ScanSettings> queuedJobs = new Queue<ScanSettings>();
        private readonly ManualResetEventSlim stopped = new ManualResetEventSlim(true);
        private readonly ManualResetEventSlim resumed = new ManualResetEventSlim(true);
        private readonly BlockingCollection<Action> callbacks = new BlockingCollection<Action>();
        private readonly Dictionary<string, string> changedPaths = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Timer watcherTimer;
        private CancellationTokenSource cancelSource = new CancellationTokenSource();
        private Stopwatch runWatch = new Stopwatch();
        private DateTime pausedUntil = DateTime.MinValue;
        private bool running;
        private volatile bool suppressScan;
        private int progressPending;
        private string lastScanTimeAndCount = "No scan has run since AKIN started.";

        /// <summary>
        ///   Called with the outcome when a scan ends (on the callback thread).
        /// </summary>
        public ScanCompletedDelegate ScanCompletedCallBack;

        private ScanManager()
        {
            watcherTimer = new Timer(state => ScanWatchedChanges(), null, Timeout.Infinite, Timeout.Infinite);
            new Thread(RunCallbacks) { IsBackground = true, Name = "ScanManager callbacks" }.Start();
            Application.ApplicationExit += ApplicationExit;
        }

        /// <summary>
        ///   Raised after the manager set up its contact with the mail client again.
        /// </summary>
        public event Action ScanManagerInitialized;

        public static ScanManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        ///   The next scan rebuilds the indexes from scratch: the content index starts empty and every
        ///   file and favourite of the scan is taken again. Cleared when that scan starts.
        /// </summary>
        public static bool IsDoingFullIndexRebuild { get; set; }

        /// <summary>
        ///   While true, changes the file-system watchers report wait (a settings window is open);
        ///   they are scanned once it is false again.
        /// </summary>
        public bool SuppressScan
        {
            get { return suppressScan; }
            set
            {
                suppressScan = value;
                if (!value)
                {
                    watcherTimer.Change(WatcherSettleMilliseconds, Timeout.Infinite);
                }
            }
        }

        /// <summary>
        ///   Automated scans scan the test-files folder instead of the stored folders.
        /// </summary>
        public bool UseTestFiles { get; set; }

        /// <summary>
        ///   What the manager is doing; the same object for the manager's life.
        /// </summary>
        public ScanStatus ScanStatus
        {
            get { return scanStatus; }
        }

        /// <summary>
        ///   Progress of the running scan, updated in place; its callback reports each step.
        /// </summary>
        public ProgressOfProcess ScanProgress
        {
            get { return scanProgress; }
        }

        /// <summary>
        ///   When the last scan ended, how long it took and how many items it added.
        /// </summary>
        public string LastScanTimeAndCount
        {
            get { return lastScanTimeAndCount; }
        }

        /// <summary>
        ///   The pass a scan hands to the mail client while that pushes its items through the service.
        /// </summary>
        public ProcessSynchronizer ScanProcessSynchronizer
        {
            get { return scanProcessSynchronizer; }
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

        /// <summary>
        ///   Starts a scan of what the settings name. Refused (Started false, with the reason in
        ///   Message) while the data is not loaded or another scan runs. The two flags are not used
        ///   (every caller passes true).
        /// </summary>
        public ScanResult StartNewScan(ScanSettings settings, bool b2, bool b3)
        {
            if (!DataManager.Instance.DataSuccessfullyLoadedIntoMemory)
            {
                return Refused("The data of AKIN is not loaded yet.");
            }

            lock (sync)
            {
                if (running)
                {
                    return Refused("A scan is already running.");
                }
                StartUnlocked(settings, ScanStatusTypes.Started);
            }
            return new ScanResult(true, false, false, false, null);
        }

        /// <summary>
        ///   Queues a scan behind the running one (it runs in the same scan, as Continued), or starts
        ///   it when none runs. Nothing is queued while the data is not loaded. The other arguments
        ///   are not used (the only caller passes 0, 0, false).
        /// </summary>
        public void AddScanJob(ScanSettings settings, int i2, int i3, bool b4)
        {
            if (!DataManager.Instance.DataSuccessfullyLoadedIntoMemory)
            {
                return;
            }

            lock (sync)
            {
                if (running)
                {
                    queuedJobs.Enqueue(settings);
                }
                else
                {
                    StartUnlocked(settings, ScanStatusTypes.Started);
                }
            }
        }

        /// <summary>
        ///   Starts a scan of the sources the stored *ScanSelected settings name (the optional folders,
        ///   and the mail client's tasks, notes and calendar, only in the paid edition), with content as
        ///   the stored FuzzyContent* settings ask; with startWatchers also the file-system watchers of
        ///   the selected folders. Refused as StartNewScan is.
        /// </summary>
        public ScanResult StartAutomatedScanning(bool startWatchers)
        {
            if (!DataManager.Instance.DataSuccessfullyLoadedIntoMemory)
            {
                return Refused("The data of AKIN is not loaded yet.");
            }

            if (startWatchers)
            {
                StartWatchersOfSelectedFolders();
            }
            return StartNewScan(CreateSettingsFromStoredSelections(), true, true);
        }

        /// <summary>
        ///   Stops the running scan and drops the jobs queued behind it; returns once the scan has
        ///   stopped (its data written). A sub-scan waiting for the mail client stops waiting.
        /// </summary>
        public void InterruptScan()
        {
            lock (sync)
            {
                if (!running)
                {
                    return;
                }
                scanStatus.StatusType = ScanStatusTypes.Interrupting;
                queuedJobs.Clear();
                scanProgress.Cancelled = true;
                cancelSource.Cancel();
                pausedUntil = DateTime.MinValue;
                resumed.Set();
            }
            scanProcessSynchronizer.ReturnPass();
            stopped.Wait();
        }

        /// <summary>
        ///   Pauses the running scan for five seconds (a later call renews the pause); false when no
        ///   scan runs.
        /// </summary>
        public bool PauseProcessing()
        {
            lock (sync)
            {
                if (!running || cancelSource.IsCancellationRequested)
                {
                    return false;
                }
                pausedUntil = DateTime.UtcNow.AddMilliseconds(PauseMilliseconds);
                resumed.Reset();
                return true;
            }
        }

        /// <summary>
        ///   Ends a pause; false while the mail client holds the scan's pass, so the scan cannot go on
        ///   before the client hands it back.
        /// </summary>
        public bool ResumeProcessing()
        {
            lock (sync)
            {
                pausedUntil = DateTime.MinValue;
                resumed.Set();
            }
            return scanProcessSynchronizer.ProcessSyncType != ProcessSyncType.PartnerPass;
        }

        /// <summary>
        ///   At exit the watchers stop, their waiting changes are dropped and the running scan is
        ///   interrupted, so nothing is scanned past the end of the application.
        /// </summary>
        private void ApplicationExit(object sender, EventArgs e)
        {
            FileSystemWatcher[] watchers = Data.FileSystem.FileOperations.FileDirWatchers;
            for (int slot = 0; slot < watchers.Length; slot++)
            {
                if (watchers[slot] != null)
                {
                    watchers[slot].Dispose();
                    watchers[slot] = null;
                }
            }
            lock (sync)
            {
                changedPaths.Clear();
            }
            InterruptScan();
        }

        /// <summary>
        ///   Takes a change a file-system watcher of the folder reported; changes in the data folder are
        ///   ignored. The changes are scanned together once none came for a second.
        /// </summary>
        internal void AddFileSystemChange(string watchedFolder, string changedPath)
        {
            watchedFolder = UnifySeparators(watchedFolder);
            changedPath = UnifySeparators(changedPath);
            if (IsInDataFolder(changedPath))
            {
                return;
            }

            lock (sync)
            {
                string knownRoot;
                if (!changedPaths.TryGetValue(changedPath, out knownRoot) || knownRoot.Length < watchedFolder.Length)
                {
                    changedPaths[changedPath] = watchedFolder;
                }
            }
            watcherTimer.Change(WatcherSettleMilliseconds, Timeout.Infinite);
        }

        /// <summary>
        ///   True when path is the folder or lies below it (any case).
        /// </summary>
        internal static bool IsAtOrBelow(string path, string folder)
        {
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(folder))
            {
                return false;
            }

            // The data folder's path is joined with a backslash (which MONO_IOMAP maps), so both separators count alike.
            string unifiedPath = path.Replace('\\', '/');
            string unifiedFolder = folder.Replace('\\', '/').TrimEnd('/');
            return unifiedPath.Equals(unifiedFolder, StringComparison.OrdinalIgnoreCase) || unifiedPath.StartsWith(unifiedFolder + "/", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        ///   True for the data folder and what it holds, but for its test-files folder.
        /// </summary>
        internal static bool IsInDataFolder(string path)
        {
            return IsAtOrBelow(path, GlobalsAkin.AkinDataDirectoryPath) && !IsAtOrBelow(path, Path.Combine(GlobalsAkin.AkinDataDirectoryPath, TestFilesDirectoryName));
        }

        private static ScanResult Refused(string message)
        {
            return new ScanResult(false, false, false, false, message);
        }

        private static bool ReadFlag(string key)
        {
            return ScanSettingBase.ReadFlag(key, null);
        }

        private static int ReadNumber(string key, int fallback)
        {
            DatabaseSetting setting = DataManager.Instance.GetFirstDatabaseSettingsForKey(key);
            int value;
            return setting != null && int.TryParse(setting.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : fallback;
        }

        private static string ReadFolder(string key, string slot)
        {
            DatabaseSetting setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey(key, null, slot);
            return setting == null || string.IsNullOrEmpty(setting.Value) ? null : setting.Value.Replace("[UserName]", Environment.UserName);
        }

        private static bool IsPaidEdition
        {
            get { return GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy; }
        }

        /// <summary>
        ///   The content options of the stored FuzzyContent* settings, into ContentIndexSettings.
        /// </summary>
        private static void LoadContentIndexSettings()
        {
            ContentIndexSettings.IgnoreProximity = !ReadFlag("FuzzyContentDetectProximity");
            ContentIndexSettings.LimitToTopNTerms = ReadNumber("FuzzyContentIndexTopNTerms", ContentIndexSettings.LimitToTopNTerms);
            ContentIndexSettings.LimitToTopNTermsEmail = ReadNumber("FuzzyContentIndexTopNTermsEmail", ContentIndexSettings.LimitToTopNTermsEmail);
            ContentIndexSettings.LimitToTopNRowsExcel = ReadNumber("FuzzyContentExcelIndexTopNRows", ContentIndexSettings.LimitToTopNRowsExcel);
            ContentIndexSettings.GetAllOneNoteAndEvernoteContent = ReadFlag("FuzzyContentIndexAllOneNote");
            ContentIndexSettings.AllowSubTitles = ReadFlag("FuzzyContentIndexSubtitles");
            ContentIndexSettings.AllowHeadings = ReadFlag("FuzzyContentIndexHeadings");
            ContentIndexSettings.AllowHighlighted = ReadFlag("FuzzyContentIndexHighlighted");
            ContentIndexSettings.AllowBold = ReadFlag("FuzzyContentIndexBold");
            ContentIndexSettings.AllowItalic = ReadFlag("FuzzyContentIndexItalic");
        }

        /// <summary>
        ///   The scan the stored selections ask for.
        /// </summary>
        private ScanSettings CreateSettingsFromStoredSelections()
        {
            bool useContent = ReadFlag("UseAikinFuzzyContentSearch");
            ScanSettings settings = new ScanSettings { UseTestFiles = UseTestFiles, FileScanDirectories = new List<string>(), FileScanContentDirectories = new List<string>() };
            foreach (ScanDirSetting folder in DataManager.Instance.CoreSettings.ScanDirectories)
            {
                if (folder.Enabled && (IsPaidEdition || ScanDirSetting.MyDocumentsGroup.Contains(folder.Slot)))
                {
                    string path = folder.DirectoryPath.Replace("[UserName]", Environment.UserName);
                    settings.FileScanDirectories.Add(path);
                    if (useContent && folder.FileScanSettingsAllTypesGeneric.ContentScanSettings.EnableContentScan)
                    {
                        settings.FileScanContentDirectories.Add(path);
                    }
                }
            }
            settings.ScanFileDirs = settings.FileScanDirectories.Count > 0;
            settings.ScanFileContent = settings.FileScanContentDirectories.Count > 0;

            settings.IEFavoritesScanDirectory = ReadFolder("IEFavoritesDirectory", null);
            settings.ScanIEFavorites = ReadFlag("IExplorerScanSelected");
            settings.ScanChromeFavorites = ReadFlag("ChromeScanSelected");
            settings.ScanFirefoxFavorites = ReadFlag("FireFoxScanSelected");
            settings.ScanEvernote = ReadFlag("EvernoteScanSelected");
            settings.ScanEvernoteContent = useContent && ReadFlag("FuzzyContentEvernote");

            settings.ScanOutlookContacts = ReadFlag("OutlookContactsScanSelected");
            settings.ScanOutlookGlobalAddressList = ReadFlag("OutlookGALScanSelected");
            settings.ScanOutlookEmail = ReadFlag("OutlookEmailScanSelected");
            settings.ScanOutlookTasks = IsPaidEdition && ReadFlag("OutlookTasksScanSelected");
            settings.ScanOutlookNotes = IsPaidEdition && ReadFlag("OutlookNotesScanSelected");
            settings.ScanOutlookCalendar = IsPaidEdition && ReadFlag("OutlookCalendarScanSelected");
            settings.MaxNumEmailsToScan = IsPaidEdition ? ReadNumber("FuzzyContentMaxNumEmails", 10000) : 10000;
            settings.ScanContentAllAccounts = IsPaidEdition && ReadFlag("FuzzyContentAllAccounts");
            settings.ScanDeletedEmail = IsPaidEdition && ReadFlag("FuzzyContentDeletedEmailItems");
            settings.BuildNewEmailFile = ReadFlag("RebuildEmailCacheFileRequired");
            settings.ScanEmailContent = useContent && ReadFlag("FuzzyContentEmail");
            settings.ScanNotesContent = useContent && IsPaidEdition && ReadFlag("FuzzyContentNotes");
            settings.ScanTaskContent = useContent && IsPaidEdition && ReadFlag("FuzzyContentTasks");
            settings.ScanCalendarContent = useContent && IsPaidEdition && ReadFlag("FuzzyContentCalendar");
            return settings;
        }

        /// <summary>
        ///   Starts the watchers of the selected folders: slots 0-4 the My Documents group, 5-8 the
        ///   optional folders 6-9 (paid edition). A folder that does not exist is not watched.
        /// </summary>
        private static void StartWatchersOfSelectedFolders()
        {
            bool myDocumentsSelected = ReadFlag("MyDocumentsScanSelected");
            for (int slot = 0; slot < WatchedSlots.Length; slot++)
            {
                bool selected = slot < 5 ? myDocumentsSelected : IsPaidEdition && ReadFlag(WatchedSlots[slot] + "ScanSelected");
                string path = ReadFolder("FileDirectoryToWatch", WatchedSlots[slot]);
                if (selected && path != null && Directory.Exists(path))
                {
                    Data.FileSystem.FileOperations.StartFileSystemWatcher(path, slot);
                }
            }
        }

        private void StartUnlocked(ScanSettings settings, ScanStatusTypes statusType)
        {
            running = true;
            stopped.Reset();
            cancelSource = new CancellationTokenSource();
            CancellationToken cancel = cancelSource.Token;
            runWatch = Stopwatch.StartNew();
            scanProgress.Cancelled = false;
            scanProgress.Paused = false;
            scanProgress.UpdateMessage = "Scan starting...";
            scanProgress.ProcessingTime = null;
            scanProgress.TotalSteps = 1;
            scanProgress.StepsCompleted = 0;
            scanProgress.BatchSteps = 0;
            scanProgress.BatchStepsCompleted = 0;
            scanStatus.StatusType = statusType;
            scanStatus.Task = Task.Factory.StartNew(() => RunScans(settings, cancel), CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }

        /// <summary>
        ///   The scan task: the first job, then the queued ones; then the data and indexes are
        ///   written, and the outcome goes to ScanCompletedCallBack.
        /// </summary>
        private void RunScans(ScanSettings settings, CancellationToken cancel)
        {
            ScanRun run = new ScanRun(cancel);
            bool cancelled = false, brokeOff = false;
            try
            {
                PrepareIndexes(run);
            }
            catch (Exception ex)
            {
                brokeOff = true;
                run.AddError("The indexes could not be prepared", ex);
            }

            while (true)
            {
                try
                {
                    while (settings != null && !brokeOff)
                    {
                        RunJob(settings, run);
                        lock (sync)
                        {
                            settings = queuedJobs.Count > 0 ? queuedJobs.Dequeue() : null;
                            if (settings != null)
                            {
                                scanStatus.StatusType = ScanStatusTypes.Continued;
                            }
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    cancelled = true;
                }
                catch (Exception ex)
                {
                    brokeOff = true;
                    run.AddError("The scan broke off", ex);
                }

                SaveData(run);
                lock (sync)
                {
                    if (!cancelled && !brokeOff && queuedJobs.Count > 0)
                    {
                        settings = queuedJobs.Dequeue();
                        scanStatus.StatusType = ScanStatusTypes.Continued;
                        continue;
                    }

                    lastScanTimeAndCount = string.Format("Last scan: {0:g}, {1:#,##0} new items in {2}.", DateTime.Now, run.ItemsAdded, FormatElapsed());
                    scanProgress.Paused = false;
                    scanStatus.StatusType = ScanStatusTypes.None;
                    running = false;
                    stopped.Set();
                }
                break;
            }

            ScanResult result = new ScanResult(true, !cancelled && !brokeOff, cancelled, run.Errors.Count > 0, run.Errors.Count > 0 ? string.Join(" ", run.Errors) : null);
            Post(() =>
            {
                ScanCompletedDelegate completed = ScanCompletedCallBack;
                if (completed != null)
                {
                    foreach (ScanCompletedDelegate handler in completed.GetInvocationList())
                    {
                        Invoke(() => handler(result));
                    }
                }
            });
        }

        /// <summary>
        ///   Loads the content options and, when not yet loaded, the indexes; for a full rebuild (asked
        ///   for by IsDoingFullIndexRebuild or, at start, by GlobalsAkin.RebuildRequired) the content
        ///   index starts empty and no file counts as added, else the added files are those of the store.
        /// </summary>
        private void PrepareIndexes(ScanRun run)
        {
            LoadContentIndexSettings();
            if (SearchIndexManager.ContentIndex == null)
            {
                SearchIndexManager.LoadIndexes();
            }

            if (IsDoingFullIndexRebuild || GlobalsAkin.RebuildRequired)
            {
                IsDoingFullIndexRebuild = false;
                GlobalsAkin.RebuildRequired = false;
                SearchIndexManager.ResetContentIndex();
                Data.FileSystem.FileOperations.FilesAlreadyAddedHashSet = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                run.Changed = true;
            }
            else
            {
                Data.FileSystem.FileOperations.FilesAlreadyAddedHashSet = DataManager.Instance.GetFilesAlreadyAddedAsHashSet();
            }
        }

        /// <summary>
        ///   One job: the folders (or, for the watchers, the changed paths), then the browsers'
        ///   favourites, the mail client and Evernote. A source that fails adds its error and the
        ///   scan goes on.
        /// </summary>
        private void RunJob(ScanSettings settings, ScanRun run)
        {
            List<string> folders = FoldersToScan(settings);
            bool mailClient = settings.ScanOutlookContacts || settings.ScanOutlookGlobalAddressList || settings.ScanOutlookCalendar
                              || settings.ScanOutlookTasks || settings.ScanOutlookNotes || settings.ScanOutlookEmail;
            scanProgress.TotalSteps = Math.Max(1, (settings.ChangedPaths != null ? 1 : folders.Count) + (settings.ScanIEFavorites ? 1 : 0) + (settings.ScanChromeFavorites ? 1 : 0)
                                                  + (settings.ScanFirefoxFavorites ? 1 : 0) + (mailClient ? 1 : 0) + (settings.ScanEvernote ? 1 : 0));
            scanProgress.StepsCompleted = 0;

            if (settings.ChangedPaths != null)
            {
                RunSource("Changed files", () => ScanChangedPaths(settings, run), run);
            }
            else
            {
                foreach (string folder in folders)
                {
                    string root = folder;
                    RunSource("Folder " + root, () => ScanFolder(root, root, IsContentFolder(settings, root), run), run);
                }
            }

            if (settings.ScanIEFavorites)
            {
                RunSource("Internet Explorer favourites", () => ScanIEFavorites(settings.IEFavoritesScanDirectory, run), run);
            }
            if (settings.ScanChromeFavorites)
            {
                RunSource("Chrome bookmarks", () => ScanChromeBookmarks(run), run);
            }
            if (settings.ScanFirefoxFavorites)
            {
                RunSource("Firefox bookmarks", () => ScanFirefoxBookmarks(run), run);
            }
            if (mailClient)
            {
                RunSource("Mail client", () => run.AddItems(ScanMailClientSources(settings)), run);
            }
            if (settings.ScanEvernote)
            {
                RunSource("Evernote", () => run.AddItems(ScanEvernoteNotes(settings)), run);
            }
        }

        private void RunSource(string name, Action scan, ScanRun run)
        {
            Checkpoint(run.Cancel);
            scanProgress.BatchSteps = 0;
            scanProgress.BatchStepsCompleted = 0;
            ReportProgress("Scanning: " + name + "...");
            try
            {
                scan();
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                run.AddError(name, ex);
            }
            scanProgress.StepsCompleted++;
            ReportProgress(scanProgress.UpdateMessage);
        }

        /// <summary>
        ///   Writes the data and the indexes when the scan changed anything; meanwhile the status is
        ///   Freezing, as the writing cannot be interrupted.
        /// </summary>
        private void SaveData(ScanRun run)
        {
            if (!run.Changed)
            {
                return;
            }

            run.Changed = false;
            scanStatus.StatusType = ScanStatusTypes.Freezing;
            ReportProgress("Saving the index...");
            try
            {
                DataManager.Instance.SaveDatabaseSettings();
                SearchIndexManager.SaveIndexes();
            }
            catch (Exception ex)
            {
                run.AddError("The index could not be saved", ex);
            }
        }

        /// <summary>
        ///   Throws OperationCanceledException once the scan is interrupted; while the scan is paused,
        ///   waits (status Throttling) until the pause ends.
        /// </summary>
        private void Checkpoint(CancellationToken cancel)
        {
            cancel.ThrowIfCancellationRequested();
            ScanStatusTypes before = ScanStatusTypes.None;
            while (true)
            {
                TimeSpan wait;
                lock (sync)
                {
                    wait = pausedUntil - DateTime.UtcNow;
                    if (wait <= TimeSpan.Zero)
                    {
                        if (scanProgress.Paused)
                        {
                            scanProgress.Paused = false;
                            if (scanStatus.StatusType == ScanStatusTypes.Throttling)
                            {
                                scanStatus.StatusType = before;
                            }
                        }
                        break;
                    }
                    if (!scanProgress.Paused)
                    {
                        before = scanStatus.StatusType;
                        scanStatus.StatusType = ScanStatusTypes.Throttling;
                        scanProgress.Paused = true;
                    }
                }
                ReportProgress("Scan paused...");
                resumed.Wait(wait, cancel);
            }
            cancel.ThrowIfCancellationRequested();
        }

        private void ReportProgress(string message)
        {
            scanProgress.UpdateMessage = message;
            scanProgress.ProcessingTime = "Processing time: " + FormatElapsed();
            if (Interlocked.Exchange(ref progressPending, 1) == 0)
            {
                Post(() =>
                {
                    Volatile.Write(ref progressPending, 0);
                    UpdateProgressDelegate update = scanProgress.UpdateScanProgressCallBack;
                    if (update != null)
                    {
                        foreach (UpdateProgressDelegate handler in update.GetInvocationList())
                        {
                            Invoke(() => handler(scanProgress));
                        }
                    }
                });
            }
        }

        private string FormatElapsed()
        {
            return runWatch.Elapsed.ToString(@"hh\:mm\:ss", CultureInfo.InvariantCulture);
        }

        private void Post(Action callback)
        {
            callbacks.Add(callback);
        }

        private void RunCallbacks()
        {
            foreach (Action callback in callbacks.GetConsumingEnumerable())
            {
                callback();
            }
        }

        /// <summary>
        ///   Runs one subscriber on a thread of its own. What it throws (a window closed meanwhile) is
        ///   traced; one that has not returned after ten seconds (its window no longer answers) is
        ///   left behind, so it keeps neither the others nor the later callbacks waiting.
        /// </summary>
        private static void Invoke(Action handler)
        {
            Task delivery = Task.Factory.StartNew(() =>
            {
                try
                {
                    handler();
                }
                catch (Exception ex)
                {
                    FileOperationsCommon.TraceException(ex, "ScanManager callback", handler.Method.Name, false, GlobalsAkin.ProductVersion);
                }
            }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
            delivery.Wait(CallbackMilliseconds);
        }

        /// <summary>
        ///   Scans the changes the watchers reported, unless scans are suppressed or the data is not
        ///   loaded: behind the running scan, or as a scan of its own (Continuous).
        /// </summary>
        private void ScanWatchedChanges()
        {
            if (suppressScan || !DataManager.Instance.DataSuccessfullyLoadedIntoMemory)
            {
                return;
            }

            Dictionary<string, string> changes;
            lock (sync)
            {
                if (changedPaths.Count == 0)
                {
                    return;
                }
                changes = new Dictionary<string, string>(changedPaths, StringComparer.OrdinalIgnoreCase);
                changedPaths.Clear();
            }

            bool useContent = ReadFlag("UseAikinFuzzyContentSearch");
            List<string> roots = changes.Values.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            ScanSettings settings = new ScanSettings
            {
                FileScanDirectories = roots,
                FileScanContentDirectories = roots.Where(root =>
                {
                    ScanDirSetting folder = DataManager.Instance.CoreSettings.GetDirectorySetting(root);
                    return useContent && (folder == null || folder.FileScanSettingsAllTypesGeneric.ContentScanSettings.EnableContentScan);
                }).ToList(),
                ChangedPaths = changes.Keys.ToList()
            };

            lock (sync)
            {
                if (running)
                {
                    queuedJobs.Enqueue(settings);
                }
                else
                {
                    StartUnlocked(settings, ScanStatusTypes.Continuous);
                }
            }
        }

        /// <summary>
        ///   What one scan task collects: its errors, the items it added and whether it changed the data.
        /// </summary>
        private class ScanRun
        {
            public readonly CancellationToken Cancel;
            public readonly List<string> Errors = new List<string>();
            public readonly Dictionary<string, int> ContentIndexedByType = new Dictionary<string, int>();
            public int ItemsAdded;
            public bool Changed;

            public ScanRun(CancellationToken cancel)
            {
                Cancel = cancel;
            }

            /// <summary>
            ///   Counts the items a source stored; what it stored or indexed is written at the end.
            /// </summary>
            public void AddItems(int count)
            {
                ItemsAdded += count;
                Changed = true;
            }

            public void AddError(string source, Exception ex)
            {
                Errors.Add(source + ": " + ex.GetBaseException().Message);
                FileOperationsCommon.TraceException(ex, "ScanManager", source, true, GlobalsAkin.ProductVersion);
            }
        }
    }
}
