using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls.SortingCompare;

namespace DorneRix.Akin.WCFSharedContracts
{
    public class InfoObjectSearchCompareResult
    {
        public InfoObjectSearchCompareResult(InfoObjectAkin obj, double score)
        {
            throw new NotImplementedException();
        }

        public InfoObjectAkin ResultInfoObject { get { throw new NotImplementedException(); } }

        public SortInfoObjectSearchResultByScoreRelevanceDesc.SortSearchResultRelevanceGroup RelevanceGroup { get; set; }

        public double Score { get { throw new NotImplementedException(); } }
    }
}
