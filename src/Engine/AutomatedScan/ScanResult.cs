using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.AutomatedScan
{
    public class ScanResult
    {
        public bool Started { get { throw new NotImplementedException(); } }

        public bool Error { get { throw new NotImplementedException(); } }

        public bool Finished { get { throw new NotImplementedException(); } }

        public bool Cancelled { get { throw new NotImplementedException(); } }

        public string Message { get { throw new NotImplementedException(); } }
    }
}
