using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonTypes
{
    public class SearchFilterRelevanceParsed
    {
        public string SearchText { get; set; }

        public SearchFilter ExcludeFilter { get; set; }

        public SearchFilter IncludeFilter { get; set; }

        public List<string> RelevantKeyWords { get; set; }

        public string EmailReceivedOrSentSpecifier { get; set; }
    }
}
