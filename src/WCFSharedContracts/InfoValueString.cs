using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.WCFSharedContracts
{
    public class InfoValueString
    {
        public InfoValueString()
        {
            throw new NotImplementedException();
        }

        public InfoValueString(bool flag)
        {
            throw new NotImplementedException();
        }

        public string CurrentValue { get; set; }

        public string StartOrPreviousValue { get; set; }
    }
}
