using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public static class FactoryFormsAndControls
    {
        public static TopicsItemsSplitPanelControl CreateTopicsItemsSplitPanelControl(string name, Rectangle bounds, Control parent, int splitterDistance, object arg5, SetSelectedAkinObjectDelegate topicSelected, SetSelectedAkinObjectDelegate itemSelected, bool showTopicNames, GetRegisteredOpenItemsDelegate getOpenItems, IDataAccess dataAccess, bool arg11, Action resetInterface, string itemsCaption)
        {
            throw new NotImplementedException();
        }

        public static TopicControl CreateTopicControl(string name, Rectangle bounds, Control parent, ItemsListControl dropSource, SetSelectedAkinObjectDelegate topicSelected, SetSelectedAkinObjectDelegate itemSelected, IDataAccess dataAccess)
        {
            throw new NotImplementedException();
        }
    }
}
