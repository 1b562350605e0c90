using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.ProductManagement
{
    public static class ProductUpdate
    {
        public static void CheckForUpdates(bool blockUI, bool userInitiated)
        {
            throw new NotImplementedException();
        }

        public static int InstallProductUpdate()
        {
            throw new NotImplementedException();
        }
    }
}
