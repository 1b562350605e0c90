using System;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls.ContextMenus
{
    /// <summary>
    /// The context menu of a topic tree: a new sub-topic under the topic clicked, and renaming the
    /// topic, both written to the store.
    /// </summary>
    public class ContextMenusTopicsAndItemsControl
    {
        /// <summary>
        /// The menu for the topic tree; it opens only on a node that holds a topic.
        /// </summary>
        public ContextMenuStrip contextMenuTopics;

        private const string NewTopicName = "New Topic";

        private readonly TreeView tree;

        /// <summary>
        /// Builds the topic menu for the tree of the topic control.
        /// </summary>
        /// <param name="items">passed as null by every caller; not used</param>
        /// <param name="dataAccess">not used: topics are written to the store</param>
        /// <param name="arg4">passed as null by every caller; not used</param>
        /// <param name="map">not used</param>
        public ContextMenusTopicsAndItemsControl(TopicControl topics, ItemsListControl items, IDataAccess dataAccess, object arg4, InfoTypesMap map)
        {
            this.tree = topics.GetTreeViewTopics();
            this.tree.NodeMouseClick += tree_NodeMouseClick;
            this.tree.AfterLabelEdit += tree_AfterLabelEdit;

            this.contextMenuTopics = new ContextMenuStrip();
            this.contextMenuTopics.Items.Add("New Sub-Topic", null, NewSubTopic_Click).Name = "menuNewSubTopic";
            this.contextMenuTopics.Items.Add("Rename Topic", null, RenameTopic_Click).Name = "menuRenameTopic";
            this.contextMenuTopics.Opening += (sender, e) => e.Cancel = SelectedTopic == null;
        }

        private InfoObjectAkin SelectedTopic
        {
            get { return this.tree.SelectedNode == null ? null : this.tree.SelectedNode.Tag as InfoObjectAkin; }
        }

        /// <summary>
        /// A right click selects the node, so the menu acts on the topic clicked.
        /// </summary>
        private void tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.tree.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Stores a topic "New Topic" under the selected topic, shows it below its node (the node's
        /// sub-topics are loaded first) and lets the user name it.
        /// </summary>
        private void NewSubTopic_Click(object sender, EventArgs e)
        {
            TreeNode parentNode = this.tree.SelectedNode;
            InfoObjectAkin parent = SelectedTopic;
            parentNode.Expand();
            InfoObjectAkin topic = new InfoObjectAkin(0, NewTopicName, null, null, string.Empty, InfoObjectTypes.Topic);
            topic.Relations.Add(new RelationMemberOfTopic(0, RelationTypes.MemberOfTopic, topic, parent, null, false, true, parent.ContextRelationId));
            DataManager.Instance.AddInfoObject(topic);

            TreeNode node = new TreeNode(topic.CurrentValue) { Tag = topic };
            parentNode.Nodes.Add(node);
            this.tree.SelectedNode = node;
            EditLabel(node);
        }

        private void RenameTopic_Click(object sender, EventArgs e)
        {
            EditLabel(this.tree.SelectedNode);
        }

        private void EditLabel(TreeNode node)
        {
            this.tree.LabelEdit = true;
            node.BeginEdit();
        }

        /// <summary>
        /// A name that is not empty renames the topic in the store; an empty or cancelled edit
        /// keeps the old name.
        /// </summary>
        private void tree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            this.tree.LabelEdit = false;
            InfoObjectAkin topic = e.Node.Tag as InfoObjectAkin;
            if (topic == null || string.IsNullOrWhiteSpace(e.Label))
            {
                e.CancelEdit = true;
                return;
            }

            topic.CurrentValue = e.Label;
            DataManager.Instance.UpdateInfoObject(topic);
        }
    }
}
