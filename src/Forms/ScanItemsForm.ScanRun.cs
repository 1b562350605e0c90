/*
 * Loads saved scan choices into the form's checkboxes, builds a ScanSettings from those checkboxes
 * and starts a scan through ScanManager, then follows the scan through callbacks. PopulateControls
 * reads database settings; the select and unselect buttons only flip checkboxes; btnRunScan_Click
 * turns the checked boxes and per-source content settings into ScanSettings and subscribes the
 * progress and completion handlers. Those handlers run on the scan's thread and use Invoke to
 * update the status label, progress bar and buttons. Closing the form removes its subscriptions
 * and disposes the progress bar, and the interrupt button cancels on a background thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.WCFSharedContracts;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.Data.FileSystem;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.CommonTypes;
using System.Runtime;

namespace DorneRix.Akin.Forms
{
	public partial class ScanItemsForm : AkinFormBase
    {
        private void PopulateControls()
        {
            // Raised for the whole load and lowered only after every control has been set, just
            // before the buttons are toggled at the end.
            populatingControls = true;

            DatabaseSetting setting = null;
            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("SyncDir");
            // Any non-empty SyncDir value ticks the box; the value itself is not parsed as a
            // boolean here, unlike the other settings.
            if (!string.IsNullOrEmpty(setting.Value))
            {
                chkSyncDir.Checked = true;
            }
            else
            { chkSyncDir.Checked = false; }

            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("MyDocumentsScanSelected");
            // Convert.ToBoolean on a string returns false for null and accepts "True" or "False"
            // in any case; any other text throws FormatException, so each of these settings must
            // hold one of those words.
            chkScanDir1.Checked = Convert.ToBoolean(setting.Value);
            // The four optional directory rows are loaded only when either the
            // SuspendEncapsulation or the GrabProxy flag is set; otherwise their controls keep
            // their designer state.
            var exists1 = GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy;
            if (exists1)
            {
                // Set from the saved text before validation, so a saved path that later fails
                // validation still counts as existing.
                var dirsExits = false;
                DatabaseSetting dir6Setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "OptDir6");
                this.txtDir6.Text = dir6Setting.Value;
                if (!string.IsNullOrEmpty(txtDir6.Text))
                {
                    dirsExits = true;
                }

                // The validity result decides below whether the saved path and its checkbox are
                // kept or cleared.
                var dir6Exists = FileOperations.ValidateSelectedDirectory(dir6Setting.Value, false, true).IsValid;

                DatabaseSetting dir7Setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "OptDir7");
                this.txtDir7.Text = dir7Setting.Value;
                if (!string.IsNullOrEmpty(txtDir7.Text))
                {
                    dirsExits = true;
                }
                var dir7Exists = FileOperations.ValidateSelectedDirectory(dir7Setting.Value, false, true).IsValid;

                DatabaseSetting dir8Setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "OptDir8");
                this.txtDir8.Text = dir8Setting.Value;
                if (!string.IsNullOrEmpty(txtDir8.Text))
                {
                    dirsExits = true;
                }
                var dir8Exists = FileOperations.ValidateSelectedDirectory(dir8Setting.Value, false, true).IsValid;

                DatabaseSetting dir9Setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "OptDir9");
                this.txtDir9.Text = dir9Setting.Value;
                if (!string.IsNullOrEmpty(txtDir9.Text))
                {
                    dirsExits = true;
                }
                var dir9Exists = FileOperations.ValidateSelectedDirectory(dir9Setting.Value, false, true).IsValid;

                // A valid directory restores its saved checkbox state; an invalid one has its text
                // emptied and its box unticked. For example, if OptDir6 holds a path that fails
                // validation and the other three are empty, txtDir6 is cleared, dirsExits is still
                // true, and the file fallback below is not used.
                if (dir6Exists)
                {
                    setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("OptDir6ScanSelected");
                    chkScanDir6.Checked = Convert.ToBoolean(setting.Value);
                }
                else
                {
                    txtDir6.Text = string.Empty;
                    chkScanDir6.Checked = false;
                }

                if (dir7Exists)
                {
                    setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("OptDir7ScanSelected");
                    chkScanDir7.Checked = Convert.ToBoolean(setting.Value);
                }
                else
                {
                    txtDir7.Text = string.Empty;
                    chkScanDir7.Checked = false;
                }

                if (dir8Exists)
                {
                    setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("OptDir8ScanSelected");
                    chkScanDir8.Checked = Convert.ToBoolean(setting.Value);
                }
                else
                {
                    txtDir8.Text = string.Empty;
                    chkScanDir8.Checked = false;
                }

                if (dir9Exists)
                {
                    setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("OptDir9ScanSelected");
                    chkScanDir9.Checked = Convert.ToBoolean(setting.Value);
                }
                else
                {
                    txtDir9.Text = string.Empty;
                    chkScanDir9.Checked = false;
                }


                // The fallback runs only when none of the four settings had any text, and the form
                // is repainted after the directories are filled in.
                if (!dirsExits)
                {
                    this.PopulateUserDirectoriesFromFile();
                    this.Refresh();
                }
            }

            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("IExplorerScanSelected");
            chkIEScan.Checked = Convert.ToBoolean(setting.Value);

            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FireFoxScanSelected");
            chkFirefoxScan.Checked = Convert.ToBoolean(setting.Value);

            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("ChromeScanSelected");
            chkChromeScan.Checked = Convert.ToBoolean(setting.Value);

            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("EvernoteScanSelected");
            chkEvernote.Checked = Convert.ToBoolean(setting.Value);

            // Outlook options are restored only when the Outlook install is flagged as good;
            // otherwise each Outlook box is unticked and disabled together with its scan button.
            if (GlobalsAkin.OutlookInstallIsGood)
            {
                setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("OutlookCommTimeout", null, null);
                // The stored strings are used as the combo box items directly, so they must match
                // the list entries exactly to select one.
                cmbOutlookTimeout.SelectedItem = setting.Value;

                setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("OutlookCommAttempts", null, null);
                cmbOutlookAttempts.SelectedItem = setting.Value;

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("OutlookContactsScanSelected");
                chkContactsScan.Checked = Convert.ToBoolean(setting.Value);
                // Tasks, notes and calendar follow the same flag test as the optional directories;
                // contacts and email are restored whenever Outlook is good. The global address
                // list box is not restored from a setting in this branch.
                var exists = GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy;

                if (exists)
                {
                    setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("OutlookTasksScanSelected");
                    chkTasksScan.Checked = Convert.ToBoolean(setting.Value);

                    setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("OutlookNotesScanSelected");
                    chkOutlookNotes.Checked = Convert.ToBoolean(setting.Value);

                    setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("OutlookCalendarScanSelected");
                    chkOutlookCalendar.Checked = Convert.ToBoolean(setting.Value);
                }

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("OutlookEmailScanSelected");
                chkEmailScan.Checked = Convert.ToBoolean(setting.Value);
            }
            else
            {
                // Disabling these boxes matters beyond the display: Select All ticks only enabled
                // boxes, so no Outlook source can be selected later.
                chkContactsScan.Checked = false;
                chkContactsScan.Enabled = false;
                btnScanContacts.Enabled = false;

                chkGlobalAddressListScan.Checked = false;
                chkGlobalAddressListScan.Enabled = false;
                btnScanGAL.Enabled = false;

                chkTasksScan.Checked = false;
                chkTasksScan.Enabled = false;
                btnScanTasks.Enabled = false;

                chkOutlookNotes.Checked = false;
                chkOutlookNotes.Enabled = false;
                btnScanNotes.Enabled = false;

                chkOutlookCalendar.Checked = false;
                chkOutlookCalendar.Enabled = false;
                btnScanCalendar.Enabled = false;

                chkEmailScan.Checked = false;
                chkEmailScan.Enabled = false;
                btnScanEmail.Enabled = false;
            }
            populatingControls = false;

            // Reapplies button states for the current scanIsRunning value, so reopening the form
            // during a scan shows the running state.
            ToggleButtonsForScanRunning(scanIsRunning);
        }

        /// <summary>
        /// Each box is ticked only if it is enabled, so sources that PopulateControls disabled stay
        /// off. The global address list box is left as it is.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            if(chkScanDir1.Enabled)
            {chkScanDir1.Checked = true;}

            if (chkEvernote.Enabled)
            { chkEvernote.Checked = true; }

            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                // An optional directory also needs path text; PopulateControls empties the text of
                // invalid directories, so those are never ticked here.
                if (chkScanDir6.Enabled && !string.IsNullOrEmpty(txtDir6.Text))
                { chkScanDir6.Checked = true; }
                if (chkScanDir7.Enabled && !string.IsNullOrEmpty(txtDir7.Text))
                { chkScanDir7.Checked = true; }
                if (chkScanDir8.Enabled && !string.IsNullOrEmpty(txtDir8.Text))
                { chkScanDir8.Checked = true; }
                if (chkScanDir9.Enabled && !string.IsNullOrEmpty(txtDir9.Text))
                { chkScanDir9.Checked = true; }
            }

            if(chkIEScan.Enabled)
            {chkIEScan.Checked = true;}
            if(chkChromeScan.Enabled)
            {chkChromeScan.Checked = true;}
            if(chkFirefoxScan.Enabled)
            {chkFirefoxScan.Checked = true;}

            var exists = GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy;
            // Like the others, the Outlook boxes are ticked only when enabled, so without a
            // working Outlook install no Outlook source is selected.
            if (chkContactsScan.Enabled)
            { chkContactsScan.Checked = true; }
            if (exists)
            {
                if (chkTasksScan.Enabled)
                { chkTasksScan.Checked = true; }
                if (chkOutlookNotes.Enabled)
                { chkOutlookNotes.Checked = true; }
                if (chkOutlookCalendar.Enabled)
                { chkOutlookCalendar.Checked = true; }
            }
            if (chkEmailScan.Enabled)
            { chkEmailScan.Checked = true; }
        }

        /// <summary>
        /// Non-Outlook boxes are cleared only when enabled, while the Outlook boxes below are
        /// cleared whether enabled or not.
        /// </summary>
        private void btnUnselectAll_Click(object sender, EventArgs e)
        {
            if (chkEvernote.Enabled)
            { chkEvernote.Checked = false; }

            if (chkScanDir1.Enabled)
            { chkScanDir1.Checked = false; }
            if (chkScanDir6.Enabled)
            { chkScanDir6.Checked = false; }
            if (chkScanDir7.Enabled)
            { chkScanDir7.Checked = false; }
            if (chkScanDir8.Enabled)
            { chkScanDir8.Checked = false; }
            if (chkScanDir9.Enabled)
            { chkScanDir9.Checked = false; }
            if (chkIEScan.Enabled)
            {chkIEScan.Checked = false;}
            if(chkChromeScan.Enabled)
            {chkChromeScan.Checked = false;}
            if(chkFirefoxScan.Enabled)
            {chkFirefoxScan.Checked = false;}
            chkContactsScan.Checked = false;
            chkGlobalAddressListScan.Checked = false;
            chkTasksScan.Checked = false;
            chkOutlookNotes.Checked = false;
            chkOutlookCalendar.Checked = false;
            chkEmailScan.Checked = false;
        }

        /// <summary>
        /// Reads the checkboxes and content-search settings into a fresh ScanSettings, asks
        /// ScanManager to start, and on success subscribes this form's and the main form's
        /// handlers.
        /// </summary>
        private void btnRunScan_Click(object sender, EventArgs e)
        {
            lblProcessingTime.Text = string.Empty;
            // Buttons switch to the running state before anything is read; the else branch at the
            // end switches them back if the scan does not start.
            ToggleButtonsForScanRunning(true);
            ScanSettings sc = new ScanSettings();
            // The test-files choice is given both to the manager and to the settings object.
            ScanManager.Instance.UseTestFiles = chkUseTestFiles.Checked;
            sc.UseTestFiles = chkUseTestFiles.Checked;

            // Three is only the initial capacity; the lists grow as needed, to nine entries when
            // box 1 and all four optional directories are ticked.
            sc.FileScanDirectories = new List<string>(3);
            sc.FileScanContentDirectories = new List<string>(3);

            DatabaseSetting setting = null;
            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            // Master switch for content search: when false, no path goes into
            // FileScanContentDirectories and no Outlook content flag is set, whatever the
            // per-source settings say.
            var useContentScan = Convert.ToBoolean(setting.Value);

            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentMyDocsDir");
            var dirGoodForContentSearchMydocs = Convert.ToBoolean(setting.Value);

            // These default to false, so without either flag the optional directories and Outlook
            // notes, calendar and tasks never get content scanning.
            bool dirGoodForContentSearchOpt6 = false, dirGoodForContentSearchOpt7 = false, dirGoodForContentSearchOpt8 = false, dirGoodForContentSearchOpt9 = false;
            bool dirGoodForContentSearchOutlookNotes = false, dirGoodForContentSearchCalendar = false, dirGoodForContentSearchTasks = false;
            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            { 
                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentOptDir6");
                dirGoodForContentSearchOpt6 = Convert.ToBoolean(setting.Value);

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentOptDir7");
                dirGoodForContentSearchOpt7 = Convert.ToBoolean(setting.Value);

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentOptDir8");
                dirGoodForContentSearchOpt8 = Convert.ToBoolean(setting.Value);

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentOptDir9");
                dirGoodForContentSearchOpt9 = Convert.ToBoolean(setting.Value);

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentNotes");
                dirGoodForContentSearchOutlookNotes = Convert.ToBoolean(setting.Value);

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentCalendar");
                dirGoodForContentSearchCalendar = Convert.ToBoolean(setting.Value);

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentTasks");
                dirGoodForContentSearchTasks = Convert.ToBoolean(setting.Value);          
            }

            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentEmail");
            var dirGoodForContentSearchOutlookEmail = Convert.ToBoolean(setting.Value);

            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentEvernote");
            var dirGoodForContentSearchEvernote = Convert.ToBoolean(setting.Value);

            if (chkEvernote.Checked)
            {
                sc.ScanEvernote = true;
                // Evernote content scanning follows only its own setting and does not check the
                // useContentScan master switch.
                sc.ScanEvernoteContent = dirGoodForContentSearchEvernote;
            }

            if (chkScanDir1.Checked)
            {
                // Box 1 stands for five folders at once, held in the form's directory fields.
                sc.FileScanDirectories.Add(myDocsDir);
                sc.FileScanDirectories.Add(desktopDir);
                sc.FileScanDirectories.Add(myMusicDir);
                sc.FileScanDirectories.Add(myPicturesDir);
                sc.FileScanDirectories.Add(myVideosDir);
                // Both tests must pass for content search. For example, with useContentScan true
                // and FuzzyContentMyDocsDir false, the five folders are scanned by name but go
                // into no content list.
                if (useContentScan)
                {
                    if (dirGoodForContentSearchMydocs)
                    {
                        sc.FileScanContentDirectories.Add(myDocsDir);
                        sc.FileScanContentDirectories.Add(desktopDir);
                        sc.FileScanContentDirectories.Add(myMusicDir);
                        sc.FileScanContentDirectories.Add(myPicturesDir);
                        sc.FileScanContentDirectories.Add(myVideosDir);
                    }
                }
            }

            var exists = GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy;
            if (exists)
            {
                if (chkScanDir6.Checked)
                {
                    // The path is taken from the text box as it reads now, not re-read from the
                    // database.
                    sc.FileScanDirectories.Add(txtDir6.Text);
                    if (useContentScan)
                    {
                        if (dirGoodForContentSearchOpt6)
                        { sc.FileScanContentDirectories.Add(txtDir6.Text); }
                    }
                }
                if (chkScanDir7.Checked)
                {
                    sc.FileScanDirectories.Add(txtDir7.Text);
                    if (useContentScan)
                    {
                        if (dirGoodForContentSearchOpt7)
                        { sc.FileScanContentDirectories.Add(txtDir7.Text); }
                    }
                }
                if (chkScanDir8.Checked)
                {
                    sc.FileScanDirectories.Add(txtDir8.Text);
                    if (useContentScan)
                    {
                        if (dirGoodForContentSearchOpt8)
                        { sc.FileScanContentDirectories.Add(txtDir8.Text); }
                    }
                }
                if (chkScanDir9.Checked)
                {
                    sc.FileScanDirectories.Add(txtDir9.Text);
                    if (useContentScan)
                    {
                        if (dirGoodForContentSearchOpt9)
                        { sc.FileScanContentDirectories.Add(txtDir9.Text); }
                    }
                }
            }

            // ScanFileDirs and ScanFileContent are set after the extended block, so ticking
            // chkScanDir1 alone also turns on directory scanning.
            if (chkScanDir1.Checked | chkScanDir6.Checked | chkScanDir7.Checked | chkScanDir8.Checked | chkScanDir9.Checked)
            {
                // ScanFileContent follows the master switch alone, so it can be true with an empty
                // content list, for example when only box 6 is ticked and FuzzyContentOptDir6 is
                // false.
                sc.ScanFileDirs = true;
                if (useContentScan)
                {
                    sc.ScanFileContent = true;
                }
            }


            sc.IEFavoritesScanDirectory = ieWebFavDir;
            sc.ScanIEFavorites = chkIEScan.Checked;
            sc.ScanChromeFavorites = chkChromeScan.Checked;
            sc.ScanFirefoxFavorites = chkFirefoxScan.Checked;
            sc.ScanOutlookContacts = chkContactsScan.Checked;

            // Without either flag, the tasks, notes and calendar flags are not assigned and keep
            // whatever ScanSettings starts with.
            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                sc.ScanOutlookTasks = chkTasksScan.Checked;
                sc.ScanOutlookNotes = chkOutlookNotes.Checked;
                sc.ScanOutlookCalendar = chkOutlookCalendar.Checked;
            }

            sc.ScanOutlookGlobalAddressList = chkGlobalAddressListScan.Checked;
            sc.ScanOutlookEmail = chkEmailScan.Checked;

            // Only these four sources enter the mail block; contacts and the global address list
            // do not.
            if (sc.ScanOutlookEmail || sc.ScanOutlookCalendar || sc.ScanOutlookNotes || sc.ScanOutlookTasks)
            {
                // 10000 is the cap when neither flag is set; with a flag it is replaced by the
                // stored value. Convert.ToInt32 returns 0 for a null string and throws on
                // non-numeric text.
                sc.MaxNumEmailsToScan = 10000;

                if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
                {
                    setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentAllAccounts");
                    sc.ScanContentAllAccounts = Convert.ToBoolean(setting.Value);
                
                    setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentMaxNumEmails");
                    sc.MaxNumEmailsToScan = Convert.ToInt32(setting.Value);

                    setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentDeletedEmailItems");
                    sc.ScanDeletedEmail = Convert.ToBoolean(setting.Value);
                }


                // Each Outlook content flag depends only on its own setting, not on whether that
                // source was ticked. For example, if only email is ticked and FuzzyContentNotes is
                // true, ScanNotesContent is set while ScanOutlookNotes stays false.
                if(useContentScan)
                {
                    if (dirGoodForContentSearchOutlookEmail)
                    {
                        sc.ScanEmailContent = true;
                    }

                    if (dirGoodForContentSearchOutlookNotes)
                    {
                        sc.ScanNotesContent = true;
                    }

                    if (dirGoodForContentSearchTasks)
                    {
                        sc.ScanTaskContent = true;
                    }

                    if (dirGoodForContentSearchCalendar)
                    {
                        sc.ScanCalendarContent = true;
                    }
                }
            }

            // A null result and a result with Started false are handled the same way: the buttons
            // are reset and a retry message is shown.
            ScanResult result = ScanManager.Instance.StartNewScan(sc, true, true);

            if (result != null && result.Started)
            {
                lblScanStatus.Text = "Scan in progress please wait...";
                lblScanStatus.ForeColor = scanInProgressColor;
                // An empty bar of range 1 until the first progress update supplies the real step
                // counts.
                progressBar1.Maximum = 1;
                progressBar1.Value = 0;

                // Assigning null drops every subscriber, including the main form's handler from an
                // earlier run, so each run leaves exactly this form's handler followed by the main
                // form's.
                if (ScanManager.Instance.ScanCompletedCallBack != null)
                {
                    ScanManager.Instance.ScanCompletedCallBack = null;
                }
                ScanManager.Instance.ScanCompletedCallBack += ScanCompletedHandler;
                // The progress callback is not cleared like the completion callback, because other
                // windows may listen too. This form's handler is removed before it is added, so
                // pressing Run again while the form stays open keeps one subscription.
                ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack -= UpdateScanProgressHandler;
                ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack += UpdateScanProgressHandler;
                // Added after this form's handler, so it runs second when the scan completes.
                ScanManager.Instance.ScanCompletedCallBack += frmMain.MainForm.ScanCompletedHandler;
            }
            else
            {
                ToggleButtonsForScanRunning(false);
                lblScanStatus.Text = "AKIN is not yet ready to start scanning. Please wait a moment and try again.";
            }
        }

        /// <summary>
        /// Called by ScanManager when a scan ends. Invoke runs the body on the label's UI thread
        /// and blocks the caller until it returns.
        /// </summary>
        private void ScanCompletedHandler(ScanResult result)
        {
            lblScanStatus.Invoke((MethodInvoker)delegate
                {
                    // Later checks overwrite earlier text, so the last match wins. Error with
                    // Finished false shows the error text; Finished shows success even if Error is
                    // set; Cancelled overrides both.
                    if (result.Error || !result.Finished)
                    {
                        lblScanStatus.Text = "An error occured while scanning and the job did not complete.";
                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            lblScanStatus.Text += " [" + result.Message + "]";
                        }
                    }

                    if (result.Finished)
                    {
                        lblScanStatus.Text = "Scan completed successfully.";

                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            lblScanStatus.Text += " [" + result.Message + "]";
                        }
                    }

                    if (result.Cancelled)
                    {
                        lblScanStatus.Text = "Scan was cancelled.";
                    }

                    // Whatever the outcome, the bar, colour and buttons return to the idle state
                    // and the main form's busy indicator is stopped.
                    progressBar1.Value = 0;
                    lblScanStatus.ForeColor = noScanInProgressColor;
                    ToggleButtonsForScanRunning(false);
                    frmMain.MainForm.StopAppBusyWithOperationBlocking();
                    // The "#,##0" format adds group separators, so 12345 shows as 12,345 with the
                    // current culture's separator.
                    this.lblTotalIndexed.Text = "Indexed Items Count: " + DataManager.Instance.GetCountOfUniqueItemsInMemory().ToString("#,##0");
                
                });
        }

        /// <summary>
        /// Called for each progress report. The first block fixes button states from the manager's
        /// status; the second shows the message and step counts, or only the processing time once
        /// the report is marked cancelled.
        /// </summary>
        private void UpdateScanProgressHandler(ProgressOfProcess progress)
        {
            // The handle check is required because Invoke throws on a control whose window has not
            // been created.
            if (ScanManager.Instance.ScanStatus.StatusType != ScanStatusTypes.None && lblScanStatus.IsHandleCreated)
            {
                lblScanStatus.Invoke((MethodInvoker)delegate
                    {
                        this.btnRebuild.Enabled = false;
                        this.btnRunScan.Enabled = false;
                        // Interrupt stays disabled while the status is Throttling or
                        // ThrottlingSection; the single & evaluates both comparisons, which has no
                        // effect on the result.
                        if ((ScanManager.Instance.ScanStatus.StatusType != ScanStatusTypes.Throttling) & (ScanManager.Instance.ScanStatus.StatusType != ScanStatusTypes.ThrottlingSection))
                        {
                            this.btnInterrupt.Enabled = true;
                        }

                        // The form's scanStatus field is copied from the manager only on the first
                        // update that finds it at None, and the running-state toggle is applied at
                        // that moment.
                        if (scanStatus.StatusType == ScanStatusTypes.None)
                        {
                            scanStatus = ScanManager.Instance.ScanStatus;
                            ToggleButtonsForScanRunning(true);  
                        }
                        
                    });
            }

            if (!progress.Cancelled)
            {
                if (lblScanStatus.IsHandleCreated)
                {
                    lblScanStatus.Invoke((MethodInvoker)delegate
                        {
                            lblScanStatus.Text = progress.UpdateMessage;
                        });
                    
                    // FormClosing disposes the progress bar, so this check stops a report that
                    // arrives after closing from invoking on it.
                    if (!progressBar1.IsDisposed)
                    {
                        progressBar1.Invoke((MethodInvoker)delegate
                            {
                                if (progress.Cancelled)
                                {
                                    progressBar1.Maximum = 100;
                                    progressBar1.Value = 0;
                                    return;
                                }

                                // The bar range starts at the total step count; a report with
                                // batch counts then replaces it with the batch range.
                                progressBar1.Maximum = progress.TotalSteps;
                                try
                                {
                                    if (!string.IsNullOrEmpty(progress.ProcessingTime))
                                    {
                                        this.lblProcessingTime.Text = progress.ProcessingTime;
                                    }
                                    // A positive BatchSteps means the bar shows progress within
                                    // the current batch instead of the whole scan.
                                    if (progress.BatchSteps > 0)
                                    {
                                        progressBar1.Maximum = progress.BatchSteps;
                                        progressBar1.Value = progress.BatchStepsCompleted;
                                        progressBar1.Refresh();
                                    }
                                    else
                                    {
                                        progressBar1.Value = progress.StepsCompleted;
                                        progressBar1.Refresh();
                                    }
                                }
                                catch
                                {
                                    // Setting Value outside Minimum to Maximum throws
                                    // ArgumentOutOfRangeException; this resets the range to fit.
                                    // For example, with TotalSteps 50 and StepsCompleted 60, the
                                    // bar becomes 60 of 60.
                                    progressBar1.Maximum = progress.StepsCompleted;
                                    progressBar1.Value = progress.StepsCompleted;
                                    progressBar1.Refresh();
                                }
                            });
                    }
                }
            }
            else
            {
                // For a cancelled report, only the processing time is updated; the status text and
                // bar are left to the completion handler.
                if (progressBar1.IsHandleCreated)
                {
                    progressBar1.Invoke((MethodInvoker)delegate
                        {
                            if (!string.IsNullOrEmpty(progress.ProcessingTime))
                            {
                                this.lblProcessingTime.Text = progress.ProcessingTime;
                            }
                        });
                }
            }
        }

        /// <summary>
        /// Detaching both callbacks and the re-initialisation handler stops a scan that outlives the
        /// form from invoking onto a closed form. The main form's completion handler stays subscribed.
        /// </summary>
        private void ScanItemsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleared on every close, whether or not a scan was started from this form.
            ScanManager.Instance.SuppressScan = false;
            if (ScanManager.Instance.ScanCompletedCallBack != null)
            {
                ScanManager.Instance.ScanCompletedCallBack -= ScanCompletedHandler;
            }

            if (ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack != null)
            {
                ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack -= UpdateScanProgressHandler;
            }

            ScanManager.Instance.ScanManagerInitialized -= ScanManagerInitializedHandler;

            // Removing and disposing the bar makes the IsDisposed check in the progress handler
            // skip it for late reports.
            this.Controls.Remove(this.progressBar1);
            this.progressBar1.Dispose();
        }

        private void btnInterrupt_Click(object sender, EventArgs e)
        {
            // Interrupting runs on a background thread so the UI thread is not held while
            // InterruptScan works, and IsBackground keeps this thread from holding the process
            // open at exit.
            new Thread(new ThreadStart(delegate
                {
                    // The busy indicator is shown before the interrupt request and removed after
                    // InterruptScan returns. The completion handler also stops it.
                    frmMain.MainForm.StartAppBusyWithOperationBlocking("Cancelling, please wait...", "Cancelling the scan process. Please wait...");
                    ScanManager.Instance.InterruptScan();
                    frmMain.MainForm.StopAppBusyWithOperationBlocking();
                })) { IsBackground = true }.Start();

            // Runs on the UI thread right away, without waiting for the cancelling thread to
            // finish.
            HandleScanStatus();

        }
    }
}
