using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public class CustomProgressBar : System.Windows.Forms.ProgressBar
    {
        public CustomProgressBar()
        {
            throw new NotImplementedException();
        }
    }
}
