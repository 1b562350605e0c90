using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine
{
    public class EngineManager
    {
        public static EngineManager Instance { get { throw new NotImplementedException(); } }

        public Action<string, string> MethodToTellHostToTempBlockOperations { get; set; }

        public Action MethodToTellHostToStopBlockingOperations { get; set; }
    }
}
