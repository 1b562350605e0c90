using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonTypes
{
    public static class StringParsing
    {
        public static string ParseParentDirectoryFromFileOrDirPath(string path)
        {
            throw new NotImplementedException();
        }

        public static string ParseLastElementNameFromFileOrContextPath(string path)
        {
            throw new NotImplementedException();
        }
    }
}
