using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Forms
{
    public class BusyWithOperationForm : System.Windows.Forms.Form
    {
        public BusyWithOperationForm(string caption, string message)
        {
            throw new NotImplementedException();
        }

        public PictureBox loadingGIF;
    }
}
