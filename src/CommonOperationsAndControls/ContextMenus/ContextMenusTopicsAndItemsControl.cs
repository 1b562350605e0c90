using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls.ContextMenus
{
    public class ContextMenusTopicsAndItemsControl
    {
        public ContextMenusTopicsAndItemsControl(TopicControl topics, ItemsListControl items, IDataAccess dataAccess, object arg4, InfoTypesMap map)
        {
            throw new NotImplementedException();
        }

        public ContextMenuStrip contextMenuTopics;
    }
}
