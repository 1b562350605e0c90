using DorneRix.Akin.CommonAnalytics;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.CommonTypes.Settings;
using DorneRix.Akin.Engine;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.Data.FileSystem;
using DorneRix.Akin.Properties;
using DorneRix.Akin.WCFSharedContracts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DorneRix.Akin.Forms
{
    public class ScanItemsNew : AkinFormBase
    {
        /// <summary>
        /// Columns of grdFileDirs that PopulateFileDirs and the grid handlers read and write: the
        /// Enable box and the directory path.
        /// </summary>
        private const int DirEnabledColIndex = 1;
        private const int ScanDirPathColIndex = 2;
        private SettingsCore coreSettings;
        private SettingsAppUI appUISettings;
        private SettingsOutlook outlookSettings;
        private SettingsWebBrowsers webBrowserSettings;
        private SettingsServer serverSettings;
        /// <summary>
        /// The row's path before the current edit or browse; null means the row had no path.
        /// </summary>
        private string prevDirPathVal;
        private CustomProgressBar progressBar1;
        private ScanStatus scanStatus;
        private bool prevDirWasChecked;
        private string myDocsDir;
        private string desktopDir;
        private string myMusicDir;
        private string myPicturesDir;
        private string myVideosDir;
        private string optDir6;
        private string optDir7;
        private string optDir8;
        private string optDir9;
        private string ieWebFavDir;
        /// <summary>
        /// While true, CheckedChanged, combo and grid-path handlers skip saving.
        /// </summary>
        private bool populatingControls;
        private bool scanIsRunning;
        /// <summary>
        /// Set by the constructor to start a rebuild on Load without confirmation; cleared by
        /// RunRebuild.
        /// </summary>
        private bool runRebuild;
        private Action saveSettingsCallback;
        private List<string> dirsToScan = new List<string>(2);
        private string prevDirVal = string.Empty;
        /// <summary>
        /// Both colours are 49, 80, 172, the same as lblScanStatus's designer colour.
        /// </summary>
        private Color scanInProgressColor = Color.FromArgb(49, 80, 172);
        private Color noScanInProgressColor = Color.FromArgb(49, 80, 172);
        private ToolTip toolTip = new ToolTip();
        private IContainer components;
        private FolderBrowserDialog folderBrowserDialog1;
        private Label label2;
        private Panel panelMainContent;
        private ImageList imageList1;
        private TabControl tabMain;
        private TabPage tabPage1;
        private Panel panelStatus;
        private Label lblProcessingTime;
        private Label lblScanStatus;
        private Label label3;
        private Label label9;
        private Panel panel7;
        private Button btnEvernoteSets;
        private Panel panel11;
        private Button btnEvernote;
        private CheckBox chkEvernote;
        private Panel panel9;
        private Panel panel1;
        private Panel panelScanRunning;
        private Label label4;
        private DataGridView grdFileDirs;
        private DataGridViewImageColumn ScanDir;
        private DataGridViewCheckBoxColumn EnableDir;
        private DataGridViewTextBoxColumn FileDirs;
        private DataGridViewButtonColumn BrowseDir;
        private DataGridViewImageColumn DirSettings;
        private DataGridViewButtonColumn DeleteDir;
        private Panel panel10;
        private Label lblTotalIndexed;
        private Panel panel3;
        private Label label1;
        private Panel panel2;
        private Button btnEmailSets;
        private Button btnNotesSets;
        private Button btnTasksSets;
        private Button btnGlobalAddrSets;
        private Button btnCalSets;
        private Button btnContactsSets;
        private Label label7;
        private ComboBox cmbOutlookAttempts;
        private Label label6;
        private ComboBox cmbOutlookTimeout;
        private Button btnRebuildEmailCache;
        private Button btnScanEmail;
        private Button btnScanNotes;
        private Button btnScanTasks;
        private Button btnScanGAL;
        private Button btnScanCalendar;
        private Button btnScanContacts;
        private CheckBox chkGlobalAddressListScan;
        private Panel panel6;
        private CheckBox chkOutlookCalendar;
        private CheckBox chkOutlookNotes;
        private CheckBox chkEmailScan;
        private CheckBox chkContactsScan;
        private CheckBox chkTasksScan;
        private Label label5;
        private Button btnKeywordAutoRepair;
        private Button btnInterrupt;
        private Panel panel8;
        private Button btnRunScan;
        private Button btnRebuild;
        private Panel panel4;
        private Button btnScanFireFox;
        private Button btnScanChrome;
        private Button btnScanIExplorer;
        private Panel panel5;
        private CheckBox chkFirefoxScan;
        private CheckBox chkChromeScan;
        private CheckBox chkIEScan;
        private Label label8;
        private CheckBox chkUseTestFiles;
        private Button btnSelectAll;
        private Button btnClose;
        private Button btnUnselectAll;
        private TabPage tabPage2;
        private Label label11;
        private CheckBox chkFullRebuildScheduleEnabled;
        private DateTimePicker dtpFullBuildTime;
        private Label label10;
        private ComboBox cmbFullBuildFrequency;
        private DateTimePicker dtpIncrementalTime;
        private Label label12;
        private ComboBox cmbIncrementalFrequency;
        private Label label13;
        private Panel panel12;
        private Label label14;
        private TabPage tabPage3;

        /// <summary>
        /// Throws ArgumentNullException only for core settings and the save callback. The Outlook,
        /// web-browser and server settings may be null here. The checkbox handlers, the Outlook
        /// content reads and the Load step that removes a tab all use them later, so callers must
        /// pass non-null Outlook and browser settings when those sections are live.
        /// </summary>
        public ScanItemsNew(bool setRunRebuild, bool rebuildEmailCache, SettingsCore setCoreSettings, SettingsAppUI setAppUISettings, SettingsOutlook setOutlookSettings, SettingsWebBrowsers setWebBrowserSettings, SettingsServer setServerSettings, Action setSaveSettingsCallback)
        {
            this.runRebuild = setRunRebuild;
            if (setCoreSettings == null)
                throw new ArgumentNullException(nameof(setCoreSettings));
            if (setSaveSettingsCallback == null)
                throw new ArgumentNullException(nameof(setSaveSettingsCallback));
            this.coreSettings = setCoreSettings;
            this.appUISettings = setAppUISettings;
            this.outlookSettings = setOutlookSettings;
            this.webBrowserSettings = setWebBrowserSettings;
            this.serverSettings = setServerSettings;
            this.saveSettingsCallback = setSaveSettingsCallback;
            if (rebuildEmailCache)
            {
                // The rebuild flag is written to the caller's core settings and saved before any
                // control exists, so the request is persisted even if the form never loads.
                setCoreSettings.RebuildEmailCacheFileRequired = true;
                this.saveSettingsCallback();
            }
            // FormTitle and the size are set after InitializeComponent so they replace the
            // designer's values, which also set a title and a larger content panel.
            this.InitializeComponent();
            this.FormTitle = "Indexing && Scan Settings";
            this.Width = 690;
            this.Height = 710;
            this.AllowResize = false;
        }

        private void ScanItemsNew_Load(object sender, EventArgs e)
        {
            this.CenterToScreen();
            // RemoveAt(2) relies on the designer adding the tabs as General, Scheduling, Server,
            // so index 2 is the Server tab. Reordering the tabs in InitializeComponent changes
            // which page disappears.
            if (this.serverSettings == null)
                this.tabMain.TabPages.RemoveAt(2);
            // Suppression stays on for the form's whole life and is turned off again in
            // FormClosing. Any path that closes the form must go through that handler.
            ScanManager.Instance.SuppressScan = true;
            this.toolTip.SetToolTip(this.btnRebuildEmailCache, "Rebuild the email cache.");
            this.toolTip.SetToolTip(this.btnRunScan, "This will search your directories and items looking for new things to add to the index. If you are having problems, try the 'Rebuild Indexes' button.");
            this.toolTip.SetToolTip(this.btnRebuild, "This will completely rebuild all indexes from scratch. Your items will not be available for search until they have been scanned again.");
            this.toolTip.SetToolTip(this.btnInterrupt, "This will interrupt and stop the scanning process.");
            this.toolTip.SetToolTip(this.btnEvernote, "Push this button if you ONLY want to scan items of this type or location.");
            this.toolTip.SetToolTip(this.btnScanIExplorer, "Push this button if you ONLY want to scan items of this type or location.");
            this.toolTip.SetToolTip(this.btnScanChrome, "Push this button if you ONLY want to scan items of this type or location.");
            this.toolTip.SetToolTip(this.btnScanFireFox, "Push this button if you ONLY want to scan items of this type or location.");
            this.toolTip.SetToolTip(this.btnScanContacts, "Push this button if you ONLY want to scan items of this type or location.");
            this.toolTip.SetToolTip(this.btnScanCalendar, "Push this button if you ONLY want to scan items of this type or location.");
            this.toolTip.SetToolTip(this.btnScanGAL, "Push this button if you ONLY want to scan items of this type or location.");
            this.toolTip.SetToolTip(this.btnScanTasks, "Push this button if you ONLY want to scan items of this type or location.");
            this.toolTip.SetToolTip(this.btnScanNotes, "Push this button if you ONLY want to scan items of this type or location.");
            this.toolTip.SetToolTip(this.btnScanEmail, "Push this button if you ONLY want to scan items of this type or location.");
            this.toolTip.SetToolTip(this.btnEvernoteSets, "Scan Settings for Evernote");
            this.toolTip.SetToolTip(this.btnContactsSets, "Scan Settings for Contacts");
            this.toolTip.SetToolTip(this.btnCalSets, "Scan Settings for Calendar");
            this.toolTip.SetToolTip(this.btnGlobalAddrSets, "Scan Settings for Global Address List");
            this.toolTip.SetToolTip(this.btnTasksSets, "Scan Settings for Tasks");
            this.toolTip.SetToolTip(this.btnNotesSets, "Scan Settings for Notes");
            this.toolTip.SetToolTip(this.btnEmailSets, "Scan Settings for Email");
            string userName = Environment.UserName;
            this.progressBar1 = new CustomProgressBar();
            this.progressBar1.ForeColor = Color.FromArgb(103, 145, 201);
            this.progressBar1.BackColor = Color.FromArgb(174, 202, 232);
            this.progressBar1.Maximum = 100;
            this.progressBar1.Value = 0;
            this.panelStatus.Controls.Add(this.progressBar1);
            // The bar sits flush with the bottom of panelStatus and is one pixel narrower than it.
            // With the designer's 671 x 66 panel that gives a 670-wide bar.
            this.progressBar1.Location = new Point(0, this.panelStatus.Height - this.progressBar1.Height);
            this.progressBar1.Size = new Size(this.panelStatus.Width - 1, 23);
            this.progressBar1.Visible = true;
            this.progressBar1.Style = ProgressBarStyle.Continuous;
            this.lblProcessingTime.Text = ScanManager.Instance.LastScanTimeAndCount;
            // Each lookup's Value is used with no null check, so these settings must exist; a null
            // result throws NullReferenceException during Load.
            DatabaseSetting myDocsSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "My Documents");
            this.myDocsDir = myDocsSetting.Value;
            DatabaseSetting desktopSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "Desktop");
            this.desktopDir = desktopSetting.Value;
            DatabaseSetting myMusicSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "MyMusic");
            this.myMusicDir = myMusicSetting.Value;
            DatabaseSetting myPicturesSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "MyPictures");
            this.myPicturesDir = myPicturesSetting.Value;
            DatabaseSetting myVideosSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "MyVideos");
            this.myVideosDir = myVideosSetting.Value;
            DatabaseSetting ieFavoritesSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("IEFavoritesDirectory");
            this.ieWebFavDir = ieFavoritesSetting.Value;
            // The stored paths may carry a literal "[UserName]" token. For user "demo",
            // "C:\Users\[UserName]\Desktop" becomes "C:\Users\demo\Desktop". The empty check is
            // needed because Replace on a null string throws.
            if (!string.IsNullOrEmpty(this.myDocsDir))
                this.myDocsDir = this.myDocsDir.Replace("[UserName]", userName);
            if (!string.IsNullOrEmpty(this.desktopDir))
                this.desktopDir = this.desktopDir.Replace("[UserName]", userName);
            if (!string.IsNullOrEmpty(this.myMusicDir))
                this.myMusicDir = this.myMusicDir.Replace("[UserName]", userName);
            if (!string.IsNullOrEmpty(this.myPicturesDir))
                this.myPicturesDir = this.myPicturesDir.Replace("[UserName]", userName);
            if (!string.IsNullOrEmpty(this.myVideosDir))
                this.myVideosDir = this.myVideosDir.Replace("[UserName]", userName);
            if (!string.IsNullOrEmpty(this.ieWebFavDir))
                this.ieWebFavDir = this.ieWebFavDir.Replace("[UserName]", userName);
            // Runs before the callbacks are attached so the form shows the state of a scan that
            // was already running when it opened. The window handle exists by Load, so its Invoke
            // can run.
            this.HandleScanStatus();
            // += appends to the invocation list. FormClosing removes exactly one entry per
            // handler, so every extra += for this form must be matched.
            ScanManager.Instance.ScanCompletedCallBack += new ScanCompletedDelegate(this.ScanCompletedHandler);
            ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack += new UpdateProgressDelegate(this.UpdateScanProgressHandler);
            this.PopulateControls();
            // The count runs on a background thread so Load is not held up; only the label write
            // is marshalled back with Invoke. "#,##0" formats 1234567 as "1,234,567". IsBackground
            // lets the process exit without waiting for it.
            new Thread(() => this.lblTotalIndexed.Invoke((MethodInvoker)(() => this.lblTotalIndexed.Text = "Indexed Items Count: " + DataManager.Instance.GetCountOfUniqueItemsInMemory().ToString("#,##0")))) { IsBackground = true }.Start();
            // A rebuild requested through the constructor starts only after controls and callbacks
            // are in place. RunRebuild then skips its confirmation because runRebuild is still
            // true.
            if (!this.runRebuild)
                return;
            this.RunRebuild();
        }

        private void ScanManagerInitializedHandler()
        {
            this.HandleScanStatus();
        }

        /// <summary>
        /// Stores a fresh status snapshot even when no handle exists yet, so later checks see it.
        /// The UI part is marshalled because this also runs from ScanManagerInitialized, which may
        /// fire off the UI thread.
        /// </summary>
        private void HandleScanStatus()
        {
            this.scanStatus = ScanManager.Instance.ScanStatus;
            if (!this.IsHandleCreated)
                return;
            this.Invoke((MethodInvoker)(() =>
            {
                // When idle, CheckNoProcessRunning has already reset the form and main window, so
                // nothing else is done here.
                if (this.CheckNoProcessRunning())
                    return;
                this.ToggleButtonsForScanRunning(true);
                if (this.scanStatus.StatusType == ScanStatusTypes.Freezing)
                {
                    this.lblScanStatus.Text = "File operations that cannot be interrupted are currently in progress. Please close the form and check back in a few minutes.";
                }
                else if (this.scanStatus.StatusType == ScanStatusTypes.OutlookReinit)
                {
                    this.lblScanStatus.Text = "Re-establishing Outlook communications. Please wait...";
                    this.btnInterrupt.Enabled = false;
                    ScanManager.Instance.ScanManagerInitialized -= new Action(this.ScanManagerInitializedHandler);
                    ScanManager.Instance.ScanManagerInitialized += new Action(this.ScanManagerInitializedHandler);
                }
                else
                {
                    this.lblScanStatus.Text = "A scan is currently in progress...";
                    this.scanIsRunning = true;
                }
                // Run and Rebuild are disabled for every busy state, including Freezing and
                // OutlookReinit where no scan is counted as running.
                this.lblScanStatus.ForeColor = this.scanInProgressColor;
                this.btnRunScan.Enabled = false;
                this.btnRebuild.Enabled = false;
            }));
        }

        /// <summary>
        /// Idle means StatusType None plus a finished task (Canceled, Faulted or RanToCompletion).
        /// None with a task still Created or Running counts as busy. On idle it resets the bar to 0
        /// of 100, re-enables the controls and clears the main window's status text and progress
        /// bar. When reached from HandleScanStatus this Invoke is already on the UI thread and runs
        /// at once.
        /// </summary>
        private bool CheckNoProcessRunning()
        {
            if (this.scanStatus.StatusType == ScanStatusTypes.None && (this.scanStatus.TaskStatus == TaskStatus.Canceled || this.scanStatus.TaskStatus == TaskStatus.Faulted || this.scanStatus.TaskStatus == TaskStatus.RanToCompletion))
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    this.lblScanStatus.Text = "There is currently no scan in progress.";
                    this.lblScanStatus.ForeColor = this.noScanInProgressColor;
                    this.progressBar1.Maximum = 100;
                    this.progressBar1.Value = 0;
                    this.ToggleButtonsForScanRunning(false);
                    frmMain.MainForm.AppStatusText = string.Empty;
                    frmMain.MainForm.pictureBoxAppStatus.Refresh();
                    frmMain.MainForm.ProgressBar1.Value = 0;
                    frmMain.MainForm.ProgressBar1.Visible = false;
                }));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Single source of truth for enabled states. A source's scan and settings buttons are
        /// enabled only when its box is checked and no scan runs; an unchecked box always disables
        /// them. Outlook controls are touched only when the install is usable. Notes, Calendar and
        /// Tasks also need SuspendEncapsulation or GrabProxy, otherwise they keep whatever state
        /// they had.
        /// </summary>
        private void ToggleButtonsForScanRunning(bool scanRunning)
        {
            this.btnKeywordAutoRepair.Enabled = !scanRunning;
            this.grdFileDirs.Enabled = !scanRunning;
            if (scanRunning)
                this.panelScanRunning.Visible = true;
            else
                this.panelScanRunning.Visible = false;
            this.chkEvernote.Enabled = !scanRunning;
            if (!this.chkEvernote.Checked)
            {
                this.btnEvernote.Enabled = false;
                this.btnEvernoteSets.Enabled = false;
            }
            else
            {
                this.btnEvernote.Enabled = !scanRunning;
                this.btnEvernoteSets.Enabled = !scanRunning;
            }
            this.chkIEScan.Enabled = !scanRunning;
            if (!this.chkIEScan.Checked)
                this.btnScanIExplorer.Enabled = false;
            else
                this.btnScanIExplorer.Enabled = !scanRunning;
            this.chkChromeScan.Enabled = !scanRunning;
            if (!this.chkChromeScan.Checked)
                this.btnScanChrome.Enabled = false;
            else
                this.btnScanChrome.Enabled = !scanRunning;
            this.chkFirefoxScan.Enabled = !scanRunning;
            if (!this.chkFirefoxScan.Checked)
                this.btnScanFireFox.Enabled = false;
            else
                this.btnScanFireFox.Enabled = !scanRunning;
            if (GlobalsAkin.OutlookInstallIsGood)
            {
                this.cmbOutlookTimeout.Enabled = !scanRunning;
                this.cmbOutlookAttempts.Enabled = !scanRunning;
                this.chkContactsScan.Enabled = !scanRunning;
                if (!this.chkContactsScan.Checked)
                {
                    this.btnScanContacts.Enabled = false;
                    this.btnContactsSets.Enabled = false;
                }
                else
                    this.btnScanContacts.Enabled = !scanRunning;
                if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
                {
                    this.chkOutlookNotes.Enabled = !scanRunning;
                    if (!this.chkOutlookNotes.Checked)
                    {
                        this.btnScanNotes.Enabled = false;
                        this.btnNotesSets.Enabled = false;
                    }
                    else
                    {
                        this.btnScanNotes.Enabled = !scanRunning;
                        this.btnNotesSets.Enabled = !scanRunning;
                    }
                    this.chkOutlookCalendar.Enabled = !scanRunning;
                    if (!this.chkOutlookCalendar.Checked)
                    {
                        this.btnScanCalendar.Enabled = false;
                        this.btnCalSets.Enabled = false;
                    }
                    else
                    {
                        this.btnScanCalendar.Enabled = !scanRunning;
                        this.btnCalSets.Enabled = !scanRunning;
                    }
                    this.chkTasksScan.Enabled = !scanRunning;
                    if (!this.chkTasksScan.Checked)
                    {
                        this.btnScanTasks.Enabled = false;
                        this.btnTasksSets.Enabled = false;
                    }
                    else
                    {
                        this.btnScanTasks.Enabled = !scanRunning;
                        this.btnTasksSets.Enabled = !scanRunning;
                    }
                }
                this.chkEmailScan.Enabled = !scanRunning;
                if (!this.chkEmailScan.Checked)
                {
                    this.btnScanEmail.Enabled = false;
                    this.btnRebuildEmailCache.Enabled = false;
                    this.btnEmailSets.Enabled = false;
                }
                else
                {
                    this.btnScanEmail.Enabled = !scanRunning;
                    this.btnRebuildEmailCache.Enabled = !scanRunning;
                    this.btnEmailSets.Enabled = !scanRunning;
                }
            }
            this.btnRunScan.Enabled = !scanRunning;
            this.btnRebuild.Enabled = !scanRunning;
            this.btnInterrupt.Enabled = scanRunning;
            this.btnSelectAll.Enabled = !scanRunning;
            this.btnUnselectAll.Enabled = !scanRunning;
            // The CheckedChanged handlers read this field to decide whether to re-enable a source
            // button, so it must follow the last toggle.
            this.scanIsRunning = scanRunning;
        }

        /// <summary>
        /// populatingControls silences the CheckedChanged, combo and grid-path handlers so loading
        /// stored values does not save them straight back. If anything here throws before the
        /// reset, those handlers stay silent for the rest of the form's life.
        /// </summary>
        private void PopulateControls()
        {
            this.populatingControls = true;
            this.PopulateFileDirs();
            DatabaseSetting myDocsScanSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("MyDocumentsScanSelected");
            DatabaseSetting ieScanSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("IExplorerScanSelected");
            // Convert.ToBoolean accepts "True", "true" or "TRUE", returns false for null and
            // throws FormatException on any other text. RunRebuild writes "TRUE"/"FALSE", which
            // round-trips.
            this.chkIEScan.Checked = Convert.ToBoolean(ieScanSetting.Value);
            DatabaseSetting firefoxScanSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FireFoxScanSelected");
            this.chkFirefoxScan.Checked = Convert.ToBoolean(firefoxScanSetting.Value);
            DatabaseSetting chromeScanSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("ChromeScanSelected");
            this.chkChromeScan.Checked = Convert.ToBoolean(chromeScanSetting.Value);
            DatabaseSetting evernoteScanSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("EvernoteScanSelected");
            this.chkEvernote.Checked = Convert.ToBoolean(evernoteScanSetting.Value);
            if (GlobalsAkin.OutlookInstallIsGood)
            {
                DatabaseSetting timeoutSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("OutlookCommTimeout", null, null);
                // The combo items are the strings "5", "7", "9", "12", "15", "20", so the stored
                // value must match one of them as text, e.g. "12".
                this.cmbOutlookTimeout.SelectedItem = timeoutSetting.Value;
                DatabaseSetting attemptsSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("OutlookCommAttempts", null, null);
                this.cmbOutlookAttempts.SelectedItem = attemptsSetting.Value;
                DatabaseSetting contactsScanSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("OutlookContactsScanSelected");
                this.chkContactsScan.Checked = Convert.ToBoolean(contactsScanSetting.Value);
                if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
                {
                    DatabaseSetting tasksScanSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("OutlookTasksScanSelected");
                    this.chkTasksScan.Checked = Convert.ToBoolean(tasksScanSetting.Value);
                    DatabaseSetting notesScanSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("OutlookNotesScanSelected");
                    this.chkOutlookNotes.Checked = Convert.ToBoolean(notesScanSetting.Value);
                    DatabaseSetting calendarScanSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("OutlookCalendarScanSelected");
                    this.chkOutlookCalendar.Checked = Convert.ToBoolean(calendarScanSetting.Value);
                }
                DatabaseSetting emailScanSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("OutlookEmailScanSelected");
                this.chkEmailScan.Checked = Convert.ToBoolean(emailScanSetting.Value);
            }
            else
            {
                // With no usable Outlook install every Outlook source is unchecked and disabled.
                // populatingControls is still true, so unchecking here does not overwrite the
                // saved selections.
                this.chkContactsScan.Checked = false;
                this.chkContactsScan.Enabled = false;
                this.btnScanContacts.Enabled = false;
                this.chkGlobalAddressListScan.Checked = false;
                this.chkGlobalAddressListScan.Enabled = false;
                this.btnScanGAL.Enabled = false;
                this.chkTasksScan.Checked = false;
                this.chkTasksScan.Enabled = false;
                this.btnScanTasks.Enabled = false;
                this.chkOutlookNotes.Checked = false;
                this.chkOutlookNotes.Enabled = false;
                this.btnScanNotes.Enabled = false;
                this.chkOutlookCalendar.Checked = false;
                this.chkOutlookCalendar.Enabled = false;
                this.btnScanCalendar.Enabled = false;
                this.chkEmailScan.Checked = false;
                this.chkEmailScan.Enabled = false;
                this.btnScanEmail.Enabled = false;
            }
            this.populatingControls = false;
            // Runs after the flag is cleared so the button states match the loaded checkboxes.
            this.ToggleButtonsForScanRunning(this.scanIsRunning);
        }

        private void PopulateFileDirs()
        {
            List<ScanDirSetting> list = DataManager.Instance.CoreSettings.ScanDirectoriesLookup.Values.ToList();
            foreach (ScanDirSetting scanDirSetting in list)
            {
                int index = this.grdFileDirs.Rows.Add();
                this.grdFileDirs.Rows[index].Cells[DirEnabledColIndex].Value = scanDirSetting.Enabled;
                this.grdFileDirs.Rows[index].Cells[ScanDirPathColIndex].Value = scanDirSetting.DirectoryPath;
            }
            this.grdFileDirs.Rows.Add();
            this.grdFileDirs.ClearSelection();
        }

        /// <summary>
        /// Only enabled boxes change, so no Outlook source is chosen without a working Outlook
        /// install; Tasks, Notes and Calendar also need the same flag pair used elsewhere.
        /// The Global Address List box is never checked here, though Unselect All clears it. Each
        /// change runs its CheckedChanged handler, which saves.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            if (this.chkEvernote.Enabled)
                this.chkEvernote.Checked = true;
            if (this.chkIEScan.Enabled)
                this.chkIEScan.Checked = true;
            if (this.chkChromeScan.Enabled)
                this.chkChromeScan.Checked = true;
            if (this.chkFirefoxScan.Enabled)
                this.chkFirefoxScan.Checked = true;
            if (this.chkContactsScan.Enabled)
                this.chkContactsScan.Checked = true;
            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                if (this.chkTasksScan.Enabled)
                    this.chkTasksScan.Checked = true;
                if (this.chkOutlookNotes.Enabled)
                    this.chkOutlookNotes.Checked = true;
                if (this.chkOutlookCalendar.Enabled)
                    this.chkOutlookCalendar.Checked = true;
            }
            if (this.chkEmailScan.Enabled)
                this.chkEmailScan.Checked = true;
        }

        private void btnUnselectAll_Click(object sender, EventArgs e)
        {
            if (this.chkEvernote.Enabled)
                this.chkEvernote.Checked = false;
            if (this.chkIEScan.Enabled)
                this.chkIEScan.Checked = false;
            if (this.chkChromeScan.Enabled)
                this.chkChromeScan.Checked = false;
            if (this.chkFirefoxScan.Enabled)
                this.chkFirefoxScan.Checked = false;
            this.chkContactsScan.Checked = false;
            this.chkGlobalAddressListScan.Checked = false;
            this.chkTasksScan.Checked = false;
            this.chkOutlookNotes.Checked = false;
            this.chkOutlookCalendar.Checked = false;
            this.chkEmailScan.Checked = false;
        }

        /// <summary>
        /// Builds one scan from the saved directory list in core settings, not the grid rows, plus
        /// the current checkbox states. Buttons are switched to the running layout before the scan
        /// is requested.
        /// </summary>
        private void btnRunScan_Click(object sender, EventArgs e)
        {
            this.lblProcessingTime.Text = string.Empty;
            this.ToggleButtonsForScanRunning(true);
            ScanSettings scanSettings = new ScanSettings();
            ScanManager.Instance.UseTestFiles = this.chkUseTestFiles.Checked;
            scanSettings.UseTestFiles = this.chkUseTestFiles.Checked;
            scanSettings.FileScanDirectories = new List<string>(3);
            scanSettings.FileScanContentDirectories = new List<string>(3);
            bool useFuzzyContentSearch = DataManager.Instance.CoreSettings.UseAkinFuzzyContentSearch;
            if (DataManager.Instance.CoreSettings.ScanDirectories != null)
            {
                foreach (ScanDirSetting scanDirectory in DataManager.Instance.CoreSettings.ScanDirectories)
                {
                    if (scanDirectory.Enabled)
                    {
                        scanSettings.FileScanDirectories.Add(scanDirectory.DirectoryPath);
                        // A directory goes to the content list only when it is enabled and every
                        // link of its content-scan settings is non-null with EnableContentScan
                        // true, so content directories are always a subset of the scanned ones.
                        if (scanDirectory.FileScanSettingsAllTypesGeneric != null && scanDirectory.FileScanSettingsAllTypesGeneric.ContentScanSettings != null && scanDirectory.FileScanSettingsAllTypesGeneric.ContentScanSettings.EnableContentScan)
                            scanSettings.FileScanContentDirectories.Add(scanDirectory.DirectoryPath);
                    }
                }
            }
            bool notesContent = false;
            bool calendarContent = false;
            bool tasksContent = false;
            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                // Notes, calendar and tasks content flags come from outlookSettings, while the
                // email and Evernote flags come from database keys. These reads need
                // outlookSettings to be non-null whenever the flag pair is on.
                notesContent = this.outlookSettings.FuzzyContentNotes.EnableContentScan;
                calendarContent = this.outlookSettings.FuzzyContentCalendar.EnableContentScan;
                tasksContent = this.outlookSettings.FuzzyContentTasks.EnableContentScan;
            }
            DatabaseSetting emailContentSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentEmail");
            bool emailContent = Convert.ToBoolean(emailContentSetting.Value);
            DatabaseSetting evernoteContentSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentEvernote");
            bool evernoteContent = Convert.ToBoolean(evernoteContentSetting.Value);
            if (this.chkEvernote.Checked)
            {
                scanSettings.ScanEvernote = true;
                scanSettings.ScanEvernoteContent = evernoteContent;
            }
            scanSettings.IEFavoritesScanDirectory = this.ieWebFavDir;
            scanSettings.ScanIEFavorites = this.chkIEScan.Checked;
            scanSettings.ScanChromeFavorites = this.chkChromeScan.Checked;
            scanSettings.ScanFirefoxFavorites = this.chkFirefoxScan.Checked;
            scanSettings.ScanOutlookContacts = this.chkContactsScan.Checked;
            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                scanSettings.ScanOutlookTasks = this.chkTasksScan.Checked;
                scanSettings.ScanOutlookNotes = this.chkOutlookNotes.Checked;
                scanSettings.ScanOutlookCalendar = this.chkOutlookCalendar.Checked;
            }
            scanSettings.ScanOutlookGlobalAddressList = this.chkGlobalAddressListScan.Checked;
            scanSettings.ScanOutlookEmail = this.chkEmailScan.Checked;
            if (scanSettings.ScanOutlookEmail || scanSettings.ScanOutlookCalendar || scanSettings.ScanOutlookNotes || scanSettings.ScanOutlookTasks)
            {
                // 10000 is the cap when the flag pair is off; otherwise the stored
                // FuzzyContentMaxNumEmails replaces it. Convert.ToInt32 gives 0 for a null value
                // and throws FormatException on non-numeric text.
                scanSettings.MaxNumEmailsToScan = 10000;
                if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
                {
                    DatabaseSetting allAccountsSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentAllAccounts");
                    scanSettings.ScanContentAllAccounts = Convert.ToBoolean(allAccountsSetting.Value);
                    DatabaseSetting maxNumEmailsSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentMaxNumEmails");
                    scanSettings.MaxNumEmailsToScan = Convert.ToInt32(maxNumEmailsSetting.Value);
                    DatabaseSetting deletedItemsSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentDeletedEmailItems");
                    scanSettings.ScanDeletedEmail = Convert.ToBoolean(deletedItemsSetting.Value);
                }
                // Per-source content scanning applies only when the global fuzzy content option is
                // on; a per-source flag alone does nothing.
                if (useFuzzyContentSearch)
                {
                    if (emailContent)
                        scanSettings.ScanEmailContent = true;
                    if (notesContent)
                        scanSettings.ScanNotesContent = true;
                    if (tasksContent)
                        scanSettings.ScanTaskContent = true;
                    if (calendarContent)
                        scanSettings.ScanCalendarContent = true;
                }
            }
            ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
            // A null result is treated as not started, so the status label and callbacks stay
            // unchanged.
            if (scanResult == null || !scanResult.Started)
                return;
            this.lblScanStatus.Text = "Scan in progress please wait...";
            this.lblScanStatus.ForeColor = this.scanInProgressColor;
            // A 0 of 1 bar is a placeholder until the first progress update supplies real step
            // counts.
            this.progressBar1.Maximum = 1;
            this.progressBar1.Value = 0;
            // Setting the callback to null drops every subscriber, including the main window's and
            // the one added in Load. Both are therefore added back below.
            if (ScanManager.Instance.ScanCompletedCallBack != null)
                ScanManager.Instance.ScanCompletedCallBack = null;
            ScanManager.Instance.ScanCompletedCallBack += new ScanCompletedDelegate(this.ScanCompletedHandler);
            // Load already added this form's progress handler: it is removed first so the form
            // stays subscribed once and FormClosing's single Remove leaves none.
            ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack -= new UpdateProgressDelegate(this.UpdateScanProgressHandler);
            ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack += new UpdateProgressDelegate(this.UpdateScanProgressHandler);
            ScanManager.Instance.ScanCompletedCallBack += new ScanCompletedDelegate(frmMain.MainForm.ScanCompletedHandler);
        }

        /// <summary>
        /// Runs on the scan's thread, so all updates are marshalled through the label. Later checks
        /// overwrite earlier text: Cancelled wins over Finished, and Finished wins over the error
        /// text. A result both Finished and Cancelled reads "Scan was cancelled."
        /// </summary>
        private void ScanCompletedHandler(ScanResult result)
        {
            this.lblScanStatus.Invoke((MethodInvoker)(() =>
            {
                if (result.Error || !result.Finished)
                    this.lblScanStatus.Text = "An error occured while scanning and the job did not complete.";
                if (result.Finished)
                    this.lblScanStatus.Text = "Scan completed successfully.";
                if (result.Cancelled)
                    this.lblScanStatus.Text = "Scan was cancelled.";
                this.progressBar1.Value = 0;
                this.lblScanStatus.ForeColor = this.noScanInProgressColor;
                this.ToggleButtonsForScanRunning(false);
                // The count is recomputed on the UI thread inside the Invoke.
                this.lblTotalIndexed.Text = "Indexed Items Count: " + DataManager.Instance.GetCountOfUniqueItemsInMemory().ToString("#,##0");
            }));
        }

        /// <summary>
        /// Called from the scan for each progress step. IsHandleCreated and IsDisposed are checked
        /// before each Invoke because Invoke needs a live window handle, and the form may be
        /// closing while the scan runs.
        /// </summary>
        private void UpdateScanProgressHandler(ProgressOfProcess progress)
        {
            // While the manager reports any status other than None, Run and Rebuild stay disabled.
            // Interrupt is enabled except during OutlookReinit or Interrupting. The full running
            // layout is applied only once, when the cached status still says None, and the cache
            // is then refreshed so later steps skip it.
            if (ScanManager.Instance.ScanStatus.StatusType != ScanStatusTypes.None && this.lblScanStatus.IsHandleCreated)
            {
                this.lblScanStatus.Invoke((MethodInvoker)(() =>
                {
                    this.btnRebuild.Enabled = false;
                    this.btnRunScan.Enabled = false;
                    if (ScanManager.Instance.ScanStatus.StatusType != ScanStatusTypes.OutlookReinit && ScanManager.Instance.ScanStatus.StatusType != ScanStatusTypes.Interrupting)
                        this.btnInterrupt.Enabled = true;
                    if (this.scanStatus.StatusType != ScanStatusTypes.None)
                        return;
                    this.scanStatus = ScanManager.Instance.ScanStatus;
                    this.ToggleButtonsForScanRunning(true);
                }));
            }
            if (!progress.Cancelled)
            {
                if (!this.lblScanStatus.IsHandleCreated)
                    return;
                this.lblScanStatus.Invoke((MethodInvoker)(() => this.lblScanStatus.Text = progress.UpdateMessage));
                if (this.progressBar1.IsDisposed)
                    return;
                this.progressBar1.Invoke((MethodInvoker)(() =>
                {
                    // progress.Cancelled is read again when the delegate runs on the UI thread, so
                    // it can differ from the outer check.
                    if (progress.Cancelled)
                    {
                        this.progressBar1.Maximum = 100;
                        this.progressBar1.Value = 0;
                    }
                    else
                    {
                        // TotalSteps is set first and then replaced by BatchSteps when a batch is
                        // active. Batch runs show batch progress, e.g. 3 of 8, rather than overall
                        // steps.
                        this.progressBar1.Maximum = progress.TotalSteps;
                        try
                        {
                            if (!string.IsNullOrEmpty(progress.ProcessingTime))
                                this.lblProcessingTime.Text = progress.ProcessingTime;
                            if (progress.BatchSteps > 0)
                            {
                                this.progressBar1.Maximum = progress.BatchSteps;
                                this.progressBar1.Value = progress.BatchStepsCompleted;
                                this.progressBar1.Refresh();
                            }
                            else
                            {
                                this.progressBar1.Value = progress.StepsCompleted;
                                this.progressBar1.Refresh();
                            }
                        }
                        catch
                        {
                            this.progressBar1.Maximum = progress.StepsCompleted;
                            this.progressBar1.Value = progress.StepsCompleted;
                            this.progressBar1.Refresh();
                        }
                    }
                }));
            }
            else
            {
                // For a cancelled run only the processing-time text is updated; the bar keeps its
                // last value.
                if (!this.progressBar1.IsHandleCreated)
                    return;
                this.progressBar1.Invoke((MethodInvoker)(() =>
                {
                    if (string.IsNullOrEmpty(progress.ProcessingTime))
                        return;
                    this.lblProcessingTime.Text = progress.ProcessingTime;
                }));
            }
        }

        /// <summary>
        /// -= matches by target and method, so a new delegate for the same method
        /// removes an existing entry. It removes only the last matching entry, so a handler
        /// combined twice leaves one copy. The progress bar is disposed last; progress callbacks
        /// check IsDisposed and IsHandleCreated before using it.
        /// </summary>
        private void ScanItemsNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            ScanManager.Instance.SuppressScan = false;
            if (ScanManager.Instance.ScanCompletedCallBack != null)
            {
                ScanManager.Instance.ScanCompletedCallBack -= new ScanCompletedDelegate(this.ScanCompletedHandler);
            }
            if (ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack != null)
            {
                ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack -= new UpdateProgressDelegate(this.UpdateScanProgressHandler);
            }
            ScanManager.Instance.ScanManagerInitialized -= new Action(this.ScanManagerInitializedHandler);
            this.Controls.Remove(this.progressBar1);
            this.progressBar1.Dispose();
        }

        /// <summary>
        /// InterruptScan and the busy overlay run on a background thread so the UI thread stays
        /// free to process the scan's marshalled status and completion calls while the interrupt is
        /// in progress.
        /// </summary>
        private void btnInterrupt_Click(object sender, EventArgs e)
        {
            ThreadStart start = () =>
            {
                frmMain.MainForm.StartAppBusyWithOperationBlocking("Cancelling, please wait...",  "Cancelling the scan process. Please wait...");
                ScanManager.Instance.InterruptScan();
                frmMain.MainForm.StopAppBusyWithOperationBlocking();
            };
            new Thread(start) { IsBackground = true }.Start();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Browser and Outlook handlers share one pattern. They ignore changes made while loading,
        /// copy the state to ScanManager, and re-enable the source button only when no scan runs.
        /// Each one saves the settings object on every change.
        /// </summary>
        private void chkIEScan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.populatingControls)
                return;
            if (this.chkIEScan.Checked)
            {
                ScanManager.Instance.ScanIExplorer = true;
                if (!this.scanIsRunning)
                    this.btnScanIExplorer.Enabled = true;
                this.webBrowserSettings.IExplorerScanSelected = true;
                this.webBrowserSettings.Save();
            }
            else
            {
                ScanManager.Instance.ScanIExplorer = false;
                this.btnScanIExplorer.Enabled = false;
                this.webBrowserSettings.IExplorerScanSelected = false;
                this.webBrowserSettings.Save();
            }
        }

        private void chkUseTestFiles_CheckedChanged(object sender, EventArgs e)
        {
            ScanManager.Instance.UseTestFiles = this.chkUseTestFiles.Checked;
        }

        private void btnRebuild_Click(object sender, EventArgs e)
        {
            this.lblProcessingTime.Text = string.Empty;
            this.Refresh();
            this.RunRebuild();
        }

        /// <summary>
        /// The confirmation is skipped only for a rebuild requested through the constructor. The
        /// flag is then cleared, so a later click on Rebuild asks again.
        /// </summary>
        private void RunRebuild()
        {
            this.lblProcessingTime.Text = string.Empty;
            DialogResult dialogResult = DialogResult.Yes;
            if (!this.runRebuild)
                dialogResult = MessageBox.Show("This will re-build the entire index from scratch and re-scan everything. Would you like to proceed?", "Are you sure?", MessageBoxButtons.YesNo);
            if (dialogResult != DialogResult.Yes)
                return;
            this.runRebuild = false;
            // Rebuild mode is turned on before the main window search is cleared, the keywords are
            // saved and the database is deployed, so the rebuild state is visible throughout those
            // steps.
            ScanManager.IsDoingFullIndexRebuild = true;
            this.lblProcessingTime.Text = string.Empty;
            this.lblTotalIndexed.Text = "Index Items Count: 0";
            ((frmMain)Program.AppContext.MainForm).txtFindTopics.Text = string.Empty;
            ((frmMain)Program.AppContext.MainForm).SearchMain(string.Empty, true, false);
            this.lblProcessingTime.Text = string.Empty;
            this.lblScanStatus.Text = "Re-building Indexes...";
            this.ToggleButtonsForScanRunning(true);
            // Keywords are serialised before DeployAkinDatabase so pending keyword changes are
            // written first. The added-files set is reloaded after the deploy so it reflects the
            // deployed database.
            if (Program.AppContext.KeywordsHaveChanged)
                DataManager.Instance.SerializeKeyWords();
            DataManager.Instance.DeployAkinDatabase();
            FileOperations.FilesAlreadyAddedHashSet = DataManager.Instance.GetFilesAlreadyAddedAsHashSet();
            // Selections are written as "TRUE"/"FALSE" and saved before scanning starts, so the
            // automated scan reads the current checkboxes. GAL, Calendar, Tasks and Notes are
            // written only under the flag pair.
            if (this.chkEvernote.Checked)
                DataManager.Instance.WriteDatabaseSettingValueToKey("EvernoteScanSelected", "TRUE");
            else
                DataManager.Instance.WriteDatabaseSettingValueToKey("EvernoteScanSelected", "FALSE");
            if (this.chkIEScan.Checked)
                DataManager.Instance.WriteDatabaseSettingValueToKey("IExplorerScanSelected", "TRUE");
            else
                DataManager.Instance.WriteDatabaseSettingValueToKey("IExplorerScanSelected", "FALSE");
            if (this.chkChromeScan.Checked)
                DataManager.Instance.WriteDatabaseSettingValueToKey("ChromeScanSelected", "TRUE");
            else
                DataManager.Instance.WriteDatabaseSettingValueToKey("ChromeScanSelected", "FALSE");
            if (this.chkFirefoxScan.Checked)
                DataManager.Instance.WriteDatabaseSettingValueToKey("FireFoxScanSelected", "TRUE");
            else
                DataManager.Instance.WriteDatabaseSettingValueToKey("FireFoxScanSelected", "FALSE");
            if (this.chkContactsScan.Checked)
                DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookContactsScanSelected", "TRUE");
            else
                DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookContactsScanSelected", "FALSE");
            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                if (this.chkOutlookCalendar.Checked)
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookCalendarScanSelected", "TRUE");
                else
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookCalendarScanSelected", "FALSE");
                if (this.chkGlobalAddressListScan.Checked)
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookGALScanSelected", "TRUE");
                else
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookGALScanSelected", "FALSE");
                if (this.chkTasksScan.Checked)
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookTasksScanSelected", "TRUE");
                else
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookTasksScanSelected", "FALSE");
                if (this.chkOutlookNotes.Checked)
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookNotesScanSelected", "TRUE");
                else
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookNotesScanSelected", "FALSE");
            }
            if (this.chkEmailScan.Checked)
                DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookEmailScanSelected", "TRUE");
            else
                DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookEmailScanSelected", "FALSE");
            DataManager.Instance.SaveDatabaseSettings();
            ScanResult scanResult = ScanManager.Instance.StartAutomatedScanning(true);
            if (scanResult == null || !scanResult.Started)
                return;
            this.lblScanStatus.Text = "Scan in progress please wait...";
            this.progressBar1.Maximum = 1;
            this.progressBar1.Value = 0;
            this.lblScanStatus.ForeColor = this.scanInProgressColor;
            // Same callback reset as the incremental scan: clearing to null drops the main
            // window's handler, so it is added back after this form's.
            if (ScanManager.Instance.ScanCompletedCallBack != null)
                ScanManager.Instance.ScanCompletedCallBack = null;
            ScanManager.Instance.ScanCompletedCallBack += new ScanCompletedDelegate(this.ScanCompletedHandler);
            ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack -= new UpdateProgressDelegate(this.UpdateScanProgressHandler);
            ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack += new UpdateProgressDelegate(this.UpdateScanProgressHandler);
            ScanManager.Instance.ScanCompletedCallBack += new ScanCompletedDelegate(frmMain.MainForm.ScanCompletedHandler);
        }

        /// <summary>
        /// Disables events on watchers 5, 6 and 7 when the given path lies strictly deeper than a
        /// watcher's path. With a watcher on "C:\Data" (one backslash), "C:\Data\Sub" (two) turns
        /// it off. Contains is an ordinal, case-sensitive substring test, so "c:\data\sub" does not
        /// match "C:\Data". An equal path never does, and a null watcher slot is skipped.
        /// </summary>
        private void EvaluateIfDirPathEmcompassesOtherOptScanDirs(string path)
        {
            if (FileOperations.FileDirWatchers[5] != null && path != FileOperations.FileDirWatchers[5].Path && (StringFeatures.GetCountOfBackSlashesInPath(path) > StringFeatures.GetCountOfBackSlashesInPath(FileOperations.FileDirWatchers[5].Path) && path.Contains(FileOperations.FileDirWatchers[5].Path)))
            {
                this.populatingControls = true;
                FileOperations.FileDirWatchers[5].EnableRaisingEvents = false;
                this.populatingControls = false;
            }
            if (FileOperations.FileDirWatchers[6] != null && path != FileOperations.FileDirWatchers[6].Path && (StringFeatures.GetCountOfBackSlashesInPath(path) > StringFeatures.GetCountOfBackSlashesInPath(FileOperations.FileDirWatchers[6].Path) && path.Contains(FileOperations.FileDirWatchers[6].Path)))
            {
                this.populatingControls = true;
                FileOperations.FileDirWatchers[6].EnableRaisingEvents = false;
                this.populatingControls = false;
            }
            if (FileOperations.FileDirWatchers[7] == null || path == FileOperations.FileDirWatchers[7].Path || StringFeatures.GetCountOfBackSlashesInPath(path) <= StringFeatures.GetCountOfBackSlashesInPath(FileOperations.FileDirWatchers[7].Path) || !path.Contains(FileOperations.FileDirWatchers[7].Path))
                return;
            this.populatingControls = true;
            FileOperations.FileDirWatchers[7].EnableRaisingEvents = false;
            this.populatingControls = false;
        }

        private void chkScanDir7_CheckedChanged(object sender, EventArgs e)
        {
            if (this.populatingControls)
                return;
        }

        private void chkChromeScan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.populatingControls)
                return;
            if (this.chkChromeScan.Checked)
            {
                ScanManager.Instance.ScanChrome = true;
                if (!this.scanIsRunning)
                    this.btnScanChrome.Enabled = true;
                this.webBrowserSettings.ChromeScanSelected = true;
                this.webBrowserSettings.Save();
            }
            else
            {
                ScanManager.Instance.ScanChrome = false;
                this.btnScanChrome.Enabled = false;
                this.webBrowserSettings.ChromeScanSelected = false;
                this.webBrowserSettings.Save();
            }
        }

        private void chkFirefoxScan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.populatingControls)
                return;
            if (this.chkFirefoxScan.Checked)
            {
                ScanManager.Instance.ScanFirefox = true;
                if (!this.scanIsRunning)
                    this.btnScanFireFox.Enabled = true;
                this.webBrowserSettings.FireFoxScanSelected = true;
                this.webBrowserSettings.Save();
            }
            else
            {
                ScanManager.Instance.ScanFirefox = false;
                this.btnScanFireFox.Enabled = false;
                this.webBrowserSettings.FireFoxScanSelected = false;
                this.webBrowserSettings.Save();
            }
        }

        private void chkContactsScan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.populatingControls)
                return;
            if (this.chkContactsScan.Checked)
            {
                ScanManager.Instance.ScanContacts = true;
                if (!this.scanIsRunning)
                    this.btnScanContacts.Enabled = true;
                this.outlookSettings.OutlookContactsScanSelected = true;
                this.outlookSettings.Save();
            }
            else
            {
                ScanManager.Instance.ScanContacts = false;
                this.btnScanContacts.Enabled = false;
                this.outlookSettings.OutlookContactsScanSelected = false;
                this.outlookSettings.Save();
            }
        }

        private void chkOutlookCalendar_CheckedChanged(object sender, EventArgs e)
        {
            if (this.populatingControls)
                return;
            if (this.chkOutlookCalendar.Checked)
            {
                ScanManager.Instance.ScanCalendar = true;
                if (!this.scanIsRunning)
                    this.btnScanCalendar.Enabled = true;
                this.outlookSettings.OutlookCalendarScanSelected = true;
                this.outlookSettings.Save();
            }
            else
            {
                ScanManager.Instance.ScanCalendar = false;
                this.btnScanCalendar.Enabled = false;
                this.outlookSettings.OutlookCalendarScanSelected = false;
                this.outlookSettings.Save();
            }
        }

        private void chkEmailScan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.populatingControls)
                return;
            if (this.chkEmailScan.Checked)
            {
                ScanManager.Instance.ScanEmail = true;
                if (!this.scanIsRunning)
                {
                    this.btnScanEmail.Enabled = true;
                    this.btnRebuildEmailCache.Enabled = true;
                }
                this.outlookSettings.OutlookEmailScanSelected = true;
                this.outlookSettings.Save();
            }
            else
            {
                ScanManager.Instance.ScanEmail = false;
                this.btnScanEmail.Enabled = false;
                this.btnRebuildEmailCache.Enabled = false;
                this.outlookSettings.OutlookEmailScanSelected = false;
                this.outlookSettings.Save();
            }
        }

        private void chkGlobalAddressListScan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.populatingControls)
                return;
            if (this.chkGlobalAddressListScan.Checked)
            {
                ScanManager.Instance.ScanGlobalAddrList = true;
                if (!this.scanIsRunning)
                    this.btnScanGAL.Enabled = true;
                this.outlookSettings.OutlookGALScanSelected = true;
                this.outlookSettings.Save();
            }
            else
            {
                ScanManager.Instance.ScanGlobalAddrList = false;
                this.btnScanGAL.Enabled = false;
                this.outlookSettings.OutlookGALScanSelected = false;
                this.outlookSettings.Save();
            }
        }

        private void chkTasksScan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.populatingControls)
                return;
            if (this.chkTasksScan.Checked)
            {
                ScanManager.Instance.ScanTasks = true;
                if (!this.scanIsRunning)
                    this.btnScanTasks.Enabled = true;
                this.outlookSettings.OutlookTasksScanSelected = true;
                this.outlookSettings.Save();
            }
            else
            {
                ScanManager.Instance.ScanTasks = false;
                this.btnScanTasks.Enabled = false;
                this.outlookSettings.OutlookTasksScanSelected = false;
                this.outlookSettings.Save();
            }
        }

        private void chkOutlookNotes_CheckedChanged(object sender, EventArgs e)
        {
            if (this.populatingControls)
                return;
            if (this.chkOutlookNotes.Checked)
            {
                ScanManager.Instance.ScanNotes = true;
                if (!this.scanIsRunning)
                    this.btnScanNotes.Enabled = true;
                this.outlookSettings.OutlookNotesScanSelected = true;
                this.outlookSettings.Save();
            }
            else
            {
                ScanManager.Instance.ScanNotes = false;
                this.btnScanNotes.Enabled = false;
                this.outlookSettings.OutlookNotesScanSelected = false;
                this.outlookSettings.Save();
            }
        }

        private void btnInterrupt_EnabledChanged(object sender, EventArgs e)
        {
        }

        private void btnScanMyDocs_Click(object sender, EventArgs e)
        {
            this.ToggleButtonsForScanRunning(true);
            ScanSettings scanSettings = new ScanSettings();
            ScanManager.Instance.UseTestFiles = this.chkUseTestFiles.Checked;
            scanSettings.UseTestFiles = this.chkUseTestFiles.Checked;
            DatabaseSetting fuzzySearchSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            bool useFuzzyContentSearch = Convert.ToBoolean(fuzzySearchSetting.Value);
            DatabaseSetting myDocsContentSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentMyDocsDir");
            bool myDocsContent = Convert.ToBoolean(myDocsContentSetting.Value);
            scanSettings.FileScanDirectories = new List<string>(3);
            scanSettings.FileScanContentDirectories = new List<string>(3);
        }

        /// <summary>
        /// Single-source scans set only their own source, so only IE favourites are scanned, with
        /// an empty directory list. Buttons switch to the running layout before the checkbox check
        /// and before the scan is requested.
        /// </summary>
        private void btnScanIExplorer_Click(object sender, EventArgs e)
        {
            this.ToggleButtonsForScanRunning(true);
            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>(3);
            if (!this.chkIEScan.Checked)
                return;
            scanSettings.IEFavoritesScanDirectory = this.ieWebFavDir;
            scanSettings.ScanIEFavorites = this.chkIEScan.Checked;
            ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
            // The result is used without a null check here.
            if (!scanResult.Started)
                return;
            this.lblScanStatus.Text = "Scan in progress...";
            this.lblScanStatus.ForeColor = this.scanInProgressColor;
        }

        private void btnScanChrome_Click(object sender, EventArgs e)
        {
            this.ToggleButtonsForScanRunning(true);
            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>(3);
            if (!this.chkChromeScan.Checked)
                return;
            scanSettings.ScanChromeFavorites = true;
            ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
            if (!scanResult.Started)
                return;
            this.lblScanStatus.Text = "Scan in progress...";
            this.lblScanStatus.ForeColor = this.scanInProgressColor;
        }

        private void btnScanFireFox_Click(object sender, EventArgs e)
        {
            this.ToggleButtonsForScanRunning(true);
            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>(3);
            if (!this.chkFirefoxScan.Checked)
                return;
            scanSettings.ScanFirefoxFavorites = true;
            ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
            if (!scanResult.Started)
                return;
            this.lblScanStatus.Text = "Scan in progress...";
            this.lblScanStatus.ForeColor = this.scanInProgressColor;
        }

        private void btnScanContacts_Click(object sender, EventArgs e)
        {
            this.ToggleButtonsForScanRunning(true);
            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>(3);
            if (!this.chkContactsScan.Checked)
                return;
            scanSettings.ScanOutlookContacts = true;
            ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
            if (!scanResult.Started)
                return;
            this.lblScanStatus.Text = "Scan in progress...";
            this.lblScanStatus.ForeColor = this.scanInProgressColor;
        }

        /// <summary>
        /// Calendar content is scanned only when both the global UseAikinFuzzyContentSearch key and
        /// FuzzyContentCalendar are true. Both are read from database keys, not from
        /// outlookSettings.
        /// </summary>
        private void btnScanCalendar_Click(object sender, EventArgs e)
        {
            this.ToggleButtonsForScanRunning(true);
            DatabaseSetting fuzzySearchSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            bool useFuzzyContentSearch = Convert.ToBoolean(fuzzySearchSetting.Value);
            DatabaseSetting calendarContentSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentCalendar");
            bool calendarContent = Convert.ToBoolean(calendarContentSetting.Value);
            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>(3);
            if (!this.chkOutlookCalendar.Checked)
                return;
            scanSettings.ScanOutlookCalendar = true;
            if (useFuzzyContentSearch && calendarContent)
                scanSettings.ScanCalendarContent = true;
            ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
            if (!scanResult.Started)
                return;
            this.lblScanStatus.Text = "Scan in progress...";
            this.lblScanStatus.ForeColor = this.scanInProgressColor;
        }

        private void btnScanGAL_Click(object sender, EventArgs e)
        {
            this.ToggleButtonsForScanRunning(true);
            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>(3);
            if (!this.chkGlobalAddressListScan.Checked)
                return;
            scanSettings.ScanOutlookGlobalAddressList = true;
            ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
            if (!scanResult.Started)
                return;
            this.lblScanStatus.Text = "Scan in progress...";
            this.lblScanStatus.ForeColor = this.scanInProgressColor;
        }

        private void btnScanTasks_Click(object sender, EventArgs e)
        {
            this.ToggleButtonsForScanRunning(true);
            DatabaseSetting fuzzySearchSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            bool useFuzzyContentSearch = Convert.ToBoolean(fuzzySearchSetting.Value);
            DatabaseSetting tasksContentSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentTasks");
            bool tasksContent = Convert.ToBoolean(tasksContentSetting.Value);
            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>(3);
            if (!this.chkTasksScan.Checked)
                return;
            scanSettings.ScanOutlookTasks = true;
            if (useFuzzyContentSearch && tasksContent)
                scanSettings.ScanTaskContent = true;
            ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
            if (!scanResult.Started)
                return;
            this.lblScanStatus.Text = "Scan in progress...";
            this.lblScanStatus.ForeColor = this.scanInProgressColor;
        }

        private void btnScanNotes_Click(object sender, EventArgs e)
        {
            this.ToggleButtonsForScanRunning(true);
            DatabaseSetting fuzzySearchSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            bool useFuzzyContentSearch = Convert.ToBoolean(fuzzySearchSetting.Value);
            DatabaseSetting notesContentSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentNotes");
            bool notesContent = Convert.ToBoolean(notesContentSetting.Value);
            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>(3);
            if (!this.chkOutlookNotes.Checked)
                return;
            scanSettings.ScanOutlookNotes = true;
            if (useFuzzyContentSearch && notesContent)
                scanSettings.ScanNotesContent = true;
            ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
            if (!scanResult.Started)
                return;
            this.lblScanStatus.Text = "Scan in progress...";
            this.lblScanStatus.ForeColor = this.scanInProgressColor;
        }

        /// <summary>
        /// Besides email, this sets the notes, tasks and calendar content flags when their keys are
        /// on, without setting ScanOutlookNotes, ScanOutlookTasks or ScanOutlookCalendar. Limits
        /// come from database keys, with 10000 as the cap when the flag pair is off.
        /// </summary>
        private void btnScanEmail_Click(object sender, EventArgs e)
        {
            this.ToggleButtonsForScanRunning(true);
            ScanSettings scanSettings = new ScanSettings();
            DatabaseSetting fuzzySearchSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            bool useFuzzyContentSearch = Convert.ToBoolean(fuzzySearchSetting.Value);
            bool notesContent = false;
            bool calendarContent = false;
            bool tasksContent = false;
            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                DatabaseSetting notesContentSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentNotes");
                notesContent = Convert.ToBoolean(notesContentSetting.Value);
                DatabaseSetting calendarContentSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentCalendar");
                calendarContent = Convert.ToBoolean(calendarContentSetting.Value);
                DatabaseSetting tasksContentSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentTasks");
                tasksContent = Convert.ToBoolean(tasksContentSetting.Value);
            }
            DatabaseSetting emailContentSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentEmail");
            bool emailContent = Convert.ToBoolean(emailContentSetting.Value);
            scanSettings.FileScanDirectories = new List<string>(3);
            scanSettings.FileScanContentDirectories = new List<string>(3);
            if (!this.chkEmailScan.Checked)
                return;
            scanSettings.ScanOutlookEmail = true;
            scanSettings.MaxNumEmailsToScan = 10000;
            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                DatabaseSetting allAccountsSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentAllAccounts");
                scanSettings.ScanContentAllAccounts = Convert.ToBoolean(allAccountsSetting.Value);
                DatabaseSetting maxNumEmailsSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentMaxNumEmails");
                scanSettings.MaxNumEmailsToScan = Convert.ToInt32(maxNumEmailsSetting.Value);
                DatabaseSetting deletedItemsSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentDeletedEmailItems");
                scanSettings.ScanDeletedEmail = Convert.ToBoolean(deletedItemsSetting.Value);
            }
            if (useFuzzyContentSearch)
            {
                if (emailContent)
                    scanSettings.ScanEmailContent = true;
                if (notesContent)
                    scanSettings.ScanNotesContent = true;
                if (tasksContent)
                    scanSettings.ScanTaskContent = true;
                if (calendarContent)
                    scanSettings.ScanCalendarContent = true;
            }
            ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
            if (!scanResult.Started)
                return;
            this.lblScanStatus.Text = "Scan in progress...";
            this.lblScanStatus.ForeColor = this.scanInProgressColor;
        }

        private void txtDir6_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtDir7_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtDir8_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// The whole form is disabled while the repair runs on a background thread. It is
        /// re-enabled through Invoke only if the form still has a live handle when the repair ends;
        /// otherwise it stays closed.
        /// </summary>
        private void btnKeywordAutoRepair_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            new Thread(() =>
            {
                frmMain.MainForm.StartAppBusyWithOperationBlocking("Keyword Auto-Repair",  "Attempting to fix broken keyword associations.");
                KeywordAutoRepairResult repairResult = DataManager.Instance.AttemptKeyWordAutoRepair(true);
                frmMain.MainForm.StopAppBusyWithOperationBlocking();
                new UserMessage("Auto-Repair Results", string.Format("Items Fixed Confident: {0}\r\n Items Fixed Probable: {1}\r\n Items Fixed Possible: {2}\r\n", repairResult.ItemsFixedConfidentCount, repairResult.ItemsFixedProbableCount, repairResult.ItemsFixedPossibleCount), true, false);
                if (this.IsDisposed || !this.IsHandleCreated)
                    return;
                this.Invoke((MethodInvoker)(() => this.Enabled = true));
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// A full rebuild follows only when the content options dialog returns Yes.
        /// </summary>
        private void btnFuzzyContentOptions_Click(object sender, EventArgs e)
        {
            ScanSettingsFullText scanSettingsFullText = new ScanSettingsFullText();
            DialogResult result = scanSettingsFullText.ShowDialog();
            scanSettingsFullText.Dispose();
            if (result != DialogResult.Yes)
                return;
            this.RunRebuild();
        }

        /// <summary>
        /// Marks the email cache file for rebuild and saves before the scan, so the flag persists
        /// even if the scan does not start. Limits come from outlookSettings.FuzzyContentEmail, not
        /// from the database keys btnScanEmail reads. The Calendar, Notes and Tasks boxes are
        /// copied even when Email is unchecked, but the method then returns without scanning.
        /// </summary>
        private void btnRebuildEmailCache_Click(object sender, EventArgs e)
        {
            this.ToggleButtonsForScanRunning(true);
            ScanSettings scanSettings = new ScanSettings();
            bool useFuzzyContentSearch = DataManager.Instance.CoreSettings.UseAkinFuzzyContentSearch;
            bool notesContent = false;
            bool calendarContent = false;
            bool tasksContent = false;
            int maxNumEmails = 10000;
            bool allAccounts = false;
            bool deletedEmailItems = false;
            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                notesContent = this.outlookSettings.FuzzyContentNotes.EnableContentScan;
                calendarContent = this.outlookSettings.FuzzyContentCalendar.EnableContentScan;
                tasksContent = this.outlookSettings.FuzzyContentTasks.EnableContentScan;
                maxNumEmails = this.outlookSettings.FuzzyContentEmail.MaxNumItems;
                allAccounts = this.outlookSettings.FuzzyContentEmail.FuzzyContentAllAccounts;
                deletedEmailItems = this.outlookSettings.FuzzyContentEmail.FuzzyContentDeletedEmailItems;
            }
            bool emailContent = this.outlookSettings.FuzzyContentEmail.EnableContentScan;
            DataManager.Instance.CoreSettings.RebuildEmailCacheFileRequired = true;
            DataManager.Instance.SaveDatabaseSettings();
            scanSettings.FileScanDirectories = new List<string>(3);
            scanSettings.FileScanContentDirectories = new List<string>(3);
            scanSettings.ScanOutlookCalendar = this.chkOutlookCalendar.Checked;
            scanSettings.ScanOutlookNotes = this.chkOutlookNotes.Checked;
            scanSettings.ScanOutlookTasks = this.chkTasksScan.Checked;
            if (!this.chkEmailScan.Checked)
                return;
            scanSettings.ScanOutlookEmail = true;
            scanSettings.BuildNewEmailFile = true;
            scanSettings.MaxNumEmailsToScan = maxNumEmails;
            scanSettings.ScanContentAllAccounts = allAccounts;
            scanSettings.ScanDeletedEmail = deletedEmailItems;
            if (useFuzzyContentSearch)
            {
                if (emailContent)
                    scanSettings.ScanEmailContent = true;
                if (notesContent)
                    scanSettings.ScanNotesContent = true;
                if (tasksContent)
                    scanSettings.ScanTaskContent = true;
                if (calendarContent)
                    scanSettings.ScanCalendarContent = true;
            }
            ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
            if (!scanResult.Started)
                return;
            this.lblScanStatus.Text = "Scan in progress...";
            this.lblScanStatus.ForeColor = this.scanInProgressColor;
        }

        /// <summary>
        /// Unlike the other sources, Evernote's selection is stored in core settings and saved
        /// through SaveDatabaseSettings. Only the scan button follows the checkbox here; the
        /// settings button is set by ToggleButtonsForScanRunning.
        /// </summary>
        private void chkEvernote_CheckedChanged(object sender, EventArgs e)
        {
            if (this.populatingControls)
                return;
            if (this.chkEvernote.Checked)
            {
                ScanManager.Instance.ScanEvernote = true;
                if (!this.scanIsRunning)
                    this.btnEvernote.Enabled = true;
                DataManager.Instance.CoreSettings.EvernoteScanSelected = true;
                DataManager.Instance.SaveDatabaseSettings();
            }
            else
            {
                ScanManager.Instance.ScanEvernote = false;
                this.btnEvernote.Enabled = false;
                DataManager.Instance.CoreSettings.EvernoteScanSelected = false;
                DataManager.Instance.SaveDatabaseSettings();
            }
        }

        private void btnEvernote_Click(object sender, EventArgs e)
        {
            this.ToggleButtonsForScanRunning(true);
            ScanSettings scanSettings = new ScanSettings();
            DatabaseSetting evernoteContentSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentEvernote");
            bool evernoteContent = Convert.ToBoolean(evernoteContentSetting.Value);
            scanSettings.FileScanDirectories = new List<string>(3);
            if (!this.chkEvernote.Checked)
                return;
            scanSettings.ScanEvernote = true;
            scanSettings.ScanEvernoteContent = evernoteContent;
            ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
            if (!scanResult.Started)
                return;
            this.lblScanStatus.Text = "Scan in progress...";
            this.lblScanStatus.ForeColor = this.scanInProgressColor;
        }

        private void txtDir9_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// The selected text is parsed as a whole number of seconds, e.g. "12" gives 12, and saved
        /// at once.
        /// </summary>
        private void cmbOutlookTimeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.populatingControls)
                return;
            this.outlookSettings.OutlookCommTimeout = Convert.ToInt32(this.cmbOutlookTimeout.SelectedItem.ToString());
            this.outlookSettings.Save();
        }

        /// <summary>
        /// Same parsing as the timeout, e.g. "15" attempts.
        /// </summary>
        private void cmbOutlookAttempts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.populatingControls)
                return;
            this.outlookSettings.OutlookCommAttempts = Convert.ToInt32(this.cmbOutlookAttempts.SelectedItem.ToString());
            this.outlookSettings.Save();
        }

        /// <summary>
        /// Column order follows the designer: 0 scan, 1 enable, 2 path, 3 browse, 4 settings, 5
        /// delete. RowIndex -1 is the header row and is ignored.
        /// </summary>
        private void grdFileDirs_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            switch (e.ColumnIndex)
            {
                case 0:
                    MessageBox.Show("run dir scan!");
                    break;
                case 3:
                    // The current path is captured here because clicking the Browse button may not
                    // pass through column 2, so CellEnter would not have recorded it.
                    // CellValueChanged uses it as the old value to replace.
                    object obj = this.grdFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value;
                    if (obj == null || obj.ToString() == string.Empty)
                        this.prevDirPathVal = null;
                    else
                        this.prevDirPathVal = obj.ToString();
                    // SelectedPath is cleared so a cancelled dialog leaves it empty and the row
                    // stays unchanged. Only the path is checked, not the dialog result.
                    this.folderBrowserDialog1.SelectedPath = string.Empty;
                    this.folderBrowserDialog1.ShowDialog();
                    if (string.IsNullOrEmpty(this.folderBrowserDialog1.SelectedPath))
                        break;
                    // The path is set before the enabled cell so CellValueChanged registers it
                    // through AddReplaceScanDirectory before the enable change reaches
                    // SetScanDirEnabled.
                    this.grdFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value = this.folderBrowserDialog1.SelectedPath;
                    this.grdFileDirs.Rows[e.RowIndex].Cells[DirEnabledColIndex].Value = true;
                    // CellValueChanged may already have appended a blank row for this edit. In
                    // that case this row is no longer last and no second row is added.
                    if (e.RowIndex != this.grdFileDirs.Rows.Count - 1)
                        break;
                    this.grdFileDirs.Rows.Add();
                    break;
                case 4:
                    string dirToFind = null;
                    if (this.grdFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value != null)
                        dirToFind = this.grdFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value.ToString();
                    if (string.IsNullOrEmpty(dirToFind))
                        break;
                    // Settings open only for a path already known to core settings; an empty or
                    // unknown path does nothing.
                    ScanDirSetting directorySetting = DataManager.Instance.CoreSettings.GetDirectorySetting(dirToFind);
                    if (directorySetting == null)
                        break;
                    new ScanItemSettings(directorySetting, null).ShowDialog();
                    break;
                case 5:
                    // An empty row is removed from the grid only, with no settings call. A named
                    // directory is removed from settings first; if that fails the user is told,
                    // but the row is still removed.
                    if (this.grdFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value != null && this.grdFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value.ToString() != string.Empty && !DataManager.Instance.CoreSettings.RemoveScanDirectory(this.grdFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value.ToString()))
                        MessageBox.Show("Directory not found! " + this.grdFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value.ToString());
                    this.grdFileDirs.Rows.Remove(this.grdFileDirs.Rows[e.RowIndex]);
                    // At least one row always remains so a new directory can be entered.
                    if (this.grdFileDirs.Rows.Count >= 1)
                        break;
                    this.grdFileDirs.Rows.Add();
                    break;
            }
        }

        private void grdFileDirs_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Column 1 casts the cell to bool, so it must hold true or false, never null. Enabling or
        /// disabling reaches settings only when the row has a non-empty path. This case does not
        /// check populatingControls; PopulateFileDirs avoids writes by setting the enabled cell
        /// before the path.
        /// </summary>
        private void grdFileDirs_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex <= -1)
                return;
            switch (e.ColumnIndex)
            {
                case DirEnabledColIndex:
                    if ((bool)this.grdFileDirs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                    {
                        if (this.grdFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value == null || this.grdFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value.ToString() == string.Empty || DataManager.Instance.CoreSettings.SetScanDirEnabled(this.grdFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value.ToString(), true))
                            break;
                        MessageBox.Show("Directory not found!");
                        break;
                    }
                    if ((bool)this.grdFileDirs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value || this.grdFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value == null || this.grdFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value.ToString() == string.Empty || DataManager.Instance.CoreSettings.SetScanDirEnabled(this.grdFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value.ToString(), false))
                        break;
                    MessageBox.Show("Directory not found!");
                    break;
                case ScanDirPathColIndex:
                    if (this.populatingControls)
                        break;
                    // Clearing a path removes the previously recorded directory; a null previous
                    // path means the row was already empty and nothing is removed.
                    if (this.grdFileDirs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null || this.grdFileDirs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == string.Empty)
                    {
                        if (this.prevDirPathVal != null && !DataManager.Instance.CoreSettings.RemoveScanDirectory(this.prevDirPathVal))
                        {
                            MessageBox.Show("Directory could not be found! " + this.prevDirPathVal);
                            return;
                        }
                        break;
                    }
                    bool added = false;
                    // A new path replaces prevDirPathVal when one was recorded, otherwise it is
                    // added. A blank row is appended only after a successful add on the last row.
                    string newDirVal = this.grdFileDirs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    added = DataManager.Instance.CoreSettings.AddReplaceScanDirectory(newDirVal, this.prevDirPathVal);
                    if (!added)
                    {
                        MessageBox.Show("Directory could not be added or replaced! NewDir:" + newDirVal + " OldDir:" + this.prevDirPathVal);
                    }
                    if (!added || e.RowIndex != this.grdFileDirs.Rows.Count - 1)
                        break;
                    this.grdFileDirs.Rows.Add();
                    break;
            }
        }

        /// <summary>
        /// Records the path as it was when the user entered the cell, so an edit can replace the
        /// old directory instead of adding a second one.
        /// </summary>
        private void grdFileDirs_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != ScanDirPathColIndex)
                return;
            if (this.grdFileDirs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                this.prevDirPathVal = this.grdFileDirs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            else
                this.prevDirPathVal = null;
        }

        private void btnEvernoteSets_Click(object sender, EventArgs e)
        {
            new ScanItemSettings(DataManager.Instance.CoreSettings.FuzzyContentEvernote, "Evernote Scan Settings").ShowDialog();
        }

        private void btnContactsSets_Click(object sender, EventArgs e)
        {
        }

        private void btnCalSets_Click(object sender, EventArgs e)
        {
            new ScanItemSettings(this.outlookSettings.FuzzyContentCalendar, "Outlook Calendar Scan Settings").ShowDialog();
        }

        private void btnTasksSets_Click(object sender, EventArgs e)
        {
            new ScanItemSettings(this.outlookSettings.FuzzyContentTasks, "Outlook Task Scan Settings").ShowDialog();
        }

        private void btnNotesSets_Click(object sender, EventArgs e)
        {
            new ScanItemSettings(this.outlookSettings.FuzzyContentNotes, "Outlook Note Scan Settings").ShowDialog();
        }

        private void btnEmailSets_Click(object sender, EventArgs e)
        {
            new ScanItemSettings(this.outlookSettings.FuzzyContentEmail, "Outlook Email Scan Settings").ShowDialog();
        }

        private void grdFileDirs_Leave(object sender, EventArgs e)
        {
            this.grdFileDirs.ClearSelection();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column positions in grdFileDirs and the order of the three tab pages are relied on by
        /// index elsewhere: cells 1 and 2 in the grid handlers and page 2 in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ScanItemsNew));
            DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
            this.imageList1 = new ImageList(this.components);
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.label2 = new Label();
            this.panelMainContent = new Panel();
            this.tabMain = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.panelStatus = new Panel();
            this.lblProcessingTime = new Label();
            this.lblScanStatus = new Label();
            this.label3 = new Label();
            this.label9 = new Label();
            this.panel7 = new Panel();
            this.btnEvernoteSets = new Button();
            this.panel11 = new Panel();
            this.btnEvernote = new Button();
            this.chkEvernote = new CheckBox();
            this.panel9 = new Panel();
            this.panel1 = new Panel();
            this.panelScanRunning = new Panel();
            this.label4 = new Label();
            this.grdFileDirs = new DataGridView();
            this.ScanDir = new DataGridViewImageColumn();
            this.EnableDir = new DataGridViewCheckBoxColumn();
            this.FileDirs = new DataGridViewTextBoxColumn();
            this.BrowseDir = new DataGridViewButtonColumn();
            this.DirSettings = new DataGridViewImageColumn();
            this.DeleteDir = new DataGridViewButtonColumn();
            this.panel10 = new Panel();
            this.lblTotalIndexed = new Label();
            this.panel3 = new Panel();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.btnEmailSets = new Button();
            this.btnNotesSets = new Button();
            this.btnTasksSets = new Button();
            this.btnGlobalAddrSets = new Button();
            this.btnCalSets = new Button();
            this.btnContactsSets = new Button();
            this.label7 = new Label();
            this.cmbOutlookAttempts = new ComboBox();
            this.label6 = new Label();
            this.cmbOutlookTimeout = new ComboBox();
            this.btnRebuildEmailCache = new Button();
            this.btnScanEmail = new Button();
            this.btnScanNotes = new Button();
            this.btnScanTasks = new Button();
            this.btnScanGAL = new Button();
            this.btnScanCalendar = new Button();
            this.btnScanContacts = new Button();
            this.chkGlobalAddressListScan = new CheckBox();
            this.panel6 = new Panel();
            this.chkOutlookCalendar = new CheckBox();
            this.chkOutlookNotes = new CheckBox();
            this.chkEmailScan = new CheckBox();
            this.chkContactsScan = new CheckBox();
            this.chkTasksScan = new CheckBox();
            this.label5 = new Label();
            this.btnKeywordAutoRepair = new Button();
            this.btnInterrupt = new Button();
            this.panel8 = new Panel();
            this.btnRunScan = new Button();
            this.btnRebuild = new Button();
            this.panel4 = new Panel();
            this.btnScanFireFox = new Button();
            this.btnScanChrome = new Button();
            this.btnScanIExplorer = new Button();
            this.panel5 = new Panel();
            this.chkFirefoxScan = new CheckBox();
            this.chkChromeScan = new CheckBox();
            this.chkIEScan = new CheckBox();
            this.label8 = new Label();
            this.chkUseTestFiles = new CheckBox();
            this.btnSelectAll = new Button();
            this.btnClose = new Button();
            this.btnUnselectAll = new Button();
            this.label11 = new Label();
            this.chkFullRebuildScheduleEnabled = new CheckBox();
            this.dtpFullBuildTime = new DateTimePicker();
            this.label10 = new Label();
            this.cmbFullBuildFrequency = new ComboBox();
            this.dtpIncrementalTime = new DateTimePicker();
            this.label12 = new Label();
            this.cmbIncrementalFrequency = new ComboBox();
            this.label13 = new Label();
            this.panel12 = new Panel();
            this.label14 = new Label();
            this.tabPage3 = new TabPage();
            this.panelFormBody.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.panelHeader.SuspendLayout();
            this.panelMainContent.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelScanRunning.SuspendLayout();
            ((ISupportInitialize)this.grdFileDirs).BeginInit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            this.panelFormBody.Controls.Add(this.panelMainContent);
            this.lblFormTitle.Location = new Point(379, 2);
            this.lblFormTitle.Text = "Indexing & Scan Settings";
            this.panelHeader.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.imageList1.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ScanData.png");
            this.imageList1.Images.SetKeyName(1, "Settings.png");
            this.label2.Font = new Font("Segoe UI", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(393, 30);
            this.label2.TabIndex = 51;
            this.label2.Text = "Indexing and Scan Settings";
            this.panelMainContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelMainContent.Controls.Add(this.tabMain);
            this.panelMainContent.Controls.Add(this.label2);
            this.panelMainContent.Location = new Point(0, 6);
            this.panelMainContent.Name = "panelMainContent";
            this.panelMainContent.Size = new Size(1195, 820);
            this.panelMainContent.TabIndex = 52;
            this.tabMain.Controls.Add(this.tabPage1);
            this.tabMain.Controls.Add(this.tabPage2);
            this.tabMain.Controls.Add(this.tabPage3);
            this.tabMain.Location = new Point(7, 33);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new Size(682, 630);
            this.tabMain.TabIndex = 56;
            this.tabPage1.Controls.Add(this.panelStatus);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.panel7);
            this.tabPage1.Controls.Add(this.panel9);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.btnKeywordAutoRepair);
            this.tabPage1.Controls.Add(this.btnInterrupt);
            this.tabPage1.Controls.Add(this.panel8);
            this.tabPage1.Controls.Add(this.btnRunScan);
            this.tabPage1.Controls.Add(this.btnRebuild);
            this.tabPage1.Controls.Add(this.panel4);
            this.tabPage1.Controls.Add(this.chkUseTestFiles);
            this.tabPage1.Controls.Add(this.btnSelectAll);
            this.tabPage1.Controls.Add(this.btnClose);
            this.tabPage1.Controls.Add(this.btnUnselectAll);
            this.tabPage1.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.tabPage1.Location = new Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(674, 600);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.chkFullRebuildScheduleEnabled);
            this.tabPage2.Controls.Add(this.dtpFullBuildTime);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.cmbFullBuildFrequency);
            this.tabPage2.Controls.Add(this.dtpIncrementalTime);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.cmbIncrementalFrequency);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.panel12);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.tabPage2.Location = new Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(674, 600);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Scheduling";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.panelStatus.Controls.Add(this.lblProcessingTime);
            this.panelStatus.Controls.Add(this.lblScanStatus);
            this.panelStatus.Location = new Point(-3, 435);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new Size(671, 66);
            this.panelStatus.TabIndex = 72;
            this.lblProcessingTime.Font = new Font("Segoe UI", 8.25f);
            this.lblProcessingTime.Location = new Point(450, 1);
            this.lblProcessingTime.Name = "lblProcessingTime";
            this.lblProcessingTime.Size = new Size(221, 18);
            this.lblProcessingTime.TabIndex = 12;
            this.lblProcessingTime.TextAlign = ContentAlignment.TopRight;
            this.lblScanStatus.BackColor = Color.Transparent;
            this.lblScanStatus.Font = new Font("Segoe UI", 8.25f);
            this.lblScanStatus.ForeColor = Color.FromArgb(49, 80, 172);
            this.lblScanStatus.Location = new Point(3, 1);
            this.lblScanStatus.Name = "lblScanStatus";
            this.lblScanStatus.Size = new Size(446, 41);
            this.lblScanStatus.TabIndex = 4;
            this.lblScanStatus.Text = "There is currently no scan in progress.";
            this.label3.Font = new Font("Segoe UI", 8.25f);
            this.label3.Location = new Point(235, 504);
            this.label3.Name = "label3";
            this.label3.Size = new Size(344, 22);
            this.label3.TabIndex = 71;
            this.label3.Text = "You can interrupt the scanning process at any time.";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            this.label9.Font = new Font("Segoe UI", 8.25f);
            this.label9.Location = new Point(144, 539);
            this.label9.Name = "label9";
            this.label9.Size = new Size(434, 67);
            this.label9.TabIndex = 70;
            this.label9.Text = componentResourceManager.GetString("label9.Text");
            this.panel7.Controls.Add(this.btnEvernoteSets);
            this.panel7.Controls.Add(this.panel11);
            this.panel7.Controls.Add(this.btnEvernote);
            this.panel7.Controls.Add(this.chkEvernote);
            this.panel7.Font = new Font("Segoe UI", 8.25f);
            this.panel7.Location = new Point(3, 228);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(667, 32);
            this.panel7.TabIndex = 69;
            this.btnEvernoteSets.BackColor = Color.FromArgb(224, 224, 224);
            this.btnEvernoteSets.Enabled = false;
            this.btnEvernoteSets.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnEvernoteSets.ForeColor = Color.Black;
            this.btnEvernoteSets.ImageIndex = 1;
            this.btnEvernoteSets.ImageList = this.imageList1;
            this.btnEvernoteSets.Location = new Point(34, 5);
            this.btnEvernoteSets.Name = "btnEvernoteSets";
            this.btnEvernoteSets.Size = new Size(24, 24);
            this.btnEvernoteSets.TabIndex = 63;
            this.btnEvernoteSets.UseVisualStyleBackColor = false;
            this.btnEvernoteSets.Click += new EventHandler(this.btnEvernoteSets_Click);
            this.panel11.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel11.BackColor = Color.LightGray;
            this.panel11.Location = new Point(1, 31);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(665, 1);
            this.panel11.TabIndex = 42;
            this.btnEvernote.BackColor = Color.FromArgb(224, 224, 224);
            this.btnEvernote.Enabled = false;
            this.btnEvernote.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnEvernote.ForeColor = Color.Black;
            this.btnEvernote.ImageIndex = 0;
            this.btnEvernote.ImageList = this.imageList1;
            this.btnEvernote.Location = new Point(8, 5);
            this.btnEvernote.Name = "btnEvernote";
            this.btnEvernote.Size = new Size(24, 24);
            this.btnEvernote.TabIndex = 50;
            this.btnEvernote.UseVisualStyleBackColor = false;
            this.btnEvernote.Click += new EventHandler(this.btnEvernote_Click);
            this.chkEvernote.AutoSize = true;
            this.chkEvernote.BackColor = Color.Transparent;
            this.chkEvernote.Checked = true;
            this.chkEvernote.CheckState = CheckState.Checked;
            this.chkEvernote.Location = new Point(63, 10);
            this.chkEvernote.Name = "chkEvernote";
            this.chkEvernote.Size = new Size(71, 17);
            this.chkEvernote.TabIndex = 49;
            this.chkEvernote.Text = "Evernote";
            this.chkEvernote.UseVisualStyleBackColor = false;
            this.chkEvernote.CheckedChanged += new EventHandler(this.chkEvernote_CheckedChanged);
            this.panel9.BackColor = Color.LightGray;
            this.panel9.Font = new Font("Segoe UI", 8.25f);
            this.panel9.Location = new Point(2, 432);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(667, 1);
            this.panel9.TabIndex = 67;
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Controls.Add(this.panelScanRunning);
            this.panel1.Controls.Add(this.grdFileDirs);
            this.panel1.Controls.Add(this.panel10);
            this.panel1.Controls.Add(this.lblTotalIndexed);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Font = new Font("Segoe UI", 8.25f);
            this.panel1.Location = new Point(3, 30);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(666, 196);
            this.panel1.TabIndex = 56;
            this.panelScanRunning.BackColor = Color.WhiteSmoke;
            this.panelScanRunning.Controls.Add(this.label4);
            this.panelScanRunning.Location = new Point(4, 45);
            this.panelScanRunning.Name = "panelScanRunning";
            this.panelScanRunning.Size = new Size(661, 149);
            this.panelScanRunning.TabIndex = 44;
            this.panelScanRunning.Visible = false;
            this.label4.Font = new Font("Segoe UI", 20f);
            this.label4.ForeColor = Color.FromArgb(88, 148, 248);
            this.label4.Location = new Point(158, 50);
            this.label4.Name = "label4";
            this.label4.Size = new Size(346, 41);
            this.label4.TabIndex = 0;
            this.label4.Text = "A scan is currently running...";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            this.grdFileDirs.AllowUserToAddRows = false;
            this.grdFileDirs.BackgroundColor = Color.White;
            this.grdFileDirs.BorderStyle = BorderStyle.None;
            this.grdFileDirs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdFileDirs.Columns.AddRange(new DataGridViewColumn[6]
            {
              (DataGridViewColumn) this.ScanDir,
              (DataGridViewColumn) this.EnableDir,
              (DataGridViewColumn) this.FileDirs,
              (DataGridViewColumn) this.BrowseDir,
              (DataGridViewColumn) this.DirSettings,
              (DataGridViewColumn) this.DeleteDir
            });
            this.grdFileDirs.Location = new Point(4, 24);
            this.grdFileDirs.Name = "grdFileDirs";
            this.grdFileDirs.RowHeadersVisible = false;
            this.grdFileDirs.Size = new Size(658, 167);
            this.grdFileDirs.StandardTab = true;
            this.grdFileDirs.TabIndex = 43;
            this.grdFileDirs.CellClick += new DataGridViewCellEventHandler(this.grdFileDirs_CellClick);
            this.grdFileDirs.CellEndEdit += new DataGridViewCellEventHandler(this.grdFileDirs_CellEndEdit);
            this.grdFileDirs.CellEnter += new DataGridViewCellEventHandler(this.grdFileDirs_CellEnter);
            this.grdFileDirs.CellValueChanged += new DataGridViewCellEventHandler(this.grdFileDirs_CellValueChanged);
            this.grdFileDirs.Leave += new EventHandler(this.grdFileDirs_Leave);
            this.ScanDir.HeaderText = "";
            this.ScanDir.Image = Resources.ScanData;
            this.ScanDir.Name = "ScanDir";
            this.ScanDir.Resizable = DataGridViewTriState.True;
            this.ScanDir.ToolTipText = "Run scan for this directory only";
            this.ScanDir.Width = 30;
            this.EnableDir.HeaderText = "Enable";
            this.EnableDir.Name = "EnableDir";
            this.EnableDir.Resizable = DataGridViewTriState.True;
            this.EnableDir.SortMode = DataGridViewColumnSortMode.Automatic;
            this.EnableDir.Width = 45;
            gridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.FileDirs.DefaultCellStyle = gridViewCellStyle1;
            this.FileDirs.HeaderText = "File Directory to Scan & Monitor";
            this.FileDirs.Name = "FileDirs";
            this.FileDirs.Width = 485;
            this.BrowseDir.HeaderText = "";
            this.BrowseDir.Name = "BrowseDir";
            this.BrowseDir.Text = "Browse";
            this.BrowseDir.UseColumnTextForButtonValue = true;
            this.BrowseDir.Width = 50;
            this.DirSettings.HeaderText = "";
            this.DirSettings.Image = (Image)componentResourceManager.GetObject("DirSettings.Image");
            this.DirSettings.Name = "DirSettings";
            this.DirSettings.Resizable = DataGridViewTriState.True;
            this.DirSettings.Width = 30;
            gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewCellStyle2.BackColor = Color.FromArgb(192, 0, 0);
            gridViewCellStyle2.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            gridViewCellStyle2.ForeColor = Color.White;
            this.DeleteDir.DefaultCellStyle = gridViewCellStyle2;
            this.DeleteDir.FlatStyle = FlatStyle.Flat;
            this.DeleteDir.HeaderText = "";
            this.DeleteDir.Name = "DeleteDir";
            this.DeleteDir.Text = "X";
            this.DeleteDir.ToolTipText = "Delete File Directory";
            this.DeleteDir.UseColumnTextForButtonValue = true;
            this.DeleteDir.Width = 16;
            this.panel10.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel10.BackColor = Color.LightGray;
            this.panel10.Location = new Point(0, 193);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(665, 1);
            this.panel10.TabIndex = 41;
            this.lblTotalIndexed.BackColor = Color.Transparent;
            this.lblTotalIndexed.Font = new Font("Segoe UI", 9.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblTotalIndexed.ForeColor = Color.Black;
            this.lblTotalIndexed.Location = new Point(427, 3);
            this.lblTotalIndexed.Name = "lblTotalIndexed";
            this.lblTotalIndexed.Size = new Size(236, 17);
            this.lblTotalIndexed.TabIndex = 42;
            this.lblTotalIndexed.Text = "Index Topics && Items Count: 0";
            this.lblTotalIndexed.TextAlign = ContentAlignment.BottomRight;
            this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel3.BackColor = Color.LightGray;
            this.panel3.Location = new Point(0, 20);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(665, 1);
            this.panel3.TabIndex = 39;
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.BackColor = Color.White;
            this.label1.Font = new Font("Kalinga", 9.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label1.ForeColor = Color.FromArgb(72, 94, 145);
            this.label1.Location = new Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new Size(664, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "File Directories && Other";
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.btnEmailSets);
            this.panel2.Controls.Add(this.btnNotesSets);
            this.panel2.Controls.Add(this.btnTasksSets);
            this.panel2.Controls.Add(this.btnGlobalAddrSets);
            this.panel2.Controls.Add(this.btnCalSets);
            this.panel2.Controls.Add(this.btnContactsSets);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.cmbOutlookAttempts);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.cmbOutlookTimeout);
            this.panel2.Controls.Add(this.btnRebuildEmailCache);
            this.panel2.Controls.Add(this.btnScanEmail);
            this.panel2.Controls.Add(this.btnScanNotes);
            this.panel2.Controls.Add(this.btnScanTasks);
            this.panel2.Controls.Add(this.btnScanGAL);
            this.panel2.Controls.Add(this.btnScanCalendar);
            this.panel2.Controls.Add(this.btnScanContacts);
            this.panel2.Controls.Add(this.chkGlobalAddressListScan);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.chkOutlookCalendar);
            this.panel2.Controls.Add(this.chkOutlookNotes);
            this.panel2.Controls.Add(this.chkEmailScan);
            this.panel2.Controls.Add(this.chkContactsScan);
            this.panel2.Controls.Add(this.chkTasksScan);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Font = new Font("Segoe UI", 8.25f);
            this.panel2.Location = new Point(2, 325);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(666, 108);
            this.panel2.TabIndex = 57;
            this.btnEmailSets.BackColor = Color.FromArgb(224, 224, 224);
            this.btnEmailSets.Enabled = false;
            this.btnEmailSets.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnEmailSets.ForeColor = Color.Black;
            this.btnEmailSets.ImageIndex = 1;
            this.btnEmailSets.ImageList = this.imageList1;
            this.btnEmailSets.Location = new Point(485, 77);
            this.btnEmailSets.Name = "btnEmailSets";
            this.btnEmailSets.Size = new Size(24, 24);
            this.btnEmailSets.TabIndex = 62;
            this.btnEmailSets.UseVisualStyleBackColor = false;
            this.btnEmailSets.Click += new EventHandler(this.btnEmailSets_Click);
            this.btnNotesSets.BackColor = Color.FromArgb(224, 224, 224);
            this.btnNotesSets.Enabled = false;
            this.btnNotesSets.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnNotesSets.ForeColor = Color.Black;
            this.btnNotesSets.ImageIndex = 1;
            this.btnNotesSets.ImageList = this.imageList1;
            this.btnNotesSets.Location = new Point(485, 50);
            this.btnNotesSets.Name = "btnNotesSets";
            this.btnNotesSets.Size = new Size(24, 24);
            this.btnNotesSets.TabIndex = 61;
            this.btnNotesSets.UseVisualStyleBackColor = false;
            this.btnNotesSets.Click += new EventHandler(this.btnNotesSets_Click);
            this.btnTasksSets.BackColor = Color.FromArgb(224, 224, 224);
            this.btnTasksSets.Enabled = false;
            this.btnTasksSets.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnTasksSets.ForeColor = Color.Black;
            this.btnTasksSets.ImageIndex = 1;
            this.btnTasksSets.ImageList = this.imageList1;
            this.btnTasksSets.Location = new Point(258, 75);
            this.btnTasksSets.Name = "btnTasksSets";
            this.btnTasksSets.Size = new Size(24, 24);
            this.btnTasksSets.TabIndex = 60;
            this.btnTasksSets.UseVisualStyleBackColor = false;
            this.btnTasksSets.Click += new EventHandler(this.btnTasksSets_Click);
            this.btnGlobalAddrSets.BackColor = Color.FromArgb(224, 224, 224);
            this.btnGlobalAddrSets.Enabled = false;
            this.btnGlobalAddrSets.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGlobalAddrSets.ForeColor = Color.Black;
            this.btnGlobalAddrSets.ImageIndex = 1;
            this.btnGlobalAddrSets.ImageList = this.imageList1;
            this.btnGlobalAddrSets.Location = new Point(258, 50);
            this.btnGlobalAddrSets.Name = "btnGlobalAddrSets";
            this.btnGlobalAddrSets.Size = new Size(24, 24);
            this.btnGlobalAddrSets.TabIndex = 59;
            this.btnGlobalAddrSets.UseVisualStyleBackColor = false;
            this.btnCalSets.BackColor = Color.FromArgb(224, 224, 224);
            this.btnCalSets.Enabled = false;
            this.btnCalSets.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnCalSets.ForeColor = Color.Black;
            this.btnCalSets.ImageIndex = 1;
            this.btnCalSets.ImageList = this.imageList1;
            this.btnCalSets.Location = new Point(35, 75);
            this.btnCalSets.Name = "btnCalSets";
            this.btnCalSets.Size = new Size(24, 24);
            this.btnCalSets.TabIndex = 58;
            this.btnCalSets.UseVisualStyleBackColor = false;
            this.btnCalSets.Click += new EventHandler(this.btnCalSets_Click);
            this.btnContactsSets.BackColor = Color.FromArgb(224, 224, 224);
            this.btnContactsSets.Enabled = false;
            this.btnContactsSets.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnContactsSets.ForeColor = Color.Black;
            this.btnContactsSets.ImageIndex = 1;
            this.btnContactsSets.ImageList = this.imageList1;
            this.btnContactsSets.Location = new Point(35, 48);
            this.btnContactsSets.Name = "btnContactsSets";
            this.btnContactsSets.Size = new Size(24, 24);
            this.btnContactsSets.TabIndex = 57;
            this.btnContactsSets.UseVisualStyleBackColor = false;
            this.btnContactsSets.Click += new EventHandler(this.btnContactsSets_Click);
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Segoe UI", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label7.Location = new Point(330, 24);
            this.label7.Name = "label7";
            this.label7.Size = new Size(113, 13);
            this.label7.TabIndex = 56;
            this.label7.Text = "Number of attempts:";
            this.cmbOutlookAttempts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOutlookAttempts.Enabled = false;
            this.cmbOutlookAttempts.Font = new Font("Segoe UI", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cmbOutlookAttempts.FormattingEnabled = true;
            this.cmbOutlookAttempts.Items.AddRange(new object[5]
            {
              "5",
              "7",
              "10",
              "12",
              "15"
            });
            this.cmbOutlookAttempts.Location = new Point(444, 21);
            this.cmbOutlookAttempts.Name = "cmbOutlookAttempts";
            this.cmbOutlookAttempts.Size = new Size(42, 21);
            this.cmbOutlookAttempts.TabIndex = 55;
            this.cmbOutlookAttempts.SelectedIndexChanged += new EventHandler(this.cmbOutlookAttempts_SelectedIndexChanged);
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Segoe UI", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label6.Location = new Point(5, 24);
            this.label6.Name = "label6";
            this.label6.Size = new Size(277, 13);
            this.label6.TabIndex = 54;
            this.label6.Text = "Outlook Add-in Communication Timeout in seconds:";
            this.cmbOutlookTimeout.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOutlookTimeout.Enabled = false;
            this.cmbOutlookTimeout.Font = new Font("Segoe UI", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cmbOutlookTimeout.FormattingEnabled = true;
            this.cmbOutlookTimeout.Items.AddRange(new object[6]
            {
              "5",
              "7",
              "9",
              "12",
              "15",
              "20"
            });
            this.cmbOutlookTimeout.Location = new Point(285, 21);
            this.cmbOutlookTimeout.Name = "cmbOutlookTimeout";
            this.cmbOutlookTimeout.Size = new Size(39, 21);
            this.cmbOutlookTimeout.TabIndex = 53;
            this.cmbOutlookTimeout.SelectedIndexChanged += new EventHandler(this.cmbOutlookTimeout_SelectedIndexChanged);
            this.btnRebuildEmailCache.BackColor = Color.FromArgb(224, 224, 224);
            this.btnRebuildEmailCache.Enabled = false;
            this.btnRebuildEmailCache.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnRebuildEmailCache.ForeColor = Color.Black;
            this.btnRebuildEmailCache.Location = new Point(570, 77);
            this.btnRebuildEmailCache.Name = "btnRebuildEmailCache";
            this.btnRebuildEmailCache.Size = new Size(71, 24);
            this.btnRebuildEmailCache.TabIndex = 52;
            this.btnRebuildEmailCache.Text = "Re-Cache";
            this.btnRebuildEmailCache.UseVisualStyleBackColor = false;
            this.btnRebuildEmailCache.Click += new EventHandler(this.btnRebuildEmailCache_Click);
            this.btnScanEmail.BackColor = Color.FromArgb(224, 224, 224);
            this.btnScanEmail.Enabled = false;
            this.btnScanEmail.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnScanEmail.ForeColor = Color.Black;
            this.btnScanEmail.ImageIndex = 0;
            this.btnScanEmail.ImageList = this.imageList1;
            this.btnScanEmail.Location = new Point(460, 77);
            this.btnScanEmail.Name = "btnScanEmail";
            this.btnScanEmail.Size = new Size(24, 24);
            this.btnScanEmail.TabIndex = 51;
            this.btnScanEmail.UseVisualStyleBackColor = false;
            this.btnScanEmail.Click += new EventHandler(this.btnScanEmail_Click);
            this.btnScanNotes.BackColor = Color.FromArgb(224, 224, 224);
            this.btnScanNotes.Enabled = false;
            this.btnScanNotes.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnScanNotes.ForeColor = Color.Black;
            this.btnScanNotes.ImageIndex = 0;
            this.btnScanNotes.ImageList = this.imageList1;
            this.btnScanNotes.Location = new Point(460, 50);
            this.btnScanNotes.Name = "btnScanNotes";
            this.btnScanNotes.Size = new Size(24, 24);
            this.btnScanNotes.TabIndex = 50;
            this.btnScanNotes.UseVisualStyleBackColor = false;
            this.btnScanNotes.Click += new EventHandler(this.btnScanNotes_Click);
            this.btnScanTasks.BackColor = Color.FromArgb(224, 224, 224);
            this.btnScanTasks.Enabled = false;
            this.btnScanTasks.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnScanTasks.ForeColor = Color.Black;
            this.btnScanTasks.ImageIndex = 0;
            this.btnScanTasks.ImageList = this.imageList1;
            this.btnScanTasks.Location = new Point(234, 75);
            this.btnScanTasks.Name = "btnScanTasks";
            this.btnScanTasks.Size = new Size(24, 24);
            this.btnScanTasks.TabIndex = 49;
            this.btnScanTasks.UseVisualStyleBackColor = false;
            this.btnScanTasks.Click += new EventHandler(this.btnScanTasks_Click);
            this.btnScanGAL.BackColor = Color.FromArgb(224, 224, 224);
            this.btnScanGAL.Enabled = false;
            this.btnScanGAL.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnScanGAL.ForeColor = Color.Black;
            this.btnScanGAL.ImageIndex = 0;
            this.btnScanGAL.ImageList = this.imageList1;
            this.btnScanGAL.Location = new Point(234, 50);
            this.btnScanGAL.Name = "btnScanGAL";
            this.btnScanGAL.Size = new Size(24, 24);
            this.btnScanGAL.TabIndex = 48;
            this.btnScanGAL.UseVisualStyleBackColor = false;
            this.btnScanCalendar.BackColor = Color.FromArgb(224, 224, 224);
            this.btnScanCalendar.Enabled = false;
            this.btnScanCalendar.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnScanCalendar.ForeColor = Color.Black;
            this.btnScanCalendar.ImageIndex = 0;
            this.btnScanCalendar.ImageList = this.imageList1;
            this.btnScanCalendar.Location = new Point(8, 75);
            this.btnScanCalendar.Name = "btnScanCalendar";
            this.btnScanCalendar.Size = new Size(24, 24);
            this.btnScanCalendar.TabIndex = 47;
            this.btnScanCalendar.UseVisualStyleBackColor = false;
            this.btnScanCalendar.Click += new EventHandler(this.btnScanCalendar_Click);
            this.btnScanContacts.BackColor = Color.FromArgb(224, 224, 224);
            this.btnScanContacts.Enabled = false;
            this.btnScanContacts.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnScanContacts.ForeColor = Color.Black;
            this.btnScanContacts.ImageIndex = 0;
            this.btnScanContacts.ImageList = this.imageList1;
            this.btnScanContacts.Location = new Point(8, 48);
            this.btnScanContacts.Name = "btnScanContacts";
            this.btnScanContacts.Size = new Size(24, 24);
            this.btnScanContacts.TabIndex = 46;
            this.btnScanContacts.UseVisualStyleBackColor = false;
            this.btnScanContacts.Click += new EventHandler(this.btnScanContacts_Click);
            this.chkGlobalAddressListScan.AutoSize = true;
            this.chkGlobalAddressListScan.BackColor = Color.Transparent;
            this.chkGlobalAddressListScan.Enabled = false;
            this.chkGlobalAddressListScan.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkGlobalAddressListScan.Location = new Point(285, 48);
            this.chkGlobalAddressListScan.Name = "chkGlobalAddressListScan";
            this.chkGlobalAddressListScan.Size = new Size(144, 22);
            this.chkGlobalAddressListScan.TabIndex = 41;
            this.chkGlobalAddressListScan.Text = "Global Address List";
            this.chkGlobalAddressListScan.UseVisualStyleBackColor = false;
            this.chkGlobalAddressListScan.CheckedChanged += new EventHandler(this.chkGlobalAddressListScan_CheckedChanged);
            this.panel6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel6.BackColor = Color.LightGray;
            this.panel6.Location = new Point(0, 20);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(665, 1);
            this.panel6.TabIndex = 40;
            this.chkOutlookCalendar.AutoSize = true;
            this.chkOutlookCalendar.BackColor = Color.Transparent;
            this.chkOutlookCalendar.Enabled = false;
            this.chkOutlookCalendar.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkOutlookCalendar.Location = new Point(64, 75);
            this.chkOutlookCalendar.Name = "chkOutlookCalendar";
            this.chkOutlookCalendar.Size = new Size(120, 22);
            this.chkOutlookCalendar.TabIndex = 14;
            this.chkOutlookCalendar.Text = "Calendar Items";
            this.chkOutlookCalendar.UseVisualStyleBackColor = false;
            this.chkOutlookCalendar.CheckedChanged += new EventHandler(this.chkOutlookCalendar_CheckedChanged);
            this.chkOutlookNotes.AutoSize = true;
            this.chkOutlookNotes.BackColor = Color.Transparent;
            this.chkOutlookNotes.Enabled = false;
            this.chkOutlookNotes.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkOutlookNotes.Location = new Point(515, 50);
            this.chkOutlookNotes.Name = "chkOutlookNotes";
            this.chkOutlookNotes.Size = new Size(64, 22);
            this.chkOutlookNotes.TabIndex = 13;
            this.chkOutlookNotes.Text = "Notes";
            this.chkOutlookNotes.UseVisualStyleBackColor = false;
            this.chkOutlookNotes.CheckedChanged += new EventHandler(this.chkOutlookNotes_CheckedChanged);
            this.chkEmailScan.AutoSize = true;
            this.chkEmailScan.BackColor = Color.Transparent;
            this.chkEmailScan.Checked = true;
            this.chkEmailScan.CheckState = CheckState.Checked;
            this.chkEmailScan.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkEmailScan.Location = new Point(515, 77);
            this.chkEmailScan.Name = "chkEmailScan";
            this.chkEmailScan.Size = new Size(61, 22);
            this.chkEmailScan.TabIndex = 12;
            this.chkEmailScan.Text = "Email";
            this.chkEmailScan.UseVisualStyleBackColor = false;
            this.chkEmailScan.CheckedChanged += new EventHandler(this.chkEmailScan_CheckedChanged);
            this.chkContactsScan.AutoSize = true;
            this.chkContactsScan.BackColor = Color.Transparent;
            this.chkContactsScan.Checked = true;
            this.chkContactsScan.CheckState = CheckState.Checked;
            this.chkContactsScan.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkContactsScan.Location = new Point(65, 48);
            this.chkContactsScan.Name = "chkContactsScan";
            this.chkContactsScan.Size = new Size(124, 22);
            this.chkContactsScan.TabIndex = 11;
            this.chkContactsScan.Text = "Contacts (Local)";
            this.chkContactsScan.UseVisualStyleBackColor = false;
            this.chkContactsScan.CheckedChanged += new EventHandler(this.chkContactsScan_CheckedChanged);
            this.chkTasksScan.AutoSize = true;
            this.chkTasksScan.BackColor = Color.Transparent;
            this.chkTasksScan.Enabled = false;
            this.chkTasksScan.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkTasksScan.Location = new Point(285, 75);
            this.chkTasksScan.Name = "chkTasksScan";
            this.chkTasksScan.Size = new Size(106, 22);
            this.chkTasksScan.TabIndex = 10;
            this.chkTasksScan.Text = "Tasks && ToDo";
            this.chkTasksScan.UseVisualStyleBackColor = false;
            this.chkTasksScan.CheckedChanged += new EventHandler(this.chkTasksScan_CheckedChanged);
            this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label5.BackColor = Color.White;
            this.label5.Font = new Font("Kalinga", 9.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label5.ForeColor = Color.FromArgb(72, 94, 145);
            this.label5.Location = new Point(3, 2);
            this.label5.Name = "label5";
            this.label5.Size = new Size(664, 18);
            this.label5.TabIndex = 9;
            this.label5.Text = "Microsoft Outlook Items";
            this.btnKeywordAutoRepair.BackColor = Color.FromArgb(224, 224, 224);
            this.btnKeywordAutoRepair.FlatStyle = FlatStyle.System;
            this.btnKeywordAutoRepair.Font = new Font("Segoe UI", 8.25f);
            this.btnKeywordAutoRepair.ForeColor = Color.Black;
            this.btnKeywordAutoRepair.Location = new Point(408, 8);
            this.btnKeywordAutoRepair.Name = "btnKeywordAutoRepair";
            this.btnKeywordAutoRepair.Size = new Size(257, 21);
            this.btnKeywordAutoRepair.TabIndex = 68;
            this.btnKeywordAutoRepair.Text = "Run Keyword Association Auto-Repair";
            this.btnKeywordAutoRepair.UseVisualStyleBackColor = false;
            this.btnKeywordAutoRepair.Click += new EventHandler(this.btnKeywordAutoRepair_Click);
            this.btnInterrupt.BackColor = Color.FromArgb(97, 168, 248);
            this.btnInterrupt.Enabled = false;
            this.btnInterrupt.FlatStyle = FlatStyle.Flat;
            this.btnInterrupt.Font = new Font("Segoe UI", 8.25f);
            this.btnInterrupt.ForeColor = Color.White;
            this.btnInterrupt.Location = new Point(147, 504);
            this.btnInterrupt.Name = "btnInterrupt";
            this.btnInterrupt.Size = new Size(87, 30);
            this.btnInterrupt.TabIndex = 58;
            this.btnInterrupt.Text = "Interrupt";
            this.btnInterrupt.UseVisualStyleBackColor = false;
            this.btnInterrupt.Click += new EventHandler(this.btnInterrupt_Click);
            this.panel8.BackColor = Color.LightGray;
            this.panel8.Font = new Font("Segoe UI", 8.25f);
            this.panel8.Location = new Point(3, 318);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(664, 1);
            this.panel8.TabIndex = 66;
            this.btnRunScan.BackColor = Color.FromArgb(97, 168, 248);
            this.btnRunScan.FlatStyle = FlatStyle.Flat;
            this.btnRunScan.Font = new Font("Segoe UI", 8.25f);
            this.btnRunScan.ForeColor = Color.White;
            this.btnRunScan.Location = new Point(2, 504);
            this.btnRunScan.Name = "btnRunScan";
            this.btnRunScan.Size = new Size(136, 30);
            this.btnRunScan.TabIndex = 59;
            this.btnRunScan.Text = "Run Incremental Scan";
            this.btnRunScan.UseVisualStyleBackColor = false;
            this.btnRunScan.Click += new EventHandler(this.btnRunScan_Click);
            this.btnRebuild.BackColor = Color.WhiteSmoke;
            this.btnRebuild.FlatStyle = FlatStyle.System;
            this.btnRebuild.Font = new Font("Segoe UI", 8.25f);
            this.btnRebuild.Location = new Point(2, 539);
            this.btnRebuild.Name = "btnRebuild";
            this.btnRebuild.Size = new Size(136, 24);
            this.btnRebuild.TabIndex = 65;
            this.btnRebuild.Text = "Re-build Indexes";
            this.btnRebuild.UseVisualStyleBackColor = false;
            this.btnRebuild.Click += new EventHandler(this.btnRebuild_Click);
            this.panel4.BackColor = Color.Transparent;
            this.panel4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel4.Controls.Add(this.btnScanFireFox);
            this.panel4.Controls.Add(this.btnScanChrome);
            this.panel4.Controls.Add(this.btnScanIExplorer);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.chkFirefoxScan);
            this.panel4.Controls.Add(this.chkChromeScan);
            this.panel4.Controls.Add(this.chkIEScan);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Font = new Font("Segoe UI", 8.25f);
            this.panel4.Location = new Point(2, 262);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(666, 57);
            this.panel4.TabIndex = 60;
            this.btnScanFireFox.BackColor = Color.FromArgb(224, 224, 224);
            this.btnScanFireFox.Enabled = false;
            this.btnScanFireFox.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnScanFireFox.ForeColor = Color.Black;
            this.btnScanFireFox.ImageIndex = 0;
            this.btnScanFireFox.ImageList = this.imageList1;
            this.btnScanFireFox.Location = new Point(460, 27);
            this.btnScanFireFox.Name = "btnScanFireFox";
            this.btnScanFireFox.Size = new Size(24, 24);
            this.btnScanFireFox.TabIndex = 53;
            this.btnScanFireFox.UseVisualStyleBackColor = false;
            this.btnScanFireFox.Click += new EventHandler(this.btnScanFireFox_Click);
            this.btnScanChrome.BackColor = Color.FromArgb(224, 224, 224);
            this.btnScanChrome.Enabled = false;
            this.btnScanChrome.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnScanChrome.ForeColor = Color.Black;
            this.btnScanChrome.ImageIndex = 0;
            this.btnScanChrome.ImageList = this.imageList1;
            this.btnScanChrome.Location = new Point(234, 28);
            this.btnScanChrome.Name = "btnScanChrome";
            this.btnScanChrome.Size = new Size(24, 24);
            this.btnScanChrome.TabIndex = 52;
            this.btnScanChrome.UseVisualStyleBackColor = false;
            this.btnScanChrome.Click += new EventHandler(this.btnScanChrome_Click);
            this.btnScanIExplorer.BackColor = Color.FromArgb(224, 224, 224);
            this.btnScanIExplorer.Enabled = false;
            this.btnScanIExplorer.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnScanIExplorer.ForeColor = Color.Black;
            this.btnScanIExplorer.ImageIndex = 0;
            this.btnScanIExplorer.ImageList = this.imageList1;
            this.btnScanIExplorer.Location = new Point(9, 28);
            this.btnScanIExplorer.Name = "btnScanIExplorer";
            this.btnScanIExplorer.Size = new Size(24, 24);
            this.btnScanIExplorer.TabIndex = 45;
            this.btnScanIExplorer.UseVisualStyleBackColor = false;
            this.btnScanIExplorer.Click += new EventHandler(this.btnScanIExplorer_Click);
            this.panel5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel5.BackColor = Color.LightGray;
            this.panel5.Location = new Point(0, 21);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(665, 1);
            this.panel5.TabIndex = 40;
            this.chkFirefoxScan.AutoSize = true;
            this.chkFirefoxScan.BackColor = Color.Transparent;
            this.chkFirefoxScan.Checked = true;
            this.chkFirefoxScan.CheckState = CheckState.Checked;
            this.chkFirefoxScan.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkFirefoxScan.Location = new Point(490, 29);
            this.chkFirefoxScan.Name = "chkFirefoxScan";
            this.chkFirefoxScan.Size = new Size(71, 22);
            this.chkFirefoxScan.TabIndex = 15;
            this.chkFirefoxScan.Text = "Firefox";
            this.chkFirefoxScan.UseVisualStyleBackColor = false;
            this.chkFirefoxScan.CheckedChanged += new EventHandler(this.chkFirefoxScan_CheckedChanged);
            this.chkChromeScan.AutoSize = true;
            this.chkChromeScan.BackColor = Color.Transparent;
            this.chkChromeScan.Checked = true;
            this.chkChromeScan.CheckState = CheckState.Checked;
            this.chkChromeScan.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkChromeScan.Location = new Point(264, 28);
            this.chkChromeScan.Name = "chkChromeScan";
            this.chkChromeScan.Size = new Size(76, 22);
            this.chkChromeScan.TabIndex = 14;
            this.chkChromeScan.Text = "Chrome";
            this.chkChromeScan.UseVisualStyleBackColor = false;
            this.chkChromeScan.CheckedChanged += new EventHandler(this.chkChromeScan_CheckedChanged);
            this.chkIEScan.AutoSize = true;
            this.chkIEScan.BackColor = Color.Transparent;
            this.chkIEScan.Checked = true;
            this.chkIEScan.CheckState = CheckState.Checked;
            this.chkIEScan.Font = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkIEScan.Location = new Point(39, 29);
            this.chkIEScan.Name = "chkIEScan";
            this.chkIEScan.Size = new Size(133, 22);
            this.chkIEScan.TabIndex = 13;
            this.chkIEScan.Text = "Internet Explorer";
            this.chkIEScan.UseVisualStyleBackColor = false;
            this.chkIEScan.CheckedChanged += new EventHandler(this.chkIEScan_CheckedChanged);
            this.label8.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label8.BackColor = Color.White;
            this.label8.Font = new Font("Kalinga", 9.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label8.ForeColor = Color.FromArgb(72, 94, 145);
            this.label8.Location = new Point(3, 2);
            this.label8.Name = "label8";
            this.label8.Size = new Size(664, 18);
            this.label8.TabIndex = 13;
            this.label8.Text = "Web Favorites";
            this.chkUseTestFiles.AutoSize = true;
            this.chkUseTestFiles.Font = new Font("Segoe UI", 8.25f);
            this.chkUseTestFiles.ForeColor = Color.Black;
            this.chkUseTestFiles.Location = new Point(224, 6);
            this.chkUseTestFiles.Name = "chkUseTestFiles";
            this.chkUseTestFiles.Size = new Size(94, 17);
            this.chkUseTestFiles.TabIndex = 62;
            this.chkUseTestFiles.Text = "Use Test Files";
            this.chkUseTestFiles.UseVisualStyleBackColor = true;
            this.chkUseTestFiles.CheckedChanged += new EventHandler(this.chkUseTestFiles_CheckedChanged);
            this.chkUseTestFiles.Visible = false;
            this.btnSelectAll.BackColor = Color.FromArgb(97, 168, 248);
            this.btnSelectAll.FlatStyle = FlatStyle.Flat;
            this.btnSelectAll.Font = new Font("Segoe UI", 8.25f);
            this.btnSelectAll.ForeColor = Color.White;
            this.btnSelectAll.Location = new Point(3, 6);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new Size(88, 23);
            this.btnSelectAll.TabIndex = 61;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.TextAlign = ContentAlignment.TopCenter;
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
            this.btnClose.BackColor = Color.FromArgb(97, 168, 248);
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Segoe UI", 10f);
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(584, 504);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(84, 35);
            this.btnClose.TabIndex = 64;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnUnselectAll.BackColor = Color.FromArgb(97, 168, 248);
            this.btnUnselectAll.FlatStyle = FlatStyle.Flat;
            this.btnUnselectAll.Font = new Font("Segoe UI", 8.25f);
            this.btnUnselectAll.ForeColor = Color.White;
            this.btnUnselectAll.Location = new Point(92, 6);
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.Size = new Size(88, 23);
            this.btnUnselectAll.TabIndex = 63;
            this.btnUnselectAll.Text = "Unselect All";
            this.btnUnselectAll.TextAlign = ContentAlignment.TopCenter;
            this.btnUnselectAll.UseVisualStyleBackColor = false;
            this.btnUnselectAll.Click += new EventHandler(this.btnUnselectAll_Click);
            this.label11.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label11.Location = new Point(139, 203);
            this.label11.Name = "label11";
            this.label11.Size = new Size(384, 45);
            this.label11.TabIndex = 65;
            this.label11.Text = "To ensure the scheduled process runs as expected, please select times of day when your computer will not be asleep.";
            this.chkFullRebuildScheduleEnabled.AutoSize = true;
            this.chkFullRebuildScheduleEnabled.Location = new Point(236, 107);
            this.chkFullRebuildScheduleEnabled.Name = "chkFullRebuildScheduleEnabled";
            this.chkFullRebuildScheduleEnabled.Size = new Size(74, 21);
            this.chkFullRebuildScheduleEnabled.TabIndex = 64;
            this.chkFullRebuildScheduleEnabled.Text = "Enabled";
            this.chkFullRebuildScheduleEnabled.UseVisualStyleBackColor = true;
            this.dtpFullBuildTime.CustomFormat = "";
            this.dtpFullBuildTime.Format = DateTimePickerFormat.Time;
            this.dtpFullBuildTime.Location = new Point(113, 106);
            this.dtpFullBuildTime.Name = "dtpFullBuildTime";
            this.dtpFullBuildTime.ShowUpDown = true;
            this.dtpFullBuildTime.Size = new Size(101, 25);
            this.dtpFullBuildTime.TabIndex = 63;
            this.dtpFullBuildTime.Value = new DateTime(2012, 11, 27, 1, 0, 0, 0);
            this.label10.AutoSize = true;
            this.label10.Location = new Point(91, 112);
            this.label10.Name = "label10";
            this.label10.Size = new Size(19, 17);
            this.label10.TabIndex = 62;
            this.label10.Text = "at";
            this.cmbFullBuildFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFullBuildFrequency.FormattingEnabled = true;
            this.cmbFullBuildFrequency.Items.AddRange(new object[2]
            {
              "Weekly",
              "Monthly"
            });
            this.cmbFullBuildFrequency.Location = new Point(6, 106);
            this.cmbFullBuildFrequency.Name = "cmbFullBuildFrequency";
            this.cmbFullBuildFrequency.Size = new Size(78, 25);
            this.cmbFullBuildFrequency.TabIndex = 61;
            this.dtpIncrementalTime.CustomFormat = "";
            this.dtpIncrementalTime.Format = DateTimePickerFormat.Time;
            this.dtpIncrementalTime.Location = new Point(113, 42);
            this.dtpIncrementalTime.Name = "dtpIncrementalTime";
            this.dtpIncrementalTime.ShowUpDown = true;
            this.dtpIncrementalTime.Size = new Size(101, 25);
            this.dtpIncrementalTime.TabIndex = 60;
            this.dtpIncrementalTime.Value = new DateTime(2012, 11, 27, 1, 0, 0, 0);
            this.label12.AutoSize = true;
            this.label12.Location = new Point(91, 48);
            this.label12.Name = "label12";
            this.label12.Size = new Size(19, 17);
            this.label12.TabIndex = 59;
            this.label12.Text = "at";
            this.cmbIncrementalFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIncrementalFrequency.FormattingEnabled = true;
            this.cmbIncrementalFrequency.Items.AddRange(new object[2]
            {
              "Daily",
              "Weekly"
            });
            this.cmbIncrementalFrequency.Location = new Point(6, 41);
            this.cmbIncrementalFrequency.Name = "cmbIncrementalFrequency";
            this.cmbIncrementalFrequency.Size = new Size(78, 25);
            this.cmbIncrementalFrequency.TabIndex = 58;
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label13.Location = new Point(3, 8);
            this.label13.Name = "label13";
            this.label13.Size = new Size(119, 15);
            this.label13.TabIndex = 57;
            this.label13.Text = "Incremental Scan";
            this.panel12.BackColor = Color.Black;
            this.panel12.Location = new Point(6, 74);
            this.panel12.Name = "panel12";
            this.panel12.Size = new Size(638, 1);
            this.panel12.TabIndex = 56;
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label14.Location = new Point(3, 78);
            this.label14.Name = "label14";
            this.label14.Size = new Size(124, 15);
            this.label14.TabIndex = 55;
            this.label14.Text = "Full Index Rebuild";
            this.tabPage3.Location = new Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(674, 600);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Server";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(9f, 17f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = this.ClientSize;
            this.Font = new Font("Calisto MT", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormTitle = "Indexing & Scan Settings";
            this.Margin = new Padding(4);
            this.Name = nameof(ScanItemsNew);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Indexing & Scan Settings";
            this.FormClosing += new FormClosingEventHandler(this.ScanItemsNew_FormClosing);
            this.Load += new EventHandler(this.ScanItemsNew_Load);
            this.panelFormBody.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelMainContent.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panelStatus.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panelScanRunning.ResumeLayout(false);
            ((ISupportInitialize)this.grdFileDirs).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
