/*
 * Edits one scan setting object in place through a dialog whose sections depend on the object's
 * runtime type. Directory settings show allowed and ignored file-type lists, per-type settings and
 * ignored sub-directories, while file and content settings show only the content panel in a
 * shortened window. The constructor picks the layout and title, Load pauses ScanManager's
 * automatic scanning and fills the controls, and FormClosing puts the earlier pause state back.
 * Change and Leave handlers write each edit straight into the settings object, with
 * populatingControls keeping the initial fill from echoing back. The grids disable user-added
 * rows, so the code appends a blank trailing row that the user types or browses into.
 */
namespace DorneRix.Akin.Forms
{
    using DorneRix.Akin.CommonOperationsAndControls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DorneRix.Akin.Engine.AutomatedScan;
    using DorneRix.Akin.Engine.Data;
    using CommonTypes.Settings;
    using WCFSharedContracts;
    using CommonTypes.SortingAndCompare;

    /// <summary>
    /// Dialog built on AkinFormBase, which supplies FormTitle, AllowResize and the header and body
    /// panels used here. There is no Save or Cancel: the caller's settings object is changed as the
    /// user edits, so the caller sees the changes once the dialog closes.
    /// </summary>
    public class ScanItemSettings : AkinFormBase 
    {
        /// <summary>
        /// Column of the path in grdIgnoreFileDirs (1 is Browse, 2 is X).
        /// </summary>
        private const int ScanDirPathColIndex = 0;

        private List<string> dirsToScan = new List<string>(2);
        /// <summary>
        /// The object being edited, held by reference, so every handler's write lands directly in
        /// the caller's settings.
        /// </summary>
        private ScanSettingBase settings;
        /// <summary>
        /// True only while PopulateControls runs. Assigning Checked raises CheckedChanged, and the
        /// handlers skip writing while this is set, so loading values does not write them back.
        /// </summary>
        private bool populatingControls = false;
        private string prevDirVal = string.Empty;
        /// <summary>
        /// Path that the current ignore-directory cell held before the edit, or null for an empty
        /// cell. CellValueChanged uses it to decide between adding a new directory and replacing or
        /// removing an old one, so it must be captured before the cell value changes.
        /// </summary>
        private string prevDirPathVal;
        private ToolTip toolTip = new ToolTip();
        private ScanStatus scanStatus;
        private bool runRebuild = false;
        /// <summary>
        /// ScanManager's SuppressScan value as found at Load, so FormClosing can restore it rather
        /// than forcing it to false.
        /// </summary>
        private bool suppressScanBefore;

        /// <summary>
        /// Stores the settings and sets the default size used by the directory layout. For other
        /// types, SetVisibleEnabledControls shrinks the height. A null or empty title is stored as
        /// an empty string so SetVisibleEnabledControls can replace it with a type-specific
        /// default.
        /// </summary>
        public ScanItemSettings(ScanSettingBase setSettings, string setTitle) 
        {
            InitializeComponent();

            if (!string.IsNullOrEmpty(setTitle))
            {
                this.FormTitle = setTitle;
            }
            else
            {
                this.FormTitle = string.Empty;
            }

            // The settings must be assigned before SetVisibleEnabledControls, which branches on
            // their runtime type.
            this.settings = setSettings;
            // 690 by 635 fits every section of the directory layout. Non-directory types reduce
            // Height to 220 further down.
            this.Width = 690;
            this.Height = 635;
            
            this.SetVisibleEnabledControls();
            this.AllowResize = false;
        }

        /// <summary>
        /// Shows and enables the controls that apply to the settings' runtime type, since the
        /// designer starts most of them hidden or disabled. Because `is` also matches derived
        /// types, an object that passes several tests takes the first matching branch, so the order
        /// of these branches decides which layout is used. PopulateControls and the write-back
        /// handlers use the same order.
        /// </summary>
        private void SetVisibleEnabledControls()
        {
            if (this.settings is ScanDirSetting)
            {
                if (string.IsNullOrEmpty(this.FormTitle))
                {
                    this.FormTitle = "File Directory Scan Settings";
                }

                // The designer creates txtMaxNumItems disabled. Only the directory and Outlook
                // email branches enable it.
                this.txtMaxNumItems.Enabled = true;
                this.panelContentSettings.Visible = true;
                this.lblTopNTermsPrefix.Visible = true;
                this.txtTopNTerms.Visible = true;
                this.lblTopNTermsSuffix.Visible = true;
                this.chkEnableContentScan.Enabled = true;

                // The allowed and ignored type panels are shown side by side with lblOR between
                // them, reflecting that only one of the two lists may hold entries.
                this.panelAllowedFileTypes.Visible = true;
                this.lblOR.Visible = true;
                this.panelIgnoreFileTypes.Visible = true;

                this.panelFileTypeSpecificSettings.Visible = true;
                this.panelIgnoreFileDirs.Visible = true;
            }
            else if (this.settings is CloudSyncDirSetting)
            {
                if (string.IsNullOrEmpty(this.FormTitle))
                {
                    this.FormTitle = "Cloud Sync Directory Scan Settings";
                }
            }
            else if (this.settings is FileScanSettingMSExcel)
            {
                if (string.IsNullOrEmpty(this.FormTitle))
                {
                    this.FormTitle = "MS Excel File Scan Settings";
                }

                this.panelContentSettings.Visible = true;
                this.lblTopNRowsPrefix.Visible = true;
                this.txtTopNRows.Visible = true;
                this.lblTopNRowsSuffix.Visible = true;
                this.chkEnableContentScan.Enabled = true;

                // A height of 220 with Close moved to y 130 leaves only the item count and the
                // content panel (y 49 to 181) in view. The file-type and sub-directory panels
                // below are cut off even though they stay in the control tree.
                this.Height = 220;
                this.btnClose.Location = new Point(this.btnClose.Location.X, 130);
            }
            else if (this.settings is FileScanSettingMSWord)
            {
                if (string.IsNullOrEmpty(this.FormTitle))
                {
                    this.FormTitle = "MS Word File Scan Settings";
                }

                this.panelContentSettings.Visible = true;
                this.chkSubtitles.Visible = true;
                this.chkHighlighted.Visible = true;
                this.chkItalic.Visible = true;
                this.chkHeadings.Visible = true;
                this.chkBold.Visible = true;
                this.chkEnableContentScan.Enabled = true;

                this.Height = 220;
                this.btnClose.Location = new Point(this.btnClose.Location.X, 130);
            }
            else if (this.settings is FileScanSetting)
            {
                if (string.IsNullOrEmpty(this.FormTitle))
                {
                    this.FormTitle = "File Scan Settings";
                }

                this.panelContentSettings.Visible = true;
                this.chkEnableContentScan.Enabled = true;

                this.Height = 220;
                this.btnClose.Location = new Point(this.btnClose.Location.X, 130);
            }
            else if (this.settings is ContentScanSettingOutlookEmail)
            {
                if (string.IsNullOrEmpty(this.FormTitle))
                {
                    this.FormTitle = "Outlook Email File Scan Settings";
                }

                this.txtMaxNumItems.Enabled = true;
                this.panelContentSettings.Visible = true;
                this.chkAllOutlookAccounts.Visible = true;
                this.chkDeletedEmail.Visible = true;
                this.chkAllOutlookAccounts.Visible = true;
                this.chkEnableContentScan.Enabled = true;

                // If Outlook is not usable, the Outlook controls are still shown with their stored
                // values but are disabled, so nothing can be changed.
                if (!GlobalsAkin.OutlookInstallIsGood)
                {
                    this.txtMaxNumItems.Enabled = false;
                    this.panelContentSettings.Enabled = false;
                    this.chkAllOutlookAccounts.Enabled = false;
                    this.chkDeletedEmail.Enabled = false;
                    this.chkAllOutlookAccounts.Enabled = false;
                    this.chkEnableContentScan.Enabled = false;
                }
                
                this.Height = 220;
                this.btnClose.Location = new Point(this.btnClose.Location.X, 130);

            }
            else if (this.settings is ContentScanSettingOutlook)
            {
                if (string.IsNullOrEmpty(this.FormTitle))
                {
                    this.FormTitle = "Outlook Scan Settings";
                }

                this.panelContentSettings.Visible = true;
                this.chkAllOutlookAccounts.Visible = true;
                this.chkEnableContentScan.Enabled = true;
                
                // Same rule as the email branch: the settings are shown but locked when Outlook is
                // not usable.
                if (!GlobalsAkin.OutlookInstallIsGood)
                {
                    this.panelContentSettings.Enabled = false;
                    this.chkAllOutlookAccounts.Enabled = false;
                    this.chkEnableContentScan.Enabled = false;
                }

                this.Height = 220;
                this.btnClose.Location = new Point(this.btnClose.Location.X, 130);
            }
            else if (this.settings is ContentScanSetting)
            {
                if (string.IsNullOrEmpty(this.FormTitle))
                {
                    this.FormTitle = "Content Scan Settings";
                }

                this.panelContentSettings.Visible = true;
                // Only this branch sets chkEnableContentScan.Visible. The designer does not hide
                // it, so in the other branches it is already visible and only needs enabling.
                this.chkEnableContentScan.Visible = true;
                this.chkEnableContentScan.Enabled = true;
                this.Height = 220;
                this.btnClose.Location = new Point(this.btnClose.Location.X, 130);
            }
        }

        /// <summary>
        /// Runs once when the form is first shown, after the constructor has laid out the controls.
        /// Controls are filled here rather than in the constructor.
        /// </summary>
        private void ScanItemSettings_Load(object sender, EventArgs e)
        {
            // Automatic scanning is held off for as long as the dialog is open. FormClosing puts
            // back the value found here, so a parent window's suppression stays.
            this.suppressScanBefore = ScanManager.Instance.SuppressScan;
            ScanManager.Instance.SuppressScan = true;
            // Filling happens after SuppressScan is set, so no automatic scan runs while the
            // controls are being loaded.
            this.PopulateControls();
        }

        #region Methods

        #region Populate Controls Methods

        /// <summary>
        /// Copies values from the settings into the controls, using the same type order as
        /// SetVisibleEnabledControls. Directory settings take their content options from
        /// FileScanSettingsAllTypesGeneric, while the file-scan types use their embedded
        /// ContentScanSettings. Controls for hidden sections may still be filled; for example,
        /// txtTopNTerms is set for Word settings, which is harmless because it stays invisible.
        /// </summary>
        private void PopulateControls()
        {
            // Set first, so the CheckedChanged handlers fired by the assignments below do not
            // write the values back into the settings.
            this.populatingControls = true;

            if (this.settings is ScanDirSetting)
            {
                ScanDirSetting scanDirSet = (ScanDirSetting)this.settings;
                this.txtMaxNumItems.Text = scanDirSet.MaxNumItems.ToString();
                // The directory's enable flag and term count come from the generic all-types
                // settings, which is also where chkEnableContentScan_CheckedChanged and
                // txtTopNTerms_Leave write them.
                this.chkEnableContentScan.Checked = scanDirSet.FileScanSettingsAllTypesGeneric.ContentScanSettings.EnableContentScan;
                this.txtTopNTerms.Text = scanDirSet.FileScanSettingsAllTypesGeneric.ContentScanSettings.IndexTopNTerms.ToString();

                this.PopulateAllowedFileTypes(scanDirSet);
                this.PopulateExcludeFileTypes(scanDirSet);
                this.PopulateFileTypeSpecificSettings(scanDirSet);
                this.PopulateExcludedSubDirectories(scanDirSet);
            }
            else if (this.settings is CloudSyncDirSetting)
            {
            }
            else if (this.settings is FileScanSettingMSExcel)
            {
                FileScanSettingMSExcel excelSetting = (FileScanSettingMSExcel)this.settings;
                this.chkEnableContentScan.Checked = excelSetting.ContentScanSettings.EnableContentScan;
                this.txtTopNTerms.Text = excelSetting.ContentScanSettings.IndexTopNTerms.ToString();
                // The cast to ContentScanSettingMSExcel throws InvalidCastException if the
                // embedded settings are of another type. The Word branch relies on the same kind
                // of cast.
                this.txtTopNRows.Text = ((ContentScanSettingMSExcel)excelSetting.ContentScanSettings).IndexTopNRows.ToString();
            }
            else if (this.settings is FileScanSettingMSWord)
            {
                FileScanSettingMSWord wordSetting = (FileScanSettingMSWord)this.settings;
                this.chkEnableContentScan.Checked = wordSetting.ContentScanSettings.EnableContentScan;
                this.txtTopNTerms.Text = wordSetting.ContentScanSettings.IndexTopNTerms.ToString();
                this.chkSubtitles.Checked = ((ContentScanSettingMSWord)wordSetting.ContentScanSettings).IndexSubtitles;
                this.chkHeadings.Checked = ((ContentScanSettingMSWord)wordSetting.ContentScanSettings).IndexHeadings;
                this.chkHighlighted.Checked = ((ContentScanSettingMSWord)wordSetting.ContentScanSettings).IndexHighlighted;
                this.chkBold.Checked = ((ContentScanSettingMSWord)wordSetting.ContentScanSettings).IndexBold;
                this.chkItalic.Checked = ((ContentScanSettingMSWord)wordSetting.ContentScanSettings).IndexItalic;
            }
            else if (this.settings is FileScanSetting)
            {
                FileScanSetting fileSetting = (FileScanSetting)this.settings;
                this.chkEnableContentScan.Checked = fileSetting.ContentScanSettings.EnableContentScan;
                this.txtTopNTerms.Text = fileSetting.ContentScanSettings.IndexTopNTerms.ToString();
            }
            else if (this.settings is ContentScanSettingOutlookEmail)
            {
                ContentScanSettingOutlookEmail emailSetting = (ContentScanSettingOutlookEmail)this.settings;

                this.txtMaxNumItems.Text = emailSetting.MaxNumItems.ToString();
                this.chkEnableContentScan.Checked = emailSetting.EnableContentScan;
                this.txtTopNTerms.Text = emailSetting.IndexTopNTerms.ToString();
                // The Outlook email branch loads both Outlook check boxes. The plain Outlook
                // branch below has no deleted-items option.
                this.chkAllOutlookAccounts.Checked = emailSetting.FuzzyContentAllAccounts;
                this.chkDeletedEmail.Checked = emailSetting.FuzzyContentDeletedEmailItems;
            }
            else if (this.settings is ContentScanSettingOutlook)
            {
                ContentScanSettingOutlook setting = (ContentScanSettingOutlook)this.settings;

                this.txtMaxNumItems.Text = setting.MaxNumItems.ToString();
                this.chkEnableContentScan.Checked = setting.EnableContentScan;
                this.txtTopNTerms.Text = setting.IndexTopNTerms.ToString();
                this.chkAllOutlookAccounts.Checked = setting.FuzzyContentAllAccounts;
            }
            else if (this.settings is ContentScanSetting)
            {
                ContentScanSetting setting = (ContentScanSetting)this.settings;

                this.txtMaxNumItems.Text = setting.MaxNumItems.ToString();
                this.chkEnableContentScan.Checked = setting.EnableContentScan;
                this.txtTopNTerms.Text = setting.IndexTopNTerms.ToString();
            }

            // From here on, control changes are treated as user edits and written into the
            // settings.
            this.populatingControls = false;
        }

        /// <summary>
        /// Fills grdAllowFileTypes from the comma-separated AllowedFileTypes string. For example,
        /// "pdf, docx" becomes the rows "PDF" and "DOCX", each trimmed, upper-cased and read-only,
        /// so stored entries can only be deleted, not edited. An empty or null string adds no rows.
        /// </summary>
        private void PopulateAllowedFileTypes(ScanDirSetting scanDirSet)
        {
            if (!string.IsNullOrEmpty(scanDirSet.AllowedFileTypes))
            {
                string[] split = scanDirSet.AllowedFileTypes.Split(',');

                foreach (string item in split)
                {
                    int index = this.grdAllowFileTypes.Rows.Add();
                    this.grdAllowFileTypes.Rows[index].Cells[0].Value = item.Trim().ToUpperInvariant();
                    this.grdAllowFileTypes.Rows[index].Cells[0].ReadOnly = true;
                }
            }

            // The trailing blank row is the only place a new type can be entered, because
            // AllowUserToAddRows is off in the designer.
            this.grdAllowFileTypes.Rows.Add();
            // Cleared so that no cell appears selected when the dialog opens.
            this.grdAllowFileTypes.ClearSelection();
        }

        /// <summary>
        /// Same as PopulateAllowedFileTypes, but for IgnoreFileTypes and grdExcludeFileTypes, again
        /// ending with a blank row for new entries.
        /// </summary>
        private void PopulateExcludeFileTypes(ScanDirSetting scanDirSet)
        {
            if (!string.IsNullOrEmpty(scanDirSet.IgnoreFileTypes))
            {
                string[] split = scanDirSet.IgnoreFileTypes.Split(',');

                foreach (string item in split)
                {
                    int index = this.grdExcludeFileTypes.Rows.Add();
                    this.grdExcludeFileTypes.Rows[index].Cells[0].Value = item.Trim().ToUpperInvariant();
                    this.grdExcludeFileTypes.Rows[index].Cells[0].ReadOnly = true;
                }
            }

            this.grdExcludeFileTypes.Rows.Add();
            this.grdExcludeFileTypes.ClearSelection();
        }

        /// <summary>
        /// Lists the per-type settings sorted by title, one row each, with the setting object kept
        /// in the row's Tag so the Enable check box can later be written back to it. A null or
        /// empty dictionary leaves only the blank trailing row.
        /// </summary>
        private void PopulateFileTypeSpecificSettings(ScanDirSetting scanDirSet)
        {
            if (scanDirSet.FileScanSettingsSpecifcByType != null && scanDirSet.FileScanSettingsSpecifcByType.Count > 0)
            {
                FileScanSetting lastInList = null;
                // Sorting a list copy leaves the dictionary untouched. ScanSettingByTitleAscSort
                // orders by the settings' titles.
                List<FileScanSetting> listTypeSettings = scanDirSet.FileScanSettingsSpecifcByType.Values.ToList();
                listTypeSettings.Sort(new ScanSettingByTitleAscSort());

                foreach (FileScanSetting setting in listTypeSettings)
                {
                    // Compares by reference with the previous item, so the same object reached
                    // under several dictionary keys is listed once when its entries end up
                    // adjacent after sorting.
                    if (setting != lastInList)
                    {
                        int index = this.grdFileTypeSpecificSettings.Rows.Add();

                        this.grdFileTypeSpecificSettings.Rows[index].Cells[0].Value = setting.Enabled;
                        this.grdFileTypeSpecificSettings.Rows[index].Cells[1].Value = setting.Title;
                        this.grdFileTypeSpecificSettings.Rows[index].Cells[2].Value = setting.FileExtensions;
                        // The Tag links the row to the live setting object. CellEndEdit uses it to
                        // write the Enable column back, and rows without a Tag, such as new ones,
                        // are not written.
                        this.grdFileTypeSpecificSettings.Rows[index].Tag = setting;
                        
                        if (setting.Locked)
                        {
                            this.grdFileTypeSpecificSettings.Rows[index].Cells[4].ReadOnly = true;
                        }
                    }

                    lastInList = setting;
                }
            }
            
            this.grdFileTypeSpecificSettings.Rows.Add();
            this.grdFileTypeSpecificSettings.ClearSelection();
        }

        /// <summary>
        /// Fills grdIgnoreFileDirs with a sorted copy of IgnoreDirectories, leaving the stored list
        /// order unchanged, then adds a blank row for browsing or typing a new folder. Because
        /// populatingControls is still true, the CellValueChanged events raised by these
        /// assignments change nothing.
        /// </summary>
        private void PopulateExcludedSubDirectories(ScanDirSetting scanDirSet)
        {
            if (scanDirSet.IgnoreDirectories != null && scanDirSet.IgnoreDirectories.Count > 0)
            {
                List<string> ignoredDirs = scanDirSet.IgnoreDirectories.ToList();
                ignoredDirs.Sort();

                foreach (string dir in ignoredDirs)
                {
                    int index = this.grdIgnoreFileDirs.Rows.Add();
                    this.grdIgnoreFileDirs.Rows[index].Cells[ScanDirPathColIndex].Value = dir;
                }
            }

            this.grdIgnoreFileDirs.Rows.Add();
            this.grdIgnoreFileDirs.ClearSelection();
        }

        #endregion

        /// <summary>
        /// Click handler for grdIgnoreFileDirs, by column. Browse and delete also update the
        /// folder's list of ignored sub-directories.
        /// </summary>
        private void grdIgnoreFileDirs_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click has row index -1 and has no row to act on.
            if (e.RowIndex < 0)
                return;
            switch (e.ColumnIndex)
            {
                // Browse button column.
                case 1:
                    object setObject = this.grdIgnoreFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value;
                    
                    // An empty cell clears prevDirPathVal, so the chosen folder is added rather
                    // than replacing a directory.
                    if (setObject == null || setObject.ToString() == string.Empty)
                    {
                        this.prevDirPathVal = null;
                    }
                    else
                    {
                        this.prevDirPathVal = setObject.ToString();
                    }

                    // Cleared before showing the dialog, so a cancelled dialog leaves SelectedPath
                    // empty and the row is left unchanged.
                    this.folderBrowserDialog1.SelectedPath = string.Empty;
                    this.folderBrowserDialog1.ShowDialog();

                    if (!string.IsNullOrEmpty(this.folderBrowserDialog1.SelectedPath))
                    {
                        // Assigning the path raises CellValueChanged, which replaces prevDirPathVal
                        // by this folder in the ignored list. prevDirPathVal must therefore be
                        // captured, as above, before this line runs.
                        this.grdIgnoreFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value = this.folderBrowserDialog1.SelectedPath;

                        // CellValueChanged has usually already appended a row at this point, which
                        // makes this test false. If CellValueChanged refused the path, for
                        // instance because it was already listed, the count is unchanged. In that
                        // case a blank row is added here, and the refused path stays visible in
                        // the grid.
                        if (e.RowIndex == this.grdIgnoreFileDirs.Rows.Count - 1)
                        {
                            this.grdIgnoreFileDirs.Rows.Add();
                        }
                    }

                    break;
                // Delete (X) button column: the directory is removed from the settings, then the
                // row is removed.
                case 2:

                    // An empty row skips the list removal and shows no message. A path that
                    // List.Remove does not find, using ordinal string equality, triggers the
                    // message.
                    if (this.grdIgnoreFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value != null
                        && this.grdIgnoreFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value.ToString() != string.Empty
                        && !((ScanDirSetting)this.settings).IgnoreDirectories.Remove(this.grdIgnoreFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value.ToString()))
                    {
                        MessageBox.Show("Directory not found! " + this.grdIgnoreFileDirs.Rows[e.RowIndex].Cells[ScanDirPathColIndex].Value.ToString());
                    }

                    // The row is removed even when the list did not hold the directory.
                    this.grdIgnoreFileDirs.Rows.Remove(this.grdIgnoreFileDirs.Rows[e.RowIndex]);

                    // If the grid is left with no rows, one blank row is put back so there is
                    // still somewhere to browse or type.
                    if (this.grdIgnoreFileDirs.Rows.Count < 1)
                    {
                        this.grdIgnoreFileDirs.Rows.Add();
                    }

                    break;
            }
        }

        private void grdIgnoreFileDirs_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Pushes path edits to the folder's list of ignored sub-directories: a new path is added
        /// or replaces the one the cell held, an emptied cell removes it.
        /// </summary>
        private void grdIgnoreFileDirs_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, and rows filled by PopulateControls are no edits.
            if (e.RowIndex > -1 && !this.populatingControls)
            {
                // A live reference to the settings' list, so Add and Remove below change the saved
                // settings directly. The cast assumes a directory setting, the only type whose
                // panel is visible.
                List<string> ignoredDirs = ((ScanDirSetting)this.settings).IgnoreDirectories;
                switch (e.ColumnIndex)
                {
                    case ScanItemSettings.ScanDirPathColIndex:

                        if (this.grdIgnoreFileDirs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null
                            || this.grdIgnoreFileDirs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == string.Empty)
                        {
                            // The path was cleared, so the directory held before the edit is
                            // removed from the list. A row that was already empty, with
                            // prevDirPathVal null, does nothing.
                            if (this.prevDirPathVal != null
                                && !ignoredDirs.Remove(this.prevDirPathVal))
                            {
                                MessageBox.Show("Directory could not be found! " + this.prevDirPathVal);
                            }
                        }
                        else
                        {
                            bool success = false;
                            // For example, if the list is {C:\A, C:\B} and the row held C:\A,
                            // entering C:\C removes C:\A and adds C:\C. Entering C:\B fails the
                            // Contains test and leaves the list unchanged. If the Remove fails,
                            // nothing is added either.
                            string newDir = this.grdIgnoreFileDirs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                            // For a row that held no path, prevDirPathVal is null and the path is
                            // only added; a path already in the list is refused.
                            success = !ignoredDirs.Contains(newDir) && (this.prevDirPathVal == null || ignoredDirs.Remove(this.prevDirPathVal));
                            if (success)
                            {
                                ignoredDirs.Add(newDir);
                            }

                            if (!success)
                            {
                                MessageBox.Show("Directory could not be added or replaced! NewDir:" + newDir + " OldDir:" + this.prevDirPathVal);
                            }

                            // A successful entry on the last row appends a fresh blank row,
                            // keeping a spare row at the bottom.
                            if (success && e.RowIndex == this.grdIgnoreFileDirs.Rows.Count - 1)
                            {
                                this.grdIgnoreFileDirs.Rows.Add();
                            }
                        }

                        break;
                    // The Browse and X button columns hold no values to store.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Records the path cell's value as the user enters it, so a later change can find the old
        /// directory in the list. Null means the row was empty.
        /// </summary>
        private void grdIgnoreFileDirs_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == ScanDirPathColIndex)
            {
                if (this.grdIgnoreFileDirs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                {
                    this.prevDirPathVal = this.grdIgnoreFileDirs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                }
                else
                {
                    this.prevDirPathVal = null;
                }
            }
        }

        private void grdIgnoreFileDirs_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // A cell that was already current when the grid got the focus, as the first row's is
            // when the form opens, raises no CellEnter when clicked; its path is captured here.
            this.grdIgnoreFileDirs_CellEnter(sender, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
        }

        #endregion

        /// <summary>
        /// No saving happens here, because every change was already written into the settings
        /// object as it was made.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Restores the suppression state saved at Load, whether the form closes through the button
        /// or otherwise.
        /// </summary>
        private void ScanItemSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            ScanManager.Instance.SuppressScan = this.suppressScanBefore;
        }

        private void grdFileTypeSpecificSettings_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// The allowed and ignored type lists are mutually exclusive. Before an allowed type is
        /// typed while the ignore grid has entries, the user confirms, and No cancels the edit.
        /// Only the ignore grid's first row is checked, as the test for whether it has entries.
        /// Since the populated rows are read-only, this normally fires for the blank trailing row.
        /// </summary>
        private void grdAllowFileTypes_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (this.grdExcludeFileTypes.Rows.Count > 0
                && this.grdExcludeFileTypes.Rows[0].Cells[0].Value != null
                && this.grdExcludeFileTypes.Rows[0].Cells[0].Value.ToString() != string.Empty)
            {
                DialogResult result = MessageBox.Show(
                    "Adding allowed file types will result in the clearing of all the ignore file types. Are you sure you wish to do this?",
                    "Clear the ignore file types?",
                    MessageBoxButtons.YesNo);

                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                    this.grdAllowFileTypes.ClearSelection();
                }
            }
        }

        /// <summary>
        /// Runs when an allowed-type cell is committed. It normalises the value, rebuilds
        /// AllowedFileTypes from all non-empty rows, and clears the ignore list if it had entries.
        /// </summary>
        private void grdAllowFileTypes_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && this.grdAllowFileTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && this.grdAllowFileTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != (object)string.Empty)
            {
                // Normalised to an upper-case extension with '.', ',' and '-' removed, so ".docx"
                // becomes "DOCX" and "tar.gz" becomes "TARGZ". Commas must go because the stored
                // list is comma-separated. The setting is rebuilt from the non-empty rows.
                this.grdAllowFileTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = this.grdAllowFileTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().ToUpperInvariant().Replace(".", string.Empty).Replace(",", string.Empty).Replace("-", string.Empty);
                ((ScanDirSetting)this.settings).AllowedFileTypes = string.Join(",", this.grdAllowFileTypes.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).Where(v => v != string.Empty));

                // Clears the ignore grid to a single blank row and empties IgnoreFileTypes,
                // matching the confirmation given in CellBeginEdit.
                if (this.grdExcludeFileTypes.Rows.Count > 0
                    && this.grdExcludeFileTypes.Rows[0].Cells[0].Value != null
                    && this.grdExcludeFileTypes.Rows[0].Cells[0].Value.ToString() != string.Empty)
                {
                    this.grdExcludeFileTypes.Rows.Clear();
                    this.grdExcludeFileTypes.Rows.Add();
                    this.grdExcludeFileTypes.ClearSelection();
                    ((ScanDirSetting)this.settings).IgnoreFileTypes = string.Empty;
                    // Database settings are saved only on this clearing path. Other edits in this
                    // form just change the in-memory settings.
                    DataManager.Instance.SaveDatabaseSettings();
                }

                // A value committed on the last row appends a new blank row for the next type.
                if (this.grdAllowFileTypes.Rows.Count - 1 == e.RowIndex)
                {
                    this.grdAllowFileTypes.Rows.Add();
                }
            }
        }

        /// <summary>
        /// This and the three Leave handlers below clear their grid's selection, so no cell stays
        /// highlighted once focus moves elsewhere.
        /// </summary>
        private void grdAllowFileTypes_Leave(object sender, EventArgs e)
        {
            this.grdAllowFileTypes.ClearSelection();
        }

        private void grdExcludeFileTypes_Leave(object sender, EventArgs e)
        {
            this.grdExcludeFileTypes.ClearSelection();
        }

        private void grdFileTypeSpecificSettings_Leave(object sender, EventArgs e)
        {
            this.grdFileTypeSpecificSettings.ClearSelection();
        }

        private void grdIgnoreFileDirs_Leave(object sender, EventArgs e)
        {
            this.grdIgnoreFileDirs.ClearSelection();
        }

        /// <summary>
        /// Column 1 is the X button. It removes the row and rebuilds AllowedFileTypes from the rows
        /// that remain.
        /// </summary>
        private void grdAllowFileTypes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                if (e.RowIndex > -1 && this.grdAllowFileTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && this.grdAllowFileTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != string.Empty)
                {
                    // Captured before removal. If the trailing row was removed, a new blank one is
                    // appended so there is still an entry row.
                    int lastRowIndex = this.grdAllowFileTypes.Rows.Count - 1;
                    this.grdAllowFileTypes.Rows.Remove(this.grdAllowFileTypes.Rows[e.RowIndex]);

                    if (lastRowIndex == e.RowIndex)
                    {
                        this.grdAllowFileTypes.Rows.Add();
                    }
                    
                    // Joins the non-empty cells with commas. For example, rows "PDF", blank,
                    // "DOCX" give "PDF,DOCX".
                    string allow = string.Empty;

                    foreach (DataGridViewRow row in this.grdAllowFileTypes.Rows)
                    {
                        if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != string.Empty)
                        {
                            if (row.Index > 0)
                            {
                                allow += ",";
                            }

                            allow += row.Cells[0].Value.ToString();
                        }
                    }

                    ((ScanDirSetting)this.settings).AllowedFileTypes = allow;
                }

                // Clicks on the X column always end with no selection, even when no row was
                // removed.
                this.grdAllowFileTypes.ClearSelection();
            }
        }

        /// <summary>
        /// Same as the allowed-types X handler, but rebuilds IgnoreFileTypes from
        /// grdExcludeFileTypes.
        /// </summary>
        private void grdExcludeFileTypes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                if (e.RowIndex > -1 && this.grdExcludeFileTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && this.grdExcludeFileTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != string.Empty)
                {
                    int lastRowIndex = this.grdExcludeFileTypes.Rows.Count - 1;
                    this.grdExcludeFileTypes.Rows.Remove(this.grdExcludeFileTypes.Rows[e.RowIndex]);

                    if (lastRowIndex == e.RowIndex)
                    {
                        this.grdExcludeFileTypes.Rows.Add();
                    }

                    string exclude = string.Empty;

                    foreach (DataGridViewRow row in this.grdExcludeFileTypes.Rows)
                    {
                        if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != string.Empty)
                        {
                            if (row.Index > 0)
                            {
                                exclude += ",";
                            }

                            exclude += row.Cells[0].Value.ToString();
                        }
                    }

                    ((ScanDirSetting)this.settings).IgnoreFileTypes = exclude;
                }

                this.grdExcludeFileTypes.ClearSelection();
            }
        }

        /// <summary>
        /// Mirror of grdAllowFileTypes_CellEndEdit. It applies the same normalisation, so "tmp" or
        /// ".tmp" both become "TMP", then rebuilds IgnoreFileTypes and clears the allowed list and
        /// grid if they had entries.
        /// </summary>
        private void grdExcludeFileTypes_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && this.grdExcludeFileTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && this.grdExcludeFileTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != (object)string.Empty)
            {
                this.grdExcludeFileTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = this.grdExcludeFileTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().ToUpperInvariant().Replace(".", string.Empty).Replace(",", string.Empty).Replace("-", string.Empty);
                ((ScanDirSetting)this.settings).IgnoreFileTypes = string.Join(",", this.grdExcludeFileTypes.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).Where(v => v != string.Empty));

                if (this.grdAllowFileTypes.Rows.Count > 0 
                    && this.grdAllowFileTypes.Rows[0].Cells[0].Value != null 
                    && this.grdAllowFileTypes.Rows[0].Cells[0].Value.ToString() != string.Empty)
                {
                    this.grdAllowFileTypes.Rows.Clear();
                    this.grdAllowFileTypes.Rows.Add();
                    this.grdAllowFileTypes.ClearSelection();
                    ((ScanDirSetting)this.settings).AllowedFileTypes = string.Empty;
                    // As on the allowed side, database settings are saved only when the other list
                    // is cleared.
                    DataManager.Instance.SaveDatabaseSettings();
                }

                if (this.grdExcludeFileTypes.Rows.Count - 1 == e.RowIndex)
                {
                    this.grdExcludeFileTypes.Rows.Add();
                }
            }
        }

        /// <summary>
        /// Mirror of grdAllowFileTypes_CellBeginEdit. An ignored type may only be started after the
        /// user agrees to clear the allowed types, and only the first allowed row is checked.
        /// </summary>
        private void grdExcludeFileTypes_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (this.grdAllowFileTypes.Rows.Count > 0
                && this.grdAllowFileTypes.Rows[0].Cells[0].Value != null
                && this.grdAllowFileTypes.Rows[0].Cells[0].Value.ToString() != string.Empty)
            {
                DialogResult result = MessageBox.Show(
                    "Adding ignore file types will result in the clearing of all the allowed file types. Are you sure you wish to do this?",
                    "Clear the allowed file types?",
                    MessageBoxButtons.YesNo);

                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                    this.grdExcludeFileTypes.ClearSelection();
                }
            }
        }

        /// <summary>
        /// Runs after a name (column 1) or extensions (column 2) edit. A row needs both. If the
        /// name is missing while extensions are present, or the extensions are missing, the current
        /// cell moves to the missing cell and editing begins. Setting CurrentCell from inside a
        /// cell event can throw InvalidOperationException in DataGridView, which is caught so the
        /// grid stays where it was.
        /// </summary>
        private void grdFileTypeSpecificSettings_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                bool nameIsEmpty = false;

                if (this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[1].Value != null && this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[1].Value.ToString() != string.Empty)
                {
                    // A named trailing row gets a new blank row below it.
                    if (this.grdFileTypeSpecificSettings.Rows.Count - 1 == e.RowIndex)
                    {
                        this.grdFileTypeSpecificSettings.Rows.Add();
                    }
                }
                else
                {
                    nameIsEmpty = true;
                }

                if (this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[2].Value != null && this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[2].Value.ToString() != string.Empty)
                {
                    if (nameIsEmpty)
                    {
                        this.grdFileTypeSpecificSettings.Focus();
                        this.grdFileTypeSpecificSettings.Select();

                        try
                        {
                            // BeginEdit(false) keeps the caret in place rather than selecting the
                            // cell's text.
                            this.grdFileTypeSpecificSettings.CurrentCell = this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[1];
                            this.grdFileTypeSpecificSettings.BeginEdit(false);
                        }
                        catch (InvalidOperationException){}
                    }
                }
                else
                {
                    this.grdFileTypeSpecificSettings.Focus();
                    this.grdFileTypeSpecificSettings.Select();

                    try
                    {
                        this.grdFileTypeSpecificSettings.CurrentCell = this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[2];
                        this.grdFileTypeSpecificSettings.BeginEdit(false);
                    }
                    catch (InvalidOperationException){ }
                }
            }

            // Clearing the name also clears the extensions, so no row keeps extensions without a
            // name.
            if (e.ColumnIndex == 1)
            {
                if (this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[1].Value == null || this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[1].Value.ToString() == string.Empty)
                {
                    this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[2].Value = string.Empty;
                }
            }

            // The Enable box (column 0) of a listed type is written into that type's setting.
            if (e.ColumnIndex == 0 && this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Tag is FileScanSetting)
            {
                ((FileScanSetting)this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Tag).Enabled = Convert.ToBoolean(this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[0].Value);
            }
        }

        /// <summary>
        /// Cancels moving focus out of the grid when the selected cell's row has extensions but no
        /// name, or has no extensions. Only the first selected cell's row is checked, and with no
        /// selection nothing is cancelled. For example, a row named "Images" with an empty
        /// extensions cell sets e.Cancel and keeps focus in the grid.
        /// </summary>
        private void grdFileTypeSpecificSettings_Validating(object sender, CancelEventArgs e)
        {
            int row = -1;
            int col = -1;

            if (this.grdFileTypeSpecificSettings.SelectedCells.Count > 0)
            {
                row = this.grdFileTypeSpecificSettings.SelectedCells[0].RowIndex;
                col = this.grdFileTypeSpecificSettings.SelectedCells[0].ColumnIndex;
            }

            if (row >= 0 && col >= 0)
            {
                bool nameIsEmpty = false;

                if (this.grdFileTypeSpecificSettings.Rows[row].Cells[1].Value != null && this.grdFileTypeSpecificSettings.Rows[row].Cells[1].Value.ToString() != string.Empty)
                {
                    if (this.grdFileTypeSpecificSettings.Rows.Count - 1 == row)
                    {
                        // As in CellEndEdit, a named last row gets a blank row appended.
                        this.grdFileTypeSpecificSettings.Rows.Add();
                    }
                }
                else
                {
                    nameIsEmpty = true;
                }

                if (this.grdFileTypeSpecificSettings.Rows[row].Cells[2].Value != null && this.grdFileTypeSpecificSettings.Rows[row].Cells[2].Value.ToString() != string.Empty)
                {
                    if (nameIsEmpty)
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                } 
            }
        }

        /// <summary>
        /// Leaving the name cell empty also clears that row's extensions, the same rule CellEndEdit
        /// applies.
        /// </summary>
        private void grdFileTypeSpecificSettings_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                if (this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[1].Value == null || this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[1].Value.ToString() == string.Empty)
                {
                    this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[2].Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// Writes the all-accounts option into either Outlook setting type. Other types ignore it,
        /// and changes made while populating are skipped.
        /// </summary>
        private void chkAllOutlookAccounts_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.populatingControls)
            {
                if (this.settings is ContentScanSettingOutlookEmail)
                {
                    ContentScanSettingOutlookEmail save = (ContentScanSettingOutlookEmail)this.settings;
                    save.FuzzyContentAllAccounts = this.chkAllOutlookAccounts.Checked;
                }
                else if (this.settings is ContentScanSettingOutlook)
                {
                    ContentScanSettingOutlook save = (ContentScanSettingOutlook)this.settings;
                    save.FuzzyContentAllAccounts = this.chkAllOutlookAccounts.Checked;
                }
            }
        }

        /// <summary>
        /// Reads the item count when the box loses focus, not on each keystroke. The value is
        /// stored on the base settings object and then mirrored into the embedded content settings
        /// for the file-scan types.
        /// </summary>
        private void txtMaxNumItems_Leave(object sender, EventArgs e)
        {
            int num;
            if (!this.populatingControls && Int32.TryParse(this.txtMaxNumItems.Text, out num))
            {
                // Empty text, or text that is not a whole number within Int32 range, keeps the
                // stored value. Zero means scan all items, as the form's label states.
                this.settings.MaxNumItems = num;

                // Do this hack because of the way the embedded settings are stored...

                if (this.settings is FileScanSettingMSExcel)
                {
                    FileScanSettingMSExcel save = (FileScanSettingMSExcel)this.settings;
                    // The embedded content settings keep their own MaxNumItems, so they are kept
                    // equal to the outer value.
                    save.ContentScanSettings.MaxNumItems = this.settings.MaxNumItems;
                }
                else if (this.settings is FileScanSettingMSWord)
                {
                    FileScanSettingMSWord save = (FileScanSettingMSWord)this.settings;
                    save.ContentScanSettings.MaxNumItems = this.settings.MaxNumItems;
                }
                else if (this.settings is FileScanSetting)
                {
                    FileScanSetting save = (FileScanSetting)this.settings;
                    save.ContentScanSettings.MaxNumItems = this.settings.MaxNumItems;
                }
            }
        }

        /// <summary>
        /// Each type keeps the enable flag in a different place. Directory settings use the generic
        /// all-types content settings, the file-scan types use their embedded ContentScanSettings,
        /// and the Outlook and content types use the object itself. The branch order matches
        /// PopulateControls.
        /// </summary>
        private void chkEnableContentScan_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.populatingControls)
            {
                // Do this hack because of the way the embedded settings are stored...

                if (this.settings is ScanDirSetting)
                {
                    ((ScanDirSetting)this.settings).FileScanSettingsAllTypesGeneric.ContentScanSettings.EnableContentScan = this.chkEnableContentScan.Checked;
                }
                else if (this.settings is FileScanSettingMSExcel)
                {
                    FileScanSettingMSExcel save = (FileScanSettingMSExcel)this.settings;
                    save.ContentScanSettings.EnableContentScan = this.chkEnableContentScan.Checked;
                }
                else if (this.settings is FileScanSettingMSWord)
                {
                    FileScanSettingMSWord save = (FileScanSettingMSWord)this.settings;
                    save.ContentScanSettings.EnableContentScan = this.chkEnableContentScan.Checked;
                }
                else if (this.settings is FileScanSetting)
                {
                    FileScanSetting save = (FileScanSetting)this.settings;
                    save.ContentScanSettings.EnableContentScan = this.chkEnableContentScan.Checked;
                }
                else if (this.settings is ContentScanSettingOutlookEmail)
                {
                    ContentScanSettingOutlookEmail save = (ContentScanSettingOutlookEmail)this.settings;
                    save.EnableContentScan = this.chkEnableContentScan.Checked;
                
                }
                else if (this.settings is ContentScanSettingOutlook)
                {
                    ContentScanSettingOutlook save = (ContentScanSettingOutlook)this.settings;
                    save.EnableContentScan = this.chkEnableContentScan.Checked;
                }
                else if (this.settings is ContentScanSetting)
                {
                    ContentScanSetting save = (ContentScanSetting)this.settings;
                    save.EnableContentScan = this.chkEnableContentScan.Checked;
                }
            }
        }

        /// <summary>
        /// Only the Outlook email settings have a deleted-items option.
        /// </summary>
        private void chkDeletedEmail_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.populatingControls)
            {
                if (this.settings is ContentScanSettingOutlookEmail)
                {
                    ContentScanSettingOutlookEmail save = (ContentScanSettingOutlookEmail)this.settings;
                    save.FuzzyContentDeletedEmailItems = this.chkDeletedEmail.Checked;
                }
            }
        }

        /// <summary>
        /// Parses the term count on leaving the box and writes it wherever each type keeps
        /// IndexTopNTerms, using the same places and order as chkEnableContentScan_CheckedChanged.
        /// </summary>
        private void txtTopNTerms_Leave(object sender, EventArgs e)
        {
            int num;
            if (!this.populatingControls)
            {
                // Do this hack because of the way the embedded settings are stored...

                if (this.settings is ScanDirSetting)
                {
                    // For directory settings the count goes into the generic all-types content
                    // settings that PopulateControls reads it from.
                    if (Int32.TryParse(this.txtTopNTerms.Text, out num))
                    {
                        ((ScanDirSetting)this.settings).FileScanSettingsAllTypesGeneric.ContentScanSettings.IndexTopNTerms = num;
                    }
                }
                else if (this.settings is FileScanSettingMSExcel)
                {
                    FileScanSettingMSExcel save = (FileScanSettingMSExcel)this.settings;

                    // Empty or non-numeric text leaves IndexTopNTerms unchanged. Zero means all
                    // terms, per the label.
                    if (Int32.TryParse(this.txtTopNTerms.Text, out num))
                    {
                        save.ContentScanSettings.IndexTopNTerms = num;
                    }
                }
                else if (this.settings is FileScanSettingMSWord)
                {
                    FileScanSettingMSWord save = (FileScanSettingMSWord)this.settings;

                    if (Int32.TryParse(this.txtTopNTerms.Text, out num))
                    {
                        save.ContentScanSettings.IndexTopNTerms = num;
                    }
                }
                else if (this.settings is FileScanSetting)
                {
                    FileScanSetting save = (FileScanSetting)this.settings;

                    if (Int32.TryParse(this.txtTopNTerms.Text, out num))
                    {
                        save.ContentScanSettings.IndexTopNTerms = num;
                    }
                }
                else if (this.settings is ContentScanSettingOutlookEmail)
                {
                    ContentScanSettingOutlookEmail save = (ContentScanSettingOutlookEmail)this.settings;

                    if (Int32.TryParse(this.txtTopNTerms.Text, out num))
                    {
                        save.IndexTopNTerms = num;
                    }
                }
                else if (this.settings is ContentScanSettingOutlook)
                {
                    ContentScanSettingOutlook save = (ContentScanSettingOutlook)this.settings;

                    if (Int32.TryParse(this.txtTopNTerms.Text, out num))
                    {
                        save.IndexTopNTerms = num;
                    }
                }
                else if (this.settings is ContentScanSetting)
                {
                    ContentScanSetting save = (ContentScanSetting)this.settings;

                    if (Int32.TryParse(this.txtTopNTerms.Text, out num))
                    {
                        save.IndexTopNTerms = num;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the row limit for Excel settings only. The text box is shown for no other type.
        /// </summary>
        private void txtTopNRows_Leave(object sender, EventArgs e)
        {
            int num;
            if (!this.populatingControls)
            {
                // Do this hack because of the way the embedded settings are stored...

                if (this.settings is FileScanSettingMSExcel)
                {
                    FileScanSettingMSExcel save = (FileScanSettingMSExcel)this.settings;

                    // Only Excel settings have a top-N rows value. Zero means all, per the label,
                    // and empty or non-numeric text keeps the stored value.
                    if (Int32.TryParse(this.txtTopNRows.Text, out num))
                    {
                        ((ContentScanSettingMSExcel)save.ContentScanSettings).IndexTopNRows = num;
                    }
                }
            }
        }

        /// <summary>
        /// This and the next four handlers each write one Word formatting option into the embedded
        /// ContentScanSettingMSWord, casting as PopulateControls does. Other types are ignored.
        /// </summary>
        private void chkSubtitles_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.populatingControls)
            {
                // Do this hack because of the way the embedded settings are stored...

                if (this.settings is FileScanSettingMSWord)
                {
                    FileScanSettingMSWord save = (FileScanSettingMSWord)this.settings;
                    ((ContentScanSettingMSWord)save.ContentScanSettings).IndexSubtitles = this.chkSubtitles.Checked;
                }
            }
        }

        private void chkHighlighted_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.populatingControls)
            {
                // Do this hack because of the way the embedded settings are stored...

                if (this.settings is FileScanSettingMSWord)
                {
                    FileScanSettingMSWord save = (FileScanSettingMSWord)this.settings;
                    ((ContentScanSettingMSWord)save.ContentScanSettings).IndexHighlighted = this.chkHighlighted.Checked;
                }
            }
        }

        private void chkItalic_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.populatingControls)
            {
                // Do this hack because of the way the embedded settings are stored...

                if (this.settings is FileScanSettingMSWord)
                {
                    FileScanSettingMSWord save = (FileScanSettingMSWord)this.settings;
                    ((ContentScanSettingMSWord)save.ContentScanSettings).IndexItalic = this.chkItalic.Checked;
                }
            }
        }

        private void chkHeadings_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.populatingControls)
            {
                // Do this hack because of the way the embedded settings are stored...

                if (this.settings is FileScanSettingMSWord)
                {
                    FileScanSettingMSWord save = (FileScanSettingMSWord)this.settings;
                    ((ContentScanSettingMSWord)save.ContentScanSettings).IndexHeadings = this.chkHeadings.Checked;
                }
            }
        }

        private void chkBold_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.populatingControls)
            {
                // Do this hack because of the way the embedded settings are stored...

                if (this.settings is FileScanSettingMSWord)
                {
                    FileScanSettingMSWord save = (FileScanSettingMSWord)this.settings;
                    ((ContentScanSettingMSWord)save.ContentScanSettings).IndexBold = this.chkBold.Checked;
                }
            }
        }

        /// <summary>
        /// Entering the extensions cell of a row with no name clears that cell and moves to the
        /// name cell. BeginEdit(true) selects the name text. Any InvalidOperationException from
        /// changing cells inside the event is swallowed.
        /// </summary>
        private void grdFileTypeSpecificSettings_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                if (this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[1].Value == null || this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[1].Value.ToString() == string.Empty)
                {
                    this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[2].Value = string.Empty;

                    try
                    {
                        grdFileTypeSpecificSettings.CurrentCell = grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[1];
                        grdFileTypeSpecificSettings.BeginEdit(true);
                    }
                    catch (InvalidOperationException) {}
                }
            }
        }

        /// <summary>
        /// Applies the same redirect when an edit starts on the extensions cell, so extensions
        /// cannot be typed into a nameless row even when CellEnter did not move the user.
        /// </summary>
        private void grdFileTypeSpecificSettings_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                if (this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[1].Value == null || this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[1].Value.ToString() == string.Empty)
                {
                    this.grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[2].Value = string.Empty;

                    try
                    {
                        grdFileTypeSpecificSettings.CurrentCell = grdFileTypeSpecificSettings.Rows[e.RowIndex].Cells[1];
                        grdFileTypeSpecificSettings.BeginEdit(true);
                    }
                    catch (InvalidOperationException) {}
                }
            }
        }

        /// <summary>
        /// Disposes the components container, which owns imageList1, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires the event handlers. Most sections start
        /// hidden, and txtMaxNumItems and chkEnableContentScan start disabled, so
        /// SetVisibleEnabledControls must run afterwards to reveal the right ones. All four grids
        /// turn off AllowUserToAddRows, which is why the code manages the blank trailing rows
        /// itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScanItemSettings));
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.imageList1 = new ImageList(this.components);
            this.panel8 = new Panel();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.panelMainContent = new Panel();
            this.btnClose = new Button();
            this.label9 = new Label();
            this.label8 = new Label();
            this.txtMaxNumItems = new TextBox();
            this.lblOR = new Label();
            this.panelAllowedFileTypes = new Panel();
            this.panel4 = new Panel();
            this.panel1 = new Panel();
            this.grdAllowFileTypes = new DataGridView();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn3 = new DataGridViewButtonColumn();
            this.panel11 = new Panel();
            this.panel19 = new Panel();
            this.label6 = new Label();
            this.chkAllOutlookAccounts = new CheckBox();
            this.panelContentSettings = new Panel();
            this.lblTopNTermsSuffix = new Label();
            this.lblTopNRowsSuffix = new Label();
            this.lblTopNRowsPrefix = new Label();
            this.lblTopNTermsPrefix = new Label();
            this.txtTopNRows = new TextBox();
            this.txtTopNTerms = new TextBox();
            this.chkDeletedEmail = new CheckBox();
            this.chkItalic = new CheckBox();
            this.chkEnableContentScan = new CheckBox();
            this.chkBold = new CheckBox();
            this.chkHighlighted = new CheckBox();
            this.panel18 = new Panel();
            this.chkHeadings = new CheckBox();
            this.chkSubtitles = new CheckBox();
            this.label4 = new Label();
            this.panel15 = new Panel();
            this.panelIgnoreFileTypes = new Panel();
            this.panel5 = new Panel();
            this.panel2 = new Panel();
            this.grdExcludeFileTypes = new DataGridView();
            this.IgnoreFileType = new DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn4 = new DataGridViewButtonColumn();
            this.panel13 = new Panel();
            this.panel14 = new Panel();
            this.label3 = new Label();
            this.panelFileTypeSpecificSettings = new Panel();
            this.grdFileTypeSpecificSettings = new DataGridView();
            this.EnableDir = new DataGridViewCheckBoxColumn();
            this.FileTypeName = new DataGridViewTextBoxColumn();
            this.FileTypeExtensions = new DataGridViewTextBoxColumn();
            this.SpecificFileTypeSettings = new DataGridViewImageColumn();
            this.dataGridViewButtonColumn2 = new DataGridViewButtonColumn();
            this.panel6 = new Panel();
            this.label5 = new Label();
            this.panelIgnoreFileDirs = new Panel();
            this.grdIgnoreFileDirs = new DataGridView();
            this.FileDirs = new DataGridViewTextBoxColumn();
            this.BrowseDir = new DataGridViewButtonColumn();
            this.DeleteDir = new DataGridViewButtonColumn();
            this.panel3 = new Panel();
            this.label1 = new Label();
            this.panelFormBody.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.panelHeader.SuspendLayout();
            this.panelMainContent.SuspendLayout();
            this.panelAllowedFileTypes.SuspendLayout();
            ((ISupportInitialize)this.grdAllowFileTypes).BeginInit();
            this.panelContentSettings.SuspendLayout();
            this.panelIgnoreFileTypes.SuspendLayout();
            ((ISupportInitialize)this.grdExcludeFileTypes).BeginInit();
            this.panelFileTypeSpecificSettings.SuspendLayout();
            ((ISupportInitialize)this.grdFileTypeSpecificSettings).BeginInit();
            this.panelIgnoreFileDirs.SuspendLayout();
            ((ISupportInitialize)this.grdIgnoreFileDirs).BeginInit();
            this.SuspendLayout();

            // panelFormBody
            this.panelFormBody.Controls.Add(this.panelMainContent);

            // lblFormTitle
            this.lblFormTitle.Location = new Point(379, 2);
            this.lblFormTitle.Text = "Indexing & Scan Settings";

            // panelHeader
            this.panelHeader.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            // imageList1
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ScanData.png");
            this.imageList1.Images.SetKeyName(1, "Settings.png");

            // panel8
            this.panel8.BackColor = Color.LightGray;
            this.panel8.Font = new Font("Segoe UI", 8.25F);
            this.panel8.Location = new Point(3, 185);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(664, 1);
            this.panel8.TabIndex = 41;

            // panelMainContent
            this.panelMainContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelMainContent.Controls.Add(this.btnClose);
            this.panelMainContent.Controls.Add(this.label9);
            this.panelMainContent.Controls.Add(this.label8);
            this.panelMainContent.Controls.Add(this.txtMaxNumItems);
            this.panelMainContent.Controls.Add(this.lblOR);
            this.panelMainContent.Controls.Add(this.panelAllowedFileTypes);
            this.panelMainContent.Controls.Add(this.chkAllOutlookAccounts);
            this.panelMainContent.Controls.Add(this.panelContentSettings);
            this.panelMainContent.Controls.Add(this.panel15);
            this.panelMainContent.Controls.Add(this.panelIgnoreFileTypes);
            this.panelMainContent.Controls.Add(this.panelFileTypeSpecificSettings);
            this.panelMainContent.Controls.Add(this.panelIgnoreFileDirs);
            this.panelMainContent.Controls.Add(this.panel8);
            this.panelMainContent.Location = new Point(0, 6);
            this.panelMainContent.Name = "panelMainContent";
            this.panelMainContent.Size = new Size(1195, 820);
            this.panelMainContent.TabIndex = 52;

            // btnClose
            this.btnClose.BackColor = Color.FromArgb(97, 168, 248);
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Segoe UI", 10F);
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(296, 556);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(84, 35);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            // label9
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(225, 23);
            this.label9.Name = "label9";
            this.label9.Size = new Size(142, 13);
            this.label9.TabIndex = 59;
            this.label9.Text = "(zero means scan all items)";

            // label8
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(3, 23);
            this.label8.Name = "label8";
            this.label8.Size = new Size(155, 13);
            this.label8.TabIndex = 58;
            this.label8.Text = "Maximum num items to scan:";

            // txtMaxNumItems
            this.txtMaxNumItems.Enabled = false;
            this.txtMaxNumItems.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxNumItems.Location = new Point(170, 20);
            this.txtMaxNumItems.Name = "txtMaxNumItems";
            this.txtMaxNumItems.Size = new Size(49, 22);
            this.txtMaxNumItems.TabIndex = 1;
            this.txtMaxNumItems.Text = "0";
            this.txtMaxNumItems.TextAlign = HorizontalAlignment.Center;
            this.txtMaxNumItems.Leave += new EventHandler(this.txtMaxNumItems_Leave);

            // lblOR
            this.lblOR.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblOR.ForeColor = Color.Black;
            this.lblOR.Location = new Point(323, 238);
            this.lblOR.Name = "lblOR";
            this.lblOR.Size = new Size(44, 30);
            this.lblOR.TabIndex = 56;
            this.lblOR.Text = "OR";
            this.lblOR.Visible = false;

            // panelAllowedFileTypes
            this.panelAllowedFileTypes.BackColor = Color.Transparent;
            this.panelAllowedFileTypes.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelAllowedFileTypes.Controls.Add(this.panel4);
            this.panelAllowedFileTypes.Controls.Add(this.panel1);
            this.panelAllowedFileTypes.Controls.Add(this.grdAllowFileTypes);
            this.panelAllowedFileTypes.Controls.Add(this.panel11);
            this.panelAllowedFileTypes.Controls.Add(this.panel19);
            this.panelAllowedFileTypes.Controls.Add(this.label6);
            this.panelAllowedFileTypes.Font = new Font("Segoe UI", 8.25F);
            this.panelAllowedFileTypes.Location = new Point(92, 189);
            this.panelAllowedFileTypes.Margin = new Padding(4);
            this.panelAllowedFileTypes.Name = "panelAllowedFileTypes";
            this.panelAllowedFileTypes.Size = new Size(191, 115);
            this.panelAllowedFileTypes.TabIndex = 3;
            this.panelAllowedFileTypes.Visible = false;

            // panel4
            this.panel4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.panel4.BackColor = Color.LightGray;
            this.panel4.Font = new Font("Segoe UI", 8.25F);
            this.panel4.Location = new Point(3, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1, 117);
            this.panel4.TabIndex = 45;

            // panel1
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.panel1.BackColor = Color.LightGray;
            this.panel1.Font = new Font("Segoe UI", 8.25F);
            this.panel1.Location = new Point(188, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1, 117);
            this.panel1.TabIndex = 44;

            // grdAllowFileTypes
            this.grdAllowFileTypes.AllowUserToAddRows = false;
            this.grdAllowFileTypes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdAllowFileTypes.BackgroundColor = Color.White;
            this.grdAllowFileTypes.BorderStyle = BorderStyle.None;
            this.grdAllowFileTypes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAllowFileTypes.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn2, this.dataGridViewButtonColumn3 });
            this.grdAllowFileTypes.Location = new Point(5, 22);
            this.grdAllowFileTypes.Name = "grdAllowFileTypes";
            this.grdAllowFileTypes.RowHeadersVisible = false;
            this.grdAllowFileTypes.Size = new Size(185, 90);
            this.grdAllowFileTypes.StandardTab = true;
            this.grdAllowFileTypes.TabIndex = 11;
            this.grdAllowFileTypes.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.grdAllowFileTypes_CellBeginEdit);
            this.grdAllowFileTypes.CellClick += new DataGridViewCellEventHandler(this.grdAllowFileTypes_CellClick);
            this.grdAllowFileTypes.CellEndEdit += new DataGridViewCellEventHandler(this.grdAllowFileTypes_CellEndEdit);
            this.grdAllowFileTypes.Leave += new EventHandler(this.grdAllowFileTypes_Leave);

            // dataGridViewTextBoxColumn2
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn2.HeaderText = "File Extension";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 145;

            // dataGridViewButtonColumn3
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(192, 0, 0);
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.White;
            this.dataGridViewButtonColumn3.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewButtonColumn3.FlatStyle = FlatStyle.Flat;
            this.dataGridViewButtonColumn3.HeaderText = "";
            this.dataGridViewButtonColumn3.Name = "dataGridViewButtonColumn3";
            this.dataGridViewButtonColumn3.Text = "X";
            this.dataGridViewButtonColumn3.ToolTipText = "Delete";
            this.dataGridViewButtonColumn3.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn3.Width = 16;

            // panel11
            this.panel11.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel11.BackColor = Color.LightGray;
            this.panel11.Location = new Point(0, 112);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(190, 1);
            this.panel11.TabIndex = 41;

            // panel19
            this.panel19.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel19.BackColor = Color.LightGray;
            this.panel19.Location = new Point(0, 20);
            this.panel19.Name = "panel19";
            this.panel19.Size = new Size(190, 1);
            this.panel19.TabIndex = 39;

            // label6
            this.label6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label6.BackColor = Color.White;
            this.label6.Font = new Font("Kalinga", 9.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.FromArgb(72, 94, 145);
            this.label6.Location = new Point(1, 3);
            this.label6.Name = "label6";
            this.label6.Size = new Size(170, 18);
            this.label6.TabIndex = 0;
            this.label6.Text = "Allow only these file types";

            // chkAllOutlookAccounts
            this.chkAllOutlookAccounts.AutoSize = true;
            this.chkAllOutlookAccounts.BackColor = Color.Transparent;
            this.chkAllOutlookAccounts.Checked = true;
            this.chkAllOutlookAccounts.CheckState = CheckState.Checked;
            this.chkAllOutlookAccounts.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkAllOutlookAccounts.Location = new Point(5, 3);
            this.chkAllOutlookAccounts.Name = "chkAllOutlookAccounts";
            this.chkAllOutlookAccounts.Size = new Size(135, 17);
            this.chkAllOutlookAccounts.TabIndex = 0;
            this.chkAllOutlookAccounts.Text = "All Outlook Accounts";
            this.chkAllOutlookAccounts.UseVisualStyleBackColor = false;
            this.chkAllOutlookAccounts.Visible = false;
            this.chkAllOutlookAccounts.CheckedChanged += new EventHandler(this.chkAllOutlookAccounts_CheckedChanged);

            // panelContentSettings
            this.panelContentSettings.BackColor = Color.Transparent;
            this.panelContentSettings.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelContentSettings.Controls.Add(this.lblTopNTermsSuffix);
            this.panelContentSettings.Controls.Add(this.lblTopNRowsSuffix);
            this.panelContentSettings.Controls.Add(this.lblTopNRowsPrefix);
            this.panelContentSettings.Controls.Add(this.lblTopNTermsPrefix);
            this.panelContentSettings.Controls.Add(this.txtTopNRows);
            this.panelContentSettings.Controls.Add(this.txtTopNTerms);
            this.panelContentSettings.Controls.Add(this.chkDeletedEmail);
            this.panelContentSettings.Controls.Add(this.chkItalic);
            this.panelContentSettings.Controls.Add(this.chkEnableContentScan);
            this.panelContentSettings.Controls.Add(this.chkBold);
            this.panelContentSettings.Controls.Add(this.chkHighlighted);
            this.panelContentSettings.Controls.Add(this.panel18);
            this.panelContentSettings.Controls.Add(this.chkHeadings);
            this.panelContentSettings.Controls.Add(this.chkSubtitles);
            this.panelContentSettings.Controls.Add(this.label4);
            this.panelContentSettings.Font = new Font("Segoe UI", 8.25F);
            this.panelContentSettings.Location = new Point(0, 49);
            this.panelContentSettings.Margin = new Padding(4);
            this.panelContentSettings.Name = "panelContentSettings";
            this.panelContentSettings.Size = new Size(666, 132);
            this.panelContentSettings.TabIndex = 2;

            // lblTopNTermsSuffix
            this.lblTopNTermsSuffix.AutoSize = true;
            this.lblTopNTermsSuffix.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTopNTermsSuffix.Location = new Point(225, 44);
            this.lblTopNTermsSuffix.Name = "lblTopNTermsSuffix";
            this.lblTopNTermsSuffix.Size = new Size(179, 13);
            this.lblTopNTermsSuffix.TabIndex = 63;
            this.lblTopNTermsSuffix.Text = "(zero means scan all words/terms)";

            // lblTopNRowsSuffix
            this.lblTopNRowsSuffix.AutoSize = true;
            this.lblTopNRowsSuffix.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTopNRowsSuffix.Location = new Point(225, 64);
            this.lblTopNRowsSuffix.Name = "lblTopNRowsSuffix";
            this.lblTopNRowsSuffix.Size = new Size(142, 13);
            this.lblTopNRowsSuffix.TabIndex = 62;
            this.lblTopNRowsSuffix.Text = "(zero means scan all items)";
            this.lblTopNRowsSuffix.Visible = false;

            // lblTopNRowsPrefix
            this.lblTopNRowsPrefix.AutoSize = true;
            this.lblTopNRowsPrefix.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTopNRowsPrefix.Location = new Point(2, 64);
            this.lblTopNRowsPrefix.Name = "lblTopNRowsPrefix";
            this.lblTopNRowsPrefix.Size = new Size(123, 13);
            this.lblTopNRowsPrefix.TabIndex = 61;
            this.lblTopNRowsPrefix.Text = "Index only top N rows:";
            this.lblTopNRowsPrefix.Visible = false;

            // lblTopNTermsPrefix
            this.lblTopNTermsPrefix.AutoSize = true;
            this.lblTopNTermsPrefix.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTopNTermsPrefix.Location = new Point(2, 43);
            this.lblTopNTermsPrefix.Name = "lblTopNTermsPrefix";
            this.lblTopNTermsPrefix.Size = new Size(162, 13);
            this.lblTopNTermsPrefix.TabIndex = 63;
            this.lblTopNTermsPrefix.Text = "Index only top N words/terms:";

            // txtTopNRows
            this.txtTopNRows.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTopNRows.Location = new Point(170, 61);
            this.txtTopNRows.Name = "txtTopNRows";
            this.txtTopNRows.Size = new Size(49, 22);
            this.txtTopNRows.TabIndex = 5;
            this.txtTopNRows.Text = "10";
            this.txtTopNRows.TextAlign = HorizontalAlignment.Center;
            this.txtTopNRows.Visible = false;
            this.txtTopNRows.Leave += new EventHandler(this.txtTopNRows_Leave);

            // txtTopNTerms
            this.txtTopNTerms.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTopNTerms.Location = new Point(170, 39);
            this.txtTopNTerms.Name = "txtTopNTerms";
            this.txtTopNTerms.Size = new Size(49, 22);
            this.txtTopNTerms.TabIndex = 4;
            this.txtTopNTerms.Text = "150";
            this.txtTopNTerms.TextAlign = HorizontalAlignment.Center;
            this.txtTopNTerms.Leave += new EventHandler(this.txtTopNTerms_Leave);

            // chkDeletedEmail
            this.chkDeletedEmail.AutoSize = true;
            this.chkDeletedEmail.BackColor = Color.Transparent;
            this.chkDeletedEmail.Checked = true;
            this.chkDeletedEmail.CheckState = CheckState.Checked;
            this.chkDeletedEmail.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkDeletedEmail.Location = new Point(311, 23);
            this.chkDeletedEmail.Name = "chkDeletedEmail";
            this.chkDeletedEmail.Size = new Size(126, 17);
            this.chkDeletedEmail.TabIndex = 3;
            this.chkDeletedEmail.Text = "Deleted Email Items";
            this.chkDeletedEmail.UseVisualStyleBackColor = false;
            this.chkDeletedEmail.Visible = false;
            this.chkDeletedEmail.CheckedChanged += new EventHandler(this.chkDeletedEmail_CheckedChanged);

            // chkItalic
            this.chkItalic.AutoSize = true;
            this.chkItalic.BackColor = Color.Transparent;
            this.chkItalic.Checked = true;
            this.chkItalic.CheckState = CheckState.Checked;
            this.chkItalic.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkItalic.Location = new Point(176, 89);
            this.chkItalic.Name = "chkItalic";
            this.chkItalic.Size = new Size(50, 17);
            this.chkItalic.TabIndex = 8;
            this.chkItalic.Text = "Italic";
            this.chkItalic.UseVisualStyleBackColor = false;
            this.chkItalic.Visible = false;
            this.chkItalic.CheckedChanged += new EventHandler(this.chkItalic_CheckedChanged);

            // chkEnableContentScan
            this.chkEnableContentScan.AutoSize = true;
            this.chkEnableContentScan.BackColor = Color.Transparent;
            this.chkEnableContentScan.Checked = true;
            this.chkEnableContentScan.CheckState = CheckState.Checked;
            this.chkEnableContentScan.Enabled = false;
            this.chkEnableContentScan.Location = new Point(5, 23);
            this.chkEnableContentScan.Name = "chkEnableContentScan";
            this.chkEnableContentScan.Size = new Size(157, 17);
            this.chkEnableContentScan.TabIndex = 2;
            this.chkEnableContentScan.Text = "Enable Content Scanning";
            this.chkEnableContentScan.UseVisualStyleBackColor = false;
            this.chkEnableContentScan.CheckedChanged += new EventHandler(this.chkEnableContentScan_CheckedChanged);

            // chkBold
            this.chkBold.AutoSize = true;
            this.chkBold.BackColor = Color.Transparent;
            this.chkBold.Checked = true;
            this.chkBold.CheckState = CheckState.Checked;
            this.chkBold.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkBold.Location = new Point(82, 108);
            this.chkBold.Name = "chkBold";
            this.chkBold.Size = new Size(50, 17);
            this.chkBold.TabIndex = 10;
            this.chkBold.Text = "Bold";
            this.chkBold.UseVisualStyleBackColor = false;
            this.chkBold.Visible = false;
            this.chkBold.CheckedChanged += new EventHandler(this.chkBold_CheckedChanged);

            // chkHighlighted
            this.chkHighlighted.AutoSize = true;
            this.chkHighlighted.BackColor = Color.Transparent;
            this.chkHighlighted.Checked = true;
            this.chkHighlighted.CheckState = CheckState.Checked;
            this.chkHighlighted.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkHighlighted.Location = new Point(82, 89);
            this.chkHighlighted.Name = "chkHighlighted";
            this.chkHighlighted.Size = new Size(88, 17);
            this.chkHighlighted.TabIndex = 7;
            this.chkHighlighted.Text = "Highlighted";
            this.chkHighlighted.UseVisualStyleBackColor = false;
            this.chkHighlighted.Visible = false;
            this.chkHighlighted.CheckedChanged += new EventHandler(this.chkHighlighted_CheckedChanged);

            // panel18
            this.panel18.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel18.BackColor = Color.LightGray;
            this.panel18.Location = new Point(0, 20);
            this.panel18.Name = "panel18";
            this.panel18.Size = new Size(665, 1);
            this.panel18.TabIndex = 39;

            // chkHeadings
            this.chkHeadings.AutoSize = true;
            this.chkHeadings.BackColor = Color.Transparent;
            this.chkHeadings.Checked = true;
            this.chkHeadings.CheckState = CheckState.Checked;
            this.chkHeadings.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkHeadings.Location = new Point(5, 108);
            this.chkHeadings.Name = "chkHeadings";
            this.chkHeadings.Size = new Size(75, 17);
            this.chkHeadings.TabIndex = 9;
            this.chkHeadings.Text = "Headings";
            this.chkHeadings.UseVisualStyleBackColor = false;
            this.chkHeadings.Visible = false;
            this.chkHeadings.CheckedChanged += new EventHandler(this.chkHeadings_CheckedChanged);

            // chkSubtitles
            this.chkSubtitles.AutoSize = true;
            this.chkSubtitles.BackColor = Color.Transparent;
            this.chkSubtitles.Checked = true;
            this.chkSubtitles.CheckState = CheckState.Checked;
            this.chkSubtitles.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkSubtitles.Location = new Point(5, 89);
            this.chkSubtitles.Name = "chkSubtitles";
            this.chkSubtitles.Size = new Size(71, 17);
            this.chkSubtitles.TabIndex = 6;
            this.chkSubtitles.Text = "Subtitles";
            this.chkSubtitles.UseVisualStyleBackColor = false;
            this.chkSubtitles.Visible = false;
            this.chkSubtitles.CheckedChanged += new EventHandler(this.chkSubtitles_CheckedChanged);

            // label4
            this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label4.BackColor = Color.White;
            this.label4.Font = new Font("Kalinga", 9.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.FromArgb(72, 94, 145);
            this.label4.Location = new Point(1, 3);
            this.label4.Name = "label4";
            this.label4.Size = new Size(664, 18);
            this.label4.TabIndex = 0;
            this.label4.Text = "Content Scan Settings";

            // panel15
            this.panel15.BackColor = Color.LightGray;
            this.panel15.Font = new Font("Segoe UI", 8.25F);
            this.panel15.Location = new Point(-1, 547);
            this.panel15.Name = "panel15";
            this.panel15.Size = new Size(667, 1);
            this.panel15.TabIndex = 43;

            // panelIgnoreFileTypes
            this.panelIgnoreFileTypes.BackColor = Color.Transparent;
            this.panelIgnoreFileTypes.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelIgnoreFileTypes.Controls.Add(this.panel5);
            this.panelIgnoreFileTypes.Controls.Add(this.panel2);
            this.panelIgnoreFileTypes.Controls.Add(this.grdExcludeFileTypes);
            this.panelIgnoreFileTypes.Controls.Add(this.panel13);
            this.panelIgnoreFileTypes.Controls.Add(this.panel14);
            this.panelIgnoreFileTypes.Controls.Add(this.label3);
            this.panelIgnoreFileTypes.Font = new Font("Segoe UI", 8.25F);
            this.panelIgnoreFileTypes.Location = new Point(396, 188);
            this.panelIgnoreFileTypes.Margin = new Padding(4);
            this.panelIgnoreFileTypes.Name = "panelIgnoreFileTypes";
            this.panelIgnoreFileTypes.Size = new Size(193, 115);
            this.panelIgnoreFileTypes.TabIndex = 4;
            this.panelIgnoreFileTypes.Visible = false;

            // panel5
            this.panel5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.panel5.BackColor = Color.LightGray;
            this.panel5.Font = new Font("Segoe UI", 8.25F);
            this.panel5.Location = new Point(191, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(1, 117);
            this.panel5.TabIndex = 45;

            // panel2
            this.panel2.BackColor = Color.LightGray;
            this.panel2.Font = new Font("Segoe UI", 8.25F);
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1, 117);
            this.panel2.TabIndex = 45;

            // grdExcludeFileTypes
            this.grdExcludeFileTypes.AllowUserToAddRows = false;
            this.grdExcludeFileTypes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdExcludeFileTypes.BackgroundColor = Color.White;
            this.grdExcludeFileTypes.BorderStyle = BorderStyle.None;
            this.grdExcludeFileTypes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdExcludeFileTypes.Columns.AddRange(new DataGridViewColumn[] { this.IgnoreFileType, this.dataGridViewButtonColumn4 });
            this.grdExcludeFileTypes.Location = new Point(3, 23);
            this.grdExcludeFileTypes.Name = "grdExcludeFileTypes";
            this.grdExcludeFileTypes.RowHeadersVisible = false;
            this.grdExcludeFileTypes.Size = new Size(187, 87);
            this.grdExcludeFileTypes.StandardTab = true;
            this.grdExcludeFileTypes.TabIndex = 12;
            this.grdExcludeFileTypes.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.grdExcludeFileTypes_CellBeginEdit);
            this.grdExcludeFileTypes.CellClick += new DataGridViewCellEventHandler(this.grdExcludeFileTypes_CellClick);
            this.grdExcludeFileTypes.CellEndEdit += new DataGridViewCellEventHandler(this.grdExcludeFileTypes_CellEndEdit);
            this.grdExcludeFileTypes.Leave += new EventHandler(this.grdExcludeFileTypes_Leave);

            // IgnoreFileType
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.IgnoreFileType.DefaultCellStyle = dataGridViewCellStyle3;
            this.IgnoreFileType.HeaderText = "File Extension";
            this.IgnoreFileType.Name = "IgnoreFileType";
            this.IgnoreFileType.Width = 145;

            // dataGridViewButtonColumn4
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(192, 0, 0);
            dataGridViewCellStyle4.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = Color.White;
            this.dataGridViewButtonColumn4.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewButtonColumn4.FlatStyle = FlatStyle.Flat;
            this.dataGridViewButtonColumn4.HeaderText = "";
            this.dataGridViewButtonColumn4.Name = "dataGridViewButtonColumn4";
            this.dataGridViewButtonColumn4.Text = "X";
            this.dataGridViewButtonColumn4.ToolTipText = "Delete";
            this.dataGridViewButtonColumn4.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn4.Width = 16;

            // panel13
            this.panel13.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel13.BackColor = Color.LightGray;
            this.panel13.Location = new Point(0, 112);
            this.panel13.Name = "panel13";
            this.panel13.Size = new Size(192, 1);
            this.panel13.TabIndex = 41;

            // panel14
            this.panel14.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel14.BackColor = Color.LightGray;
            this.panel14.Location = new Point(0, 20);
            this.panel14.Name = "panel14";
            this.panel14.Size = new Size(192, 1);
            this.panel14.TabIndex = 39;

            // label3
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label3.BackColor = Color.White;
            this.label3.Font = new Font("Kalinga", 9.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Maroon;
            this.label3.Location = new Point(1, 3);
            this.label3.Name = "label3";
            this.label3.Size = new Size(191, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "Ignore these file types";

            // panelFileTypeSpecificSettings
            this.panelFileTypeSpecificSettings.BackColor = Color.Transparent;
            this.panelFileTypeSpecificSettings.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelFileTypeSpecificSettings.Controls.Add(this.grdFileTypeSpecificSettings);
            this.panelFileTypeSpecificSettings.Controls.Add(this.panel6);
            this.panelFileTypeSpecificSettings.Controls.Add(this.label5);
            this.panelFileTypeSpecificSettings.Font = new Font("Segoe UI", 8.25F);
            this.panelFileTypeSpecificSettings.Location = new Point(-1, 306);
            this.panelFileTypeSpecificSettings.Margin = new Padding(4);
            this.panelFileTypeSpecificSettings.Name = "panelFileTypeSpecificSettings";
            this.panelFileTypeSpecificSettings.Size = new Size(666, 115);
            this.panelFileTypeSpecificSettings.TabIndex = 5;
            this.panelFileTypeSpecificSettings.Visible = false;

            // grdFileTypeSpecificSettings
            this.grdFileTypeSpecificSettings.AllowUserToAddRows = false;
            this.grdFileTypeSpecificSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdFileTypeSpecificSettings.BackgroundColor = Color.White;
            this.grdFileTypeSpecificSettings.BorderStyle = BorderStyle.None;
            this.grdFileTypeSpecificSettings.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdFileTypeSpecificSettings.Columns.AddRange(new DataGridViewColumn[] { this.EnableDir, this.FileTypeName, this.FileTypeExtensions, this.SpecificFileTypeSettings, this.dataGridViewButtonColumn2 });
            this.grdFileTypeSpecificSettings.Location = new Point(3, 23);
            this.grdFileTypeSpecificSettings.Name = "grdFileTypeSpecificSettings";
            this.grdFileTypeSpecificSettings.RowHeadersVisible = false;
            this.grdFileTypeSpecificSettings.Size = new Size(662, 84);
            this.grdFileTypeSpecificSettings.StandardTab = true;
            this.grdFileTypeSpecificSettings.TabIndex = 13;
            this.grdFileTypeSpecificSettings.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.grdFileTypeSpecificSettings_CellBeginEdit);
            this.grdFileTypeSpecificSettings.CellClick += new DataGridViewCellEventHandler(this.grdFileTypeSpecificSettings_CellClick);
            this.grdFileTypeSpecificSettings.CellEndEdit += new DataGridViewCellEventHandler(this.grdFileTypeSpecificSettings_CellEndEdit);
            this.grdFileTypeSpecificSettings.CellEnter += new DataGridViewCellEventHandler(this.grdFileTypeSpecificSettings_CellEnter);
            this.grdFileTypeSpecificSettings.CellLeave += new DataGridViewCellEventHandler(this.grdFileTypeSpecificSettings_CellLeave);
            this.grdFileTypeSpecificSettings.Leave += new EventHandler(this.grdFileTypeSpecificSettings_Leave);
            this.grdFileTypeSpecificSettings.Validating += new CancelEventHandler(this.grdFileTypeSpecificSettings_Validating);

            // EnableDir
            this.EnableDir.HeaderText = "Enable";
            this.EnableDir.Name = "EnableDir";
            this.EnableDir.Resizable = DataGridViewTriState.True;
            this.EnableDir.SortMode = DataGridViewColumnSortMode.Automatic;
            this.EnableDir.Width = 45;

            // FileTypeName
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.FileTypeName.DefaultCellStyle = dataGridViewCellStyle5;
            this.FileTypeName.HeaderText = "File Type Name";
            this.FileTypeName.Name = "FileTypeName";
            this.FileTypeName.Width = 235;

            // FileTypeExtensions
            this.FileTypeExtensions.HeaderText = "File Extensions";
            this.FileTypeExtensions.Name = "FileTypeExtensions";
            this.FileTypeExtensions.Resizable = DataGridViewTriState.True;
            this.FileTypeExtensions.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.FileTypeExtensions.ToolTipText = "Add the file extensions that are used to identify files of this type";
            this.FileTypeExtensions.Width = 315;

            // SpecificFileTypeSettings
            this.SpecificFileTypeSettings.HeaderText = "";
            this.SpecificFileTypeSettings.Image = ((Image)(resources.GetObject("SpecificFileTypeSettings.Image")));
            this.SpecificFileTypeSettings.Name = "SpecificFileTypeSettings";
            this.SpecificFileTypeSettings.Resizable = DataGridViewTriState.True;
            this.SpecificFileTypeSettings.Width = 30;

            // dataGridViewButtonColumn2
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(192, 0, 0);
            dataGridViewCellStyle6.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = Color.White;
            this.dataGridViewButtonColumn2.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewButtonColumn2.FlatStyle = FlatStyle.Flat;
            this.dataGridViewButtonColumn2.HeaderText = "";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Text = "X";
            this.dataGridViewButtonColumn2.ToolTipText = "Delete File Directory";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn2.Width = 16;

            // panel6
            this.panel6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel6.BackColor = Color.LightGray;
            this.panel6.Location = new Point(0, 20);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(665, 1);
            this.panel6.TabIndex = 39;

            // label5
            this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label5.BackColor = Color.White;
            this.label5.Font = new Font("Kalinga", 9.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.FromArgb(72, 94, 145);
            this.label5.Location = new Point(1, 3);
            this.label5.Name = "label5";
            this.label5.Size = new Size(664, 18);
            this.label5.TabIndex = 0;
            this.label5.Text = "File Type Specific Settings";

            // panelIgnoreFileDirs
            this.panelIgnoreFileDirs.BackColor = Color.Transparent;
            this.panelIgnoreFileDirs.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelIgnoreFileDirs.Controls.Add(this.grdIgnoreFileDirs);
            this.panelIgnoreFileDirs.Controls.Add(this.panel3);
            this.panelIgnoreFileDirs.Controls.Add(this.label1);
            this.panelIgnoreFileDirs.Font = new Font("Segoe UI", 8.25F);
            this.panelIgnoreFileDirs.Location = new Point(0, 420);
            this.panelIgnoreFileDirs.Margin = new Padding(4);
            this.panelIgnoreFileDirs.Name = "panelIgnoreFileDirs";
            this.panelIgnoreFileDirs.Size = new Size(666, 120);
            this.panelIgnoreFileDirs.TabIndex = 6;
            this.panelIgnoreFileDirs.Visible = false;

            // grdIgnoreFileDirs
            this.grdIgnoreFileDirs.AllowUserToAddRows = false;
            this.grdIgnoreFileDirs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdIgnoreFileDirs.BackgroundColor = Color.White;
            this.grdIgnoreFileDirs.BorderStyle = BorderStyle.None;
            this.grdIgnoreFileDirs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdIgnoreFileDirs.Columns.AddRange(new DataGridViewColumn[] { this.FileDirs, this.BrowseDir, this.DeleteDir });
            this.grdIgnoreFileDirs.Location = new Point(3, 23);
            this.grdIgnoreFileDirs.Name = "grdIgnoreFileDirs";
            this.grdIgnoreFileDirs.RowHeadersVisible = false;
            this.grdIgnoreFileDirs.Size = new Size(660, 92);
            this.grdIgnoreFileDirs.StandardTab = true;
            this.grdIgnoreFileDirs.TabIndex = 14;
            this.grdIgnoreFileDirs.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.grdIgnoreFileDirs_CellBeginEdit);
            this.grdIgnoreFileDirs.CellClick += new DataGridViewCellEventHandler(this.grdIgnoreFileDirs_CellClick);
            this.grdIgnoreFileDirs.CellEndEdit += new DataGridViewCellEventHandler(this.grdIgnoreFileDirs_CellEndEdit);
            this.grdIgnoreFileDirs.CellEnter += new DataGridViewCellEventHandler(this.grdIgnoreFileDirs_CellEnter);
            this.grdIgnoreFileDirs.CellValueChanged += new DataGridViewCellEventHandler(this.grdIgnoreFileDirs_CellValueChanged);
            this.grdIgnoreFileDirs.Leave += new EventHandler(this.grdIgnoreFileDirs_Leave);

            // FileDirs
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.FileDirs.DefaultCellStyle = dataGridViewCellStyle7;
            this.FileDirs.HeaderText = "File Directory to Exclude";
            this.FileDirs.Name = "FileDirs";
            this.FileDirs.Width = 575;

            // BrowseDir
            this.BrowseDir.HeaderText = "";
            this.BrowseDir.Name = "BrowseDir";
            this.BrowseDir.Text = "Browse";
            this.BrowseDir.UseColumnTextForButtonValue = true;
            this.BrowseDir.Width = 50;

            // DeleteDir
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = Color.FromArgb(192, 0, 0);
            dataGridViewCellStyle8.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = Color.White;
            this.DeleteDir.DefaultCellStyle = dataGridViewCellStyle8;
            this.DeleteDir.FlatStyle = FlatStyle.Flat;
            this.DeleteDir.HeaderText = "";
            this.DeleteDir.Name = "DeleteDir";
            this.DeleteDir.Text = "X";
            this.DeleteDir.ToolTipText = "Delete File Directory";
            this.DeleteDir.UseColumnTextForButtonValue = true;
            this.DeleteDir.Width = 16;

            // panel3
            this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel3.BackColor = Color.LightGray;
            this.panel3.Location = new Point(0, 20);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(665, 1);
            this.panel3.TabIndex = 39;

            // label1
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.BackColor = Color.White;
            this.label1.Font = new Font("Kalinga", 9.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Maroon;
            this.label1.Location = new Point(1, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(664, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Ignore Sub-Directories";

            // ScanItemSettings
            this.AutoScaleDimensions = new SizeF(9F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Font = new Font("Calisto MT", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormTitle = "Indexing & Scan Settings";
            this.Margin = new Padding(4);
            this.Name = "ScanItemSettings";
            this.Text = "Indexing & Scan Settings";
            this.FormClosing += new FormClosingEventHandler(this.ScanItemSettings_FormClosing);
            this.Load += new EventHandler(this.ScanItemSettings_Load);
            this.panelFormBody.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelMainContent.ResumeLayout(false);
            this.panelMainContent.PerformLayout();
            this.panelAllowedFileTypes.ResumeLayout(false);
            ((ISupportInitialize)this.grdAllowFileTypes).EndInit();
            this.panelContentSettings.ResumeLayout(false);
            this.panelContentSettings.PerformLayout();
            this.panelIgnoreFileTypes.ResumeLayout(false);
            ((ISupportInitialize)this.grdExcludeFileTypes).EndInit();
            this.panelFileTypeSpecificSettings.ResumeLayout(false);
            ((ISupportInitialize)this.grdFileTypeSpecificSettings).EndInit();
            this.panelIgnoreFileDirs.ResumeLayout(false);
            ((ISupportInitialize)this.grdIgnoreFileDirs).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container that Dispose releases. imageList1 is created inside it.
        /// </summary>
        private IContainer components;
        private Panel panel8;
        /// <summary>
        /// Shared by every Browse click in grdIgnoreFileDirs. Its SelectedPath is reset before each
        /// use.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog1;
        private Panel panelMainContent;
        private Panel panelIgnoreFileDirs;
        private Panel panel3;
        private Label label1;
        /// <summary>
        /// Columns: 0 is the path to exclude, 1 is Browse and 2 is X. CellValueChanged keeps the
        /// directory setting's IgnoreDirectories in step with column 0.
        /// </summary>
        private DataGridView grdIgnoreFileDirs;
        private ImageList imageList1;
        private Panel panelFileTypeSpecificSettings;
        /// <summary>
        /// Columns: 0 is the Enable check box, 1 is the type name, 2 is the extensions, 3 is an
        /// image and 4 is the X button. Rows loaded from the settings carry their FileScanSetting
        /// in Tag.
        /// </summary>
        private DataGridView grdFileTypeSpecificSettings;
        private Panel panel6;
        private Label label5;
        private Panel panel15;
        private Panel panelIgnoreFileTypes;
        /// <summary>
        /// Column 0 holds an upper-case extension without dots, and column 1 is the X button. Its
        /// rows are joined into IgnoreFileTypes.
        /// </summary>
        private DataGridView grdExcludeFileTypes;
        private Panel panel13;
        private Panel panel14;
        private Label label3;
        private Panel panelContentSettings;
        private CheckBox chkEnableContentScan;
        private Panel panel18;
        private Label label4;
        private Label lblOR;
        private Panel panelAllowedFileTypes;
        private Panel panel11;
        private Panel panel19;
        private Label label6;
        private Label label9;
        private Label label8;
        /// <summary>
        /// Disabled by the designer. Only the directory and Outlook email layouts enable it.
        /// </summary>
        private TextBox txtMaxNumItems;
        private Label lblTopNRowsPrefix;
        private TextBox txtTopNRows;
        private CheckBox chkItalic;
        private CheckBox chkBold;
        private CheckBox chkHighlighted;
        private CheckBox chkHeadings;
        private CheckBox chkSubtitles;
        private CheckBox chkDeletedEmail;
        private CheckBox chkAllOutlookAccounts;
        private Label lblTopNRowsSuffix;
        private Label lblTopNTermsSuffix;
        private Label lblTopNTermsPrefix;
        private TextBox txtTopNTerms;
        private Button btnClose;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Same layout as grdExcludeFileTypes. Its rows are joined into AllowedFileTypes.
        /// </summary>
        private DataGridView grdAllowFileTypes;
        private Panel panel4;
        private Panel panel5;
        private DataGridViewCheckBoxColumn EnableDir;
        private DataGridViewTextBoxColumn FileTypeName;
        private DataGridViewTextBoxColumn FileTypeExtensions;
        private DataGridViewImageColumn SpecificFileTypeSettings;
        private DataGridViewButtonColumn dataGridViewButtonColumn2;
        private DataGridViewTextBoxColumn FileDirs;
        private DataGridViewButtonColumn BrowseDir;
        private DataGridViewButtonColumn DeleteDir;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewButtonColumn dataGridViewButtonColumn3;
        private DataGridViewTextBoxColumn IgnoreFileType;
        private DataGridViewButtonColumn dataGridViewButtonColumn4;
    }
}
