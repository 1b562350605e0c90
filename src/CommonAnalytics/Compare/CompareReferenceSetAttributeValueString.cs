using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonAnalytics.Compare
{
    public class CompareReferenceSetAttributeValueString
    {
        public CompareReferenceSetAttributeValueString(bool flag)
        {
            throw new NotImplementedException();
        }

        public InfoValueString Source { get; set; }

        public InfoValueString Target { get; set; }
    }
}
