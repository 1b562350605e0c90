using System.Collections.Generic;

namespace DorneRix.Akin.Engine.AutomatedScan
{
    /// <summary>
    ///   What one scan covers. Every flag starts false and the lists may stay null. The folders in
    ///   FileScanDirectories are scanned whenever the list holds any; the content of a folder is
    ///   indexed when it is also in FileScanContentDirectories.
    /// </summary>
    public class ScanSettings
    {
        /// <summary>
        ///   Scan the test-files folder of the data folder (see DataManager.ResetFileScanDirectories)
        ///   instead of the folders listed.
        /// </summary>
        public bool UseTestFiles { get; set; }

        /// <summary>
        ///   Folders to scan, each with its sub-folders.
        /// </summary>
        public ICollection<string> FileScanDirectories { get; set; }

        /// <summary>
        ///   The folders of FileScanDirectories whose files' content is indexed.
        /// </summary>
        public ICollection<string> FileScanContentDirectories { get; set; }

        /// <summary>
        ///   Set by the windows when folders are listed; the listed folders are what is scanned.
        /// </summary>
        public bool ScanFileDirs { get; set; }

        /// <summary>
        ///   Set by the windows when content folders are listed; the listed folders are what is indexed.
        /// </summary>
        public bool ScanFileContent { get; set; }

        /// <summary>
        ///   Folder of the Internet Explorer favourites (.url files).
        /// </summary>
        public string IEFavoritesScanDirectory { get; set; }

        public bool ScanIEFavorites { get; set; }

        public bool ScanChromeFavorites { get; set; }

        public bool ScanFirefoxFavorites { get; set; }

        public bool ScanEvernote { get; set; }

        public bool ScanEvernoteContent { get; set; }

        public bool ScanOutlookContacts { get; set; }

        public bool ScanOutlookTasks { get; set; }

        public bool ScanOutlookNotes { get; set; }

        public bool ScanOutlookCalendar { get; set; }

        public bool ScanOutlookGlobalAddressList { get; set; }

        public bool ScanOutlookEmail { get; set; }

        /// <summary>
        ///   Write the mail client's e-mail cache file anew.
        /// </summary>
        public bool BuildNewEmailFile { get; set; }

        /// <summary>
        ///   Most e-mails taken (0: all).
        /// </summary>
        public int MaxNumEmailsToScan { get; set; }

        public bool ScanContentAllAccounts { get; set; }

        public bool ScanDeletedEmail { get; set; }

        public bool ScanEmailContent { get; set; }

        public bool ScanNotesContent { get; set; }

        public bool ScanTaskContent { get; set; }

        public bool ScanCalendarContent { get; set; }

        /// <summary>
        ///   For a scan the file-system watchers asked for: the files and folders that changed below
        ///   the watched folders in FileScanDirectories; only these are scanned. Null for other scans.
        /// </summary>
        internal ICollection<string> ChangedPaths { get; set; }
    }
}
