using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.AutomatedScan
{
    public class ScanStatus
    {
        public ScanStatusTypes StatusType { get { throw new NotImplementedException(); } }

        public System.Threading.Tasks.TaskStatus TaskStatus { get { throw new NotImplementedException(); } }
    }
}
