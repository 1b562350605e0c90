using System;
using System.Drawing;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// Builds the composite result controls and adds them to their parent.
    /// </summary>
    public static class FactoryFormsAndControls
    {
        /// <summary>
        /// Creates a result pane (topic tree beside an items list) at the bounds given and adds it
        /// to the parent.
        /// </summary>
        /// <param name="name">name of the pane</param>
        /// <param name="bounds">bounds of the pane in the parent</param>
        /// <param name="parent">control the pane is added to</param>
        /// <param name="splitterDistance">width of the topic side</param>
        /// <param name="arg5">passed as null by every caller; not used</param>
        /// <param name="topicSelected">called when a topic is selected in the tree; may be null</param>
        /// <param name="itemSelected">called when an item is selected in the list; may be null</param>
        /// <param name="showTopicNames">true when the tree shows topics like the search, false when it shows the context of an item</param>
        /// <param name="getOpenItems">gives the items open in the clients; not used by the pane yet</param>
        /// <param name="dataAccess">data source of the search; not used by the pane yet</param>
        /// <param name="arg11">passed as false by every caller; not used</param>
        /// <param name="resetInterface">resets the main window's panes, or null; not used by the pane yet</param>
        /// <param name="itemsCaption">caption above the items list</param>
        public static TopicsItemsSplitPanelControl CreateTopicsItemsSplitPanelControl(string name, Rectangle bounds, Control parent, int splitterDistance, object arg5, SetSelectedAkinObjectDelegate topicSelected, SetSelectedAkinObjectDelegate itemSelected, bool showTopicNames, GetRegisteredOpenItemsDelegate getOpenItems, IDataAccess dataAccess, bool arg11, Action resetInterface, string itemsCaption)
        {
            TopicsItemsSplitPanelControl pane = new TopicsItemsSplitPanelControl(bounds, splitterDistance, topicSelected, itemSelected, showTopicNames, itemsCaption);
            pane.Name = name;
            parent.Controls.Add(pane);
            return pane;
        }

        /// <summary>
        /// Creates a topic tree at the bounds given and adds it to the parent.
        /// </summary>
        /// <param name="name">name of the control</param>
        /// <param name="bounds">bounds of the control in the parent</param>
        /// <param name="parent">control the tree is added to</param>
        /// <param name="dropSource">list from which items could be dropped on the tree; may be null, not used yet</param>
        /// <param name="topicSelected">called when a topic is selected; may be null</param>
        /// <param name="itemSelected">called when an item is selected; may be null, not used yet</param>
        /// <param name="dataAccess">data source of the topics; not used by the tree yet</param>
        public static TopicControl CreateTopicControl(string name, Rectangle bounds, Control parent, ItemsListControl dropSource, SetSelectedAkinObjectDelegate topicSelected, SetSelectedAkinObjectDelegate itemSelected, IDataAccess dataAccess)
        {
            TopicControl topicControl = new TopicControl(topicSelected);
            topicControl.Name = name;
            topicControl.Bounds = bounds;
            parent.Controls.Add(topicControl);
            return topicControl;
        }
    }
}
