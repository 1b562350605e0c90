using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.AutomatedScan
{
    public class ScanSettings
    {
        public ScanSettings()
        {
            throw new NotImplementedException();
        }

        public bool UseTestFiles { get; set; }

        public ICollection<string> FileScanDirectories { get; set; }

        public ICollection<string> FileScanContentDirectories { get; set; }

        public bool ScanFileDirs { get; set; }

        public bool ScanFileContent { get; set; }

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

        public bool BuildNewEmailFile { get; set; }

        public int MaxNumEmailsToScan { get; set; }

        public bool ScanContentAllAccounts { get; set; }

        public bool ScanDeletedEmail { get; set; }

        public bool ScanEmailContent { get; set; }

        public bool ScanNotesContent { get; set; }

        public bool ScanTaskContent { get; set; }

        public bool ScanCalendarContent { get; set; }
    }
}
