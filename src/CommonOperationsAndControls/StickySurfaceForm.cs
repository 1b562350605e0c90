using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Forms;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public class StickySurfaceForm : System.Windows.Forms.Form
    {
        public StickySurfaceForm(Point? location, IDataAccess dataAccess, SetSelectedAkinObjectDelegate setSelected, GetRegisteredOpenItemsDelegate getOpenItems, bool showInTaskbar)
        {
            throw new NotImplementedException();
        }

        public void AddItemToList(InfoObjectAkin item)
        {
            throw new NotImplementedException();
        }

        public frmMain MainForm { get; set; }

        public void OpenPlaylistClickHandle()
        {
            throw new NotImplementedException();
        }

        public bool IsDocked { get; set; }

        public DockStyle DockPosition { get { throw new NotImplementedException(); } }
    }
}
