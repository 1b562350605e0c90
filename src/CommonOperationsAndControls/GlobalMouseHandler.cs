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
        private static readonly GlobalMouseHandler instance = new GlobalMouseHandler();

        /// <summary>
        ///   The last mouse position the main window saw, shared by its pop-ups.
        /// </summary>
        public static GlobalMouseHandler Instance
        {
            get { return instance; }
        }

        public Point MousePosition { get; set; }

        public bool FormWasMoved { get; set; }
    }
}
