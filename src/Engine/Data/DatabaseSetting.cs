using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.Data
{
    public class DatabaseSetting
    {
        public string Value { get; set; }
    }
}
