/*
 * Handles the scan form's source selection: checkbox handlers record which sources are chosen, and
 * click handlers start a scan of one source. For optional directories 7 to 9, a change persists
 * the choice through DataManager, sets the matching ScanManager flag, and enables or disables the
 * per-source scan button. When the box was ticked with a non-empty path, it also validates the
 * path, starts the FileSystemWatcher in slot number-minus-one, and runs the nested-directory
 * check. Each click handler builds a ScanSettings from the checkbox state and the global and
 * per-source fuzzy-content settings, then calls StartNewScan. The state they share is
 * populatingControls, scanIsRunning and the FileOperations.FileDirWatchers slots.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorneRix.Akin.CommonAnalytics;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.Data.FileSystem;
using DorneRix.Akin.Engine.Validation;

namespace DorneRix.Akin.Forms
{
    public partial class ScanItemsForm : AkinFormBase
    {
        #region Methods

        /// <summary>
        /// In v1.57+ the AKIN Watcher was enhanced where after a scan the watcher for each corresponding directory checked would be
        /// restarted, but there is one instance where having a watcher run on a "parent" directory in addition to a watcher on a "child" directory
        /// would cause an exception.  As such users will need to be notified via a MessageBox mentioning that in this scenario the option to
        /// watch the child's directory has been disabled, but the option to monitor the parent's directory is enabled.
        /// </summary>
        private void EvaluateIfDirPathEmcompassesOtherOptScanDirs(string path)
        {
            // The directory just enabled (path) is the child when it lies inside a watched optional
            // directory, and the child's own text box and checkbox are the ones turned off.
            TextBox[] optDirTexts = { txtDir6, txtDir7, txtDir8, txtDir9 };
            // The two arrays are parallel, so one index picks both the text box and the checkbox
            // of the same optional directory. Index 0 is directory 6 and index 3 is directory 9.
            CheckBox[] optDirBoxes = { chkScanDir6, chkScanDir7, chkScanDir8, chkScanDir9 };
            // Uses exact, case-sensitive text equality, and the first match wins. For example, a
            // path typed into txtDir7 alone gives child 1, so txtDir7 and chkScanDir7 are the
            // controls cleared. If two boxes hold the same text, the lower-numbered one is chosen.
            int child = Array.FindIndex(optDirTexts, text => text.Text == path);

            //First evaluate IF the user has actually selected the option to scan the respective opt directory:
            if ((FileOperations.FileDirWatchers[5] != null && FileOperations.FileDirWatchers[5].EnableRaisingEvents && path != FileOperations.FileDirWatchers[5].Path) &&
                (StringFeatures.GetCountOfBackSlashesInPath(path) > StringFeatures.GetCountOfBackSlashesInPath(FileOperations.FileDirWatchers[5].Path)))
            {
                // The watched path must be followed by a separator in path, so C:\Data2\x does not
                // count as inside C:\Data.
                if (path.StartsWith(FileOperations.FileDirWatchers[5].Path) && "\\/".IndexOf(path[FileOperations.FileDirWatchers[5].Path.Length]) >= 0)
                {
                    //Then uncheck the box preventing that directory scan from happening:
                    // The text is cleared first, so a later recheck finds an empty path. Clearing
                    // the box then runs the child's CheckedChanged, which stops its watcher, stores
                    // it as not selected, clears its ScanManager flag and rewrites the user
                    // directory file without it. The parent stays watched.
                    optDirTexts[child].Text = string.Empty;
                    // In CheckBox, CheckedChanged fires only on a real change of value. So if a
                    // later block below matches the same child again, it only re-clears controls
                    // already cleared and does not re-enter the handler.
                    optDirBoxes[child].Checked = false;
                }                
            }

            // Slot 6 belongs to OptDir7. The same parent/child test is repeated for each optional
            // directory. The path that was just started is skipped by the inequality check, so a
            // directory is never taken as its own parent.
            if ((FileOperations.FileDirWatchers[6] != null && FileOperations.FileDirWatchers[6].EnableRaisingEvents && path != FileOperations.FileDirWatchers[6].Path) &&
                (StringFeatures.GetCountOfBackSlashesInPath(path) > StringFeatures.GetCountOfBackSlashesInPath(FileOperations.FileDirWatchers[6].Path)))
            {
                // Worked case: slot 6 watches C:\Work and path is C:\Work\Logs. The backslash
                // counts are 2 and 1, StartsWith holds, and the character at index 7 is a
                // backslash, so the child is turned off. The index is always in range, because
                // path differs from the watched path and starts with it, so it is longer.
                if (path.StartsWith(FileOperations.FileDirWatchers[6].Path) && "\\/".IndexOf(path[FileOperations.FileDirWatchers[6].Path.Length]) >= 0)
                {
                    //Then uncheck the box preventing that directory scan from happening:
                    optDirTexts[child].Text = string.Empty;
                    // Same clearing as for slot 5. The parent's watcher in slot 6 keeps running.
                    optDirBoxes[child].Checked = false;
                }
            }

            // Slot 7 belongs to OptDir8. Slots 5 to 7 are the only ones checked, so OptDir9 (slot
            // 8) is never taken as a parent by this method.
            if ((FileOperations.FileDirWatchers[7] != null && FileOperations.FileDirWatchers[7].EnableRaisingEvents && path != FileOperations.FileDirWatchers[7].Path) &&
                (StringFeatures.GetCountOfBackSlashesInPath(path) > StringFeatures.GetCountOfBackSlashesInPath(FileOperations.FileDirWatchers[7].Path)))
            {
                // A watcher stopped by unchecking has EnableRaisingEvents set to false, so it is
                // no longer taken as a parent here, even though the object stays in its slot.
                if (path.StartsWith(FileOperations.FileDirWatchers[7].Path) && "\\/".IndexOf(path[FileOperations.FileDirWatchers[7].Path.Length]) >= 0)
                {
                    //Then uncheck the box preventing that directory scan from happening:
                    optDirTexts[child].Text = string.Empty;
                    // Same clearing as above. It still targets the control found from the text,
                    // not the slot being tested.
                    optDirBoxes[child].Checked = false;
                }
            }
        }
        #endregion

        #region Event Methods

        #region chkScanDir7_CheckedChanged

        /// <summary>
        /// Runs on every Checked change, including ones the code makes itself while validating or
        /// handling nesting. In those cases this handler is re-entered before the outer call
        /// finishes.
        /// </summary>
        private void chkScanDir7_CheckedChanged(object sender, EventArgs e)
        {
            // While the form is loading its controls, setting Checked must not write settings,
            // start watchers or rewrite the directory file. This flag suppresses all of that.
            if (!populatingControls)
            {
                // Passing true lets the setting method validate the path and start or stop watcher
                // slot 6. The false path only updates flags, button and settings.
                SaveOptDir7Setting(chkScanDir7.Checked, true);
                // Runs after the setting method, so the file reflects the final state. When that
                // method unchecks the box itself, the re-entered handler also writes the file, and
                // this outer write comes last.
                WriteUserDirectoriesToTempFile();
            }
        }

        /// <summary>
        /// Persists the OptDir7 choice and keeps ScanManager.ScanOptDir7 and btnScanDir7 in step
        /// with it. The second argument decides whether the path is validated and the watcher in
        /// slot 6 is started or stopped.
        /// </summary>
        private void SaveOptDir7Setting(bool checkedState, bool calledFromCheckedChanged)
        {
            // Ticking and unticking are handled asymmetrically. Ticking needs a path before
            // anything is saved, while unticking always saves FALSE.
            if (checkedState)
            {
                // A ticked box with an empty path saves nothing and leaves ScanManager.ScanOptDir7
                // unchanged. It only disables the scan button, so no scan can start for an empty
                // directory.
                if (!string.IsNullOrEmpty(txtDir7.Text))
                {
                    ScanManager.Instance.ScanOptDir7 = checkedState;
                    // While a scan runs, the button stays disabled even though the directory is
                    // now selected. The disabling branches do not check scanIsRunning.
                    if (!scanIsRunning)
                    {
                        btnScanDir7.Enabled = true;
                    }

                    // The path is stored under FileDirectoryToWatch with secondary key OptDir7
                    // before it is validated. If validation fails, the re-entered handler sets
                    // OptDir7ScanSelected to FALSE but does not rewrite this path entry.
                    DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch",
                        txtDir7.Text, "OptDir7");
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir7ScanSelected", "TRUE");
                    // Both writes above are committed by this single save.
                    DataManager.Instance.SaveDatabaseSettings();

                    // When false, no validation runs and no watcher is touched. Only the stored
                    // settings, the flag and the button change.
                    if (calledFromCheckedChanged)
                    {
                        DirectoryValidationResult directoryValidationResult =
                            FileOperations.ValidateSelectedDirectory(txtDir7.Text, true, true);
                        // On success the watcher starts first, and only then is the nested check
                        // made. That check skips the slot whose path equals this one, so the new
                        // watcher is not compared with itself.
                        if (directoryValidationResult.IsValid)
                        {
                            FileOperations.StartFileSystemWatcher(txtDir7.Text, 6);
                            // This runs after the new watcher starts, so when this directory lies
                            // inside another watched optional directory, its own watcher is
                            // stopped and its box and text are cleared.
                            EvaluateIfDirPathEmcompassesOtherOptScanDirs(txtDir7.Text);
                        }
                        else
                        {
                            // The text is cleared before unchecking, so it is already empty when
                            // the re-entered CheckedChanged handler rewrites the user directory
                            // file.
                            txtDir7.Text = string.Empty;
                            // Re-enters chkScanDir7_CheckedChanged with false. That sets
                            // ScanOptDir7 to false, disables the button, saves OptDir7ScanSelected
                            // as FALSE and stops slot 6 if it exists.
                            chkScanDir7.Checked = false;
                            // Each validation message gets its own UserMessage, so a path failing
                            // two checks produces two messages.
                            foreach (string message in directoryValidationResult.ValidationMessages)
                            {
                                new UserMessage("Invalid Directory!", message, true, false);
                            }
                        }
                    }                    
                }
                else
                {
                    // Nothing is persisted in this case, so a stored OptDir7ScanSelected value is
                    // left as it was.
                    btnScanDir7.Enabled = false;
                }
            }
            else
            {
                // Unticking clears the flag and saves FALSE whether or not the text box holds a
                // path.
                ScanManager.Instance.ScanOptDir7 = checkedState;
                btnScanDir7.Enabled = false;
                DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir7ScanSelected", "FALSE");
                DataManager.Instance.SaveDatabaseSettings();

                if (calledFromCheckedChanged)
                {
                    // Slot 6 may be null if no watcher was ever started for this directory, so it
                    // is checked before use.
                    if (FileOperations.FileDirWatchers[6] != null)
                    {
                        // Only event raising is turned off; the watcher object stays in slot 6.
                        // Evaluate's EnableRaisingEvents test therefore ignores it from now on.
                        FileOperations.FileDirWatchers[6].EnableRaisingEvents = false;
                    }                    
                }
            }
        }

        #endregion

        #region chkScanDir8_CheckedChanged

        /// <summary>
        /// Same flow as chkScanDir7_CheckedChanged, for directory 8 and watcher slot 7.
        /// </summary>
        private void chkScanDir8_CheckedChanged(object sender, EventArgs e)
        {
            // Suppresses all persistence and watcher work while controls are being populated.
            if (!populatingControls)
            {
                // True means the path is validated and watcher slot 7 is started or stopped, not
                // just stored.
                SaveOptDir8Setting(chkScanDir8.Checked, true);
                // Written after the setting method, so the file matches the final checkbox state,
                // even when that method unticked the box.
                WriteUserDirectoriesToTempFile();
            }
        }

        /// <summary>
        /// Mirrors SaveOptDir7Setting, using txtDir8, btnScanDir8, the OptDir8 keys and watcher
        /// slot 7.
        /// </summary>
        private void SaveOptDir8Setting(bool checkedState, bool calledFromCheckedChanged)
        {
            if (checkedState)
            {
                // With no path, the ScanOptDir8 flag and stored settings stay as they were, and
                // only the button is disabled.
                if (!string.IsNullOrEmpty(txtDir8.Text))
                {
                    ScanManager.Instance.ScanOptDir8 = checkedState;
                    // The button is not enabled while a scan runs.
                    if (!scanIsRunning)
                    {
                        btnScanDir8.Enabled = true;
                    }

                    // The path is saved before validation and is not removed here if validation
                    // later fails.
                    DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch",
                        txtDir8.Text, "OptDir8");
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir8ScanSelected", "TRUE");
                    // One save commits both the path entry and OptDir8ScanSelected.
                    DataManager.Instance.SaveDatabaseSettings();

                    // Validation and watcher work only happen when called from the checkbox
                    // handler.
                    if (calledFromCheckedChanged)
                    {
                        DirectoryValidationResult directoryValidationResult =
                            FileOperations.ValidateSelectedDirectory(txtDir8.Text, true, true);
                        if (directoryValidationResult.IsValid)
                        {
                            // Slot 7 belongs to OptDir8.
                            FileOperations.StartFileSystemWatcher(txtDir8.Text, 7);
                            // If this path lies inside a watched directory 6 or 7, this call
                            // unticks chkScanDir8. That re-enters the handler and stops slot 7
                            // right after it started.
                            EvaluateIfDirPathEmcompassesOtherOptScanDirs(txtDir8.Text);
                        }
                        else
                        {
                            // Cleared before unticking so the re-entered handler already sees an
                            // empty path.
                            txtDir8.Text = string.Empty;
                            // Re-enters chkScanDir8_CheckedChanged with false, which saves FALSE
                            // and stops watcher slot 7.
                            chkScanDir8.Checked = false;
                            // One UserMessage per validation message.
                            foreach (string message in directoryValidationResult.ValidationMessages)
                            {
                                new UserMessage("Invalid Directory!", message, true, false);
                            }
                        }
                    }
                }
                else
                {
                    // Nothing is saved, so the stored selection is unchanged.
                    btnScanDir8.Enabled = false;
                }
            }
            else
            {
                // Always saves FALSE on untick, even when the path text is empty.
                ScanManager.Instance.ScanOptDir8 = checkedState;
                btnScanDir8.Enabled = false;
                DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir8ScanSelected", "FALSE");
                DataManager.Instance.SaveDatabaseSettings();

                if (calledFromCheckedChanged)
                {
                    // A null slot means no watcher was ever started for directory 8.
                    if (FileOperations.FileDirWatchers[7] != null)
                    {
                        // Stops events only. The slot keeps the watcher, which the nested check
                        // then ignores.
                        FileOperations.FileDirWatchers[7].EnableRaisingEvents = false;
                    }                    
                }
            }
        }

        #endregion

        #region chkScanDir9_CheckedChanged

        /// <summary>
        /// OptDir9 uses watcher slot 8. EvaluateIfDirPathEmcompassesOtherOptScanDirs only takes
        /// slots 5 to 7 as parents, so this directory is turned off inside them, but a directory
        /// inside this one is never turned off.
        /// </summary>
        private void SaveOptDir9Setting(bool checkedState, bool calledFromCheckedChanged)
        {
            // Same flow as directories 7 and 8, with the OptDir9 keys and watcher slot 8.
            if (checkedState)
            {
                // With an empty path, only the button is disabled and nothing is stored.
                if (!string.IsNullOrEmpty(txtDir9.Text))
                {
                    ScanManager.Instance.ScanOptDir9 = checkedState;
                    // The button stays disabled while scanIsRunning is true.
                    if (!scanIsRunning)
                    {
                        btnScanDir9.Enabled = true;
                    }

                    // Stored before validation, like the other optional directories.
                    DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch",
                        txtDir9.Text, "OptDir9");
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir9ScanSelected", "TRUE");
                    // Commits the path entry and OptDir9ScanSelected together.
                    DataManager.Instance.SaveDatabaseSettings();

                    // Only the checkbox handler path validates and starts or stops slot 8.
                    if (calledFromCheckedChanged)
                    {
                        DirectoryValidationResult directoryValidationResult =
                            FileOperations.ValidateSelectedDirectory(txtDir9.Text, true, true);
                        if (directoryValidationResult.IsValid)
                        {
                            // Slot 8 belongs to OptDir9.
                            FileOperations.StartFileSystemWatcher(txtDir9.Text, 8);
                            // Can untick directory 9 when it lies inside a watched directory 6, 7
                            // or 8. Slot 8 is its own slot and is skipped by the equality test.
                            EvaluateIfDirPathEmcompassesOtherOptScanDirs(txtDir9.Text);
                        }
                        else
                        {
                            txtDir9.Text = string.Empty;
                            // This re-enters chkScanDir9_CheckedChanged, which persists FALSE and
                            // stops watcher slot 8.
                            chkScanDir9.Checked = false;
                            // Shows one UserMessage for each validation message.
                            foreach (string message in directoryValidationResult.ValidationMessages)
                            {
                                new UserMessage("Invalid Directory!", message, true, false);
                            }
                        }
                    }
                }
                else
                {
                    // The stored selection for directory 9 is left unchanged.
                    btnScanDir9.Enabled = false;
                }
            }
            else
            {
                // Untick saves FALSE whatever the text box holds.
                ScanManager.Instance.ScanOptDir9 = checkedState;
                btnScanDir9.Enabled = false;
                DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir9ScanSelected", "FALSE");
                DataManager.Instance.SaveDatabaseSettings();

                if (calledFromCheckedChanged)
                {
                    // Guards against a slot that was never filled.
                    if (FileOperations.FileDirWatchers[8] != null)
                    {
                        // Stops events; the watcher object remains in slot 8.
                        FileOperations.FileDirWatchers[8].EnableRaisingEvents = false;
                    }                    
                }
            }
        }

        #endregion

        #region chkChromeScan_CheckedChanged

        /// <summary>
        /// Browser and Outlook sources have no path and no watcher. A change only sets the
        /// ScanManager flag, enables or disables the scan button and saves a TRUE or FALSE key.
        /// </summary>
        private void chkChromeScan_CheckedChanged(object sender, EventArgs e)
        {
            // Programmatic changes while populating controls are not persisted.
            if (!populatingControls)
            {
                if (chkChromeScan.Checked)
                {
                    ScanManager.Instance.ScanChrome = true;
                    // The scan button is not enabled during a running scan. Unticking disables it
                    // whatever the scan state.
                    if (!scanIsRunning)
                    {
                        btnScanChrome.Enabled = true;
                    }

                    DataManager.Instance.WriteDatabaseSettingValueToKey("ChromeScanSelected", "TRUE");
                    // Saved straight away, so the selection survives without any further action.
                    DataManager.Instance.SaveDatabaseSettings();
                }
                else
                {
                    ScanManager.Instance.ScanChrome = false;
                    btnScanChrome.Enabled = false;
                    DataManager.Instance.WriteDatabaseSettingValueToKey("ChromeScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        #endregion

        #region chkFirefoxScan_CheckedChanged

        /// <summary>
        /// Same pattern as the Chrome handler, with ScanFirefox and the FireFoxScanSelected key.
        /// </summary>
        private void chkFirefoxScan_CheckedChanged(object sender, EventArgs e)
        {
            if (!populatingControls)
            {
                // Ticking enables btnScanFireFox only when no scan runs.
                if (chkFirefoxScan.Checked)
                {
                    ScanManager.Instance.ScanFirefox = true;
                    if (!scanIsRunning)
                    {
                        btnScanFireFox.Enabled = true;
                    }

                    DataManager.Instance.WriteDatabaseSettingValueToKey("FireFoxScanSelected", "TRUE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
                else
                {
                    // Unticking clears the flag, disables the button and saves FALSE.
                    ScanManager.Instance.ScanFirefox = false;
                    btnScanFireFox.Enabled = false;
                    DataManager.Instance.WriteDatabaseSettingValueToKey("FireFoxScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        #endregion

        #region chkContactsScan_CheckedChanged

        /// <summary>
        /// Same pattern for Outlook contacts, using the OutlookContactsScanSelected key.
        /// </summary>
        private void chkContactsScan_CheckedChanged(object sender, EventArgs e)
        {
            if (!populatingControls)
            {
                if (chkContactsScan.Checked)
                {
                    ScanManager.Instance.ScanContacts = true;
                    if (!scanIsRunning)
                    {
                        btnScanContacts.Enabled = true;
                    }

                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookContactsScanSelected", "TRUE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
                else
                {
                    // Unticking always disables btnScanContacts and saves FALSE.
                    ScanManager.Instance.ScanContacts = false;
                    btnScanContacts.Enabled = false;
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookContactsScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        #endregion

        #region chkOutlookCalendar_CheckedChanged

        /// <summary>
        /// Same pattern for the Outlook calendar, using the OutlookCalendarScanSelected key.
        /// </summary>
        private void chkOutlookCalendar_CheckedChanged(object sender, EventArgs e)
        {
            if (!populatingControls)
            {
                if (chkOutlookCalendar.Checked)
                {
                    ScanManager.Instance.ScanCalendar = true;
                    if (!scanIsRunning)
                    {
                        btnScanCalendar.Enabled = true;
                    }

                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookCalendarScanSelected", "TRUE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
                else
                {
                    // Calendar content scanning is set only in btnScanCalendar_Click, not here.
                    ScanManager.Instance.ScanCalendar = false;
                    btnScanCalendar.Enabled = false;
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookCalendarScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        #endregion

        #region chkEmailScan_CheckedChanged

        /// <summary>
        /// Same pattern for Outlook email. Here the email selection also drives
        /// btnRebuildEmailCache, so that button is usable only when email is selected and no scan
        /// runs.
        /// </summary>
        private void chkEmailScan_CheckedChanged(object sender, EventArgs e)
        {
            if (!populatingControls)
            {
                if (chkEmailScan.Checked)
                {
                    ScanManager.Instance.ScanEmail = true;
                    if (!scanIsRunning)
                    {
                        btnScanEmail.Enabled = true;
                        // Both buttons are enabled together and disabled together below.
                        btnRebuildEmailCache.Enabled = true;
                    }

                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookEmailScanSelected", "TRUE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
                else
                {
                    ScanManager.Instance.ScanEmail = false;
                    btnScanEmail.Enabled = false;
                    // The cache rebuild button is disabled whenever email is unticked, even during
                    // a scan.
                    btnRebuildEmailCache.Enabled = false;
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookEmailScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        #endregion

        #region chkGlobalAddressListScan_CheckedChanged

        /// <summary>
        /// Same pattern for the global address list, using ScanGlobalAddrList and the
        /// OutlookGALScanSelected key.
        /// </summary>
        private void chkGlobalAddressListScan_CheckedChanged(object sender, EventArgs e)
        {
            if (!populatingControls)
            {
                if (chkGlobalAddressListScan.Checked)
                {
                    ScanManager.Instance.ScanGlobalAddrList = true;
                    if (!scanIsRunning)
                    {
                        btnScanGAL.Enabled = true;
                    }

                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookGALScanSelected", "TRUE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
                else
                {
                    // Unticking disables btnScanGAL and saves FALSE.
                    ScanManager.Instance.ScanGlobalAddrList = false;
                    btnScanGAL.Enabled = false;
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookGALScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        #endregion

        #region chkTasksScan_CheckedChanged

        /// <summary>
        /// Same pattern for Outlook tasks, using the OutlookTasksScanSelected key.
        /// </summary>
        private void chkTasksScan_CheckedChanged(object sender, EventArgs e)
        {
            if (!populatingControls)
            {
                if (chkTasksScan.Checked)
                {
                    ScanManager.Instance.ScanTasks = true;
                    if (!scanIsRunning)
                    {
                        btnScanTasks.Enabled = true;
                    }

                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookTasksScanSelected", "TRUE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
                else
                {
                    // Unticking disables btnScanTasks and saves FALSE.
                    ScanManager.Instance.ScanTasks = false;
                    btnScanTasks.Enabled = false;
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookTasksScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        #endregion

        #region chkOutlookNotes_CheckedChanged

        /// <summary>
        /// Same pattern for Outlook notes, using the OutlookNotesScanSelected key.
        /// </summary>
        private void chkOutlookNotes_CheckedChanged(object sender, EventArgs e)
        {
            if (!populatingControls)
            {
                if (chkOutlookNotes.Checked)
                {
                    ScanManager.Instance.ScanNotes = true;
                    if (!scanIsRunning)
                    {
                        btnScanNotes.Enabled = true;
                    }

                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookNotesScanSelected", "TRUE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
                else
                {
                    // Unticking disables btnScanNotes and saves FALSE.
                    ScanManager.Instance.ScanNotes = false;
                    btnScanNotes.Enabled = false;
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookNotesScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
        }

        #endregion

        #region btnInterrupt_EnabledChanged

        private void btnInterrupt_EnabledChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region btnScanMyDocs_Click

        /// <summary>
        /// Scans the five user folders as one source under chkScanDir1. A scan starts only if that
        /// box is ticked.
        /// </summary>
        private void btnScanMyDocs_Click(object sender, EventArgs e)
        {
            // Called before the checkbox test.
            ToggleButtonsForScanRunning(true);

            ScanSettings scanSettings = new ScanSettings();
            // The test-file choice goes both to the ScanManager singleton and to this scan's
            // settings.
            ScanManager.Instance.UseTestFiles = chkUseTestFiles.Checked;
            scanSettings.UseTestFiles = chkUseTestFiles.Checked;
            DatabaseSetting databaseSetting = null;

            databaseSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            // Convert.ToBoolean on a string accepts only "true" or "false", ignoring case, and
            // throws otherwise. The stored TRUE and FALSE values parse this way.
            bool useAikinFuzzyContentSearch = Convert.ToBoolean(databaseSetting.Value);
            databaseSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentMyDocsDir");
            bool fuzzyContentMyDocsDir = Convert.ToBoolean(databaseSetting.Value);

            // The capacity is only an initial size; the list grows to hold the five folders added
            // below.
            scanSettings.FileScanDirectories = new List<string>(3);
            scanSettings.FileScanContentDirectories = new List<string>(3);
           
            if (chkScanDir1.Checked)
            {
                scanSettings.ScanFileDirs = true;
                scanSettings.FileScanDirectories.Add(myDocsDir);
                scanSettings.FileScanDirectories.Add(desktopDir);
                scanSettings.FileScanDirectories.Add(myMusicDir);
                scanSettings.FileScanDirectories.Add(myPicturesDir);
                scanSettings.FileScanDirectories.Add(myVideosDir);

                // Content search needs both the global switch and the per-source switch. With
                // UseAikinFuzzyContentSearch TRUE and FuzzyContentMyDocsDir FALSE, only the
                // directory scan runs.
                if (useAikinFuzzyContentSearch)
                {
                    if (fuzzyContentMyDocsDir)
                    {
                        scanSettings.ScanFileContent = true;
                        // The content list repeats the same five folders as the directory list.
                        scanSettings.FileScanContentDirectories.Add(myDocsDir);
                        scanSettings.FileScanContentDirectories.Add(desktopDir);
                        scanSettings.FileScanContentDirectories.Add(myMusicDir);
                        scanSettings.FileScanContentDirectories.Add(myPicturesDir);
                        scanSettings.FileScanContentDirectories.Add(myVideosDir);
                    }                    
                }

                ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
                // The status label changes only when the scan reports it started. Otherwise this
                // handler leaves the label as it was.
                if (scanResult.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }
        #endregion

        #region btnScanDir6_Click

        /// <summary>
        /// Starts a scan of optional directory 6. It needs both a ticked box and a non-empty path.
        /// </summary>
        private void btnScanDir6_Click(object sender, EventArgs e)
        {
            ToggleButtonsForScanRunning(true);

            DatabaseSetting databaseSetting = null;
            databaseSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            // Both settings are read before the checkbox test, so they are parsed even when no
            // scan follows.
            bool useAikinFuzzyContentSearch = Convert.ToBoolean(databaseSetting.Value);
            databaseSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentOptDir6");
            bool fuzzyContentOptDir6 = Convert.ToBoolean(databaseSetting.Value);

            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>();
            scanSettings.FileScanContentDirectories = new List<string>();

            // An empty path does not start a scan, even with the box ticked.
            if (chkScanDir6.Checked && !string.IsNullOrEmpty(txtDir6.Text))
            {
                scanSettings.ScanFileDirs = true;
                scanSettings.FileScanDirectories.Add(txtDir6.Text);

                if (useAikinFuzzyContentSearch)
                {
                    // Content scanning of directory 6 needs the global switch and
                    // FuzzyContentOptDir6 both true.
                    if (fuzzyContentOptDir6)
                    {
                        scanSettings.ScanFileContent = true;
                        scanSettings.FileScanContentDirectories.Add(txtDir6.Text);
                    }
                }

                ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
                // The label is updated only for a scan that actually started.
                if (scanResult.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }

        /// <summary>
        /// Same as btnScanDir6_Click, with txtDir7, chkScanDir7 and the FuzzyContentOptDir7
        /// setting.
        /// </summary>
        private void btnScanDir7_Click(object sender, EventArgs e)
        {
            ToggleButtonsForScanRunning(true);
            DatabaseSetting databaseSetting = null;
            databaseSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            bool useAikinFuzzyContentSearch = Convert.ToBoolean(databaseSetting.Value);
            databaseSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentOptDir7");
            bool fuzzyContentOptDir7 = Convert.ToBoolean(databaseSetting.Value);

            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>();
            scanSettings.FileScanContentDirectories = new List<string>();

            // Both the ticked box and a non-empty path are required to start the scan.
            if (chkScanDir7.Checked && !string.IsNullOrEmpty(txtDir7.Text))
            {
                scanSettings.ScanFileDirs = true;
                scanSettings.FileScanDirectories.Add(txtDir7.Text);

                if (useAikinFuzzyContentSearch)
                {
                    // Content scanning of directory 7 needs the global switch and
                    // FuzzyContentOptDir7 both true.
                    if (fuzzyContentOptDir7)
                    {
                        scanSettings.ScanFileContent = true;
                        scanSettings.FileScanContentDirectories.Add(txtDir7.Text);
                    }
                }

                // The scan is of directory 7 alone; no other optional directories are added.
                ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
                if (scanResult.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }
        #endregion

        #region btnScanIExplorer_Click

        /// <summary>
        /// Scans Internet Explorer favourites from ieWebFavDir. FileScanDirectories is created but
        /// left empty.
        /// </summary>
        private void btnScanIExplorer_Click(object sender, EventArgs e)
        {
            ToggleButtonsForScanRunning(true);

            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>(3);

            //Now set the directory to be scanned by the user preferences:
            if (chkIEScan.Checked)
            {
                scanSettings.IEFavoritesScanDirectory = ieWebFavDir;
                // Inside this branch the checkbox is ticked, so the flag is always true here.
                scanSettings.ScanIEFavorites = chkIEScan.Checked;

                ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
                // The label changes only if ScanManager started the scan.
                if (scanResult.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }
        #endregion

        #region btnScanChrome_Click

        /// <summary>
        /// Chrome favourites need no directory here; setting the flag is enough to request them.
        /// </summary>
        private void btnScanChrome_Click(object sender, EventArgs e)
        {
            ToggleButtonsForScanRunning(true);

            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>(3);

            //Now set the directory to be scanned by the user preferences:
            if (chkChromeScan.Checked)
            {
                scanSettings.ScanChromeFavorites = true;

                // No fuzzy-content settings apply to this source.
                ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
                if (scanResult.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }
        #endregion

        #region btnScanFireFox_Click

        /// <summary>
        /// Firefox favourites are requested by flag only, like Chrome.
        /// </summary>
        private void btnScanFireFox_Click(object sender, EventArgs e)
        {
            ToggleButtonsForScanRunning(true);

            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>(3);

            //Now set the directory to be scanned by the user preferences:
            if (chkFirefoxScan.Checked)
            {
                scanSettings.ScanFirefoxFavorites = true;

                // The label is updated only when the scan started.
                ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
                if (scanResult.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }
        #endregion

        #region btnScanContacts_Click

        /// <summary>
        /// Outlook contacts are requested by flag only, with no content option.
        /// </summary>
        private void btnScanContacts_Click(object sender, EventArgs e)
        {
            ToggleButtonsForScanRunning(true);

            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>(3);

            //Now set the directory to be scanned by the user preferences:
            if (chkContactsScan.Checked)
            {
                scanSettings.ScanOutlookContacts = true;

                // The label is updated only when the scan started.
                ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
                if (scanResult.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }
        #endregion

        #region btnScanCalendar_Click

        /// <summary>
        /// Calendar scans can include content. This is controlled by the global switch and
        /// FuzzyContentCalendar together.
        /// </summary>
        private void btnScanCalendar_Click(object sender, EventArgs e)
        {
            ToggleButtonsForScanRunning(true);

            DatabaseSetting databaseSetting = null;
            databaseSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            bool useAikinFuzzyContentSearch = Convert.ToBoolean(databaseSetting.Value);
            databaseSetting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentCalendar");
            bool fuzzyContentCalendar = Convert.ToBoolean(databaseSetting.Value);

            ScanSettings scanSettings = new ScanSettings();
            scanSettings.FileScanDirectories = new List<string>(3);

            //Now set the directory to be scanned by the user preferences:
            if (chkOutlookCalendar.Checked)
            {
                // Content scanning is a separate flag on top of the calendar scan, not a directory
                // list.
                scanSettings.ScanOutlookCalendar = true;

                if (useAikinFuzzyContentSearch)
                {
                    if (fuzzyContentCalendar)
                    {
                        // Set only when both the global switch and the calendar switch are true.
                        scanSettings.ScanCalendarContent = true;
                    }
                }

                ScanResult scanResult = ScanManager.Instance.StartNewScan(scanSettings, true, true);
                // The label is updated only when the scan started.
                if (scanResult.Started)
                {
                    lblScanStatus.Text = "Scan in progress...";
                    lblScanStatus.ForeColor = scanInProgressColor;
                }
            }
        }
        #endregion

        #endregion
    }
}
