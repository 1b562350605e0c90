using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Forms
{
    public class UserOptions : System.Windows.Forms.Form
    {
        public UserOptions()
        {
            throw new NotImplementedException();
        }
    }
}
