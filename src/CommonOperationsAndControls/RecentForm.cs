using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public class RecentForm : System.Windows.Forms.Form
    {
        public RecentForm(Point screenLocation, ICollection<InfoObjectAkin> recentObjects, IDataAccess dataAccess)
        {
            throw new NotImplementedException();
        }

        public ICollection<InfoObjectAkin> RecentObjects { get; set; }
    }
}
