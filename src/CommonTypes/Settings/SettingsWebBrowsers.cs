using System;
using System.Collections.Generic;

namespace DorneRix.Akin.CommonTypes.Settings
{
    /// <summary>
    /// Browser-favourites sources; the selections are the rows IExplorerScanSelected,
    /// ChromeScanSelected and FireFoxScanSelected of the settings database.
    /// </summary>
    public class SettingsWebBrowsers
    {
        private readonly Action save;

        /// <summary>
        /// Keeps the callback that persists the settings.
        /// </summary>
        /// <param name="values">the positional values Program.Main fills; not used: the values are the settings rows</param>
        public SettingsWebBrowsers(List<bool> values, Action save)
        {
            this.save = save;
        }

        /// <summary>
        /// Whether Internet Explorer favourites are scanned.
        /// </summary>
        public bool IExplorerScanSelected
        {
            get { return ScanSettingBase.ReadFlag("IExplorerScanSelected", null); }
            set { ScanSettingBase.WriteFlag("IExplorerScanSelected", null, value); }
        }

        /// <summary>
        /// Whether Chrome bookmarks are scanned.
        /// </summary>
        public bool ChromeScanSelected
        {
            get { return ScanSettingBase.ReadFlag("ChromeScanSelected", null); }
            set { ScanSettingBase.WriteFlag("ChromeScanSelected", null, value); }
        }

        /// <summary>
        /// Whether Firefox bookmarks are scanned.
        /// </summary>
        public bool FireFoxScanSelected
        {
            get { return ScanSettingBase.ReadFlag("FireFoxScanSelected", null); }
            set { ScanSettingBase.WriteFlag("FireFoxScanSelected", null, value); }
        }

        /// <summary>
        /// Persists the settings through the save callback given to the constructor.
        /// </summary>
        public void Save()
        {
            this.save();
        }
    }
}
