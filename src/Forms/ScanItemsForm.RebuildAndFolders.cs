/*
 * Handles the scan settings form's close button, its source checkboxes, the folder pickers for the
 * optional folders and the full index rebuild. Checkbox and browse handlers copy each choice into
 * ScanManager.Instance flags, into DataManager database settings saved at once, and into
 * file-system watchers held in FileOperations.FileDirWatchers. The optional folder paths in
 * txtDir6 to txtDir9 are also kept as plain text lines in a file under the data directory, written
 * by WriteUserDirectoriesToTempFile and read back by PopulateUserDirectoriesFromFile. RunRebuild
 * redeploys the database, writes the checkbox states back as settings, starts an automated scan
 * and subscribes this form and the main form to its completion and progress callbacks, which
 * btnClose_Click removes again.
 */
namespace DorneRix.Akin.Forms
{
    #region Using Directives

    using DorneRix.Akin.CommonOperationsAndControls;
    using DorneRix.Akin.CommonTypes;
    using DorneRix.Akin.Engine.AutomatedScan;
    using DorneRix.Akin.Engine.Data;
    using DorneRix.Akin.Engine.Data.FileSystem;
    using DorneRix.Akin.WCFSharedContracts;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    #endregion

    public partial class ScanItemsForm : DorneRix.Akin.CommonOperationsAndControls.AkinFormBase
    {
        #region Private Methods

        /// <summary>
        /// ScanManager.Instance outlives this form, so both handlers are unsubscribed before
        /// closing; otherwise the singleton would keep a reference to the closed form and would
        /// still call its handlers when a later scan reports progress or finishes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ScanManager.Instance.ScanCompletedCallBack -= ScanCompletedHandler;
            ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack -= UpdateScanProgressHandler;

            this.Close();
        }

        /// <summary>
        /// Turns the My Documents source on or off. The same flag drives ScanManager, the scan
        /// button, the dirsToScan list, the stored setting and watcher slots 0 to 4 together, so
        /// these must be changed as a group to stay consistent.
        /// </summary>
        private void chkScanDir1_CheckedChanged(object sender, EventArgs e)
        {
            // While populatingControls is set, the form is loading its controls from stored state,
            // and the change must not be written back as a new setting.
            if (!populatingControls)
            {
                // The optional folder text boxes are saved to their file on every toggle,
                // independently of the checkbox's new state.
                WriteUserDirectoriesToTempFile();

                // Unchecking always disables the button and watchers, even if myDocsDir is empty;
                // checking does nothing at all when myDocsDir is empty, so the checkbox can show
                // checked while no setting or watcher changes.
                if (!chkScanDir1.Checked)
                {
                    ScanManager.Instance.ScanMyDocuments = false;
                    btnScanMyDocs.Enabled = false;

                    dirsToScan.Remove(myDocsDir);

                    DataManager.Instance.WriteDatabaseSettingValueToKey("MyDocumentsScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();

                    // Only slots that were ever created are non-null; a null slot is skipped so
                    // the loop over 0 to 4 cannot throw for a watcher that was never started.
                    if (FileOperations.FileDirWatchers[0] != null)
                    {
                        FileOperations.FileDirWatchers[0].EnableRaisingEvents = false;
                    }

                    if (FileOperations.FileDirWatchers[1] != null)
                    {
                        FileOperations.FileDirWatchers[1].EnableRaisingEvents = false;
                    }

                    if (FileOperations.FileDirWatchers[2] != null)
                    {
                        FileOperations.FileDirWatchers[2].EnableRaisingEvents = false;
                    }

                    if (FileOperations.FileDirWatchers[3] != null)
                    {
                        FileOperations.FileDirWatchers[3].EnableRaisingEvents = false;
                    }

                    if (FileOperations.FileDirWatchers[4] != null)
                    {
                        FileOperations.FileDirWatchers[4].EnableRaisingEvents = false;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(myDocsDir))
                    {
                        ScanManager.Instance.ScanMyDocuments = true;
                        // The scan button stays disabled during a running scan;
                        // ToggleButtonsForScanRunning is expected to restore it once the scan
                        // ends.
                        if (!scanIsRunning)
                        {
                            btnScanMyDocs.Enabled = true;
                        }

                        dirsToScan.Add(myDocsDir);

                        DataManager.Instance.WriteDatabaseSettingValueToKey("MyDocumentsScanSelected", "TRUE");
                        DataManager.Instance.SaveDatabaseSettings();

                        // Watchers are only re-enabled here, not created, so a slot that is still
                        // null stays unwatched until something else starts it.
                        if (FileOperations.FileDirWatchers[0] != null)
                        {
                            FileOperations.FileDirWatchers[0].EnableRaisingEvents = true;
                        }

                        if (FileOperations.FileDirWatchers[1] != null)
                        {
                            FileOperations.FileDirWatchers[1].EnableRaisingEvents = true;
                        }

                        if (FileOperations.FileDirWatchers[2] != null)
                        {
                            FileOperations.FileDirWatchers[2].EnableRaisingEvents = true;
                        }

                        if (FileOperations.FileDirWatchers[3] != null)
                        {
                            FileOperations.FileDirWatchers[3].EnableRaisingEvents = true;
                        }

                        if (FileOperations.FileDirWatchers[4] != null)
                        {
                            FileOperations.FileDirWatchers[4].EnableRaisingEvents = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the Internet Explorer checkbox into ScanManager, the scan button and the stored
        /// setting, which is saved immediately rather than waiting for a rebuild.
        /// </summary>
        private void chkIEScan_CheckedChanged(object sender, EventArgs e)
        {
            if (!populatingControls)
            {
                if (chkIEScan.Checked)
                {
                    ScanManager.Instance.ScanIExplorer = true;
                    if (!scanIsRunning)
                    {
                        btnScanIExplorer.Enabled = true;
                    }
                    DataManager.Instance.WriteDatabaseSettingValueToKey("IExplorerScanSelected", "TRUE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
                else
                {
                    ScanManager.Instance.ScanIExplorer = false;
                    btnScanIExplorer.Enabled = false;
                    DataManager.Instance.WriteDatabaseSettingValueToKey("IExplorerScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        /// <summary>
        /// This handler has no populatingControls guard, so loading the checkbox programmatically
        /// also sets ScanManager.Instance.UseTestFiles; nothing is stored in the database.
        /// </summary>
        private void chkUseTestFiles_CheckedChanged(object sender, EventArgs e)
        {
            ScanManager.Instance.UseTestFiles = this.chkUseTestFiles.Checked;
        }

        /// <summary>
        /// Writes the non-empty optional folder boxes as lines, in order 6 to 9, with empty boxes
        /// left out. For example, txtDir6 empty and txtDir7 holding a path gives a one-line file,
        /// and PopulateUserDirectoriesFromFile will later put that path into txtDir6.
        /// </summary>
        private void WriteUserDirectoriesToTempFile()
        {
            string tempFile = GlobalsAkin.AkinDataDirectoryPath + Path.DirectorySeparatorChar + GlobalsAkin.UserSpecifiedDirectoriesFileName;

            List<string> lines = new List<string>(3);

            bool isEmpty = true;
            if (!string.IsNullOrEmpty(this.txtDir6.Text))
            {
                lines.Add(this.txtDir6.Text);
                isEmpty = false;
            }

            if (!string.IsNullOrEmpty(this.txtDir7.Text))
            {
                lines.Add(this.txtDir7.Text);
                isEmpty = false;
            }

            if (!string.IsNullOrEmpty(this.txtDir8.Text))
            {
                lines.Add(this.txtDir8.Text);
                isEmpty = false;
            }

            if (!string.IsNullOrEmpty(this.txtDir9.Text))
            {
                lines.Add(this.txtDir9.Text);
                isEmpty = false;
            }

            // With all four boxes empty, one empty line is written so the file is still rewritten
            // and no earlier paths remain in it.
            if (isEmpty)
            {
                lines.Add(string.Empty);
            }

            // After the step above the list always holds at least one line, so the file is written
            // on every call.
            if (lines.Count > 0 || isEmpty)
            {
                FileOperations.OverwriteTextLinesToFile(tempFile, lines);
            }
        }

        /// <summary>
        /// Reads the file back into txtDir6 to txtDir9 by line position. Lines past the fourth are
        /// ignored, and boxes with no matching line keep their current text; a file holding the
        /// single empty line written for the all-empty case clears only txtDir6.
        /// </summary>
        private void PopulateUserDirectoriesFromFile()
        {
            int maxUserDirectories = 4;

            string tempFile = GlobalsAkin.AkinDataDirectoryPath + Path.DirectorySeparatorChar + GlobalsAkin.UserSpecifiedDirectoriesFileName;

            if (File.Exists(tempFile))
            {
                // Nothing is read when the file does not exist yet, so the text boxes keep
                // whatever they held before.
                ICollection<string> allLines = FileOperations.ReadAllLinesFromFile(tempFile);
                if (allLines.Count > 0)
                {
                    int count = 0;

                    foreach (string line in allLines)
                    {                       
                        // The cap of four matches the four text boxes; the counter is checked
                        // before assignment so a fifth line is never read into any box.
                        if (count >= maxUserDirectories)
                        {
                            break;
                        }

                        if (count == 0)
                        {
                            this.txtDir6.Text = line;
                        }
                        else if (count == 1)
                        {
                            this.txtDir7.Text = line;
                        }
                        else if (count == 2)
                        {
                            this.txtDir8.Text = line;
                        }
                        else if (count == 3)
                        {
                            this.txtDir9.Text = line;
                        }

                        count++;
                    }
                }
            }
        }

        /// <summary>
        /// The label is cleared and the form repainted before the long synchronous rebuild starts,
        /// so the old timing text does not stay on screen while the work below blocks the UI
        /// thread.
        /// </summary>
        private void btnRebuild_Click(object sender, EventArgs e)
        {
            this.lblProcessingTime.Text = string.Empty;
            this.Refresh();

            RunRebuild();
        }

        /// <summary>
        /// Full rebuild: asks for confirmation unless runRebuild was set by the caller, then
        /// redeploys the database, saves all source options, starts the scan and wires up the scan
        /// callbacks. On Yes the steps run in this order; the settings are saved before
        /// StartAutomatedScanning is called.
        /// </summary>
        private void RunRebuild()
        {
            this.lblProcessingTime.Text = string.Empty;

            DialogResult result = DialogResult.Yes;

            if (!runRebuild)
            {
                result = MessageBox.Show("This will re-build the entire index from scratch and re-scan everything. Would you like to proceed?", "Are you sure?", MessageBoxButtons.YesNo);
            }

            if (result == DialogResult.Yes)
            {
                // runRebuild is reset right away so the next call asks for confirmation again.
                this.runRebuild = false;

                // This static flag is set before the scan starts and is not cleared in this
                // method, even if the scan fails to start.
                ScanManager.IsDoingFullIndexRebuild = true;

                // The optional folder boxes are written to their file before the database is
                // redeployed.
                WriteUserDirectoriesToTempFile();

                this.lblProcessingTime.Text = string.Empty;
                // The label and the main form's search are reset before the index is replaced, so
                // they no longer show counts or results from the old index.
                this.lblTotalIndexed.Text = "Index Items Count: 0";
                ((frmMain)Program.AppContext.MainForm).txtFindTopics.Text = string.Empty;
                ((frmMain)Program.AppContext.MainForm).SearchMain(string.Empty, true, false);
                this.lblProcessingTime.Text = string.Empty;

                this.lblScanStatus.Text = "Re-building Indexes...";
                ToggleButtonsForScanRunning(true);

                #region Serialize Keywords if necessary
                // Changed keywords are serialized before DeployAkinDatabase runs, while the
                // previous database is still in place.
                if (Program.AppContext.KeywordsHaveChanged)
                {
                    DataManager.Instance.SerializeKeyWords();
                }
                #endregion


                DataManager.Instance.DeployAkinDatabase();
                // The set of already added files is reloaded from the freshly deployed database,
                // replacing the set built from the previous index.
                FileOperations.FilesAlreadyAddedHashSet = DataManager.Instance.GetFilesAlreadyAddedAsHashSet();


                #region Personal Comp Options

                if (this.chkScanDir1.Checked)
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("MyDocumentsScanSelected", "TRUE");
                }
                else
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("MyDocumentsScanSelected", "FALSE");
                }

                #region Optional Dir 6 - 9
                // Optional folders 6 to 9 are only written when one of these global switches is
                // on; otherwise their stored settings are left exactly as they were.
                if(GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
                {
                    // A folder counts as selected only when it is both checked and has a path; a
                    // checked box with empty text is stored as FALSE and its path is not written.
                    if (this.chkScanDir6.Checked && !string.IsNullOrEmpty(this.txtDir6.Text))
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir6ScanSelected", "TRUE");
                        DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", this.txtDir6.Text, "OptDir6");
                    }
                    else
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir6ScanSelected", "FALSE");
                    }

                    if (this.chkScanDir7.Checked && !string.IsNullOrEmpty(this.txtDir7.Text))
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir7ScanSelected", "TRUE");
                        DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", this.txtDir7.Text, "OptDir7");
                    }
                    else
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir7ScanSelected", "FALSE");
                    }

                    if (this.chkScanDir8.Checked && !string.IsNullOrEmpty(this.txtDir8.Text))
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir8ScanSelected", "TRUE");
                        DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", this.txtDir8.Text, "OptDir8");
                    }
                    else
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir8ScanSelected", "FALSE");
                    }

                    if (this.chkScanDir9.Checked && !string.IsNullOrEmpty(this.txtDir9.Text))
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir9ScanSelected", "TRUE");
                        DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", this.txtDir9.Text, "OptDir9");
                    }
                    else
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir9ScanSelected", "FALSE");
                    }
                }
                #endregion

                #endregion

                #region Evernote Options
                if (this.chkEvernote.Checked)
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("EvernoteScanSelected", "TRUE");
                }
                else
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("EvernoteScanSelected", "FALSE");
                }
                #endregion

                #region Web Options
                if (this.chkIEScan.Checked)
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("IExplorerScanSelected", "TRUE");
                }
                else
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("IExplorerScanSelected", "FALSE");
                }

                if (this.chkChromeScan.Checked)
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("ChromeScanSelected", "TRUE");
                }
                else
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("ChromeScanSelected", "FALSE");
                }

                if (this.chkFirefoxScan.Checked)
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("FireFoxScanSelected", "TRUE");
                }
                else
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("FireFoxScanSelected", "FALSE");
                }
                #endregion

                #region Outlook Options
                if (this.chkContactsScan.Checked)
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookContactsScanSelected", "TRUE");
                }
                else
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookContactsScanSelected", "FALSE");
                }

                // The calendar, address list, tasks and notes settings fall under the same global
                // switches as the optional folders, while contacts and email are always written.
                if(GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
                {
                    if (this.chkOutlookCalendar.Checked)
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookCalendarScanSelected", "TRUE");
                    }
                    else
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookCalendarScanSelected", "FALSE");
                    }

                    if (this.chkGlobalAddressListScan.Checked)
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookGALScanSelected", "TRUE");
                    }
                    else
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookGALScanSelected", "FALSE");
                    }

                    if (this.chkTasksScan.Checked)
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookTasksScanSelected", "TRUE");
                    }
                    else
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookTasksScanSelected", "FALSE");
                    }

                    if (this.chkOutlookNotes.Checked)
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookNotesScanSelected", "TRUE");
                    }
                    else
                    {
                        DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookNotesScanSelected", "FALSE");
                    }
                }

                if (this.chkEmailScan.Checked)
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookEmailScanSelected", "TRUE");
                }
                else
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookEmailScanSelected", "FALSE");
                }
                #endregion

                #region Save User Options
                // All setting writes above go out in this single save, before the scan is started.
                DataManager.Instance.SaveDatabaseSettings();
                #endregion


                // A null result or Started false means no scan runs; the else branch below then
                // puts the buttons back to their idle state.
                ScanResult scanResult = ScanManager.Instance.StartAutomatedScanning(true);
                if (scanResult != null && scanResult.Started)
                {
                    #region Setup Progress Bar
                    this.lblScanStatus.Text = "Scan in progress please wait...";
                    // The progress bar is reset to 0 of 1 before any progress report arrives.
                    this.progressBar1.Maximum = 1;
                    this.progressBar1.Value = 0;
                    this.lblScanStatus.ForeColor = scanInProgressColor;

                    // Setting the delegate to null removes every subscriber, including the main
                    // form's handler, which is why that handler is added back below.
                    if (ScanManager.Instance.ScanCompletedCallBack != null)
                    {
                        ScanManager.Instance.ScanCompletedCallBack = null;
                    }

                    // Cleared above, then added once, so repeated rebuilds do not stack this
                    // form's completion handler. The progress handler is removed before it is
                    // added for the same reason.
                    ScanManager.Instance.ScanCompletedCallBack += ScanCompletedHandler;
                    ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack -= UpdateScanProgressHandler;
                    ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack += UpdateScanProgressHandler;

                    // re-add the main form update
                    ScanManager.Instance.ScanCompletedCallBack += frmMain.MainForm.ScanCompletedHandler;

                    #endregion
                }
                else
                {
                    // The buttons are put back as in btnRunScan_Click. The full-rebuild flag stays
                    // set, since the database is already redeployed and the next scan must rebuild.
                    ToggleButtonsForScanRunning(false);
                    // The rebuild has already redeployed the database by this point, so only the
                    // scan start itself needs to be tried again.
                    this.lblScanStatus.Text = "AKIN is not yet ready to start scanning. Please wait a moment and try again.";
                }
            }
        }

        /// <summary>
        /// Lets the user pick optional folder 6, validates it and turns it on, or puts the previous
        /// path back if the folder is rejected.
        /// </summary>
        private void btnBrowse6_Click(object sender, EventArgs e)
        {
            // SelectedPath is cleared first so that cancelling the dialog leaves it empty, and the
            // empty check below then treats cancel as no change.
            this.folderBrowserDialog1.SelectedPath = string.Empty;
            this.folderBrowserDialog1.ShowDialog();

            bool wasChecked = false;
            string previousDir = this.txtDir6.Text;
            if (!string.IsNullOrEmpty(this.folderBrowserDialog1.SelectedPath))
            {
                // Unchecking raises chkScanDir6_CheckedChanged when controls are not being
                // populated, which stores FALSE and disables watcher slot 5 before the new folder
                // is checked.
                if (this.chkScanDir6.Checked)
                {
                    if (this.txtDir6.Text != this.folderBrowserDialog1.SelectedPath)
                    {
                        this.chkScanDir6.Checked = false;
                    }

                    wasChecked = true;
                    previousDir = this.txtDir6.Text;
                }

                // The two true arguments are passed the same way everywhere in this form,
                // including SaveOptDir6Setting.
                DirectoryValidationResult validationResult = FileOperations.ValidateSelectedDirectory(this.folderBrowserDialog1.SelectedPath, true, true);

                if (validationResult.IsValid)
                {
                    // The text box still holds the previous folder at this point; the new path
                    // reaches the file through chkScanDir6_CheckedChanged when the box is checked
                    // below.
                    WriteUserDirectoriesToTempFile();

                    if (validationResult.ValidationMessages.Count > 0)
                    {
                        foreach (string message in validationResult.ValidationMessages)
                        {
                            // A valid folder can still carry messages; they are shown as warnings,
                            // each in its own UserMessage.
                            new UserMessage("Warning!", message, true, false);
                        }
                    }

                    string dir = this.folderBrowserDialog1.SelectedPath;
                    // A folder on a mapped network drive is replaced by the result of
                    // MappedDriveResolver.ResolveToUNC before it is shown and stored.
                    if (FileOperations.IsNetworkDrive(dir))
                    {
                        dir = MappedDriveResolver.ResolveToUNC(dir);
                    }

                    this.txtDir6.Text = dir;
                    optDir6 = this.txtDir6.Text;

                    // If the box was unchecked, checking it raises chkScanDir6_CheckedChanged,
                    // which validates again, starts watcher slot 5 and rewrites the folder file;
                    // the call after it passes false so it only stores the path and flag.
                    this.chkScanDir6.Checked = true;
                    SaveOptDir6Setting(this.chkScanDir6.Checked, false);
                }
                else
                {
                    if (validationResult.ValidationMessages.Count > 0)
                    {
                        foreach (string message in validationResult.ValidationMessages)
                        {
                            new UserMessage("Invalid Directory!", message, true, false);
                        }
                    }

                    // revert to previously selected path
                    this.txtDir6.Text = previousDir;

                    // Putting back wasChecked can raise CheckedChanged again and store TRUE; the
                    // writes that follow run afterwards, so OptDir6ScanSelected ends up FALSE.
                    this.chkScanDir6.Checked = wasChecked;
                    DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", this.txtDir6.Text, "OptDir6");
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir6ScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        /// <summary>
        /// Same flow as btnBrowse6_Click for optional folder 7, using txtDir7, chkScanDir7, optDir7
        /// and SaveOptDir7Setting.
        /// </summary>
        private void btnBrowse7_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog1.SelectedPath = string.Empty;
            this.folderBrowserDialog1.ShowDialog();

            bool wasChecked = false;
            string previousDir = this.txtDir7.Text;
            if (!string.IsNullOrEmpty(this.folderBrowserDialog1.SelectedPath))
            {
                if (this.chkScanDir7.Checked)
                {
                    if (this.txtDir7.Text != this.folderBrowserDialog1.SelectedPath)
                    {
                        this.chkScanDir7.Checked = false;
                    }

                    wasChecked = true;
                    previousDir = this.txtDir7.Text;
                }

                DirectoryValidationResult validationResult = FileOperations.ValidateSelectedDirectory(this.folderBrowserDialog1.SelectedPath, true, true);

                if (validationResult.IsValid)
                {
                    WriteUserDirectoriesToTempFile();

                    if (validationResult.ValidationMessages.Count > 0)
                    {
                        foreach (string message in validationResult.ValidationMessages)
                        {
                            new UserMessage("Warning!", message, true, false);
                        }
                    }

                    string dir = this.folderBrowserDialog1.SelectedPath;
                    if (FileOperations.IsNetworkDrive(dir))
                    {
                        dir = MappedDriveResolver.ResolveToUNC(dir);
                    }

                    this.txtDir7.Text = dir;
                    optDir7 = this.txtDir7.Text;

                    // Checking raises chkScanDir7_CheckedChanged when the value changes, in the
                    // same way as for folder 6.
                    this.chkScanDir7.Checked = true;
                    SaveOptDir7Setting(this.chkScanDir7.Checked, false);
                }
                else
                {
                    if (validationResult.ValidationMessages.Count > 0)
                    {
                        foreach (string message in validationResult.ValidationMessages)
                        {
                            new UserMessage("Invalid Directory!", message, true, false);
                        }
                    }

                    // revert to previously selected path
                    this.txtDir7.Text = previousDir;

                    this.chkScanDir7.Checked = wasChecked;
                    DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", this.txtDir7.Text, "OptDir7");
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir7ScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        /// <summary>
        /// Same flow as btnBrowse6_Click for optional folder 8, using txtDir8, chkScanDir8, optDir8
        /// and SaveOptDir8Setting.
        /// </summary>
        private void btnBrowse8_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog1.SelectedPath = string.Empty;
            this.folderBrowserDialog1.ShowDialog();

            bool wasChecked = false;
            string previousDir = this.txtDir8.Text;
            if (!string.IsNullOrEmpty(this.folderBrowserDialog1.SelectedPath))
            {
                if (this.chkScanDir8.Checked)
                {
                    if (this.txtDir8.Text != this.folderBrowserDialog1.SelectedPath)
                    {
                        this.chkScanDir8.Checked = false;
                    }

                    wasChecked = true;
                    previousDir = this.txtDir8.Text;
                }

                DirectoryValidationResult validationResult = FileOperations.ValidateSelectedDirectory(this.folderBrowserDialog1.SelectedPath, true, true);

                if (validationResult.IsValid)
                {
                    WriteUserDirectoriesToTempFile();

                    if (validationResult.ValidationMessages.Count > 0)
                    {
                        foreach (string message in validationResult.ValidationMessages)
                        {
                            new UserMessage("Warning!", message, true, false);
                        }
                    }

                    string dir = this.folderBrowserDialog1.SelectedPath;
                    if (FileOperations.IsNetworkDrive(dir))
                    {
                        dir = MappedDriveResolver.ResolveToUNC(dir);
                    }

                    this.txtDir8.Text = dir;
                    optDir8 = this.txtDir8.Text;

                    // Checking raises chkScanDir8_CheckedChanged when the value changes, in the
                    // same way as for folder 6.
                    this.chkScanDir8.Checked = true;
                    SaveOptDir8Setting(this.chkScanDir8.Checked, false);
                }
                else
                {
                    if (validationResult.ValidationMessages.Count > 0)
                    {
                        foreach (string message in validationResult.ValidationMessages)
                        {
                            new UserMessage("Invalid Directory!", message, true, false);
                        }
                    }

                    // revert to previously selected path
                    this.txtDir8.Text = previousDir;

                    this.chkScanDir8.Checked = wasChecked;
                    DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", this.txtDir8.Text, "OptDir8");
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir8ScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        /// <summary>
        /// The setting is saved before the folder file is written, so when validation fails and
        /// clears txtDir6, the file no longer holds that path.
        /// </summary>
        private void chkScanDir6_CheckedChanged(object sender, EventArgs e)
        {
            if (!populatingControls)
            {
                SaveOptDir6Setting(chkScanDir6.Checked, true);
                WriteUserDirectoriesToTempFile();
            }
        }

        /// <summary>
        /// Stores the folder 6 selection. calledFromCheckedChanged is true only from the checkbox
        /// handler, and only then is the folder validated again and watcher slot 5 started or
        /// stopped; the browse handler passes false because it has just validated the folder
        /// itself.
        /// </summary>
        private void SaveOptDir6Setting(bool checkedState, bool calledFromCheckedChanged)
        {
            if (checkedState)
            {
                // Checked but with no path: only the button is disabled, and ScanOptDir6 and the
                // stored settings stay as they were.
                if (!string.IsNullOrEmpty(this.txtDir6.Text))
                {
                    ScanManager.Instance.ScanOptDir6 = true;
                    if (!scanIsRunning)
                    {
                        btnScanDir6.Enabled = true;
                    }

                    // The path and TRUE are saved before validation, so a rejected folder is first
                    // stored and then turned off by the unchecking below.
                    DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", this.txtDir6.Text, "OptDir6");
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir6ScanSelected", "TRUE");
                    DataManager.Instance.SaveDatabaseSettings();

                    if (calledFromCheckedChanged)
                    {
                        DirectoryValidationResult validationResult = FileOperations.ValidateSelectedDirectory(this.txtDir6.Text, true, true);
                        if (validationResult.IsValid)
                        {
                            // Watcher slot 5 belongs to optional folder 6. The folder is then
                            // checked against the watched optional folders it may lie inside.
                            FileOperations.StartFileSystemWatcher(this.txtDir6.Text, 5);
                            // Runs only after the watcher has started, and only for a folder that
                            // passed validation.
                            EvaluateIfDirPathEmcompassesOtherOptScanDirs(this.txtDir6.Text);
                        }
                        else
                        {
                            this.txtDir6.Text = string.Empty;
                            // Unchecking here raises CheckedChanged again, which calls this method
                            // with false and true, stores FALSE and stops watcher slot 5.
                            this.chkScanDir6.Checked = false;
                            if (validationResult.ValidationMessages.Count > 0)
                            {
                                foreach (string message in validationResult.ValidationMessages)
                                {
                                    new UserMessage("Invalid Directory!", message, true, false);
                                }
                            }
                        }
                    }
                }
                else
                {
                    btnScanDir6.Enabled = false;
                }
            }
            else
            {
                ScanManager.Instance.ScanOptDir6 = false;
                btnScanDir6.Enabled = false;
                DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir6ScanSelected", "FALSE");
                DataManager.Instance.SaveDatabaseSettings();

                // The watcher is only stopped when called from the checkbox handler; unchecking in
                // btnBrowse6_Click reaches this branch through that handler too, so the slot is
                // still stopped.
                if (calledFromCheckedChanged)
                {
                    if (FileOperations.FileDirWatchers[5] != null)
                    {
                        FileOperations.FileDirWatchers[5].EnableRaisingEvents = false;
                    }
                }
            }
        }

        #endregion
    }
}
