using System.Collections.Generic;
using System.Linq;

namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// One scan folder: the FileDirectoryToWatch row of its secondary key (its slot, e.g. "My Documents"
    /// or "OptDir6"), its "...ScanSelected" row and its own rows under the same secondary key.
    /// </summary>
    public class ScanDirSetting : ScanSettingBase
    {
        internal const string DirectoryKey = "FileDirectoryToWatch";

        private const string MaxNumItemsKey = "ScanDirMaxNumItems";

        private const string IgnoreDirectoriesKey = "ScanDirIgnoreDirectories";

        /// <summary>
        /// The slots that share the selection MyDocumentsScanSelected and the content switch FuzzyContentMyDocsDir.
        /// </summary>
        internal static readonly string[] MyDocumentsGroup = { "My Documents", "Desktop", "MyMusic", "MyPictures", "MyVideos" };

        private readonly string selectedKey;

        private List<string> ignoreDirectories;

        /// <summary>
        /// Binds the setting to the rows of the slot.
        /// </summary>
        internal ScanDirSetting(string slot)
            : base(MaxNumItemsKey, slot)
        {
            this.Slot = slot;
            bool inGroup = MyDocumentsGroup.Contains(slot);
            this.selectedKey = inGroup ? "MyDocumentsScanSelected" : slot + "ScanSelected";
            string contentKey = inGroup ? "FuzzyContentMyDocsDir" : "FuzzyContent" + slot;
            ContentScanSetting content = new ContentScanSetting(contentKey, "FuzzyContentIndexTopNTerms", MaxNumItemsKey, slot);
            this.FileScanSettingsAllTypesGeneric = new FileScanSetting("All File Types", string.Empty, true, this.selectedKey, null, content, MaxNumItemsKey, slot);

            FileScanSetting word = new FileScanSettingMSWord();
            FileScanSetting excel = new FileScanSettingMSExcel();
            this.FileScanSettingsSpecifcByType = new Dictionary<string, FileScanSetting> { { "DOC", word }, { "DOCX", word }, { "XLS", excel }, { "XLSX", excel } };
        }

        /// <summary>
        /// The secondary key of the folder's rows.
        /// </summary>
        internal string Slot { get; private set; }

        /// <summary>
        /// The folder's path.
        /// </summary>
        public string DirectoryPath
        {
            get { return ReadText(DirectoryKey, this.Slot) ?? string.Empty; }
        }

        /// <summary>
        /// Whether the folder is scanned.
        /// </summary>
        public bool Enabled
        {
            get { return ReadFlag(this.selectedKey, null); }
            internal set { WriteFlag(this.selectedKey, null, value); }
        }

        /// <summary>
        /// Settings for all file types of the folder, with its content options.
        /// </summary>
        public FileScanSetting FileScanSettingsAllTypesGeneric { get; private set; }

        /// <summary>
        /// Only these types are scanned: upper-case extensions without dots, comma-separated; empty for all.
        /// </summary>
        public string AllowedFileTypes
        {
            get { return ReadText("ScanDirAllowedFileTypes", this.Slot) ?? string.Empty; }
            set { WriteText("ScanDirAllowedFileTypes", this.Slot, value); }
        }

        /// <summary>
        /// These types are not scanned; same format as AllowedFileTypes.
        /// </summary>
        public string IgnoreFileTypes
        {
            get { return ReadText("ScanDirIgnoreFileTypes", this.Slot) ?? string.Empty; }
            set { WriteText("ScanDirIgnoreFileTypes", this.Slot, value); }
        }

        /// <summary>
        /// Settings of the built-in file types by extension (one object under each of its extensions).
        /// </summary>
        public Dictionary<string, FileScanSetting> FileScanSettingsSpecifcByType { get; private set; }

        /// <summary>
        /// Sub-folders not scanned; changes to the list are written with the next save of the settings.
        /// </summary>
        public List<string> IgnoreDirectories
        {
            get
            {
                if (this.ignoreDirectories == null)
                {
                    string stored = ReadText(IgnoreDirectoriesKey, this.Slot);
                    this.ignoreDirectories = string.IsNullOrEmpty(stored) ? new List<string>() : stored.Split('|').ToList();
                }

                return this.ignoreDirectories;
            }
        }

        /// <summary>
        /// Writes the list of ignored sub-folders into its row when it was read and has changed.
        /// </summary>
        internal void StoreIgnoreDirectories()
        {
            if (this.ignoreDirectories != null)
            {
                string joined = string.Join("|", this.ignoreDirectories);
                if (joined != (ReadText(IgnoreDirectoriesKey, this.Slot) ?? string.Empty))
                {
                    WriteText(IgnoreDirectoriesKey, this.Slot, joined);
                }
            }
        }
    }
}
