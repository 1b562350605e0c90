namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// Scan settings of a set of file types: its title, extensions, on/off row and content options.
    /// </summary>
    public class FileScanSetting : ScanSettingBase
    {
        private readonly string enabledKey;

        private readonly string enabledSecondaryKey;

        /// <summary>
        /// Creates the settings of the file types; Enabled is the row of enabledKey (and secondary key).
        /// </summary>
        public FileScanSetting(string title, string fileExtensions, bool locked, string enabledKey, string enabledSecondaryKey, ContentScanSetting contentScanSettings, string maxNumItemsKey, string maxNumItemsSecondaryKey)
            : base(maxNumItemsKey, maxNumItemsSecondaryKey)
        {
            this.Title = title;
            this.FileExtensions = fileExtensions;
            this.Locked = locked;
            this.enabledKey = enabledKey;
            this.enabledSecondaryKey = enabledSecondaryKey;
            this.ContentScanSettings = contentScanSettings;
        }

        /// <summary>
        /// Content options of these file types.
        /// </summary>
        public ContentScanSetting ContentScanSettings { get; private set; }

        /// <summary>
        /// Whether files of these types are scanned.
        /// </summary>
        public bool Enabled
        {
            get { return ReadFlag(this.enabledKey, this.enabledSecondaryKey); }
            internal set { WriteFlag(this.enabledKey, this.enabledSecondaryKey, value); }
        }

        /// <summary>
        /// Display name, also the sort key.
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// Upper-case extensions without dots, comma-separated ("DOC,DOCX"); empty for all types.
        /// </summary>
        public string FileExtensions { get; private set; }

        /// <summary>
        /// True for the built-in types, which cannot be deleted.
        /// </summary>
        public bool Locked { get; private set; }
    }
}
