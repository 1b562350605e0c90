using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonAnalytics
{
    public static class StringFeatures
    {
        public static int GetCountOfBackSlashesInPath(string path)
        {
            throw new NotImplementedException();
        }
    }
}
