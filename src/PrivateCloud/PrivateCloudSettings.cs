using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.PrivateCloud
{
    public class PrivateCloudSettings : System.Windows.Forms.Form
    {
        public PrivateCloudSettings()
        {
            throw new NotImplementedException();
        }
    }
}
