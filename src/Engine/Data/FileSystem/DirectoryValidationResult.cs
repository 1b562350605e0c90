using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.Data.FileSystem
{
    public class DirectoryValidationResult
    {
        public bool IsValid { get { throw new NotImplementedException(); } }

        public List<string> ValidationMessages { get { throw new NotImplementedException(); } }
    }
}
