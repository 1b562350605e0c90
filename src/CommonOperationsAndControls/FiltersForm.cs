using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public class FiltersForm : System.Windows.Forms.Form
    {
        public FiltersForm(Point screenLocation, IDataAccess dataAccess)
        {
            throw new NotImplementedException();
        }
    }
}
