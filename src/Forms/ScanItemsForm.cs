/*
 * Drives the indexing and scan settings form and keeps its controls in step with the ScanManager
 * singleton's scan state. Load reads each watched-directory setting from DataManager and
 * substitutes the current user name into it. It then takes a first status snapshot through
 * HandleScanStatus, subscribes to the scan completion and progress callbacks, and calls
 * PopulateControls. HandleScanStatus moves onto the UI thread and asks CheckNoProcessRunning which
 * state applies. That method either resets the idle UI and returns true, or shows a busy message
 * and returns false, starting a background RetryHandleScanStatus poll when the scan task has not
 * yet reached a terminal state. ToggleButtonsForScanRunning locks or unlocks the source, browse
 * and action controls and records the result in scanIsRunning.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;

using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Engine;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.FileOperations;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Forms
{
  public partial class ScanItemsForm : AkinFormBase
  {
    #region Member and UI Component Declarations

    /// <summary>
    /// Built and added to panelMainContent by the Load handler rather than by InitializeComponent,
    /// so it is null until Load runs.
    /// </summary>
    private CommonOperationsAndControls.CustomProgressBar progressBar1;

    private List<string> dirsToScan = new List<string>(2);
    /// <summary>
    /// Snapshot of ScanManager.Instance.ScanStatus taken by HandleScanStatus.
    /// CheckNoProcessRunning, GetTaskIsFree and the retry loop all read this same object instead of
    /// asking the manager again.
    /// </summary>
    private ScanStatus scanStatus;
    private bool prevDirWasChecked;
    private string prevDirVal = String.Empty;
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
    /// Applied to lblScanStatus while a scan or background task is busy. noScanInProgressColor is
    /// applied by CheckNoProcessRunning when the form returns to idle.
    /// </summary>
    private Color scanInProgressColor = Color.FromArgb(49, 80, 172);
    private Color noScanInProgressColor = Color.FromArgb(49, 80, 172);
    private bool populatingControls;
    /// <summary>
    /// Written by ToggleButtonsForScanRunning and by HandleScanStatus. Load reads it right after
    /// the first status check to decide whether panelMessage is shown.
    /// </summary>
    private bool scanIsRunning;
    /// <summary>
    /// Copied from the constructor argument and read once, as the last step of Load, to start a
    /// rebuild.
    /// </summary>
    private bool runRebuild;
    /// <summary>
    /// Volatile because the UI thread sets it and the retry thread clears it. While it is true,
    /// CheckNoProcessRunning does not start another poll thread.
    /// </summary>
    private volatile bool retryingHandleScanStatus;

    private ToolTip toolTip = new ToolTip();

    private System.ComponentModel.IContainer components;
    private Panel panel1;
    private Label label4;
    private TextBox txtDir6;
    private CheckBox chkScanDir6;
    private Label label3;
    private CheckBox chkScanDir1;
    private Label label1;
    private Panel panel2;
    private Label label5;
    private CheckBox chkEmailScan;
    private CheckBox chkContactsScan;
    private CheckBox chkTasksScan;
    private Label lblScanStatus;
    private Button btnInterrupt;
    private Button btnRunScan;
    private Panel panel4;
    private Label label8;
    private CheckBox chkFirefoxScan;
    private CheckBox chkChromeScan;
    private CheckBox chkIEScan;
    private Button btnSelectAll;
    private Button btnUnselectAll;
    private Button btnClose;
    private CheckBox chkUseTestFiles;
    private Label lblProcessingTime;
    private Button btnBrowse7;
    private TextBox txtDir7;
    private CheckBox chkScanDir7;
    private Button btnBrowse6;
    private CheckBox chkOutlookCalendar;
    private CheckBox chkOutlookNotes;
    private Button btnRebuild;
    private Panel panel3;
    private Panel panel6;
    private Panel panel5;
    private Panel panel8;
    private Panel panel9;
    private FolderBrowserDialog folderBrowserDialog1;
    private CheckBox chkGlobalAddressListScan;
    private Button btnScanFireFox;
    private Button btnScanChrome;
    private Button btnScanIExplorer;
    private Button btnScanEmail;
    private Button btnScanNotes;
    private Button btnScanTasks;
    private Button btnScanGAL;
    private Button btnScanCalendar;
    private Button btnScanContacts;
    private Button btnScanDir7;
    private Button btnScanDir6;
    private Button btnScanMyDocs;
    private Button btnScanDir8;
    private Button btnBrowse8;
    private TextBox txtDir8;
    private CheckBox chkScanDir8;
    private Label lblTotalIndexed;
    private Button btnKeywordAutoRepair;
    private Button btnFuzzyContentOptions;
    private Label label2;
    private Button btnRebuildEmailCache;
    private Panel panelMainContent;
    private Button btnEvernote;
    private CheckBox chkEvernote;
    private Panel panel10;
    private Panel panel7;
    private Panel panel11;
    private Button btnScanDir9;
    private Button btnBrowse9;
    private TextBox txtDir9;
    private CheckBox chkScanDir9;
    private Label lblTimeout;
    private ComboBox cmbOutlookTimeout;
    private Label lblAttempts;
    private ComboBox cmbOutlookAttempts;
    private CheckBox chkSyncDir;
    private Label lblSyncDir;
    private Label label9;
    private Panel panelMessage;
    private Label lblCloseMessage;
    private Label lblMessage;

    #endregion


    #region Construction, Notification Event Handlers, and UI Event Handlers

    /// <summary>
    /// When rebuildEmailCache is true, the flag setting is written and the database settings are
    /// saved before any control is created. The request is therefore stored even if the form is
    /// then closed without scanning.
    /// </summary>
    public ScanItemsForm(bool setRunRebuild, bool rebuildEmailCache)
    {
      runRebuild = setRunRebuild;
      if (rebuildEmailCache)
      {
        DataManager.Instance.WriteDatabaseSettingValueToKey("RebuildEmailCacheFileRequired", "TRUE");
        DataManager.Instance.SaveDatabaseSettings();
      }

      InitializeComponent();

      FormTitle = "Indexing && Scan Settings";
      Width = 713;
      Height = 710;
      this.AllowResize = false;
    }

    // event handler
    private void ScanItemsForm_Load(object sender, EventArgs e)
    {
      // Load runs after the window handle exists, so the first HandleScanStatus call below passes
      // its IsHandleCreated check. The steps run in order: suppress scans, set tool tips, build
      // the progress bar, lay out the Outlook controls, read the directory settings, take a status
      // snapshot, subscribe to callbacks, populate controls, start the count thread and, if
      // requested, rebuild.
      this.CenterToScreen();

      ScanManager.Instance.SuppressScan = true;

      toolTip.SetToolTip(btnRebuildEmailCache, "Rebuild the email cache.");


      toolTip.SetToolTip(chkSyncDir, "Directory used for data synchronization.");

      toolTip.SetToolTip(btnRunScan, "This will search your directories and items looking for new things to add to the index. If you are having problems, try the 'Rebuild Indexes' button.");
      toolTip.SetToolTip(btnRebuild, "This will completely rebuild all indexes from scratch. Your items will not be available for search until they have been scanned again.");
      toolTip.SetToolTip(btnInterrupt, "This will interrupt and stop the scanning process.");

      toolTip.SetToolTip(btnScanMyDocs, "Push this button if you ONLY want to scan items of this type or location.");
      toolTip.SetToolTip(btnScanDir6, "Push this button if you ONLY want to scan items of this type or location.");
      toolTip.SetToolTip(btnScanDir7, "Push this button if you ONLY want to scan items of this type or location.");
      toolTip.SetToolTip(btnScanDir8, "Push this button if you ONLY want to scan items of this type or location.");
      toolTip.SetToolTip(btnScanDir9, "Push this button if you ONLY want to scan items of this type or location.");
      toolTip.SetToolTip(btnEvernote, "Push this button if you ONLY want to scan items of this type or location.");
      toolTip.SetToolTip(btnScanIExplorer, "Push this button if you ONLY want to scan items of this type or location.");
      toolTip.SetToolTip(btnScanChrome, "Push this button if you ONLY want to scan items of this type or location.");
      toolTip.SetToolTip(btnScanFireFox, "Push this button if you ONLY want to scan items of this type or location.");
      toolTip.SetToolTip(btnScanContacts, "Push this button if you ONLY want to scan items of this type or location.");
      toolTip.SetToolTip(btnScanCalendar, "Push this button if you ONLY want to scan items of this type or location.");
      toolTip.SetToolTip(btnScanGAL, "Push this button if you ONLY want to scan items of this type or location.");
      toolTip.SetToolTip(btnScanTasks, "Push this button if you ONLY want to scan items of this type or location.");
      toolTip.SetToolTip(btnScanNotes, "Push this button if you ONLY want to scan items of this type or location.");
      toolTip.SetToolTip(btnScanEmail, "Push this button if you ONLY want to scan items of this type or location.");

      btnFuzzyContentOptions.Visible = true;

      String userNm = Environment.UserName;

      // The bar uses a 0 to 100 range. CheckNoProcessRunning restores this range and a value of 0
      // whenever the form returns to idle.
      progressBar1 = new CommonOperationsAndControls.CustomProgressBar();

      progressBar1.ForeColor = Color.FromArgb(103, 145, 201);
      progressBar1.BackColor = Color.FromArgb(174, 202, 232);
      progressBar1.Maximum = 100;
      progressBar1.Value = 0;

      panelMainContent.Controls.Add(this.progressBar1);
      progressBar1.Location = new Point(5, 527);
      progressBar1.Size = new Size(678, 23);
      progressBar1.Visible = true;
      progressBar1.Style = ProgressBarStyle.Continuous;

      lblProcessingTime.Text = ScanManager.Instance.LastScanTimeAndCount;

      //
      // dynamically lay out the timeout, attempts, and controls
      //

      cmbOutlookTimeout.Location = new System.Drawing.Point(
        lblTimeout.Location.X + lblTimeout.Width + 2,
        cmbOutlookTimeout.Location.Y);

      // Each control is placed 2 pixels right of the previous control's right edge and keeps its
      // own Y. For example, a timeout label at X=10 with width 60 puts the combo at X=72, and a
      // combo 50 wide then puts lblAttempts at X=124. Each step reads the X already updated by the
      // step before it, so the order matters.
      lblAttempts.Location = new System.Drawing.Point(
        cmbOutlookTimeout.Location.X + cmbOutlookTimeout.Width + 2,
        lblAttempts.Location.Y);

      cmbOutlookAttempts.Location = new System.Drawing.Point(
        lblAttempts.Location.X + lblAttempts.Width + 2,
        cmbOutlookAttempts.Location.Y);

      // get directories to watch and load them into my UI

      DatabaseSetting dirSetting = null;

      // The sync directory controls are made visible only when GrabProxy is set; otherwise they
      // keep their designer visibility.
      if (GlobalsAkin.GrabProxy)
      {
        lblSyncDir.Visible = true;
        chkSyncDir.Visible = true;
      }

      // Each lookup uses the key "FileDirectoryToWatch" with a secondary key naming the folder.
      // The stored Value may contain the token [UserName], which is replaced further down.
      dirSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "My Documents");
      myDocsDir = dirSetting.Value;

      dirSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "Desktop");
      desktopDir = dirSetting.Value;

      dirSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "MyMusic");
      myMusicDir = dirSetting.Value;

      dirSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "MyPictures");
      myPicturesDir = dirSetting.Value;

      dirSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "MyVideos");
      myVideosDir = dirSetting.Value;

      // Optional directories 6 to 9 are read, and their text boxes enabled, only under either
      // flag; otherwise optDir6 to optDir9 stay null. ToggleButtonsForScanRunning tests the same
      // flags before touching these controls.
      if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
      {
        dirSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "OptDir6");
        optDir6= dirSetting.Value;
        this.txtDir6.Enabled = true;

        dirSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "OptDir7");
        optDir7 = dirSetting.Value;
        this.txtDir7.Enabled = true;

        dirSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "OptDir8");
        optDir8 = dirSetting.Value;
        this.txtDir8.Enabled = true;

        dirSetting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "OptDir9");
        optDir9 = dirSetting.Value;
        this.txtDir9.Enabled = true;
      } 

      // Looked up by key alone, taking the first setting stored under that key.
      dirSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("IEFavoritesDirectory");
      ieWebFavDir = dirSetting.Value;

      if (!string.IsNullOrEmpty(myDocsDir))
      {
        myDocsDir = myDocsDir.Replace("[UserName]", userNm);
      }

      if (!string.IsNullOrEmpty(desktopDir))
      {
        desktopDir = desktopDir.Replace("[UserName]", userNm);
      }

      if (!string.IsNullOrEmpty(myMusicDir))
      {
        myMusicDir = myMusicDir.Replace("[UserName]", userNm);
      }

      if (!string.IsNullOrEmpty(myPicturesDir))
      {
        myPicturesDir = myPicturesDir.Replace("[UserName]", userNm);
      }

      if (!string.IsNullOrEmpty(myVideosDir))
      {
        myVideosDir = myVideosDir.Replace("[UserName]", userNm);
      }

      if (!string.IsNullOrEmpty(ieWebFavDir))
      {
        ieWebFavDir = ieWebFavDir.Replace("[UserName]", userNm);
      }

      // The first snapshot is taken before the callbacks are subscribed. It sets scanIsRunning,
      // either through ToggleButtonsForScanRunning or through the running branch, and the check
      // right after it depends on that value.
      HandleScanStatus();

      // The message panel appears only when a scan is found running at load.
      // ToggleButtonsForScanRunning hides it once the form is toggled back to not running.
      if (scanIsRunning)
        panelMessage.Visible = true;

      ScanManager.Instance.ScanCompletedCallBack += ScanCompletedHandler;

      ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack += UpdateScanProgressHandler;

      PopulateControls();

      // The label update is queued to the UI thread through Invoke and runs only after Load
      // returns; IsBackground keeps this thread from holding the process open. The "#,##0" format
      // groups digits, so 1234567 shows as 1,234,567 under a culture that uses commas.
      Thread t = new Thread(() => {
        lblTotalIndexed.Invoke((MethodInvoker)delegate ()
        {
          lblTotalIndexed.Text = "Indexed Items Count: " + DataManager.Instance.GetCountOfUniqueItemsInMemory().ToString("#,##0");
        });
      });
      t.IsBackground = true;
      t.Start();

      // Starts the rebuild only after callbacks, controls and the status snapshot are all in
      // place.
      if (runRebuild)
        RunRebuild();
    }


    /// <summary>
    /// Subscribed only by the LostOutlookContact branch of HandleScanStatus. When the manager
    /// reports that it is initialized again, the status is read and shown again.
    /// </summary>
    private void ScanManagerInitializedHandler()
    {
      HandleScanStatus();
    }

    private void HandleScanStatus()
    {
      // The snapshot is refreshed even when no handle exists yet; in that case the UI is left
      // untouched. Invoke runs the delegate on the UI thread and blocks the caller, which lets
      // this method be called from the retry thread and from the ScanManagerInitialized event.
      scanStatus = ScanManager.Instance.ScanStatus;

      if (this.IsHandleCreated)
      {
        this.Invoke((MethodInvoker)delegate ()
        {
          // When CheckNoProcessRunning returns true, it has already reset the idle UI, so nothing
          // more is done here.
          if (!CheckNoProcessRunning())
          {
            // Locking comes first, and the branches below refine it. LostOutlookContact disables
            // the interrupt button that this call just enabled. OperationsInProgress overwrites
            // the generic in-progress text that CheckNoProcessRunning wrote.
            ToggleButtonsForScanRunning(true);

            if (scanStatus.StatusType == ScanStatusTypes.OperationsInProgress)
            {
              lblScanStatus.Text = "File operations that cannot be interrupted are currently in progress. Please close the form and check back in a few minutes.";
            }
            else if (scanStatus.StatusType == ScanStatusTypes.LostOutlookContact)
            {
              // The interrupt button stays disabled while Outlook reconnects. The form subscribes
              // to ScanManagerInitialized (once, however often the status is checked) so that it
              // checks the status again once the manager comes back up.
              lblScanStatus.Text = "Re-establishing Outlook communications. Please wait...";
              btnInterrupt.Enabled = false;
              ScanManager.Instance.ScanManagerInitialized -= ScanManagerInitializedHandler;
              ScanManager.Instance.ScanManagerInitialized += ScanManagerInitializedHandler;
            }
            else
            {
              // Also reached when StatusType is NoScanInProgress but the task has not finished, so
              // waiting on a background task is treated as a running scan.
              scanIsRunning = true;
            }

            lblScanStatus.ForeColor = scanInProgressColor;

            btnRunScan.Enabled = false;
            btnRebuild.Enabled = false;
          }
        });
      }
    }

    // this method either returns true and sets the UI to show that there is no scan in progress or performs else
    //  processing and returns false if a scan is indeed in progress
    private bool CheckNoProcessRunning()
    {
      // Only called from inside HandleScanStatus's delegate, so it runs on the UI thread and its
      // own Invoke calls run at once. There are three outcomes. NoScanInProgress with TaskStatus
      // Running starts the poll, shows the waiting text and returns false. NoScanInProgress with
      // RanToCompletion resets the UI and returns true. Any other StatusType shows the in-progress
      // text and returns false.
      if (scanStatus.StatusType == ScanStatusTypes.NoScanInProgress)
      {
        if (!GetTaskIsFree())
        {
          // Stops a second poll thread from starting while one is already marked as running. The
          // flag is cleared below on the idle path and again by RetryHandleScanStatus when its
          // loop ends.
          if (!this.retryingHandleScanStatus)
          {
            this.retryingHandleScanStatus = true;
            Thread statusThread = new Thread(() => { RetryHandleScanStatus(); });
            statusThread.IsBackground = true;
            statusThread.Start();
          }
          
          this.Invoke((MethodInvoker)delegate ()
          {
            lblScanStatus.Text = "Waiting for a background process to complete. Please wait...";
            lblScanStatus.ForeColor = scanInProgressColor;
          });
          return false;
        }

        this.Invoke((MethodInvoker)delegate ()
        {
          lblScanStatus.Text = "There is currently no scan in progress.";
          lblScanStatus.ForeColor = noScanInProgressColor;
          this.progressBar1.Maximum = 100;
          this.progressBar1.Value = 0;

          ToggleButtonsForScanRunning(false);

          // Besides this form, clears the main form's status text, refreshes its status picture
          // box, and zeroes and hides its progress bar.
          frmMain.MainForm.AppStatusText = String.Empty;
          frmMain.MainForm.pictureBoxAppStatus.Refresh();

          frmMain.MainForm.ProgressBar1.Value = 0;
          frmMain.MainForm.ProgressBar1.Visible = false;
        });

        // Cleared here because the idle state has been reached, whether or not this call came from
        // the retry thread.
        this.retryingHandleScanStatus = false;

        return true;
      }

      this.Invoke((MethodInvoker)delegate ()
      {
        lblScanStatus.Text = "A scan is currently in progress...";
        lblScanStatus.ForeColor = scanInProgressColor;
      });

      return false;
    }

    // method called on thread to check if the scan thread has completed. This polls until the thread has 
    // finished and then it calls HandleScanStatus  
    private void RetryHandleScanStatus()
    {
      // Sleeps 200 ms between checks on the background thread. The loop reads the scanStatus
      // field, the snapshot object, without fetching a new one from the manager, so it ends only
      // when that object's TaskStatus reaches a terminal state.
      while (!GetTaskIsFree())
      {
        Thread.Sleep(TimeSpan.FromSeconds(.2));
      }

      // Takes a fresh snapshot and updates the UI; this thread blocks until the UI thread has run
      // the delegate.
      HandleScanStatus();

      this.retryingHandleScanStatus = false;
    }

    // checks ScanStatus object to see if Task has finished
    private bool GetTaskIsFree()
    {
      // These are the three terminal TaskStatus values. Created, WaitingForActivation,
      // WaitingToRun, Running and WaitingForChildrenToComplete all return false.
      if (scanStatus.TaskStatus == TaskStatus.RanToCompletion ||
          scanStatus.TaskStatus == TaskStatus.Canceled ||
          scanStatus.TaskStatus == TaskStatus.Faulted)
      {
        return true;
      }

      return false;
    }


    /// <summary>
    /// For each source, the checkbox is enabled only when no scan runs. Its scan-only button is
    /// enabled only when the checkbox is checked and no scan runs. For example, an unchecked
    /// chkChromeScan keeps btnScanChrome disabled in both states.
    /// </summary>
    private void ToggleButtonsForScanRunning(Boolean scanRunning)
    {
      btnFuzzyContentOptions.Enabled = !scanRunning;
      // The back color follows the enabled state: light gray when locked, blue when usable.
      if (!btnFuzzyContentOptions.Enabled)
        btnFuzzyContentOptions.BackColor = Color.LightGray;
      else
        btnFuzzyContentOptions.BackColor = Color.FromArgb(64, 143, 251);


      btnKeywordAutoRepair.Enabled = !scanRunning;

      this.chkScanDir1.Enabled = !scanRunning;
      // Optional directory controls change only under either flag; otherwise they keep whatever
      // state they already have.
      if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
      {
        this.txtDir6.Enabled = !scanRunning;
        this.btnBrowse6.Enabled = !scanRunning;
        this.chkScanDir6.Enabled = !scanRunning;

        this.txtDir7.Enabled = !scanRunning;
        this.btnBrowse7.Enabled = !scanRunning;
        this.chkScanDir7.Enabled = !scanRunning;

        this.txtDir8.Enabled = !scanRunning;
        this.btnBrowse8.Enabled = !scanRunning;
        this.chkScanDir8.Enabled = !scanRunning;

        this.txtDir9.Enabled = !scanRunning;
        this.btnBrowse9.Enabled = !scanRunning;
        this.chkScanDir9.Enabled = !scanRunning;
      }

      // The button's state is decided from the checkbox's Checked value as it is at the moment of
      // this call.
      if (!chkScanDir1.Checked)
      {
        this.btnScanMyDocs.Enabled = false;
      }
      else
      {
        this.btnScanMyDocs.Enabled = !scanRunning;
      }

      this.chkEvernote.Enabled = !scanRunning;
      if (!chkEvernote.Checked)
      {
        this.btnEvernote.Enabled = false;
      }
      else
      {
        this.btnEvernote.Enabled = !scanRunning;
      }

      if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
      {
        if (!chkScanDir6.Checked)
        {
          this.btnScanDir6.Enabled = false;
        }
        else
        {
          this.btnScanDir6.Enabled = !scanRunning;
        }

        if (!chkScanDir7.Checked)
        {
          this.btnScanDir7.Enabled = false;
        }
        else
        {
          this.btnScanDir7.Enabled = !scanRunning;
        }

        if (!chkScanDir8.Checked)
        {
          this.btnScanDir8.Enabled = false;
        }
        else
        {
          this.btnScanDir8.Enabled = !scanRunning;
        }

        if (!chkScanDir9.Checked)
        {
          this.btnScanDir9.Enabled = false;
        }
        else
        {
          this.btnScanDir9.Enabled = !scanRunning;
        }
      }

      this.chkIEScan.Enabled = !scanRunning;
      if (!chkIEScan.Checked)
      {
        this.btnScanIExplorer.Enabled = false;
      }
      else
      {
        this.btnScanIExplorer.Enabled = !scanRunning;
      }

      this.chkChromeScan.Enabled = !scanRunning;
      if (!chkChromeScan.Checked)
      {
        this.btnScanChrome.Enabled = false;
      }
      else
      {
        this.btnScanChrome.Enabled = !scanRunning;
      }

      this.chkFirefoxScan.Enabled = !scanRunning;
      if (!chkFirefoxScan.Checked) 
      {
        this.btnScanFireFox.Enabled = false;
      } 
      else 
      {
        this.btnScanFireFox.Enabled = !scanRunning;
      }
      
      // Outlook controls change only when OutlookInstallIsGood is set. Notes, calendar and tasks
      // also require either flag. Skipped controls keep their current enabled state.
      if (GlobalsAkin.OutlookInstallIsGood)
      {
        this.cmbOutlookTimeout.Enabled = !scanRunning;
        this.cmbOutlookAttempts.Enabled = !scanRunning;

        this.chkContactsScan.Enabled = !scanRunning;
        if (!this.chkContactsScan.Checked)
        {
          this.btnScanContacts.Enabled = false;
        }
        else
        {
          this.btnScanContacts.Enabled = !scanRunning;
        }

        if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
        {
          this.chkOutlookNotes.Enabled = !scanRunning;
          if (!this.chkOutlookNotes.Checked)
          {
            this.btnScanNotes.Enabled = false;
          }
          else
          {
            this.btnScanNotes.Enabled = !scanRunning;
          }

          this.chkOutlookCalendar.Enabled = !scanRunning;
          if (!this.chkOutlookCalendar.Checked)
          {
            this.btnScanCalendar.Enabled = false;
          }
          else
          {
            this.btnScanCalendar.Enabled = !scanRunning;
          }

          this.chkTasksScan.Enabled = !scanRunning;
          if (!this.chkTasksScan.Checked)
          {
            this.btnScanTasks.Enabled = false;
          }
          else
          {
            this.btnScanTasks.Enabled = !scanRunning;
          }
        }

        this.chkEmailScan.Enabled = !scanRunning;
        // The email checkbox gates both the email scan-only button and the email cache rebuild
        // button.
        if (!this.chkEmailScan.Checked)
        {
          this.btnScanEmail.Enabled = false;
          this.btnRebuildEmailCache.Enabled = false;
        }
        else
        {
          this.btnScanEmail.Enabled = !scanRunning;
          this.btnRebuildEmailCache.Enabled = !scanRunning;
        }
      }

      this.btnRunScan.Enabled = !scanRunning;
      this.btnRebuild.Enabled = !scanRunning;
      // Interrupt is the inverse of the other actions, so it can be pressed only while a scan
      // runs.
      this.btnInterrupt.Enabled = scanRunning;
      this.btnSelectAll.Enabled = !scanRunning;
      this.btnUnselectAll.Enabled = !scanRunning;

      // Records the state for Load's panel check. The message panel is hidden only on a change to
      // not running, and only if it is showing.
      this.scanIsRunning = scanRunning;

      if (!this.scanIsRunning && this.panelMessage.Visible)
        this.panelMessage.Visible = false;
    }

    #endregion
  }
}
