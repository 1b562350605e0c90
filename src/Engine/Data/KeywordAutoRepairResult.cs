using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.Data
{
    public class KeywordAutoRepairResult
    {
        public int ItemsFixedConfidentCount { get { throw new NotImplementedException(); } }

        public int ItemsFixedProbableCount { get { throw new NotImplementedException(); } }

        public int ItemsFixedPossibleCount { get { throw new NotImplementedException(); } }
    }
}
