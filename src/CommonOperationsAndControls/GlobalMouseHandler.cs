using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public class GlobalMouseHandler
    {
        public static GlobalMouseHandler Instance { get { throw new NotImplementedException(); } }

        public Point MousePosition { get; set; }

        public bool FormWasMoved { get; set; }
    }
}
