using System;
using System.Collections.Generic;
using System.Globalization;
using DorneRix.Akin.Engine.Data;

namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// Mail-client scan settings; the selections and the communication limits are rows of the
    /// settings database (OutlookContactsScanSelected, ..., OutlookCommTimeout, OutlookCommAttempts).
    /// </summary>
    public class SettingsOutlook
    {
        private readonly Action save;

        /// <summary>
        /// Keeps the callback that persists the settings.
        /// </summary>
        /// <param name="values">the positional values Program.Main fills; not used: the values are the settings rows</param>
        public SettingsOutlook(List<bool> values, Action save)
        {
            this.save = save;
        }

        /// <summary>
        /// Persists the settings through the save callback given to the constructor.
        /// </summary>
        public void Save()
        {
            this.save();
        }

        /// <summary>
        /// Whether contacts are scanned.
        /// </summary>
        public bool OutlookContactsScanSelected
        {
            get { return ScanSettingBase.ReadFlag("OutlookContactsScanSelected", null); }
            set { ScanSettingBase.WriteFlag("OutlookContactsScanSelected", null, value); }
        }

        /// <summary>
        /// Whether the calendar is scanned.
        /// </summary>
        public bool OutlookCalendarScanSelected
        {
            get { return ScanSettingBase.ReadFlag("OutlookCalendarScanSelected", null); }
            set { ScanSettingBase.WriteFlag("OutlookCalendarScanSelected", null, value); }
        }

        /// <summary>
        /// Whether e-mail is scanned.
        /// </summary>
        public bool OutlookEmailScanSelected
        {
            get { return ScanSettingBase.ReadFlag("OutlookEmailScanSelected", null); }
            set { ScanSettingBase.WriteFlag("OutlookEmailScanSelected", null, value); }
        }

        /// <summary>
        /// Whether the global address list is scanned.
        /// </summary>
        public bool OutlookGALScanSelected
        {
            get { return ScanSettingBase.ReadFlag("OutlookGALScanSelected", null); }
            set { ScanSettingBase.WriteFlag("OutlookGALScanSelected", null, value); }
        }

        /// <summary>
        /// Whether tasks are scanned.
        /// </summary>
        public bool OutlookTasksScanSelected
        {
            get { return ScanSettingBase.ReadFlag("OutlookTasksScanSelected", null); }
            set { ScanSettingBase.WriteFlag("OutlookTasksScanSelected", null, value); }
        }

        /// <summary>
        /// Whether notes are scanned.
        /// </summary>
        public bool OutlookNotesScanSelected
        {
            get { return ScanSettingBase.ReadFlag("OutlookNotesScanSelected", null); }
            set { ScanSettingBase.WriteFlag("OutlookNotesScanSelected", null, value); }
        }

        /// <summary>
        /// Seconds to wait for the mail client (5, 7, 9, 12, 15 or 20).
        /// </summary>
        public int OutlookCommTimeout
        {
            get { return ReadNumber("OutlookCommTimeout"); }
            set { DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookCommTimeout", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Attempts to reach the mail client (5, 7, 10, 12 or 15).
        /// </summary>
        public int OutlookCommAttempts
        {
            get { return ReadNumber("OutlookCommAttempts"); }
            set { DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookCommAttempts", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Content options of e-mail (rows FuzzyContentEmail, FuzzyContentIndexTopNTermsEmail,
        /// FuzzyContentMaxNumEmails, FuzzyContentAllAccounts, FuzzyContentDeletedEmailItems).
        /// </summary>
        public ContentScanSettingOutlookEmail FuzzyContentEmail
        {
            get { return new ContentScanSettingOutlookEmail("FuzzyContentEmail", "FuzzyContentIndexTopNTermsEmail", "FuzzyContentMaxNumEmails"); }
        }

        /// <summary>
        /// Content options of notes (rows FuzzyContentNotes, FuzzyContentMaxNumNotes).
        /// </summary>
        public ContentScanSettingOutlook FuzzyContentNotes
        {
            get { return new ContentScanSettingOutlook("FuzzyContentNotes", "FuzzyContentIndexTopNTerms", "FuzzyContentMaxNumNotes"); }
        }

        /// <summary>
        /// Content options of the calendar (rows FuzzyContentCalendar, FuzzyContentMaxNumCalendar).
        /// </summary>
        public ContentScanSettingOutlook FuzzyContentCalendar
        {
            get { return new ContentScanSettingOutlook("FuzzyContentCalendar", "FuzzyContentIndexTopNTerms", "FuzzyContentMaxNumCalendar"); }
        }

        /// <summary>
        /// Content options of tasks (rows FuzzyContentTasks, FuzzyContentMaxNumTasks).
        /// </summary>
        public ContentScanSettingOutlook FuzzyContentTasks
        {
            get { return new ContentScanSettingOutlook("FuzzyContentTasks", "FuzzyContentIndexTopNTerms", "FuzzyContentMaxNumTasks"); }
        }

        private static int ReadNumber(string key)
        {
            return int.Parse(DataManager.Instance.GetFirstDatabaseSettingsForKey(key).Value, CultureInfo.InvariantCulture);
        }
    }
}
