using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public class TopicsItemsSplitPanelControl : System.Windows.Forms.UserControl
    {
        public ItemsListControl ItemsControl { get { throw new NotImplementedException(); } }

        public TopicControl TopicControl { get { throw new NotImplementedException(); } }

        public event Action<string, bool, bool> RunSearchHandler;

        public CheckBox chkShowSubtopicsInList;

        public RadioButton radioSortBySimilarity;

        public RadioButton radioSortByDate;

        public Panel panelBackButton;

        public Label LblItems { get { throw new NotImplementedException(); } }

        public Label LblTopics { get { throw new NotImplementedException(); } }
    }
}
