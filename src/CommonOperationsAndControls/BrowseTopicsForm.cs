using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Forms;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// The topic browser: the tree of the root topics (sub-topics open below them) beside the list
    /// of the items of the topic selected; choosing an item makes it the main window's selected item.
    /// </summary>
    public class BrowseTopicsForm : Form
    {
        private readonly ItemsListControl itemsList;

        /// <summary>
        /// Builds the window with the root topics of the store.
        /// </summary>
        public BrowseTopicsForm()
        {
            Text = "Browse Topics";
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(900, 560);
            itemsList = new ItemsListControl(frmMain.MainForm.SetSelectedItem) { Name = "browseItemsList", Dock = DockStyle.Fill };
            Controls.Add(itemsList);
            TopicControl topicControl = FactoryFormsAndControls.CreateTopicControl("BrowseTopics", new Rectangle(0, 0, 300, ClientSize.Height), this, itemsList, ShowItemsOfTopic, null, DataAccess.Instance);
            topicControl.Dock = DockStyle.Left;

            CommonTopicControlHandlers.LoadTopicIdsIntoTree(topicControl, DataManager.Instance.GetTopicsFiltered(null, true, false).Select(topic => topic.InfoObjectId).ToList(),
                null, null, 0, DataAccess.Instance, false, false, false, false, false, false);
        }

        /// <summary>
        /// Lists the items of the topic, by name.
        /// </summary>
        private void ShowItemsOfTopic(InfoObjectAkin topic)
        {
            itemsList.ClearList(false);
            if (topic == null)
            {
                return;
            }

            InfoObjectAkin storedTopic;
            foreach (InfoObjectAkin item in DataManager.Instance.GetAllMembersOfTopic(topic, false, true, false, out storedTopic, false))
            {
                itemsList.AddItemToListView(item, false, false, false, itemsList.lstItems.ForeColor, false);
            }
        }
    }
}
