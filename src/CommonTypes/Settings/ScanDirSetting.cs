using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonTypes.Settings
{
    public class ScanDirSetting : ScanSettingBase
    {
        public string DirectoryPath { get { throw new NotImplementedException(); } }

        public bool Enabled { get { throw new NotImplementedException(); } }

        public FileScanSetting FileScanSettingsAllTypesGeneric { get { throw new NotImplementedException(); } }

        public string AllowedFileTypes { get; set; }

        public string IgnoreFileTypes { get; set; }

        public Dictionary<string, FileScanSetting> FileScanSettingsSpecifcByType { get { throw new NotImplementedException(); } }

        public List<string> IgnoreDirectories { get { throw new NotImplementedException(); } }
    }
}
