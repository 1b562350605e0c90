using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonAnalytics.Compare
{
    public class TokenCompareResult
    {
        public float Similarity { get { throw new NotImplementedException(); } }

        public bool IsContained { get { throw new NotImplementedException(); } }

        public string TargetToken { get { throw new NotImplementedException(); } }
    }
}
