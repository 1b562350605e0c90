using System;
using System.Collections.Generic;
using DorneRix.Akin.CommonTypes.Settings;

namespace DorneRix.Akin.CommonTypes.SortingAndCompare
{
    public class ScanSettingByTitleAscSort : IComparer<FileScanSetting>
    {
        /// <summary>
        ///   Orders file scan settings by their title, A to Z.
        /// </summary>
        public int Compare(FileScanSetting x, FileScanSetting y)
        {
            return string.Compare(x.Title, y.Title, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
