using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonTypes.Settings
{
    public class ContentScanSettingMSWord : ContentScanSetting
    {
        public bool IndexSubtitles { get; set; }

        public bool IndexHeadings { get; set; }

        public bool IndexHighlighted { get; set; }

        public bool IndexBold { get; set; }

        public bool IndexItalic { get; set; }
    }
}
