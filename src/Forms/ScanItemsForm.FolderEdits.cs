/*
 * Handles edits to two scan-directory text boxes and the sync-directory checkbox on the scan items
 * form, and stores the results in database settings through DataManager. When a directory box
 * loses focus with a new, non-empty value, the path is validated. A valid path is converted to a
 * UNC path if it is on a network drive, written back to the box and its opt field, and marked for
 * scanning. An invalid path shows each validation message and reverts the box and checkbox to
 * prevDirVal and prevDirWasChecked, which both directory handlers share. Clearing a box unchecks
 * it and stores an empty directory with the scan flag FALSE.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.Data.FileSystem;

namespace DorneRix.Akin.Forms
{
    /// <summary>
    /// Form used to edit scan items.
    /// </summary>
    public partial class ScanItemsForm : AkinFormBase
    {
        #region Event Handlers

        /// <summary>
        /// Event handler for the leave event of the directory text box.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void txtDir8_Leave(object sender, EventArgs e)
        {
            // Runs only when the text is non-empty and differs from prevDirVal, so a non-empty
            // value equal to prevDirVal leaves the box, checkbox and settings untouched.
            // prevDirVal is also read by txtDir9_Leave, so it holds whichever value it was last
            // given.
            if (!string.IsNullOrEmpty(this.txtDir8.Text) && this.txtDir8.Text != prevDirVal)
            {
                DirectoryValidationResult validationResult = FileOperations.ValidateSelectedDirectory(this.txtDir8.Text, true, true);

                // A valid result can still carry messages, and these are shown below as warnings
                // rather than errors.
                if (validationResult.IsValid)
                {
                    // Called before the box is rewritten with any resolved UNC path, so at this
                    // point the box still holds the typed value.
                    WriteUserDirectoriesToTempFile();

                    if (validationResult.ValidationMessages.Count > 0)
                    {
                        foreach (string message in validationResult.ValidationMessages)
                        {
                            new UserMessage("Warning!", message, true, false);
                        }
                    }

                    string directory = this.txtDir8.Text;

                    // Check if directory is a network drive.
                    if (FileOperations.IsNetworkDrive(directory))
                    {
                        // The mapped-drive path is replaced by its resolved form before it is
                        // shown and stored.
                        directory = MappedDriveResolver.ResolveToUNC(directory);
                    }

                    this.txtDir8.Text = directory;
                    // optDir8 is read back from the box after the resolved path is written, so
                    // both hold the same string.
                    optDir8 = this.txtDir8.Text;

                    this.chkScanDir8.Checked = true;

                    // A successful edit always marks the directory for scanning, whatever the
                    // checkbox's earlier state.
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

                    // The box and checkbox are restored, while the stored directory becomes the
                    // restored value and OptDir8ScanSelected is written as FALSE whatever
                    // prevDirWasChecked holds.
                    this.txtDir8.Text = prevDirVal;
                    this.chkScanDir8.Checked = prevDirWasChecked;

                    // Reset settings.
                    DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", this.txtDir8.Text, "OptDir8");
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir8ScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
            else if (string.IsNullOrEmpty(this.txtDir8.Text))
            {
                // Reached only for an empty box: the empty string is stored as the OptDir8
                // directory and the scan flag is cleared.
                this.chkScanDir8.Checked = false;

                // Reset settings.
                DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", this.txtDir8.Text, "OptDir8");
                DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir8ScanSelected", "FALSE");
                DataManager.Instance.SaveDatabaseSettings();
            }
        }

        /// <summary>
        /// Same flow as txtDir8_Leave, using txtDir9, chkScanDir9, optDir9 and the OptDir9 keys,
        /// and sharing prevDirVal and prevDirWasChecked with that handler.
        /// </summary>
        private void txtDir9_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtDir9.Text) && this.txtDir9.Text != prevDirVal)
            {
                DirectoryValidationResult validationResult = FileOperations.ValidateSelectedDirectory(this.txtDir9.Text, true, true);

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

                    string directory = this.txtDir9.Text;

                    // Check if directory is a network drive.
                    if (FileOperations.IsNetworkDrive(directory))
                    {
                        directory = MappedDriveResolver.ResolveToUNC(directory);
                    }

                    this.txtDir9.Text = directory;
                    optDir9 = this.txtDir9.Text;

                    this.chkScanDir9.Checked = true;

                    SaveOptDir9Setting(this.chkScanDir9.Checked, false);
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

                    this.txtDir9.Text = prevDirVal;
                    this.chkScanDir9.Checked = prevDirWasChecked;

                    // Reset settings.
                    DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", this.txtDir9.Text, "OptDir9");
                    DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir9ScanSelected", "FALSE");
                    DataManager.Instance.SaveDatabaseSettings();
                }
            }
            else if (string.IsNullOrEmpty(this.txtDir9.Text))
            {
                this.chkScanDir9.Checked = false;

                // Reset settings.
                DataManager.Instance.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", this.txtDir9.Text, "OptDir9");
                DataManager.Instance.WriteDatabaseSettingValueToKey("OptDir9ScanSelected", "FALSE");
                DataManager.Instance.SaveDatabaseSettings();
            }
        }

        /// <summary>
        /// Keeps the SyncDir setting and DataManager.Instance.SyncDir in step with the checkbox,
        /// taking the path from txtDir6.
        /// </summary>
        private void chkSyncDir_CheckedChanged(object sender, EventArgs e)
        {
            // Writes are skipped while populatingControls is set, so setting Checked during
            // population does not rewrite the saved value.
            if (!populatingControls)
            {
                // If the box is checked but txtDir6 is empty or not an existing directory, neither
                // branch runs and SyncDir keeps its earlier value.
                if (this.chkSyncDir.Checked && !string.IsNullOrEmpty(this.txtDir6.Text) && Directory.Exists(this.txtDir6.Text))
                {
                    DataManager.Instance.WriteDatabaseSettingValueToKey("SyncDir", this.txtDir6.Text);
                    DataManager.Instance.SaveDatabaseSettings();

                    // The in-memory value is set after the save, so it matches what was just
                    // stored.
                    DataManager.Instance.SyncDir = this.txtDir6.Text;
                }
                else if (!this.chkSyncDir.Checked)
                {
                    // Unchecking stores an empty string, and the in-memory value is cleared to
                    // match.
                    DataManager.Instance.WriteDatabaseSettingValueToKey("SyncDir", "");
                    DataManager.Instance.SaveDatabaseSettings();

                    DataManager.Instance.SyncDir = string.Empty;
                }
            }
        }

        /// <summary>
        /// Event handler for the lblCloseMessage_Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void lblCloseMessage_Click(object sender, EventArgs e)
        {
            this.panelMessage.Visible = false;
        }

        #endregion

        #region Form Dispose

        /// <summary>
        /// Overridden method for disposing resources used on the form.
        /// </summary>
        /// <param name="disposing">True if disposing is being signaled, false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose call (disposing
            // true), not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
