using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonTypes.Settings
{
    public class SettingsOutlook
    {
        public SettingsOutlook(List<bool> values, Action save)
        {
            throw new NotImplementedException();
        }

        public void Save()
        {
            throw new NotImplementedException();
        }

        public bool OutlookContactsScanSelected { get; set; }

        public bool OutlookCalendarScanSelected { get; set; }

        public bool OutlookEmailScanSelected { get; set; }

        public bool OutlookGALScanSelected { get; set; }

        public bool OutlookTasksScanSelected { get; set; }

        public bool OutlookNotesScanSelected { get; set; }

        public int OutlookCommTimeout { get; set; }

        public int OutlookCommAttempts { get; set; }

        public ContentScanSettingOutlookEmail FuzzyContentEmail { get { throw new NotImplementedException(); } }

        public ContentScanSettingOutlook FuzzyContentNotes { get { throw new NotImplementedException(); } }

        public ContentScanSettingOutlook FuzzyContentCalendar { get { throw new NotImplementedException(); } }

        public ContentScanSettingOutlook FuzzyContentTasks { get { throw new NotImplementedException(); } }
    }
}
