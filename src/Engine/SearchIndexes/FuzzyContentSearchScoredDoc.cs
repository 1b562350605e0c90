using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.SearchIndexes
{
    public class FuzzyContentSearchScoredDoc
    {
        public uint DocId { get { throw new NotImplementedException(); } }

        public double Score { get { throw new NotImplementedException(); } }

        public int SearchTermCount { get { throw new NotImplementedException(); } }
    }
}
