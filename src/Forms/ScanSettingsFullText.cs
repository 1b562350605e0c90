/*
 * Shows and edits the content-index settings. On load it reads stored values through
 * DataManager.Instance, lets live values on SearchIndexManager.ContentIndex override them when an
 * index exists, and copies several of them into the static ContentIndexSettings. User edits only
 * raise settingsHaveChanged and, for a few controls, RebuildCacheFileRequired; populatingSettings
 * keeps programmatic updates from raising either flag. Nothing is written until btnSave_Click gets
 * a Yes from the user. SaveSettings then writes every key, updates ContentIndexSettings and
 * FileOperations.FuzzyContentDirs, and calls SaveDatabaseSettings last. Many reads and controls
 * depend on GlobalsAkin.SuspendEncapsulation or GlobalsAkin.GrabProxy; when neither is set, fixed
 * defaults are used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

// reference the Akin Engine
using DorneRix.Akin.Engine;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.Data.FileSystem;
using DorneRix.Akin.Engine.SearchIndexes;
using DorneRix.Akin.WCFSharedContracts;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.ProductManagement;

namespace DorneRix.Akin.Forms
{
    /// <summary>
    /// Settings form whose state is held in its controls plus the flags and "Orig" snapshots below.
    /// LoadSettings fills them and the change handlers compare against them.
    /// </summary>
    public class ScanSettingsFullText : Form
    {
        /// <summary>
        /// True while code, not the user, is changing control values. Every change handler checks
        /// it first, so LoadSettings and the text-box corrections do not count as user edits.
        /// </summary>
        private bool populatingSettings;
        /// <summary>
        /// Set by any user edit. btnSave_Click offers to save only when this is true, so an
        /// untouched form closes without writing anything.
        /// </summary>
        private bool settingsHaveChanged;
        /// <summary>
        /// Snapshot of the all-accounts checkbox, taken only in the gated branch of LoadSettings;
        /// otherwise it stays false. chkIndexAllAccounts_CheckedChanged compares against it.
        /// </summary>
        private bool indexAllAccountsOrig;
        /// <summary>
        /// These starting values (150, 150, 10) match the fallbacks used by SaveSettings and the
        /// text handlers. The gated branch of LoadSettings overwrites them, and the term-limit
        /// handlers compare typed text with their string form.
        /// </summary>
        private int numTermsLimitOrig = 150;
        private int numTermsLimitEmailOrig = 150;
        private int numRowsExcelLimitOrig = 10;
        /// <summary>
        /// Designer component container; Dispose releases it when it is non-null.
        /// </summary>
        private IContainer components;
        private RadioButton radioWindowsOnly;
        private RadioButton radioFuzzyContent;
        private Panel panel1;
        private CheckBox chkDetectProximity;
        private TextBox txtNumTermsLimit;
        private Label label1;
        private Label label2;
        private Label label3;
        private CheckBox chkIndexSubtitles;
        private CheckBox chkIndexHeadings;
        private CheckBox chkIndexHighlightedWords;
        private CheckBox chkIndexBoldWords;
        private CheckBox chkIndexItalicWords;
        private Label label4;
        private CheckBox chkIndexMyDocs;
        private CheckBox chkIndexOptDir6;
        private CheckBox chkIndexOptDir7;
        private CheckBox chkIndexOptDir8;
        private CheckBox chkIndexEmail;
        private CheckBox chkIndexNotes;
        private CheckBox chkIndexCalendar;
        private CheckBox chkIndexTasks;
        private Label label5;
        private Panel panelBuyProVersion;
        private Button btnBuy;
        private Label label6;
        private Label label7;
        private CheckBox chkIndexDeletedItems;
        private CheckBox chkIndexAllAccounts;
        private TextBox txtEmailIndexLimit;
        private Label label8;
        private Label label9;
        private Button btnSave;
        private Label label10;
        private TextBox txtNumTermsEmailLimit;
        private Label label11;
        private Label label12;
        private Label label13;
        private TextBox txtNumExcelRowsLimit;
        private Label label14;
        private CheckBox chkIndexAllOneNote;
        private CheckBox chkIndexOptDir9;

        // directory locations
        private string myDocsDir = string.Empty;
        private string desktopDir = string.Empty;
        private string myMusicDir = string.Empty;
        private string myPicsDir = string.Empty;
        private string myVidsDir = string.Empty;
        /// <summary>
        /// The four optional directories keep the stored text as is, with no [UserName]
        /// substitution. They are filled only in the gated branch of LoadSettings, so otherwise
        /// they stay empty.
        /// </summary>
        private string optDir6 = string.Empty;
        private string optDir7 = string.Empty;
        private string optDir8 = string.Empty;
        private string optDir9 = string.Empty;

        /// <summary>
        /// Raised when the all-accounts choice or a term limit moves away from its loaded value.
        /// This form never clears it, so once true, SaveSettings writes
        /// RebuildEmailCacheFileRequired as TRUE.
        /// </summary>
        public bool RebuildCacheFileRequired { get; set; }

        public ScanSettingsFullText()
        {
            // Builds the controls with designer defaults; stored values are not read until the
            // Load event.
            InitializeComponent();
        }

        private void ScanSettingsFullText_Load(object sender, EventArgs e)
        {
            // LoadSettings runs first so the radio buttons hold the stored choice before the
            // enabled state is decided.
            LoadSettings();
            // The explicit toggle is needed because when the stored value is true,
            // radioFuzzyContent is already checked from the designer. No CheckedChanged fires in
            // that case, and the dependent controls would keep their designer-disabled state.
            if (radioFuzzyContent.Checked)
                ToggleFuzzyContentIndexEnabled(true);
            else 
                ToggleFuzzyContentIndexEnabled(false);

            // The panel is hidden only when SuspendEncapsulation is set; GrabProxy alone leaves it
            // visible.
            if (GlobalsAkin.SuspendEncapsulation)
            {
                panelBuyProVersion.Visible = false;
            }
        }

        /// <summary>
        /// Each boolean is parsed with Convert.ToBoolean, which accepts "True" in any letter case,
        /// including the "TRUE"/"FALSE" that SaveSettings writes. It throws FormatException for
        /// other text and returns false for a null string. A missing setting object fails at
        /// .Value.
        /// </summary>
        private void LoadSettings()
        {
            // This must be set before any Checked or Text assignment, because those raise the
            // change handlers; it is cleared again at the end.
            populatingSettings = true;

            // figure out whether or not using fuzzy content or not
            DatabaseSetting setting = null;
            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("UseAikinFuzzyContentSearch");
            bool useAkinFuzzyContentSearch = Convert.ToBoolean(setting.Value);
            radioFuzzyContent.Checked = useAkinFuzzyContentSearch;
            // Unchecking radioFuzzyContent in code does not check its sibling, so the Windows-only
            // button is checked explicitly. Its CheckedChanged then disables the dependent
            // controls, with no change flag because populatingSettings is true.
            if (!useAkinFuzzyContentSearch)
                radioWindowsOnly.Checked = true;

            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentMyDocsDir");
            chkIndexMyDocs.Checked = Convert.ToBoolean(setting.Value);

            setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "My Documents");
            myDocsDir = setting.Value.Replace("[UserName]", Environment.UserName);

            setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "Desktop");
            desktopDir = setting.Value.Replace("[UserName]", Environment.UserName);

            setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "MyMusic");
            myMusicDir = setting.Value.Replace("[UserName]", Environment.UserName);

            setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "MyPictures");
            myPicsDir = setting.Value.Replace("[UserName]", Environment.UserName);

            setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "MyVideos");
            myVidsDir = setting.Value.Replace("[UserName]", Environment.UserName);

            // Notes, calendar and tasks are read only in gated mode. Otherwise those checkboxes
            // keep their designer state of unchecked and disabled, and SaveSettings writes that
            // state back.
            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentNotes");
                chkIndexNotes.Checked = Convert.ToBoolean(setting.Value);

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentCalendar");
                chkIndexCalendar.Checked = Convert.ToBoolean(setting.Value);

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentTasks");
                chkIndexTasks.Checked = Convert.ToBoolean(setting.Value);
            }

            // Email is read in every mode, unlike the gated items around it.
            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentEmail");
            chkIndexEmail.Checked = Convert.ToBoolean(setting.Value);

            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentDeletedEmailItems");
                chkIndexDeletedItems.Checked = Convert.ToBoolean(setting.Value);
            }

            // The stored value is applied first. When a live index exists, its IgnoreProximity
            // overrides it, inverted because the checkbox means detect rather than ignore.
            // ContentIndexSettings is then aligned so both agree.
            setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentDetectProximity");
            chkDetectProximity.Checked = Convert.ToBoolean(setting.Value);
            if (SearchIndexManager.ContentIndex != null)
            {
                // set checkbox according to global value
                // set the ContentIndexSettings and 
                chkDetectProximity.Checked = !SearchIndexManager.ContentIndex.IgnoreProximity;
                ContentIndexSettings.IgnoreProximity = !chkDetectProximity.Checked;
            }

            // Each label gets the stored path appended, so "Opt Dir 1:" becomes "Opt Dir 1:
            // D:\Data" for that stored value. The path is also kept in a field for SaveSettings.
            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                // optional index dirs
                setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "OptDir6");
                chkIndexOptDir6.Text += " " + setting.Value;
                optDir6 = setting.Value;

                setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "OptDir7");
                chkIndexOptDir7.Text += " " + setting.Value;
                optDir7 = setting.Value;

                setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "OptDir8");
                chkIndexOptDir8.Text += " " + setting.Value;
                optDir8 = setting.Value;

                setting = DataManager.Instance.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "OptDir9");
                chkIndexOptDir9.Text += " " + setting.Value;
                optDir9 = setting.Value;
            }

            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentOptDir6");
                chkIndexOptDir6.Checked = Convert.ToBoolean(setting.Value);
                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentOptDir7");
                chkIndexOptDir7.Checked = Convert.ToBoolean(setting.Value);
                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentOptDir8");
                chkIndexOptDir8.Checked = Convert.ToBoolean(setting.Value);
                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentOptDir9");
                chkIndexOptDir9.Checked = Convert.ToBoolean(setting.Value);

                // The snapshot is taken right after the checkbox is set, so later user toggles are
                // measured against the loaded value.
                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentAllAccounts");
                chkIndexAllAccounts.Checked = Convert.ToBoolean(setting.Value);
                indexAllAccountsOrig = chkIndexAllAccounts.Checked;

                // The stored text goes straight into the box; the guard flag stops
                // txtEmailIndexLimit_TextChanged from validating it here.
                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentMaxNumEmails");
                this.txtEmailIndexLimit.Text = setting.Value;

                // The stored top-N value is shown first, then replaced by the live index's value
                // when an index exists. Only that live value seeds numTermsLimitOrig; without an
                // index the baseline stays 150 even if the stored number differs.
                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentIndexTopNTerms");
                this.txtNumTermsLimit.Text = setting.Value;
                if (SearchIndexManager.ContentIndex != null)
                {
                    this.txtNumTermsLimit.Text = SearchIndexManager.ContentIndex.LimitToTopNTerms.ToString();
                    ContentIndexSettings.LimitToTopNTerms = SearchIndexManager.ContentIndex.LimitToTopNTerms;
                    numTermsLimitOrig = ContentIndexSettings.LimitToTopNTerms;
                }

                // Email term and Excel row limits come from the static ContentIndexSettings rather
                // than from stored keys, and they become the comparison baselines.
                txtNumTermsEmailLimit.Text = ContentIndexSettings.LimitToTopNTermsEmail.ToString();
                numTermsLimitEmailOrig = ContentIndexSettings.LimitToTopNTermsEmail;

                txtNumExcelRowsLimit.Text = ContentIndexSettings.LimitToTopNRowsExcel.ToString();
                numRowsExcelLimitOrig = ContentIndexSettings.LimitToTopNRowsExcel;

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentIndexAllOneNote");
                // Here the stored value goes into ContentIndexSettings first and the checkbox
                // follows it, the reverse of the element flags below.
                ContentIndexSettings.GetAllOneNoteAndEvernoteContent = Convert.ToBoolean(setting.Value);
                this.chkIndexAllOneNote.Checked = ContentIndexSettings.GetAllOneNoteAndEvernoteContent;


                // Each element flag follows the same pattern as proximity: stored value first,
                // overridden by the live index when present, then copied into
                // ContentIndexSettings.
                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentIndexSubtitles");
                chkIndexSubtitles.Checked = Convert.ToBoolean(setting.Value);
                if (SearchIndexManager.ContentIndex != null)
                {
                    // set checkbox according to global value
                    // set the ContentIndexSettings and 
                    chkIndexSubtitles.Checked = SearchIndexManager.ContentIndex.AllowSubTitles;
                    ContentIndexSettings.AllowSubTitles = chkIndexSubtitles.Checked;
                }

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentIndexHeadings");
                chkIndexHeadings.Checked = Convert.ToBoolean(setting.Value);
                if (SearchIndexManager.ContentIndex != null)
                {
                    // set checkbox according to global value
                    // set the ContentIndexSettings and 
                    chkIndexHeadings.Checked = SearchIndexManager.ContentIndex.AllowHeadings;
                    ContentIndexSettings.AllowHeadings = chkIndexHeadings.Checked;
                }

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentIndexHighlighted");
                chkIndexHighlightedWords.Checked = Convert.ToBoolean(setting.Value);
                if (SearchIndexManager.ContentIndex != null)
                {
                    // set checkbox according to global value
                    // set the ContentIndexSettings and 
                    chkIndexHighlightedWords.Checked = SearchIndexManager.ContentIndex.AllowHighlighted;
                    ContentIndexSettings.AllowHighlighted = chkIndexHighlightedWords.Checked;
                }

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentIndexBold");
                chkIndexBoldWords.Checked = Convert.ToBoolean(setting.Value);
                if (SearchIndexManager.ContentIndex != null)
                {
                    // set checkbox according to global value
                    // set the ContentIndexSettings and 
                    chkIndexBoldWords.Checked = SearchIndexManager.ContentIndex.AllowBold;
                    ContentIndexSettings.AllowBold = chkIndexBoldWords.Checked;
                }

                setting = DataManager.Instance.GetFirstDatabaseSettingsForKey("FuzzyContentIndexItalic");
                chkIndexItalicWords.Checked = Convert.ToBoolean(setting.Value);
                if (SearchIndexManager.ContentIndex != null)
                {
                    // set checkbox according to global value
                    // set the ContentIndexSettings and 
                    chkIndexItalicWords.Checked = SearchIndexManager.ContentIndex.AllowItalic;
                    ContentIndexSettings.AllowItalic = chkIndexItalicWords.Checked;
                }

            }
            else
            {
                // Without the gate, fixed defaults are shown and pushed into ContentIndexSettings:
                // limits 10000, 150, 150 and 10, with every element flag false. IgnoreProximity
                // and the OneNote flag are not touched in this branch.
                chkIndexOptDir6.Checked = false;
                chkIndexOptDir7.Checked = false;
                chkIndexOptDir8.Checked = false;
                chkIndexOptDir9.Checked = false;

                txtEmailIndexLimit.Text = "10000";

                txtNumTermsLimit.Text = "150";
                ContentIndexSettings.LimitToTopNTerms = 150;

                txtNumTermsEmailLimit.Text = "150";
                ContentIndexSettings.LimitToTopNTermsEmail = 150;

                txtNumExcelRowsLimit.Text = "10";
                ContentIndexSettings.LimitToTopNRowsExcel = 10;

                chkIndexAllAccounts.Checked = false;

                chkIndexSubtitles.Checked = false;
                ContentIndexSettings.AllowSubTitles = false;

                chkIndexHeadings.Checked = false;
                ContentIndexSettings.AllowHeadings = false;

                chkIndexHighlightedWords.Checked = false;
                ContentIndexSettings.AllowHighlighted = false;

                chkIndexBoldWords.Checked = false;
                ContentIndexSettings.AllowBold = false;

                chkIndexItalicWords.Checked = false;
                ContentIndexSettings.AllowItalic = false;
            }

            // From here on, control changes count as user edits.
            populatingSettings = false;
        }

        /// <summary>
        /// Every checkbox is written as "TRUE" or "FALSE" in every mode, including ones disabled
        /// when not gated, so those write their current loaded or designer state.
        /// </summary>
        private void SaveSettings()
        {
            // flag that the email cache file must be rebuilt on the next akin startup.
            if (RebuildCacheFileRequired)
            {
                DataManager.Instance.WriteDatabaseSettingValueToKey("RebuildEmailCacheFileRequired", "TRUE");
            }

            // figure out whether or not using aikin fuzzy content or not
            DataManager.Instance.WriteDatabaseSettingValueToKey("UseAikinFuzzyContentSearch", radioFuzzyContent.Checked.ToString().ToUpperInvariant());

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentMyDocsDir", chkIndexMyDocs.Checked.ToString().ToUpperInvariant());

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentOptDir6", chkIndexOptDir6.Checked.ToString().ToUpperInvariant());

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentOptDir7", chkIndexOptDir7.Checked.ToString().ToUpperInvariant());

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentOptDir8", chkIndexOptDir8.Checked.ToString().ToUpperInvariant());

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentOptDir9", chkIndexOptDir9.Checked.ToString().ToUpperInvariant());

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentNotes", chkIndexNotes.Checked.ToString().ToUpperInvariant());

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentCalendar", chkIndexCalendar.Checked.ToString().ToUpperInvariant());

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentTasks", chkIndexTasks.Checked.ToString().ToUpperInvariant());

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentEmail", chkIndexEmail.Checked.ToString().ToUpperInvariant());

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentAllAccounts", chkIndexAllAccounts.Checked.ToString().ToUpperInvariant());

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentDeletedEmailItems", chkIndexDeletedItems.Checked.ToString().ToUpperInvariant());

            int num;
            // A limit is stored only when it parses as an int that is zero or greater. "250" is
            // written as typed, while "-3" or "abc" writes the default "10000" instead.
            if (Int32.TryParse(txtEmailIndexLimit.Text, out num) && num > -1)
                DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentMaxNumEmails", txtEmailIndexLimit.Text);
            else
                DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentMaxNumEmails", "10000");

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentDetectProximity", chkDetectProximity.Checked.ToString().ToUpperInvariant());
            // The stored key keeps the checkbox sense, but ContentIndexSettings.IgnoreProximity
            // takes the inverse.
            ContentIndexSettings.IgnoreProximity = !chkDetectProximity.Checked;

            // A valid value is both stored and applied to ContentIndexSettings; otherwise both get
            // 150. "0" passes the check, since zero is greater than -1.
            if (Int32.TryParse(txtNumTermsLimit.Text, out num) && num > -1)
            {
                DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentIndexTopNTerms", txtNumTermsLimit.Text);
                ContentIndexSettings.LimitToTopNTerms = num;
            }
            else
            {
                DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentIndexTopNTerms", "150");
                ContentIndexSettings.LimitToTopNTerms = 150;
            }

            // The email term limit follows the same rule with default 150.
            if (Int32.TryParse(txtNumTermsEmailLimit.Text, out num) && num > -1)
            {
                DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentIndexTopNTermsEmail", txtNumTermsEmailLimit.Text);
                ContentIndexSettings.LimitToTopNTermsEmail = num;
            }
            else
            {
                DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentIndexTopNTermsEmail", "150");
                ContentIndexSettings.LimitToTopNTermsEmail = 150;
            }

            // The Excel row limit follows the same rule with default 10, under its own key name.
            if (Int32.TryParse(txtNumExcelRowsLimit.Text, out num) && num > -1)
            {
                DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentExcelIndexTopNRows", txtNumExcelRowsLimit.Text);
                ContentIndexSettings.LimitToTopNRowsExcel = num;
            }
            else
            {
                DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentExcelIndexTopNRows", "10");
                ContentIndexSettings.LimitToTopNRowsExcel = 10;
            }

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentIndexAllOneNote", chkIndexAllOneNote.Checked.ToString().ToUpperInvariant());
            // Each flag is written to the store and mirrored into ContentIndexSettings so it
            // applies without a reload.
            ContentIndexSettings.GetAllOneNoteAndEvernoteContent = chkIndexAllOneNote.Checked;

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentIndexSubtitles", chkIndexSubtitles.Checked.ToString().ToUpperInvariant());
            ContentIndexSettings.AllowSubTitles = chkIndexSubtitles.Checked;

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentIndexHeadings", chkIndexHeadings.Checked.ToString().ToUpperInvariant());
            ContentIndexSettings.AllowHeadings = chkIndexHeadings.Checked;

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentIndexHighlighted", chkIndexHighlightedWords.Checked.ToString().ToUpperInvariant());
            ContentIndexSettings.AllowHighlighted = chkIndexHighlightedWords.Checked;

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentIndexBold", chkIndexBoldWords.Checked.ToString().ToUpperInvariant());
            ContentIndexSettings.AllowBold = chkIndexBoldWords.Checked;

            DataManager.Instance.WriteDatabaseSettingValueToKey("FuzzyContentIndexItalic", chkIndexItalicWords.Checked.ToString().ToUpperInvariant());
            ContentIndexSettings.AllowItalic = chkIndexItalicWords.Checked;

            // The list is rebuilt from scratch. The initial capacity is only a hint, since List
            // grows as needed. With My Documents and OptDir7 checked in gated mode, it ends with
            // six entries: the five standard folders, then optDir7.
            List<string> tempContentDirs = new List<string>(3);

            if (chkIndexMyDocs.Checked)
            {
                tempContentDirs.Add(myDocsDir);
                tempContentDirs.Add(desktopDir);
                tempContentDirs.Add(myMusicDir);
                tempContentDirs.Add(myPicsDir);
                tempContentDirs.Add(myVidsDir);
            }
            // Optional directories are added only in gated mode, even if their checkboxes are
            // checked.
            if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
            {
                if (chkIndexOptDir6.Checked)
                    tempContentDirs.Add(optDir6);
                if (chkIndexOptDir7.Checked)
                    tempContentDirs.Add(optDir7);
                if (chkIndexOptDir8.Checked)
                    tempContentDirs.Add(optDir8);
                if (chkIndexOptDir9.Checked)
                    tempContentDirs.Add(optDir9);
            }

            // The new list replaces FileOperations.FuzzyContentDirs. SaveDatabaseSettings is
            // called once, after all the writes above.
            FileOperations.FuzzyContentDirs = tempContentDirs;
            DataManager.Instance.SaveDatabaseSettings();
        }

        private void radioFuzzyContent_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting one radio button raises CheckedChanged on both; acting only on the button
            // that became checked keeps the toggle from running twice with opposite values.
            if (radioFuzzyContent.Checked)
            {
                ToggleFuzzyContentIndexEnabled(true);
                if (populatingSettings == false)
                    this.settingsHaveChanged = true;
            }
        }

        private void radioWindowsOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (radioWindowsOnly.Checked)
            {
                ToggleFuzzyContentIndexEnabled(false);
                if (populatingSettings == false)
                    this.settingsHaveChanged = true;
            }
        }

        /// <summary>
        /// Enabling always turns on My Documents, Email and Proximity; the rest are turned on only
        /// in gated mode. Gated mode also clears ReadOnly on the four text boxes, which the
        /// designer sets ReadOnly.
        /// </summary>
        private void ToggleFuzzyContentIndexEnabled(bool enabled)
        {
            if (enabled)
            {
                chkIndexMyDocs.Enabled = true;
                chkIndexEmail.Enabled = true;
                chkDetectProximity.Enabled = true;

                if (GlobalsAkin.SuspendEncapsulation || GlobalsAkin.GrabProxy)
                {
                    chkIndexOptDir6.Enabled = true;
                    chkIndexOptDir7.Enabled = true;
                    chkIndexOptDir8.Enabled = true;
                    chkIndexOptDir9.Enabled = true;
                    chkIndexNotes.Enabled = true;
                    chkIndexCalendar.Enabled = true;
                    chkIndexTasks.Enabled = true;
                    chkIndexAllAccounts.Enabled = true;
                    chkIndexDeletedItems.Enabled = true;
                    txtEmailIndexLimit.Enabled = true;
                    txtEmailIndexLimit.ReadOnly = false;
                    txtNumTermsLimit.Enabled = true;
                    txtNumTermsLimit.ReadOnly = false;
                    txtNumTermsEmailLimit.Enabled = true;
                    txtNumTermsEmailLimit.ReadOnly = false;
                    txtNumExcelRowsLimit.Enabled = true;
                    txtNumExcelRowsLimit.ReadOnly = false;
                    chkIndexAllOneNote.Enabled = true;
                    chkIndexSubtitles.Enabled = true;
                    chkIndexHeadings.Enabled = true;
                    chkIndexHighlightedWords.Enabled = true;
                    chkIndexBoldWords.Enabled = true;
                    chkIndexItalicWords.Enabled = true;
                }
            }
            else
            {
                // Disabling turns off every dependent control in every mode and leaves ReadOnly as
                // it is.
                chkIndexMyDocs.Enabled = false;

                chkIndexNotes.Enabled = false;
                chkIndexCalendar.Enabled = false;
                chkIndexTasks.Enabled = false;

                chkIndexEmail.Enabled = false;
                chkDetectProximity.Enabled = false;
                chkIndexOptDir6.Enabled = false;
                chkIndexOptDir7.Enabled = false;
                chkIndexOptDir8.Enabled = false;
                chkIndexOptDir9.Enabled = false;
                chkIndexAllAccounts.Enabled = false;
                chkIndexDeletedItems.Enabled = false;
                txtEmailIndexLimit.Enabled = false;
                txtNumTermsLimit.Enabled = false;
                txtNumTermsEmailLimit.Enabled = false;
                txtNumExcelRowsLimit.Enabled = false;
                chkIndexAllOneNote.Enabled = false;
                chkIndexSubtitles.Enabled = false;
                chkIndexHeadings.Enabled = false;
                chkIndexHighlightedWords.Enabled = false;
                chkIndexBoldWords.Enabled = false;
                chkIndexItalicWords.Enabled = false;
            }
        }

        /// <summary>
        /// Returns non-negative numeric text valid. 
        /// If not valid, the default value is returned.
        /// If text contains any non-numeric value, null is returned.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string ValidateTextNumericPositiveNonDecimal(string text, string defaultVal)
        {
            // Worked cases: "42" returns "42", " 042" returns "42" because the text is re-rendered
            // from the parsed value, and "0" returns "0". "-7" returns defaultVal, and "", "12a"
            // or a number beyond int range returns null.
            int num;
            if (Int32.TryParse(text, out num))
            {
                if (num > -1)
                    return num.ToString();
                else
                    return defaultVal;
            }
            return null;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // When nothing was edited, no prompt appears and the form just closes.
            if (this.settingsHaveChanged)
            {
                string message = "Setting changes will not be saved and will not take effect unless the indexes are fully rebuilt. Would you like to rebuild the indexes now?";

                DialogResult rebuildIndexes = MessageBox.Show(message, "Rebuild Indexes?", MessageBoxButtons.YesNo);
                // On Yes, DialogResult becomes Yes and the settings are written. On No, every edit
                // is discarded, yet the form still closes below.
                if (rebuildIndexes == DialogResult.Yes)
                {
                    this.DialogResult = rebuildIndexes;
                    SaveSettings();
                }
            }

            this.Close();
        }

        /// <summary>
        /// Handlers of this shape only record that the user changed something; the guard keeps
        /// LoadSettings from triggering them.
        /// </summary>
        private void chkIndexMyDocs_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void chkIndexEmail_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void chkIndexOptDir6_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void chkIndexOptDir7_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void chkIndexOptDir8_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void chkIndexNotes_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void chkIndexCalendar_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void chkIndexTasks_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        /// <summary>
        /// Besides flagging the edit, this is one of the handlers that can require a cache rebuild.
        /// </summary>
        private void chkIndexAllAccounts_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
            {
                this.settingsHaveChanged = true;

                // if value has changed, then risk of missing data so must rebuild from the start.
                if (chkIndexAllAccounts.Checked != indexAllAccountsOrig)
                {
                    RebuildCacheFileRequired = true;
                }
            }
        }

        private void chkIndexDeletedItems_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void txtEmailIndexLimit_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke is validated. Rejected text shows a message and resets to "10000";
            // accepted text is rewritten in normalized form. The change flag is raised either way,
            // and this limit never raises RebuildCacheFileRequired.
            if (populatingSettings == false)
            {
                this.settingsHaveChanged = true;

                string text = ValidateTextNumericPositiveNonDecimal(txtEmailIndexLimit.Text, "10000");
                if (text == null)
                {
                    MessageBox.Show("Invalid non-numeric value!");
                    // The rewrite of Text raises TextChanged again, so the guard is set around it
                    // to stop the handler from re-entering.
                    populatingSettings = true;
                    txtEmailIndexLimit.Text = "10000";
                    populatingSettings = false;
                }
                else
                {
                    populatingSettings = true;
                    txtEmailIndexLimit.Text = text;
                    populatingSettings = false;
                }
            }
        }

        private void txtNumTermsLimit_TextChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
            {
                string text = ValidateTextNumericPositiveNonDecimal(txtNumTermsLimit.Text, "150");

                // Clearing the box gives null, so the user sees the message and the box resets to
                // "150". That path skips the rebuild comparison.
                if (text == null)
                {
                    MessageBox.Show("Invalid non-numeric value!");
                    populatingSettings = true;
                    txtNumTermsLimit.Text = "150";
                    populatingSettings = false;
                    this.settingsHaveChanged = true;
                }
                else
                {
                    populatingSettings = true;
                    txtNumTermsLimit.Text = text;
                    populatingSettings = false;
                    this.settingsHaveChanged = true;

                    // This is a string comparison with the baseline. With a baseline of 150,
                    // deleting the final 0 gives "15" and requires a rebuild, which stays required
                    // even if "150" is retyped.
                    if (txtNumTermsLimit.Text != numTermsLimitOrig.ToString())
                        RebuildCacheFileRequired = true;

                    // Zero means every word is indexed, so the OneNote/Evernote checkbox is also
                    // checked. Its own handler runs and flags a change as well.
                    if (txtNumTermsLimit.Text == "0")
                    {
                        chkIndexAllOneNote.Checked = true;
                    }
                }
            }
        }

        private void chkDetectProximity_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void chkIndexSubtitles_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void chkIndexHeadings_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void chkIndexHighlightedWords_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void chkIndexBoldWords_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void chkIndexItalicWords_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // The store is opened on a background thread so the form stays responsive.
            // IsBackground means the thread does not keep the process alive on exit.
            Thread thread = new Thread(delegate()
            {
                try
                {
                    System.Diagnostics.Process.Start("https://www.store.example/OnlineStore/Default.aspx");
                }
                catch (System.ComponentModel.Win32Exception noBrowser)
                {
                    // This specific Win32 error code selects the NoBrowserError text; any other
                    // Win32 failure selects CannotAccessStoreError.
                    if (noBrowser.ErrorCode == -2147467259)
                    {
                        using (UserMessage message = new UserMessage(ProductManagementStrings.ErrorTitle,
                            ProductManagementStrings.NoBrowserError, true, false))
                        {
                        }
                    }
                    else
                    {
                        using (UserMessage message = new UserMessage(ProductManagementStrings.ErrorTitle,
                            ProductManagementStrings.CannotAccessStoreError, true, false))
                        {
                        }
                    }
                }
                catch (System.Exception)
                {
                    // Any other exception also maps to CannotAccessStoreError.
                    using (UserMessage message = new UserMessage(ProductManagementStrings.ErrorTitle,
                            ProductManagementStrings.CannotAccessStoreError, true, false))
                    {

                    }
                }
            }
            );
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Same validation as the file term limit, compared with numTermsLimitEmailOrig; there is
        /// no link to the OneNote checkbox.
        /// </summary>
        private void txtNumTermsEmailLimit_TextChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
            {
                string text = ValidateTextNumericPositiveNonDecimal(txtNumTermsEmailLimit.Text, "150");

                if (text == null)
                {
                    MessageBox.Show("Invalid non-numeric value!");
                    populatingSettings = true;
                    txtNumTermsEmailLimit.Text = "150";
                    populatingSettings = false;
                    this.settingsHaveChanged = true;
                }
                else
                {
                    populatingSettings = true;
                    txtNumTermsEmailLimit.Text = text;
                    populatingSettings = false;
                    this.settingsHaveChanged = true;

                    if (txtNumTermsEmailLimit.Text != numTermsLimitEmailOrig.ToString())
                        RebuildCacheFileRequired = true;
                }
            }
        }

        private void txtNumExcelRowsLimit_TextChanged(object sender, EventArgs e)
        {
            // Same validation with default "10"; a change here raises only settingsHaveChanged,
            // not RebuildCacheFileRequired.
            if (populatingSettings == false)
            {
                string text = ValidateTextNumericPositiveNonDecimal(txtNumExcelRowsLimit.Text, "10");

                if (text == null)
                {
                    MessageBox.Show("Invalid non-numeric value!");
                    populatingSettings = true;
                    txtNumExcelRowsLimit.Text = "10";
                    populatingSettings = false;
                    this.settingsHaveChanged = true;
                }
                else
                {
                    populatingSettings = true;
                    txtNumExcelRowsLimit.Text = text;
                    populatingSettings = false;
                    this.settingsHaveChanged = true;
                }
            }
        }

        private void chkIndexAllOneNote_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        private void chkIndexOptDir9_CheckedChanged(object sender, EventArgs e)
        {
            if (populatingSettings == false)
                this.settingsHaveChanged = true;
        }

        /// <summary>
        /// Releases the designer container and then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the initial state the rest of the class relies on. Fuzzy content, My Documents,
        /// Email and Proximity start checked, and most other options start disabled. The four limit
        /// boxes start ReadOnly with MaxLength 6 and texts 150, 10000, 150 and 10. Each value is
        /// assigned before its handler is attached, so no change handler runs during construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioWindowsOnly = new System.Windows.Forms.RadioButton();
            this.radioFuzzyContent = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkDetectProximity = new System.Windows.Forms.CheckBox();
            this.txtNumTermsLimit = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkIndexSubtitles = new System.Windows.Forms.CheckBox();
            this.chkIndexHeadings = new System.Windows.Forms.CheckBox();
            this.chkIndexHighlightedWords = new System.Windows.Forms.CheckBox();
            this.chkIndexBoldWords = new System.Windows.Forms.CheckBox();
            this.chkIndexItalicWords = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkIndexMyDocs = new System.Windows.Forms.CheckBox();
            this.chkIndexOptDir6 = new System.Windows.Forms.CheckBox();
            this.chkIndexOptDir7 = new System.Windows.Forms.CheckBox();
            this.chkIndexOptDir8 = new System.Windows.Forms.CheckBox();
            this.chkIndexEmail = new System.Windows.Forms.CheckBox();
            this.chkIndexNotes = new System.Windows.Forms.CheckBox();
            this.chkIndexCalendar = new System.Windows.Forms.CheckBox();
            this.chkIndexTasks = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelBuyProVersion = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.btnBuy = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.chkIndexDeletedItems = new System.Windows.Forms.CheckBox();
            this.chkIndexAllAccounts = new System.Windows.Forms.CheckBox();
            this.txtEmailIndexLimit = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtNumTermsEmailLimit = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtNumExcelRowsLimit = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chkIndexAllOneNote = new System.Windows.Forms.CheckBox();
            this.chkIndexOptDir9 = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.panelBuyProVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioWindowsOnly
            // 
            this.radioWindowsOnly.AutoSize = true;
            this.radioWindowsOnly.Font = new System.Drawing.Font("Leelawadee", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radioWindowsOnly.ForeColor = System.Drawing.Color.White;
            this.radioWindowsOnly.Location = new System.Drawing.Point(8, 31);
            this.radioWindowsOnly.Name = "radioWindowsOnly";
            this.radioWindowsOnly.Size = new System.Drawing.Size(291, 20);
            this.radioWindowsOnly.TabIndex = 0;
            this.radioWindowsOnly.Text = "Only Use Default Windows Content Search";
            this.radioWindowsOnly.UseVisualStyleBackColor = true;
            this.radioWindowsOnly.CheckedChanged += new System.EventHandler(this.radioWindowsOnly_CheckedChanged);
            // 
            // radioFuzzyContent
            // 
            this.radioFuzzyContent.AutoSize = true;
            this.radioFuzzyContent.Checked = true;
            this.radioFuzzyContent.Font = new System.Drawing.Font("Leelawadee", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radioFuzzyContent.ForeColor = System.Drawing.Color.White;
            this.radioFuzzyContent.Location = new System.Drawing.Point(8, 8);
            this.radioFuzzyContent.Name = "radioFuzzyContent";
            this.radioFuzzyContent.Size = new System.Drawing.Size(221, 20);
            this.radioFuzzyContent.TabIndex = 1;
            this.radioFuzzyContent.TabStop = true;
            this.radioFuzzyContent.Text = "Use AKIN Fuzzy Content Search";
            this.radioFuzzyContent.UseVisualStyleBackColor = true;
            this.radioFuzzyContent.CheckedChanged += new System.EventHandler(this.radioFuzzyContent_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(98, 169, 255);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radioFuzzyContent);
            this.panel1.Controls.Add(this.radioWindowsOnly);
            this.panel1.Location = new System.Drawing.Point(2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(627, 60);
            this.panel1.TabIndex = 2;
            // 
            // chkDetectProximity
            // 
            this.chkDetectProximity.AutoSize = true;
            this.chkDetectProximity.Checked = true;
            this.chkDetectProximity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDetectProximity.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkDetectProximity.Location = new System.Drawing.Point(6, 228);
            this.chkDetectProximity.Name = "chkDetectProximity";
            this.chkDetectProximity.Size = new System.Drawing.Size(353, 18);
            this.chkDetectProximity.TabIndex = 3;
            this.chkDetectProximity.Text = "Detect phrases or words close to one another (Proximity Detection)";
            this.chkDetectProximity.UseVisualStyleBackColor = true;
            this.chkDetectProximity.CheckedChanged += new System.EventHandler(this.chkDetectProximity_CheckedChanged);
            // 
            // txtNumTermsLimit
            // 
            this.txtNumTermsLimit.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtNumTermsLimit.Location = new System.Drawing.Point(91, 376);
            this.txtNumTermsLimit.MaxLength = 6;
            this.txtNumTermsLimit.Name = "txtNumTermsLimit";
            this.txtNumTermsLimit.ReadOnly = true;
            this.txtNumTermsLimit.Size = new System.Drawing.Size(49, 21);
            this.txtNumTermsLimit.TabIndex = 4;
            this.txtNumTermsLimit.Text = "150";
            this.txtNumTermsLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumTermsLimit.TextChanged += new System.EventHandler(this.txtNumTermsLimit_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(12, 379);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "Only Index Top ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(139, 379);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(265, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "words of files (Set this to 0 to index all words in docs)";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(12, 449);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(325, 35);
            this.label3.TabIndex = 7;
            this.label3.Text = "If limited to the top N words, index the following additional elements if detected in documents:";
            // 
            // chkIndexSubtitles
            // 
            this.chkIndexSubtitles.AutoSize = true;
            this.chkIndexSubtitles.Enabled = false;
            this.chkIndexSubtitles.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexSubtitles.Location = new System.Drawing.Point(35, 484);
            this.chkIndexSubtitles.Name = "chkIndexSubtitles";
            this.chkIndexSubtitles.Size = new System.Drawing.Size(69, 18);
            this.chkIndexSubtitles.TabIndex = 8;
            this.chkIndexSubtitles.Text = "Subtitles";
            this.chkIndexSubtitles.UseVisualStyleBackColor = true;
            this.chkIndexSubtitles.CheckedChanged += new System.EventHandler(this.chkIndexSubtitles_CheckedChanged);
            // 
            // chkIndexHeadings
            // 
            this.chkIndexHeadings.AutoSize = true;
            this.chkIndexHeadings.Enabled = false;
            this.chkIndexHeadings.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexHeadings.Location = new System.Drawing.Point(35, 507);
            this.chkIndexHeadings.Name = "chkIndexHeadings";
            this.chkIndexHeadings.Size = new System.Drawing.Size(72, 18);
            this.chkIndexHeadings.TabIndex = 9;
            this.chkIndexHeadings.Text = "Headings";
            this.chkIndexHeadings.UseVisualStyleBackColor = true;
            this.chkIndexHeadings.CheckedChanged += new System.EventHandler(this.chkIndexHeadings_CheckedChanged);
            // 
            // chkIndexHighlightedWords
            // 
            this.chkIndexHighlightedWords.AutoSize = true;
            this.chkIndexHighlightedWords.Enabled = false;
            this.chkIndexHighlightedWords.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexHighlightedWords.Location = new System.Drawing.Point(35, 530);
            this.chkIndexHighlightedWords.Name = "chkIndexHighlightedWords";
            this.chkIndexHighlightedWords.Size = new System.Drawing.Size(115, 18);
            this.chkIndexHighlightedWords.TabIndex = 10;
            this.chkIndexHighlightedWords.Text = "Highlighted words";
            this.chkIndexHighlightedWords.UseVisualStyleBackColor = true;
            this.chkIndexHighlightedWords.CheckedChanged += new System.EventHandler(this.chkIndexHighlightedWords_CheckedChanged);
            // 
            // chkIndexBoldWords
            // 
            this.chkIndexBoldWords.AutoSize = true;
            this.chkIndexBoldWords.Enabled = false;
            this.chkIndexBoldWords.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexBoldWords.Location = new System.Drawing.Point(35, 553);
            this.chkIndexBoldWords.Name = "chkIndexBoldWords";
            this.chkIndexBoldWords.Size = new System.Drawing.Size(79, 18);
            this.chkIndexBoldWords.TabIndex = 11;
            this.chkIndexBoldWords.Text = "Bold words";
            this.chkIndexBoldWords.UseVisualStyleBackColor = true;
            this.chkIndexBoldWords.CheckedChanged += new System.EventHandler(this.chkIndexBoldWords_CheckedChanged);
            // 
            // chkIndexItalicWords
            // 
            this.chkIndexItalicWords.AutoSize = true;
            this.chkIndexItalicWords.Enabled = false;
            this.chkIndexItalicWords.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexItalicWords.Location = new System.Drawing.Point(35, 576);
            this.chkIndexItalicWords.Name = "chkIndexItalicWords";
            this.chkIndexItalicWords.Size = new System.Drawing.Size(82, 18);
            this.chkIndexItalicWords.TabIndex = 12;
            this.chkIndexItalicWords.Text = "Italic words";
            this.chkIndexItalicWords.UseVisualStyleBackColor = true;
            this.chkIndexItalicWords.CheckedChanged += new System.EventHandler(this.chkIndexItalicWords_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(3, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(353, 14);
            this.label4.TabIndex = 13;
            this.label4.Text = "Turn on Fuzzy Content Indexing && Search for the following items:";
            // 
            // chkIndexMyDocs
            // 
            this.chkIndexMyDocs.AutoSize = true;
            this.chkIndexMyDocs.Checked = true;
            this.chkIndexMyDocs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIndexMyDocs.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexMyDocs.Location = new System.Drawing.Point(35, 84);
            this.chkIndexMyDocs.Name = "chkIndexMyDocs";
            this.chkIndexMyDocs.Size = new System.Drawing.Size(330, 18);
            this.chkIndexMyDocs.TabIndex = 14;
            this.chkIndexMyDocs.Text = "My Documents, Desktop, My Music, My Pictures, and My Videos";
            this.chkIndexMyDocs.UseVisualStyleBackColor = true;
            this.chkIndexMyDocs.CheckedChanged += new System.EventHandler(this.chkIndexMyDocs_CheckedChanged);
            // 
            // chkIndexOptDir6
            // 
            this.chkIndexOptDir6.AutoSize = true;
            this.chkIndexOptDir6.Enabled = false;
            this.chkIndexOptDir6.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexOptDir6.Location = new System.Drawing.Point(35, 108);
            this.chkIndexOptDir6.Name = "chkIndexOptDir6";
            this.chkIndexOptDir6.Size = new System.Drawing.Size(73, 18);
            this.chkIndexOptDir6.TabIndex = 15;
            this.chkIndexOptDir6.Text = "Opt Dir 1:";
            this.chkIndexOptDir6.UseVisualStyleBackColor = true;
            this.chkIndexOptDir6.CheckedChanged += new System.EventHandler(this.chkIndexOptDir6_CheckedChanged);
            // 
            // chkIndexOptDir7
            // 
            this.chkIndexOptDir7.AutoSize = true;
            this.chkIndexOptDir7.Enabled = false;
            this.chkIndexOptDir7.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexOptDir7.Location = new System.Drawing.Point(35, 132);
            this.chkIndexOptDir7.Name = "chkIndexOptDir7";
            this.chkIndexOptDir7.Size = new System.Drawing.Size(73, 18);
            this.chkIndexOptDir7.TabIndex = 16;
            this.chkIndexOptDir7.Text = "Opt Dir 2:";
            this.chkIndexOptDir7.UseVisualStyleBackColor = true;
            this.chkIndexOptDir7.CheckedChanged += new System.EventHandler(this.chkIndexOptDir7_CheckedChanged);
            // 
            // chkIndexOptDir8
            // 
            this.chkIndexOptDir8.AutoSize = true;
            this.chkIndexOptDir8.Enabled = false;
            this.chkIndexOptDir8.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexOptDir8.Location = new System.Drawing.Point(35, 156);
            this.chkIndexOptDir8.Name = "chkIndexOptDir8";
            this.chkIndexOptDir8.Size = new System.Drawing.Size(73, 18);
            this.chkIndexOptDir8.TabIndex = 17;
            this.chkIndexOptDir8.Text = "Opt Dir 3:";
            this.chkIndexOptDir8.UseVisualStyleBackColor = true;
            this.chkIndexOptDir8.CheckedChanged += new System.EventHandler(this.chkIndexOptDir8_CheckedChanged);
            // 
            // chkIndexEmail
            // 
            this.chkIndexEmail.AutoSize = true;
            this.chkIndexEmail.Checked = true;
            this.chkIndexEmail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIndexEmail.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexEmail.Location = new System.Drawing.Point(284, 204);
            this.chkIndexEmail.Name = "chkIndexEmail";
            this.chkIndexEmail.Size = new System.Drawing.Size(53, 18);
            this.chkIndexEmail.TabIndex = 18;
            this.chkIndexEmail.Text = "Email";
            this.chkIndexEmail.UseVisualStyleBackColor = true;
            this.chkIndexEmail.CheckedChanged += new System.EventHandler(this.chkIndexEmail_CheckedChanged);
            // 
            // chkIndexNotes
            // 
            this.chkIndexNotes.AutoSize = true;
            this.chkIndexNotes.Enabled = false;
            this.chkIndexNotes.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexNotes.Location = new System.Drawing.Point(35, 204);
            this.chkIndexNotes.Name = "chkIndexNotes";
            this.chkIndexNotes.Size = new System.Drawing.Size(55, 18);
            this.chkIndexNotes.TabIndex = 19;
            this.chkIndexNotes.Text = "Notes";
            this.chkIndexNotes.UseVisualStyleBackColor = true;
            this.chkIndexNotes.CheckedChanged += new System.EventHandler(this.chkIndexNotes_CheckedChanged);
            // 
            // chkIndexCalendar
            // 
            this.chkIndexCalendar.AutoSize = true;
            this.chkIndexCalendar.Enabled = false;
            this.chkIndexCalendar.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexCalendar.Location = new System.Drawing.Point(96, 204);
            this.chkIndexCalendar.Name = "chkIndexCalendar";
            this.chkIndexCalendar.Size = new System.Drawing.Size(70, 18);
            this.chkIndexCalendar.TabIndex = 20;
            this.chkIndexCalendar.Text = "Calendar";
            this.chkIndexCalendar.UseVisualStyleBackColor = true;
            this.chkIndexCalendar.CheckedChanged += new System.EventHandler(this.chkIndexCalendar_CheckedChanged);
            // 
            // chkIndexTasks
            // 
            this.chkIndexTasks.AutoSize = true;
            this.chkIndexTasks.Enabled = false;
            this.chkIndexTasks.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexTasks.Location = new System.Drawing.Point(172, 204);
            this.chkIndexTasks.Name = "chkIndexTasks";
            this.chkIndexTasks.Size = new System.Drawing.Size(106, 18);
            this.chkIndexTasks.TabIndex = 21;
            this.chkIndexTasks.Text = "Tasks and To Do";
            this.chkIndexTasks.UseVisualStyleBackColor = true;
            this.chkIndexTasks.CheckedChanged += new System.EventHandler(this.chkIndexTasks_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.Location = new System.Drawing.Point(3, 360);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(181, 14);
            this.label5.TabIndex = 22;
            this.label5.Text = "File Fuzzy Content Index Options";
            // 
            // panelBuyProVersion
            // 
            this.panelBuyProVersion.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.panelBuyProVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBuyProVersion.Controls.Add(this.label7);
            this.panelBuyProVersion.Controls.Add(this.btnBuy);
            this.panelBuyProVersion.Controls.Add(this.label6);
            this.panelBuyProVersion.Location = new System.Drawing.Point(386, 511);
            this.panelBuyProVersion.Name = "panelBuyProVersion";
            this.panelBuyProVersion.Size = new System.Drawing.Size(232, 106);
            this.panelBuyProVersion.TabIndex = 23;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label7.Location = new System.Drawing.Point(3, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(225, 20);
            this.label7.TabIndex = 26;
            this.label7.Text = "Get HyperSearch Pro!";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnBuy
            // 
            this.btnBuy.BackColor = System.Drawing.Color.FromArgb(255, 174, 23);
            this.btnBuy.Font = new System.Drawing.Font("Leelawadee", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnBuy.ForeColor = System.Drawing.Color.Black;
            this.btnBuy.Location = new System.Drawing.Point(22, 64);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnBuy.Size = new System.Drawing.Size(188, 35);
            this.btnBuy.TabIndex = 25;
            this.btnBuy.Text = "BUY HyperSearch Pro";
            this.btnBuy.UseVisualStyleBackColor = false;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label6.Location = new System.Drawing.Point(3, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(225, 73);
            this.label6.TabIndex = 24;
            this.label6.Text = "These settings options are unrestricted in the paid version of AKIN - HyperSearch Pro";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chkIndexDeletedItems
            // 
            this.chkIndexDeletedItems.AutoSize = true;
            this.chkIndexDeletedItems.Enabled = false;
            this.chkIndexDeletedItems.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexDeletedItems.Location = new System.Drawing.Point(36, 297);
            this.chkIndexDeletedItems.Name = "chkIndexDeletedItems";
            this.chkIndexDeletedItems.Size = new System.Drawing.Size(213, 18);
            this.chkIndexDeletedItems.TabIndex = 24;
            this.chkIndexDeletedItems.Text = "Index emails in DELETED Items folders";
            this.chkIndexDeletedItems.UseVisualStyleBackColor = true;
            this.chkIndexDeletedItems.CheckedChanged += new System.EventHandler(this.chkIndexDeletedItems_CheckedChanged);
            // 
            // chkIndexAllAccounts
            // 
            this.chkIndexAllAccounts.AutoSize = true;
            this.chkIndexAllAccounts.Enabled = false;
            this.chkIndexAllAccounts.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexAllAccounts.Location = new System.Drawing.Point(36, 273);
            this.chkIndexAllAccounts.Name = "chkIndexAllAccounts";
            this.chkIndexAllAccounts.Size = new System.Drawing.Size(216, 18);
            this.chkIndexAllAccounts.TabIndex = 25;
            this.chkIndexAllAccounts.Text = "Index emails for ALL EMAIL ACCOUNTS";
            this.chkIndexAllAccounts.UseVisualStyleBackColor = true;
            this.chkIndexAllAccounts.CheckedChanged += new System.EventHandler(this.chkIndexAllAccounts_CheckedChanged);
            // 
            // txtEmailIndexLimit
            // 
            this.txtEmailIndexLimit.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtEmailIndexLimit.Location = new System.Drawing.Point(203, 315);
            this.txtEmailIndexLimit.MaxLength = 6;
            this.txtEmailIndexLimit.Name = "txtEmailIndexLimit";
            this.txtEmailIndexLimit.ReadOnly = true;
            this.txtEmailIndexLimit.Size = new System.Drawing.Size(62, 21);
            this.txtEmailIndexLimit.TabIndex = 26;
            this.txtEmailIndexLimit.Text = "10000";
            this.txtEmailIndexLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEmailIndexLimit.TextChanged += new System.EventHandler(this.txtEmailIndexLimit_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.Location = new System.Drawing.Point(267, 318);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(164, 14);
            this.label8.TabIndex = 28;
            this.label8.Text = "(Set this to 0 to index all emails)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label9.Location = new System.Drawing.Point(33, 318);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(169, 14);
            this.label9.TabIndex = 27;
            this.label9.Text = "Limit max num emails indexed to:";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Leelawadee", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSave.Location = new System.Drawing.Point(247, 591);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(118, 26);
            this.btnSave.TabIndex = 29;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label10.Location = new System.Drawing.Point(3, 253);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(191, 14);
            this.label10.TabIndex = 30;
            this.label10.Text = "Email Fuzzy Content Index Options";
            // 
            // txtNumTermsEmailLimit
            // 
            this.txtNumTermsEmailLimit.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtNumTermsEmailLimit.Location = new System.Drawing.Point(112, 335);
            this.txtNumTermsEmailLimit.MaxLength = 6;
            this.txtNumTermsEmailLimit.Name = "txtNumTermsEmailLimit";
            this.txtNumTermsEmailLimit.ReadOnly = true;
            this.txtNumTermsEmailLimit.Size = new System.Drawing.Size(49, 21);
            this.txtNumTermsEmailLimit.TabIndex = 31;
            this.txtNumTermsEmailLimit.Text = "150";
            this.txtNumTermsEmailLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumTermsEmailLimit.TextChanged += new System.EventHandler(this.txtNumTermsEmailLimit_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label11.Location = new System.Drawing.Point(160, 337);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(274, 14);
            this.label11.TabIndex = 33;
            this.label11.Text = "Words of Email (Set this to 0 to index all words in docs)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label12.Location = new System.Drawing.Point(32, 337);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 14);
            this.label12.TabIndex = 32;
            this.label12.Text = "Only Index Top ";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label13.Location = new System.Drawing.Point(12, 426);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 14);
            this.label13.TabIndex = 34;
            this.label13.Text = "Only Index Top ";
            // 
            // txtNumExcelRowsLimit
            // 
            this.txtNumExcelRowsLimit.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtNumExcelRowsLimit.Location = new System.Drawing.Point(91, 423);
            this.txtNumExcelRowsLimit.MaxLength = 6;
            this.txtNumExcelRowsLimit.Name = "txtNumExcelRowsLimit";
            this.txtNumExcelRowsLimit.ReadOnly = true;
            this.txtNumExcelRowsLimit.Size = new System.Drawing.Size(49, 21);
            this.txtNumExcelRowsLimit.TabIndex = 35;
            this.txtNumExcelRowsLimit.Text = "10";
            this.txtNumExcelRowsLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumExcelRowsLimit.TextChanged += new System.EventHandler(this.txtNumExcelRowsLimit_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label14.Location = new System.Drawing.Point(139, 426);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(353, 14);
            this.label14.TabIndex = 36;
            this.label14.Text = "rows having data for Excel spreadsheets (Set this to 0 to index all rows)";
            // 
            // chkIndexAllOneNote
            // 
            this.chkIndexAllOneNote.AutoSize = true;
            this.chkIndexAllOneNote.Enabled = false;
            this.chkIndexAllOneNote.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexAllOneNote.Location = new System.Drawing.Point(15, 403);
            this.chkIndexAllOneNote.Name = "chkIndexAllOneNote";
            this.chkIndexAllOneNote.Size = new System.Drawing.Size(217, 18);
            this.chkIndexAllOneNote.TabIndex = 37;
            this.chkIndexAllOneNote.Text = "Index ALL OneNote && Evernote content";
            this.chkIndexAllOneNote.UseVisualStyleBackColor = true;
            this.chkIndexAllOneNote.CheckedChanged += new System.EventHandler(this.chkIndexAllOneNote_CheckedChanged);
            // 
            // chkIndexOptDir9
            // 
            this.chkIndexOptDir9.AutoSize = true;
            this.chkIndexOptDir9.Enabled = false;
            this.chkIndexOptDir9.Font = new System.Drawing.Font("Leelawadee", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkIndexOptDir9.Location = new System.Drawing.Point(35, 180);
            this.chkIndexOptDir9.Name = "chkIndexOptDir9";
            this.chkIndexOptDir9.Size = new System.Drawing.Size(73, 18);
            this.chkIndexOptDir9.TabIndex = 38;
            this.chkIndexOptDir9.Text = "Opt Dir 4:";
            this.chkIndexOptDir9.UseVisualStyleBackColor = true;
            this.chkIndexOptDir9.CheckedChanged += new System.EventHandler(this.chkIndexOptDir9_CheckedChanged);
            // 
            // ScanSettingsFullText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(630, 629);
            this.Controls.Add(this.chkIndexOptDir9);
            this.Controls.Add(this.chkIndexAllOneNote);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtNumExcelRowsLimit);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtNumTermsEmailLimit);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtEmailIndexLimit);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.chkIndexAllAccounts);
            this.Controls.Add(this.chkIndexDeletedItems);
            this.Controls.Add(this.panelBuyProVersion);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkIndexTasks);
            this.Controls.Add(this.chkIndexCalendar);
            this.Controls.Add(this.chkIndexNotes);
            this.Controls.Add(this.chkIndexEmail);
            this.Controls.Add(this.chkIndexOptDir8);
            this.Controls.Add(this.chkIndexOptDir7);
            this.Controls.Add(this.chkIndexOptDir6);
            this.Controls.Add(this.chkIndexMyDocs);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkIndexItalicWords);
            this.Controls.Add(this.chkIndexBoldWords);
            this.Controls.Add(this.chkIndexHighlightedWords);
            this.Controls.Add(this.chkIndexHeadings);
            this.Controls.Add(this.chkIndexSubtitles);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNumTermsLimit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkDetectProximity);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ScanSettingsFullText";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Content Search Index Settings";
            this.Load += new System.EventHandler(this.ScanSettingsFullText_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelBuyProVersion.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
