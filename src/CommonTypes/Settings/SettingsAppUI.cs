using System;
using System.Collections.Generic;

namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// UI settings, given by position: [0] GroupEmails, [1] NotifyOfNewOnMax, [2] DontCloseToTray.
    /// </summary>
    public class SettingsAppUI
    {
        private readonly List<bool> values;

        private readonly Action save;

        /// <summary>
        /// Keeps the positional values and the callback that persists them.
        /// </summary>
        public SettingsAppUI(List<bool> values, Action save)
        {
            this.values = values;
            this.save = save;
        }

        /// <summary>
        /// Whether e-mails are grouped in the result lists (position 0).
        /// </summary>
        public bool GroupEmails
        {
            get { return this.values[0]; }
            set { this.values[0] = value; }
        }

        /// <summary>
        /// Whether the user is notified of new items when the window is maximized (position 1).
        /// </summary>
        public bool NotifyOfNewOnMax
        {
            get { return this.values[1]; }
            set { this.values[1] = value; }
        }

        /// <summary>
        /// Whether closing the window ends the program instead of hiding it to the tray (position 2).
        /// </summary>
        public bool DontCloseToTray
        {
            get { return this.values[2]; }
            set { this.values[2] = value; }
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
