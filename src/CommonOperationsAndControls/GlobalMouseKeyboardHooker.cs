using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public static class GlobalMouseKeyboardHooker
    {
        public static int HookHandle { get { throw new NotImplementedException(); } }

        public static void HookToGlobalMouseEvents()
        {
            throw new NotImplementedException();
        }

        public static void UnhookFromGlobalMouseEvents()
        {
            throw new NotImplementedException();
        }

        public static event MouseEventHandler MouseDown;
    }
}
