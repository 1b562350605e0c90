using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public class UserMessage : System.Windows.Forms.Form
    {
        public UserMessage(string title, string message, bool b3 = true, bool b4 = false)
        {
            throw new NotImplementedException();
        }
    }
}
