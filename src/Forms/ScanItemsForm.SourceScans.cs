/*
 * Turns the scan form's checkboxes, directory text boxes and persisted database settings into
 * ScanSettings objects and hands them to the ScanManager singleton, one source per button. Content
 * reading for a source is requested only when the global UseAikinFuzzyContentSearch setting and
 * that source's own FuzzyContent setting both read true. The extra email options are read only
 * when GlobalsAkin.SuspendEncapsulation or GlobalsAkin.GrabProxy is set. The directory handlers
 * validate a chosen path, convert mapped drives to UNC and persist the result through DataManager.
 * They share the prevDirVal and prevDirWasChecked fields between each box's Enter and Leave
 * events, and the populatingControls flag keeps change handlers from saving while the form fills
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;

using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.Data.FileSystem;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Forms
{
    public partial class ScanItemsForm : AkinFormBase
    {
        #region User Actions

        /// <summary>
        /// Starts an Outlook global address list scan. Unlike the other source buttons, it reads no
        /// fuzzy-content settings, so only the item scan flag is ever set.
        /// </summary>
        private void btnScanGAL_Click(object sender, EventArgs e)
        {
            // Buttons switch to their scan-running state before the checkbox is tested, so the
            // switch happens even when no scan is started below.
            ToggleButtonsForScanRunning(true);

            ScanSettings ss = new ScanSettings();
            // An empty list is supplied even though no directories are scanned here. The capacity
            // of 3 only preallocates space and adds no entries.
            ss.FileScanDirectories = new List<String>(3);

            if (chkGlobalAddressListScan.Checked)
            {
                ss.ScanOutlookGlobalAddressList = true;
            }

            // only start a scan if we have any selections
            if (chkGlobalAddressListScan.Checked)
            {
                // StartNewScan reports through ScanResult whether the scan actually began. The
                // status label changes only when it did, so a refused start leaves the earlier
                // text and colour in place.
                ScanResult result = ScanManager.Instance.StartNewScan(ss, true, true);              

                if (result.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }

        /// <summary>
        /// Starts an Outlook tasks scan. Task content is added only when two persisted settings are
        /// both true: the global fuzzy switch and FuzzyContentTasks.
        /// </summary>
        private void btnScanTasks_Click(object sender, EventArgs e)
        {
            ToggleButtonsForScanRunning(true);

            // see if we have 'Use Aikin Fuzzy Matching' selected
            // and see if we want to include task content
            DatabaseSetting ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            // Convert.ToBoolean accepts "True"/"False" in any letter case, so the "TRUE"/"FALSE"
            // strings this form writes elsewhere read back correctly.
            bool fuzzyChecked = Convert.ToBoolean(ds_fuzzy.Value);
            // The same variable is reused for the per-source setting. Only the parsed bools are
            // kept.
            ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentTasks");
            bool scanTaskContent = Convert.ToBoolean(ds_fuzzy.Value);

            ScanSettings ss = new ScanSettings();
            ss.FileScanDirectories = new List<String>(3);

            if (chkTasksScan.Checked)
            {
                ss.ScanOutlookTasks = true;

                // Example: UseAikinFuzzyContentSearch "True" with FuzzyContentTasks "False" gives
                // fuzzyChecked true and scanTaskContent false. Only ScanOutlookTasks is set, and
                // ScanTaskContent is left as ScanSettings leaves it.
                if (fuzzyChecked)
                {
                    if (scanTaskContent)
                    {
                        ss.ScanTaskContent = true;
                    }
                }

                // The scan starts only inside the checkbox block, so an unchecked tasks box sends
                // nothing to ScanManager.
                ScanResult result = ScanManager.Instance.StartNewScan(ss, true, true);

                if (result.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }

        /// <summary>
        /// Starts an Outlook notes scan, following the same two-setting rule as the tasks button
        /// but using FuzzyContentNotes and the chkOutlookNotes box.
        /// </summary>
        private void btnScanNotes_Click(object sender, EventArgs e)
        {
            ToggleButtonsForScanRunning(true);

            // see if we have 'Use Aikin Fuzzy Matching' selected
            // and see if we want to include notes
            DatabaseSetting ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            bool fuzzyChecked = Convert.ToBoolean(ds_fuzzy.Value);
            ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentNotes");
            bool scanNotesContent = Convert.ToBoolean(ds_fuzzy.Value);

            ScanSettings ss = new ScanSettings();
            ss.FileScanDirectories = new List<String>(3);

            if (chkOutlookNotes.Checked)
            {
                ss.ScanOutlookNotes = true;

                if (fuzzyChecked)
                {
                    if (scanNotesContent)
                    {
                        // Notes content is requested only when the global fuzzy switch,
                        // FuzzyContentNotes and the notes checkbox are all true.
                        ss.ScanNotesContent = true;
                    }
                }

                ScanResult result = ScanManager.Instance.StartNewScan(ss, true, true);

                if (result.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }
        
        /// <summary>
        /// Builds the email scan. Besides email content, it can request notes, task and calendar
        /// content. Those three are read only when GlobalsAkin.SuspendEncapsulation or
        /// GlobalsAkin.GrabProxy is set; otherwise they stay false and only FuzzyContentEmail
        /// counts.
        /// </summary>
        private void btnScanEmail_Click(object sender, EventArgs e)
        {
            ToggleButtonsForScanRunning(true);

            // see if we have 'Use Aikin Fuzzy Matching' selected
            // and see which content we want to include
            ScanSettings ss = new ScanSettings();
            DatabaseSetting ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            bool fuzzyChecked = Convert.ToBoolean(ds_fuzzy.Value);
            bool scanNotesContent = false;
            bool scanCalendarContent = false;
            bool scanTaskContent = false;
            
            // The three extra content flags keep their false defaults unless one of these two
            // globals is true.
            if(GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentNotes");
                scanNotesContent = Convert.ToBoolean(ds_fuzzy.Value);
                ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentCalendar");
                scanCalendarContent = Convert.ToBoolean(ds_fuzzy.Value);
                ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentTasks");
                scanTaskContent = Convert.ToBoolean(ds_fuzzy.Value);
            }
           
            // FuzzyContentEmail is read unconditionally, whatever the globals hold.
            ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentEmail");
            bool scanEmailContent = Convert.ToBoolean(ds_fuzzy.Value);

            // setup the rest of the email settings
            ss.FileScanDirectories = new List<String>(3);
            // This handler also supplies an empty content-directory list, alongside the empty
            // scan-directory list.
            ss.FileScanContentDirectories = new List<String>(3);

            if (chkEmailScan.Checked)
            {
                ss.ScanOutlookEmail = true;
                // 10000 is the email cap unless the block below replaces it with the stored
                // FuzzyContentMaxNumEmails value.
                ss.MaxNumEmailsToScan = 10000;

                // The same global test as above guards the account, count and deleted-items
                // options. When neither global is set, those options other than the 10000 cap are
                // not assigned here.
                if(GlobalsAkin.SuspendEncapsulation||GlobalsAkin.GrabProxy)
                {
                    ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentAllAccounts");
                    ss.ScanContentAllAccounts = Convert.ToBoolean(ds_fuzzy.Value);
                    ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentMaxNumEmails");
                    // Convert.ToInt32 parses the stored decimal text. For example, a stored "500"
                    // lowers the cap from 10000 to 500.
                    ss.MaxNumEmailsToScan = Convert.ToInt32(ds_fuzzy.Value);
                    ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentDeletedEmailItems");
                    ss.ScanDeletedEmail = Convert.ToBoolean(ds_fuzzy.Value);
                }
                
                // Example: fuzzy "True", FuzzyContentEmail "True", both globals false. Only
                // ScanEmailContent is set, because the notes, task and calendar flags were never
                // read and stayed false.
                if (fuzzyChecked)
                {
                    if (scanEmailContent)
                    {
                        ss.ScanEmailContent = true;
                    }

                    if (scanNotesContent)
                    {
                        ss.ScanNotesContent = true;
                    }

                    if (scanTaskContent)
                    {
                        ss.ScanTaskContent = true;
                    }

                    if (scanCalendarContent)
                    {
                        ss.ScanCalendarContent = true;
                    }
                }

                // Every content flag above is set only inside the email checkbox block, so an
                // unchecked email box starts no scan of any kind.
                ScanResult result = ScanManager.Instance.StartNewScan(ss, true, true);

                if (result.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }      

        /// <summary>
        /// Scans the single directory typed in txtDir8, using its text as it stands. This handler
        /// does no validation or UNC conversion.
        /// </summary>
        private void btnScanDir8_Click(object sender, EventArgs e)
        {
            ToggleButtonsForScanRunning(true);

            // see if we have 'Use Aikin Fuzzy Matching' selected
            // and see if we want to include file content
            DatabaseSetting ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            bool fuzzyChecked = Convert.ToBoolean(ds_fuzzy.Value);
            ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentOptDir8");
            bool scanOptDir8Content = Convert.ToBoolean(ds_fuzzy.Value);

            // setup the directory scan settings
            ScanSettings ss = new ScanSettings();
            // These lists are created empty with no capacity hint, because at most one path is
            // added to each.
            ss.FileScanDirectories = new List<String>();
            ss.FileScanContentDirectories = new List<String>();

            // Directory Modified Files scan 
            if (chkScanDir8.Checked && !String.IsNullOrEmpty(txtDir8.Text))
            {
                // Reached only when the box is checked and the text is non-empty. A checked box
                // with an empty path starts nothing.
                ss.ScanFileDirs = true;
                ss.FileScanDirectories.Add(txtDir8.Text);
                if (fuzzyChecked)
                {
                    if (scanOptDir8Content)
                    {
                        ss.ScanFileContent = true;
                        // The same path goes into both lists. FileScanDirectories always gets it;
                        // FileScanContentDirectories gets it only when both fuzzy settings allow
                        // content reading.
                        ss.FileScanContentDirectories.Add(txtDir8.Text);
                    }
                }

                ScanResult result = ScanManager.Instance.StartNewScan(ss, true, true);
                
                if (result.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }

        #endregion // User Actions

        #region Directory Dialog KeyDown Handlers


        private void txtDir6_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtDir7_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtDir8_KeyDown(object sender, KeyEventArgs e)
        {
        }

        #endregion // Directory Dialog KeyDown Handlers

        /// <summary>
        /// Runs keyword auto-repair off the UI thread and shows the counts of fixed items when it
        /// finishes.
        /// </summary>
        private void btnKeywordAutoRepair_Click(object sender, EventArgs e)
        {
            // The whole form is disabled so no other action can start during the repair. Only the
            // Invoke at the end of the worker re-enables it.
            this.Enabled = false;

            // The repair runs on its own thread, so the UI thread stays free to paint and handle
            // messages while the busy indicator blocks.
            Thread repairThread = new Thread(() =>
            {
                KeywordAutoRepairResult repairResult;
                MethodInvoker setFormEnabledMethodInvoker = null;

                // The start and stop busy calls bracket the repair call, so the blocking indicator
                // is shown only while AttemptKeyWordAutoRepair runs.
                frmMain.MainForm.StartAppBusyWithOperationBlocking("Keyword Auto-Repair", "Attempting to fix broken keyword associations.");
                repairResult = DataManager.Instance.AttemptKeyWordAutoRepair(true);
                frmMain.MainForm.StopAppBusyWithOperationBlocking();

                // The message is built on the worker thread from the three counters. For example,
                // counts of 3, 1 and 0 appear on three lines as confident, probable and possible.
                new UserMessage("Auto-Repair Results", "Items Fixed Confident: " + repairResult.ItemsFixedConfidentCount + "\r\n Items Fixed Probable: " + repairResult.ItemsFixedProbableCount + "\r\n Items Fixed Possible: " + repairResult.ItemsFixedPossibleCount + "\r\n", true, false);

                // Invoke needs a live window handle. This check skips re-enabling when the form
                // was closed or its handle was never created while the repair ran.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    if (setFormEnabledMethodInvoker == null)
                    {
                        setFormEnabledMethodInvoker = new MethodInvoker(() =>
                        {
                            this.Enabled = true;
                        });
                    }

                    // Invoke runs the lambda on the thread that owns the form and waits for it,
                    // because WinForms controls may only be changed from that thread.
                    this.Invoke(setFormEnabledMethodInvoker);
                }
            });
            // As a background thread, it does not keep the process alive if the application exits
            // during a repair.
            repairThread.IsBackground = true;
            repairThread.Start();
        }

        /// <summary>
        /// Shows the full-text options dialog modally. A Yes result triggers RunRebuild, and any
        /// other result changes nothing here.
        /// </summary>
        private void btnFuzzyContentOptions_Click(object sender, EventArgs e)
        {
            ScanSettingsFullText scanSettingsForm = new ScanSettingsFullText();
            DialogResult result = scanSettingsForm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly once its result has been read.
            scanSettingsForm.Dispose();
            if (result == DialogResult.Yes)
            {
                RunRebuild();
            }
        }

        /// <summary>
        /// Rebuilds the email cache by starting an email scan with BuildNewEmailFile set. Unlike
        /// btnScanEmail_Click, it also copies the calendar, notes and tasks checkboxes into the
        /// item scan flags.
        /// </summary>
        private void btnRebuildEmailCache_Click(object sender, EventArgs e)
        {
            ToggleButtonsForScanRunning(true);

            ScanSettings ss = new ScanSettings();
            DatabaseSetting ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            bool fuzzyChecked = Convert.ToBoolean(ds_fuzzy.Value);
            bool scanNotesContent = false;
            bool scanCalendarContent = false;
            bool scanTaskContent = false;
            // These defaults hold unless GlobalsAkin.SuspendEncapsulation or GlobalsAkin.GrabProxy
            // is set. Without the globals, the cap is 10000 and the all-accounts and deleted-items
            // options are false.
            int numToScan = 10000;
            bool scanAllAccounts = false;
            bool scanDeletedItems = false;
            
            if(GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentNotes");
                scanNotesContent = Convert.ToBoolean(ds_fuzzy.Value);
                ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentCalendar");
                scanCalendarContent = Convert.ToBoolean(ds_fuzzy.Value);
                ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentTasks");
                scanTaskContent = Convert.ToBoolean(ds_fuzzy.Value);
                ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentMaxNumEmails");
                numToScan = Convert.ToInt32(ds_fuzzy.Value);
                ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentAllAccounts");
                scanAllAccounts = Convert.ToBoolean(ds_fuzzy.Value);
                ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentDeletedEmailItems");
                scanDeletedItems = Convert.ToBoolean(ds_fuzzy.Value);
            }
           
            ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentEmail");
            bool scanEmailContent = Convert.ToBoolean(ds_fuzzy.Value);  
           
            // signal we are rebuilding the file
            DataManager.Instance.WriteDatabaseSettingValueToKey("RebuildEmailCacheFileRequired", "TRUE");
            // The rebuild flag is written and saved before the email checkbox is tested, so it is
            // stored as "TRUE" even when no scan starts below.
            DataManager.Instance.SaveDatabaseSettings();

            ss.FileScanDirectories = new List<String>(3);
            ss.FileScanContentDirectories = new List<String>(3);
            // The three item flags are copied from their boxes unconditionally, but they only
            // reach ScanManager when the email box is checked, since StartNewScan sits inside that
            // block.
            ss.ScanOutlookCalendar = chkOutlookCalendar.Checked;
            ss.ScanOutlookNotes = chkOutlookNotes.Checked;
            ss.ScanOutlookTasks = chkTasksScan.Checked;
            
            if (chkEmailScan.Checked)
            {
                ss.ScanOutlookEmail = true;
                ss.BuildNewEmailFile = true;
                // All three stored values come from the locals above, so the defaults of 10000,
                // false and false apply when the globals are off.
                ss.MaxNumEmailsToScan = numToScan;
                ss.ScanContentAllAccounts = scanAllAccounts;
                ss.ScanDeletedEmail = scanDeletedItems;

                if (fuzzyChecked)
                {
                    if (scanEmailContent)
                    {
                        ss.ScanEmailContent = true;
                    }

                    if (scanNotesContent)
                    {
                        ss.ScanNotesContent = true;
                    }

                    if (scanTaskContent)
                    {
                        ss.ScanTaskContent = true;
                    }

                    if (scanCalendarContent)
                    {
                        ss.ScanCalendarContent = true;
                    }
                }

                // As in the other handlers, the status label changes only when ScanResult says the
                // scan started.
                ScanResult result = ScanManager.Instance.StartNewScan(ss, true, true);

                if (result.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }

        /// <summary>
        /// Keeps ScanManager.ScanEvernote, the Evernote button and the stored EvernoteScanSelected
        /// value in step with the checkbox. It does nothing while populatingControls is set, so
        /// loading the form does not write settings back.
        /// </summary>
        private void chkEvernote_CheckedChanged(object sender, EventArgs e)
        {
            if (!populatingControls)
            {
                if (chkEvernote.Checked)
                {
                    ScanManager.Instance.ScanEvernote = true;

                    // The button is enabled only when no scan is running. While a scan runs, it is
                    // left as it was.
                    if (!scanIsRunning)
                    {
                        btnEvernote.Enabled = true;
                    }

                    // save settting in db
                    DataManager.Instance.WriteDatabaseSettingValueToKey("EvernoteScanSelected", "TRUE");
                    // WriteDatabaseSettingValueToKey is followed by SaveDatabaseSettings here and
                    // throughout this form, so each change is committed straight away.
                    DataManager.Instance.SaveDatabaseSettings();
                }
                else
                {
                    ScanManager.Instance.ScanEvernote = false;
                    // Unchecking always disables the button, whether or not a scan is running.
                    btnEvernote.Enabled = false;

                    // save settting in db
                    DataManager.Instance.WriteDatabaseSettingValueToKey("EvernoteScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        /// <summary>
        /// Starts an Evernote scan. Its content flag comes straight from FuzzyContentEvernote,
        /// without consulting the global UseAikinFuzzyContentSearch switch that the other sources
        /// require.
        /// </summary>
        private void btnEvernote_Click(object sender, EventArgs e)
        {
            ToggleButtonsForScanRunning(true);

            ScanSettings ss = new ScanSettings();
            DatabaseSetting databaseSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentEvernote");
            bool scanContent = Convert.ToBoolean(databaseSetting.Value);
            ss.FileScanDirectories = new List<String>(3);

            // Process Evernote
            if (chkEvernote.Checked)
            {
                ss.ScanEvernote = true;
                // A stored "False" sets ScanEvernoteContent to false explicitly rather than
                // leaving it unassigned.
                ss.ScanEvernoteContent = scanContent;
                ScanResult result = ScanManager.Instance.StartNewScan(ss, true, true);

                if (result.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }

        }

        /// <summary>
        /// Scans the single directory in txtDir9 in the same way as the txtDir8 button, using the
        /// OptDir9 content setting.
        /// </summary>
        private void btnScanDir9_Click(object sender, EventArgs e)
        {
            ToggleButtonsForScanRunning(true);

            // see if we have 'Use Aikin Fuzzy Matching' selected
            // and see if we want to include file content
            DatabaseSetting ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            bool fuzzyChecked = Convert.ToBoolean(ds_fuzzy.Value);
            ds_fuzzy = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentOptDir9");
            bool scanOptDir9Content = Convert.ToBoolean(ds_fuzzy.Value);

            // setup the directory scan settings
            ScanSettings ss = new ScanSettings();
            ss.FileScanDirectories = new List<String>();
            ss.FileScanContentDirectories = new List<String>();

            // Directory Modified Files scan 
            if (chkScanDir9.Checked && !String.IsNullOrEmpty(txtDir9.Text))
            {
                // Reached only when chkScanDir9 is checked and txtDir9 is non-empty. The same path
                // goes into the content list only when both fuzzy settings are true.
                ss.ScanFileDirs = true;
                ss.FileScanDirectories.Add(txtDir9.Text);
                if (fuzzyChecked)
                {
                    if (scanOptDir9Content)
                    {
                        ss.ScanFileContent = true;
                        ss.FileScanContentDirectories.Add(txtDir9.Text);
                    }
                }

                ScanResult result = ScanManager.Instance.StartNewScan(ss, true, true);

                if (result.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }

        /// <summary>
        /// Persists the checkbox state and rewrites the temp directory file. It also runs when
        /// btnBrowse9_Click changes Checked in code, because populatingControls is not set there.
        /// </summary>
        private void chkScanDir9_CheckedChanged(object sender, EventArgs e)
        {
            if (!populatingControls)
            {
                // This passes true as the second argument, whereas the browse handler passes false
                // for the same argument after a successful selection.
                SaveOptDir9Setting(chkScanDir9.Checked, true);
                WriteUserDirectoriesToTempFile();
            }
        }

        /// <summary>
        /// Lets the user pick the txtDir9 directory, validates it, shows any messages, and either
        /// stores the new path and checks the box or restores the previous state.
        /// </summary>
        private void btnBrowse9_Click(object sender, EventArgs e)
        {
            // The path is cleared first, so a cancelled dialog leaves it empty and the empty check
            // below skips every change. The dialog's own result is not inspected.
            folderBrowserDialog1.SelectedPath = string.Empty;
            folderBrowserDialog1.ShowDialog();
            
            // These defaults are used when the box was unchecked: a failed validation then
            // restores the old text and leaves the box unchecked.
            bool wasChecked = false;
            string previousDir = txtDir9.Text;

            // make sure we have a directory
            if (!String.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
            {
                // make sure previous directory (if any) is unchecked
                if (chkScanDir9.Checked)
                {
                    // Unchecking here raises chkScanDir9_CheckedChanged, which saves the unchecked
                    // state and rewrites the temp file before validation runs. Picking the same
                    // path keeps the box checked.
                    if (txtDir9.Text != folderBrowserDialog1.SelectedPath)
                    {
                        chkScanDir9.Checked = false;
                    }

                    // Example: the box is checked with path A and the user picks B. The box is
                    // cleared, wasChecked becomes true, and a failed check on B restores A and
                    // re-checks the box.
                    wasChecked = true;
                    previousDir = txtDir9.Text;
                }

                // Validation can pass and still return messages; they are shown as warnings below,
                // and as errors when validation fails.
                DirectoryValidationResult result = FileOperations.ValidateSelectedDirectory(folderBrowserDialog1.SelectedPath, true, true);

                if (result.IsValid)
                {
                    // make sure we write this back to the temp file
                    WriteUserDirectoriesToTempFile();

                    // we are valid but check for any interactive validation messages and display them
                    if (result.ValidationMessages.Count > 0)
                    {
                        foreach (string validationMessage in result.ValidationMessages)
                        {
                            new UserMessage("Warning!", validationMessage, true, false);
                        }
                    }

                    // check if network drive, write as UNC
                    string selectedDirectory = folderBrowserDialog1.SelectedPath;
                    // A path on a mapped network drive is replaced by its UNC form before it is
                    // shown in the box and stored in optDir9.
                    if (FileOperations.IsNetworkDrive(selectedDirectory))
                    {
                        selectedDirectory = MappedDriveResolver.ResolveToUNC(selectedDirectory);
                    }

                    // update our UI with what drive was selected.
                    txtDir9.Text = selectedDirectory;

                    // Set alternalte directory in database settings, but dont tell watchdog
                    // Want to maintain both lists of diretories for toggles
                    optDir9 = txtDir9.Text;
                    // Setting Checked raises CheckedChanged only when the value actually changes.
                    // From an unchecked box, this saves once through that handler and again
                    // through the call below.
                    chkScanDir9.Checked = true;
                    SaveOptDir9Setting(chkScanDir9.Checked, false);
                }
                else
                {
                    // we are not valid; inform user of problems 
                    if (result.ValidationMessages.Count > 0)
                    {
                        foreach (string validationMessage in result.ValidationMessages)
                        {
                            new UserMessage("Invalid Directory!", validationMessage, true, false);
                        }
                    }

                    // restore state of the textbox and checkbox
                    txtDir9.Text = previousDir;
                    // Restoring Checked can raise chkScanDir9_CheckedChanged. The writes below
                    // come after it, so they are the last values saved.
                    chkScanDir9.Checked = wasChecked;

                    // Store txtDir9.Text now which will be the previous directory (restoration will have happened by this point)
                    DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", txtDir9.Text, "OptDir9");
                    // The stored selection is written as "FALSE" whatever check state was restored
                    // just above.
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir9ScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        private void txtDir9_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Stores the selected timeout item's text as OutlookCommTimeout on each change, except
        /// while the form is populating its controls.
        /// </summary>
        private void cmbOutlookTimeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!populatingControls)
            {
                DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookCommTimeout", cmbOutlookTimeout.SelectedItem.ToString());
                DataManager.Instance.SaveDatabaseSettings();
            }
        }

        /// <summary>
        /// Stores the selected attempts item's text as OutlookCommAttempts, using the same
        /// populatingControls guard.
        /// </summary>
        private void cmbOutlookAttempts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!populatingControls)
            {
                DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookCommAttempts", cmbOutlookAttempts.SelectedItem.ToString());
                DataManager.Instance.SaveDatabaseSettings();
            }
        }

        /// <summary>
        /// Snapshots the box text and check state into the prevDirVal and prevDirWasChecked fields,
        /// which all four directory boxes share. Each box's Enter overwrites them, so they are
        /// valid only for the box that currently has focus.
        /// </summary>
        private void txtDir6_Enter(object sender, EventArgs e)
        {
            prevDirVal = txtDir6.Text;
            prevDirWasChecked = chkScanDir6.Checked;
        }

        /// <summary>
        /// Acts on leaving txtDir6. Unchanged text does nothing; new non-empty text is validated
        /// and either accepted or rolled back; emptied text unchecks the box and stores the empty
        /// path.
        /// </summary>
        private void txtDir6_Leave(object sender, EventArgs e)
        {
            // make sure txtDir6's text is set and differs from the value it had on entering
            if (!String.IsNullOrEmpty(txtDir6.Text) && txtDir6.Text != prevDirVal)
            {
                // is a new directory
                DirectoryValidationResult result = FileOperations.ValidateSelectedDirectory(txtDir6.Text, true, true);

                // Example: the box held "C:\A" on entry and "C:\B" on leave. C:\B is validated,
                // and if valid it is converted to UNC when mapped, checked and saved through
                // SaveOptDir6Setting.
                if (result.IsValid)
                {
                    // make sure we write this back to the temp file
                    WriteUserDirectoriesToTempFile();

                    // we are valid but check for any interactive validation messages and display them
                    if (result.ValidationMessages.Count > 0)
                    {
                        foreach (string validationMessage in result.ValidationMessages)
                        {
                            new UserMessage("Warning!", validationMessage, true, false);
                        }
                    }

                    // check if network drive, write as UNC
                    string selectedDirectory = txtDir6.Text;
                    // Only mapped network drives are rewritten. A local path stays exactly as
                    // typed.
                    if (FileOperations.IsNetworkDrive(selectedDirectory))
                    {
                        selectedDirectory = MappedDriveResolver.ResolveToUNC(selectedDirectory);
                    }

                    // update our UI with what drive was selected.
                    txtDir6.Text = selectedDirectory;

                    // Set alternalte directory in database settings, but dont tell watchdog
                    // Want to maintain both lists of diretories for toggles
                    optDir6 = txtDir6.Text;
                    chkScanDir6.Checked = true;
                    SaveOptDir6Setting(chkScanDir6.Checked, false);
                }
                else
                {
                    // we are not valid; inform user of problems 
                    if (result.ValidationMessages.Count > 0)
                    {
                        foreach (string validationMessage in result.ValidationMessages)
                        {
                            new UserMessage("Invalid Directory!", validationMessage, true, false);
                        }
                    }

                    // restore state of the textbox and checkbox
                    txtDir6.Text = prevDirVal;
                    // The rollback uses the snapshot taken in txtDir6_Enter, so it restores the
                    // state from when the box gained focus, not any earlier state.
                    chkScanDir6.Checked = prevDirWasChecked;

                    // Store txtDir6.Text now which will be the previous directory (restoration will have happened by this point)
                    DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", txtDir6.Text, "OptDir6");
                    // The restored text is saved as the OptDir6 watch directory, and the selection
                    // is stored as "FALSE" even when the check state was restored to true.
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir6ScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
            else
            {
                // If text box was emptied out, uncheck and reset field in database
                if (String.IsNullOrEmpty(txtDir6.Text))
                {
                    // Reached only when the text is empty. Unchanged non-empty text falls through
                    // with no write at all.
                    chkScanDir6.Checked = false;

                    // Store the emptied txtDir6.Text
                    DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", txtDir6.Text, "OptDir6");
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir6ScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        /// <summary>
        /// Same snapshot as txtDir6_Enter, for the txtDir7 box and its checkbox.
        /// </summary>
        private void txtDir7_Enter(object sender, EventArgs e)
        {
            prevDirVal = txtDir7.Text;
            prevDirWasChecked = chkScanDir7.Checked;
        }

        /// <summary>
        /// Same snapshot for txtDir8. It overwrites the shared fields left by any other box.
        /// </summary>
        private void txtDir8_Enter(object sender, EventArgs e)
        {
            prevDirVal = txtDir8.Text;
            prevDirWasChecked = chkScanDir8.Checked;
        }

        /// <summary>
        /// Same snapshot for txtDir9, whose browse handler keeps its own local copy of the previous
        /// state instead.
        /// </summary>
        private void txtDir9_Enter(object sender, EventArgs e)
        {
            prevDirVal = txtDir9.Text;
            prevDirWasChecked = chkScanDir9.Checked;
        }

        /// <summary>
        /// Applies the txtDir6_Leave logic to txtDir7, writing under the OptDir7 secondary key and
        /// the OptDir7ScanSelected setting.
        /// </summary>
        private void txtDir7_Leave(object sender, EventArgs e)
        {
            // make sure txtDir7's text is set and differs from the value it had on entering
            if (!String.IsNullOrEmpty(txtDir7.Text) && txtDir7.Text != prevDirVal)
            {
                // is a new directory
                DirectoryValidationResult result = FileOperations.ValidateSelectedDirectory(txtDir7.Text, true, true);

                if (result.IsValid)
                {
                    // make sure we write this back to the temp file
                    WriteUserDirectoriesToTempFile();

                    // we are valid but check for any interactive validation messages and display them
                    if (result.ValidationMessages.Count > 0)
                    {
                        foreach (string validationMessage in result.ValidationMessages)
                        {
                            new UserMessage("Warning!", validationMessage, true, false);
                        }
                    }

                    // check if network drive, write as UNC
                    string selectedDirectory = txtDir7.Text;
                    if (FileOperations.IsNetworkDrive(selectedDirectory))
                    {
                        selectedDirectory = MappedDriveResolver.ResolveToUNC(selectedDirectory);
                    }

                    // update our UI with what drive was selected.
                    txtDir7.Text = selectedDirectory;

                    // Set alternalte directory in database settings, but dont tell watchdog
                    // Want to maintain both lists of diretories for toggles
                    optDir7 = txtDir7.Text;
                    chkScanDir7.Checked = true;
                    // The second argument is false, the same as in the other accept paths in this
                    // form.
                    SaveOptDir7Setting(chkScanDir7.Checked, false);
                }
                else
                {
                    // we are not valid; inform user of problems 
                    if (result.ValidationMessages.Count > 0)
                    {
                        foreach (string validationMessage in result.ValidationMessages)
                        {
                            new UserMessage("Invalid Directory!", validationMessage, true, false);
                        }
                    }

                    // restore state of the textbox and checkbox
                    txtDir7.Text = prevDirVal;
                    // The rollback relies on txtDir7_Enter having refreshed the shared snapshot
                    // when this box gained focus.
                    chkScanDir7.Checked = prevDirWasChecked;

                    // Store txtDir7.Text now which will be the previous directory (restoration will have happened by this point)
                    DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", txtDir7.Text, "OptDir7");
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir7ScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
            else
            {
                // If text box was emptied out, uncheck and reset field in database
                if (String.IsNullOrEmpty(txtDir7.Text))
                {
                    // Clearing the text unchecks the box and stores an empty OptDir7 watch
                    // directory, so the next Enter sees an empty previous value.
                    chkScanDir7.Checked = false;

                    // Store the emptied txtDir7.Text
                    DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", txtDir7.Text, "OptDir7");
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir7ScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }
    }
}
