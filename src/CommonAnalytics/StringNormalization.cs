using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonAnalytics
{
    public static class StringNormalization
    {
        public static string NormalizeToTitleCaseLongString(string s)
        {
            throw new NotImplementedException();
        }

        public static string StripEmailItemRelatedTokensFromString(string s)
        {
            throw new NotImplementedException();
        }
    }
}
