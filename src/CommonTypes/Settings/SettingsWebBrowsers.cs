using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonTypes.Settings
{
    public class SettingsWebBrowsers
    {
        public SettingsWebBrowsers(List<bool> values, Action save)
        {
            throw new NotImplementedException();
        }

        public bool IExplorerScanSelected { get; set; }

        public bool ChromeScanSelected { get; set; }

        public bool FireFoxScanSelected { get; set; }

        public void Save()
        {
            throw new NotImplementedException();
        }
    }
}
