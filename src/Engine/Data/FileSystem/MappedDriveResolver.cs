using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.Data.FileSystem
{
    public static class MappedDriveResolver
    {
        public static string ResolveToUNC(string path)
        {
            throw new NotImplementedException();
        }
    }
}
