using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonTypes
{
    public static class FileOperationsCommon
    {
        public static void TraceException(Exception ex, string where, string detail, bool flag, string productVersion)
        {
            throw new NotImplementedException();
        }
    }
}
