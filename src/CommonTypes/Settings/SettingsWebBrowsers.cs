using System;
using System.Collections.Generic;
using DorneRix.Akin.Engine.Data;

namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// Browser-favourites sources; the selections are the rows IExplorerScanSelected,
    /// ChromeScanSelected and FireFoxScanSelected of the settings database.
    /// </summary>
    public class SettingsWebBrowsers
    {
        private readonly List<bool> values;

        private readonly Action save;

        /// <summary>
        /// Keeps the positional values ([0] IE, [1] Chrome, [2] Firefox) and the save callback.
        /// </summary>
        public SettingsWebBrowsers(List<bool> values, Action save)
        {
            this.values = values;
            this.save = save;
        }

        /// <summary>
        /// Whether Internet Explorer favourites are scanned.
        /// </summary>
        public bool IExplorerScanSelected
        {
            get { return ReadFlag("IExplorerScanSelected"); }
            set { WriteFlag("IExplorerScanSelected", value); }
        }

        /// <summary>
        /// Whether Chrome bookmarks are scanned.
        /// </summary>
        public bool ChromeScanSelected
        {
            get { return ReadFlag("ChromeScanSelected"); }
            set { WriteFlag("ChromeScanSelected", value); }
        }

        /// <summary>
        /// Whether Firefox bookmarks are scanned.
        /// </summary>
        public bool FireFoxScanSelected
        {
            get { return ReadFlag("FireFoxScanSelected"); }
            set { WriteFlag("FireFoxScanSelected", value); }
        }

        /// <summary>
        /// Persists the settings through the save callback given to the constructor.
        /// </summary>
        public void Save()
        {
            this.save();
        }

        private static bool ReadFlag(string key)
        {
            DatabaseSetting setting = DataManager.Instance.GetFirstDatabaseSettingsForKey(key);
            return setting != null && string.Equals(setting.Value, "TRUE", StringComparison.OrdinalIgnoreCase);
        }

        private static void WriteFlag(string key, bool value)
        {
            DataManager.Instance.WriteDatabaseSettingValueToKey(key, value ? "TRUE" : "FALSE");
        }
    }
}
