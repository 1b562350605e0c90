using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin
{
    public static class NativeMethods
    {
        public static bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            throw new NotImplementedException();
        }

        public static readonly int WM_SHOWME;
    }
}
