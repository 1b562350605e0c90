using System.Windows.Forms;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// Tree of topics. Each node carries its InfoObjectAkin in Tag; selecting a node hands that
    /// object to the topic-selected handler.
    /// </summary>
    public class TopicControl : UserControl, IFlingControlSource
    {
        private readonly TreeView treeViewTopics;
        private readonly SetSelectedAkinObjectDelegate topicSelected;

        /// <summary>
        /// Creates an empty tree.
        /// </summary>
        /// <param name="topicSelected">called with the selected node's object (null if it has none); may be null</param>
        public TopicControl(SetSelectedAkinObjectDelegate topicSelected)
        {
            this.topicSelected = topicSelected;
            this.treeViewTopics = new TreeView();
            this.SuspendLayout();

            this.treeViewTopics.Dock = DockStyle.Fill;
            this.treeViewTopics.HideSelection = false;
            this.treeViewTopics.Name = "treeViewTopics";
            this.treeViewTopics.AfterSelect += treeViewTopics_AfterSelect;

            this.Controls.Add(this.treeViewTopics);
            this.Name = "TopicControl";
            this.ResumeLayout();
        }

        /// <summary>
        /// Apply the global filters to the search results the tree loads.
        /// </summary>
        public bool UseFiltersForListViewSearchResults { get; set; }

        /// <summary>
        /// The tree view inside the control.
        /// </summary>
        public TreeView GetTreeViewTopics()
        {
            return treeViewTopics;
        }

        /// <summary>
        /// Removes every node from the tree.
        /// </summary>
        /// <param name="flag">passed as false by every caller; not used</param>
        public void ClearNodes(bool flag)
        {
            treeViewTopics.Nodes.Clear();
        }

        /// <summary>
        /// Attaches a context menu to the tree.
        /// </summary>
        public void SetContextMenuStrip(ContextMenuStrip menu)
        {
            treeViewTopics.ContextMenuStrip = menu;
        }

        /// <summary>
        /// Brings the control to the front of its parent.
        /// </summary>
        public void EnsureIsOnTop()
        {
            BringToFront();
        }

        private void treeViewTopics_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (topicSelected != null)
            {
                topicSelected(e.Node == null ? null : e.Node.Tag as InfoObjectAkin);
            }
        }
    }
}
