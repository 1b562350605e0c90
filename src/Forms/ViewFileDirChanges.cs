using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Forms
{
    public class ViewFileDirChanges : System.Windows.Forms.Form
    {
        public ViewFileDirChanges()
        {
            throw new NotImplementedException();
        }
    }
}
