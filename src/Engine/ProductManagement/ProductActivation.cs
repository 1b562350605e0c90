using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.ProductManagement
{
    public class ProductActivation
    {
        public static ProductActivation Instance { get { throw new NotImplementedException(); } }

        public bool StartActivationKeyRegistration(bool isUpgrade)
        {
            throw new NotImplementedException();
        }
    }
}
