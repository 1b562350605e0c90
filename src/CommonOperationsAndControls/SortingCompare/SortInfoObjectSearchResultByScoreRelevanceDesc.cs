using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls.SortingCompare
{
    public class SortInfoObjectSearchResultByScoreRelevanceDesc : IComparer<InfoObjectSearchCompareResult>
    {
        public SortInfoObjectSearchResultByScoreRelevanceDesc()
        {
            throw new NotImplementedException();
        }

        public int Compare(InfoObjectSearchCompareResult a, InfoObjectSearchCompareResult b)
        {
            throw new NotImplementedException();
        }

        public enum SortSearchResultRelevanceGroup { High, AbovePerfectRegex, PerfectRegex, BelowPerfectRegex, Low }
    }
}
