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
    }
}
