using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.SearchIndexes
{
    public class PersonNamePartSearchResultInfo
    {
        public int SearchTokensCount { get { throw new NotImplementedException(); } }

        public bool ExactFound { get { throw new NotImplementedException(); } }

        public double HighestScoreFound { get { throw new NotImplementedException(); } }

        public string HighestScoringName { get { throw new NotImplementedException(); } }
    }
}
