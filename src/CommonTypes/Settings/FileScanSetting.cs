using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonTypes.Settings
{
    public class FileScanSetting : ScanSettingBase
    {
        public ContentScanSetting ContentScanSettings { get { throw new NotImplementedException(); } }

        public bool Enabled { get { throw new NotImplementedException(); } }

        public string Title { get { throw new NotImplementedException(); } }

        public string FileExtensions { get { throw new NotImplementedException(); } }

        public bool Locked { get { throw new NotImplementedException(); } }
    }
}
