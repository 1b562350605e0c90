using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.AutomatedScan
{
    public delegate void ScanCompletedDelegate(ScanResult result);
}
