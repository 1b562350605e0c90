using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.ProcessManagement
{
    public static class ProcessStarter
    {
        public static bool IsProcessRunning(string processName)
        {
            throw new NotImplementedException();
        }
    }
}
