using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public class TopicControl : System.Windows.Forms.UserControl, IFlingControlSource
    {
        public TreeView GetTreeViewTopics()
        {
            throw new NotImplementedException();
        }

        public void ClearNodes(bool flag)
        {
            throw new NotImplementedException();
        }

        public bool UseFiltersForListViewSearchResults { get; set; }

        public void SetContextMenuStrip(ContextMenuStrip menu)
        {
            throw new NotImplementedException();
        }

        public void EnsureIsOnTop()
        {
            throw new NotImplementedException();
        }
    }
}
