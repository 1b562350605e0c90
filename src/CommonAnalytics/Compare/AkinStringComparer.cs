using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonAnalytics.Compare
{
    public static class AkinStringComparer
    {
        public static IEnumerable<TokenCompareResult> GetClosestCorrespondingTokensFromTarget(string source, string target, object arg3, object arg4, object arg5)
        {
            throw new NotImplementedException();
        }

        public static GenericStringCompareResult GetGenericStringSimilarity(CompareReferenceSetAttributeValueString refSet, GenericStringCompareResult reuse)
        {
            throw new NotImplementedException();
        }
    }
}
