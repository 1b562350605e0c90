using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Forms
{
    public class DeepDocumentSearchForm : System.Windows.Forms.Form
    {
        public DeepDocumentSearchForm(string s1, string s2, int maxResults, bool b4, string s5)
        {
            throw new NotImplementedException();
        }
    }
}
