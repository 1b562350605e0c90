using System;
using System.Collections.Generic;

namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// UI settings; the values are the rows GroupEmails, NotifyOfNewOnMax and DontCloseToTray of the
    /// settings database.
    /// </summary>
    public class SettingsAppUI
    {
        private readonly Action save;

        /// <summary>
        /// Keeps the callback that persists the settings.
        /// </summary>
        /// <param name="values">the positional values Program.Main fills; not used: the values are the settings rows</param>
        public SettingsAppUI(List<bool> values, Action save)
        {
            this.save = save;
        }

        /// <summary>
        /// Whether e-mails are grouped in the result lists.
        /// </summary>
        public bool GroupEmails
        {
            get { return ScanSettingBase.ReadFlag("GroupEmails", null); }
            set { ScanSettingBase.WriteFlag("GroupEmails", null, value); }
        }

        /// <summary>
        /// Whether the user is notified of new items when the window is maximized.
        /// </summary>
        public bool NotifyOfNewOnMax
        {
            get { return ScanSettingBase.ReadFlag("NotifyOfNewOnMax", null); }
            set { ScanSettingBase.WriteFlag("NotifyOfNewOnMax", null, value); }
        }

        /// <summary>
        /// Whether closing the window ends the program instead of hiding it to the tray.
        /// </summary>
        public bool DontCloseToTray
        {
            get { return ScanSettingBase.ReadFlag("DontCloseToTray", null); }
            set { ScanSettingBase.WriteFlag("DontCloseToTray", null, value); }
        }

        /// <summary>
        /// Persists the values through the callback given by the owner.
        /// </summary>
        public void Save()
        {
            if (this.save != null)
            {
                this.save();
            }
        }
    }
}
