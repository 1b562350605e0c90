using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public class MessageTransient : System.Windows.Forms.Form
    {
        public MessageTransient(string text, int durationMs, Point screenLocation, Size size)
        {
            throw new NotImplementedException();
        }
    }
}
