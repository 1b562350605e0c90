using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonTypes.Settings
{
    public class SettingsCore
    {
        public bool RebuildEmailCacheFileRequired { get; set; }

        public bool UseAkinFuzzyContentSearch { get { throw new NotImplementedException(); } }

        public bool EvernoteScanSelected { get; set; }

        public IEnumerable<ScanDirSetting> ScanDirectories { get { throw new NotImplementedException(); } }

        public Dictionary<string, ScanDirSetting> ScanDirectoriesLookup { get { throw new NotImplementedException(); } }

        public ScanDirSetting GetDirectorySetting(string path)
        {
            throw new NotImplementedException();
        }

        public bool RemoveScanDirectory(string path)
        {
            throw new NotImplementedException();
        }

        public bool SetScanDirEnabled(string path, bool enabled)
        {
            throw new NotImplementedException();
        }

        public bool AddReplaceScanDirectory(string newPath, string oldPathOrNull)
        {
            throw new NotImplementedException();
        }

        public ContentScanSetting FuzzyContentEvernote { get { throw new NotImplementedException(); } }
    }
}
