using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonAnalytics.Compare;

namespace DorneRix.Akin.Engine.SearchIndexes
{
    public class ClusterItemGenericEvaluation
    {
        public string OriginalTextualValue { get { throw new NotImplementedException(); } }

        public GenericStringCompareResult CompareResult { get { throw new NotImplementedException(); } }

        public int LengthOfLongString { get { throw new NotImplementedException(); } }
    }
}
