using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.ProductManagement
{
    public class ActivationRegistrationDialog : System.Windows.Forms.Form
    {
        public ActivationRegistrationDialog()
        {
            throw new NotImplementedException();
        }
    }
}
