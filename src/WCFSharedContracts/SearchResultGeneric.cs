using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.Engine.SearchIndexes;

namespace DorneRix.Akin.WCFSharedContracts
{
    public class SearchResultGeneric
    {
        public List<ClusterItemGenericEvaluation> ResultItems { get { throw new NotImplementedException(); } }
    }
}
