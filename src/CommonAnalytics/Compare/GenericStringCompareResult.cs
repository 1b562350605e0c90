using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonAnalytics.Compare
{
    public class GenericStringCompareResult
    {
        public GenericStringCompareResult()
        {
            throw new NotImplementedException();
        }

        public double Similarity { get; set; }

        public double Containment { get; set; }

        public void Clear()
        {
            throw new NotImplementedException();
        }
    }
}
