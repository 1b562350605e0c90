using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Forms
{
    public class DirectoryAnalysisToolForm : System.Windows.Forms.Form
    {
        public DirectoryAnalysisToolForm()
        {
            throw new NotImplementedException();
        }
    }
}
