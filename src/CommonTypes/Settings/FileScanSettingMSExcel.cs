using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonTypes.Settings
{
    public class FileScanSettingMSExcel : FileScanSetting
    {
        
    }
}
