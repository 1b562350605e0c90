using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// One result pane: the topic tree on the left of a splitter and the items list on the right,
    /// each under its caption. Above the list sit the back button, the sort choice and the
    /// subtopics check box.
    /// </summary>
    public class TopicsItemsSplitPanelControl : UserControl
    {
        private readonly SplitContainer splitContainer;
        private readonly Label lblTopics;
        private readonly Label lblItems;
        private readonly Panel panelItemsHeader;
        private readonly FlowLayoutPanel panelItemsOptions;
        private readonly TopicControl topicControl;
        private readonly ItemsListControl itemsControl;
        private readonly SetSelectedAkinObjectDelegate topicSelected;
        private readonly SetSelectedAkinObjectDelegate itemSelected;
        private readonly bool showTopicNames;

        // The topic whose items the list shows, and the search results the back button brings back.
        private InfoObjectAkin shownTopic;
        private List<InfoObjectSearchCompareResult> resultsBeforeTopic;
        private string searchedTextBeforeTopic;

        /// <summary>
        /// Shows the items of the selected topic's subtopics in the list as well.
        /// </summary>
        public CheckBox chkShowSubtopicsInList;

        /// <summary>
        /// Sorts the results by similarity to the search.
        /// </summary>
        public RadioButton radioSortBySimilarity;

        /// <summary>
        /// Sorts the results by date.
        /// </summary>
        public RadioButton radioSortByDate;

        /// <summary>
        /// Back button above the list.
        /// </summary>
        public Panel panelBackButton;

        /// <summary>
        /// Raised to run a search: (search text, put the text in the search box, search items only).
        /// The pane raises it when a suggested search text in the list is activated.
        /// </summary>
        public event Action<string, bool, bool> RunSearchHandler;

        /// <summary>
        /// Creates the pane at the bounds given.
        /// </summary>
        /// <param name="bounds">bounds of the pane in its parent</param>
        /// <param name="splitterDistance">width of the topic side, kept within the pane</param>
        /// <param name="topicSelected">called when a topic is selected in the tree; may be null</param>
        /// <param name="itemSelected">called when an item is selected in the list; may be null</param>
        /// <param name="showTopicNames">true when the tree shows topics like the search, false when it shows the context of an item</param>
        /// <param name="itemsCaption">caption above the list</param>
        public TopicsItemsSplitPanelControl(Rectangle bounds, int splitterDistance, SetSelectedAkinObjectDelegate topicSelected,
                                            SetSelectedAkinObjectDelegate itemSelected, bool showTopicNames, string itemsCaption)
        {
            this.splitContainer = new SplitContainer();
            this.lblTopics = new Label();
            this.lblItems = new Label();
            this.panelItemsHeader = new Panel();
            this.panelItemsOptions = new FlowLayoutPanel();
            this.panelBackButton = new Panel();
            this.chkShowSubtopicsInList = new CheckBox();
            this.radioSortBySimilarity = new RadioButton();
            this.radioSortByDate = new RadioButton();
            this.topicSelected = topicSelected;
            this.itemSelected = itemSelected;
            this.showTopicNames = showTopicNames;
            this.topicControl = new TopicControl(OnTopicSelected);
            this.itemsControl = new ItemsListControl(OnItemSelected);
            Label lblBack = new Label();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panelItemsHeader.SuspendLayout();
            this.SuspendLayout();

            this.lblTopics.AutoEllipsis = true;
            this.lblTopics.Dock = DockStyle.Top;
            this.lblTopics.Height = 24;
            this.lblTopics.Name = "lblTopics";
            this.lblTopics.Text = showTopicNames ? "Topics" : "Item context";
            this.lblTopics.TextAlign = ContentAlignment.MiddleLeft;

            this.topicControl.Dock = DockStyle.Fill;
            this.topicControl.Name = "topicControl";

            lblBack.Click += Back_Click;
            lblBack.Dock = DockStyle.Fill;
            lblBack.Text = "< Back";
            lblBack.TextAlign = ContentAlignment.MiddleCenter;

            this.panelBackButton.Controls.Add(lblBack);
            this.panelBackButton.Dock = DockStyle.Left;
            this.panelBackButton.Name = "panelBackButton";
            this.panelBackButton.Click += Back_Click;
            this.panelBackButton.Visible = false;
            this.panelBackButton.Width = 60;

            this.lblItems.AutoEllipsis = true;
            this.lblItems.Dock = DockStyle.Fill;
            this.lblItems.Name = "lblItems";
            this.lblItems.Text = itemsCaption;
            this.lblItems.TextAlign = ContentAlignment.MiddleLeft;

            this.chkShowSubtopicsInList.AutoSize = true;
            this.chkShowSubtopicsInList.Name = "chkShowSubtopicsInList";
            this.chkShowSubtopicsInList.Text = "Show subtopics";
            this.chkShowSubtopicsInList.Visible = false;
            this.chkShowSubtopicsInList.CheckedChanged += chkShowSubtopicsInList_CheckedChanged;

            this.radioSortBySimilarity.AutoSize = true;
            this.radioSortBySimilarity.Checked = true;
            this.radioSortBySimilarity.Name = "radioSortBySimilarity";
            this.radioSortBySimilarity.Text = "Similarity";
            this.radioSortBySimilarity.CheckedChanged += radioSort_CheckedChanged;

            this.radioSortByDate.AutoSize = true;
            this.radioSortByDate.Name = "radioSortByDate";
            this.radioSortByDate.Text = "Date";
            this.radioSortByDate.CheckedChanged += radioSort_CheckedChanged;

            this.panelItemsOptions.AutoSize = true;
            this.panelItemsOptions.Controls.Add(this.chkShowSubtopicsInList);
            this.panelItemsOptions.Controls.Add(this.radioSortBySimilarity);
            this.panelItemsOptions.Controls.Add(this.radioSortByDate);
            this.panelItemsOptions.Dock = DockStyle.Right;
            this.panelItemsOptions.Name = "panelItemsOptions";
            this.panelItemsOptions.WrapContents = false;

            this.panelItemsHeader.Controls.Add(this.lblItems);
            this.panelItemsHeader.Controls.Add(this.panelItemsOptions);
            this.panelItemsHeader.Controls.Add(this.panelBackButton);
            this.panelItemsHeader.Dock = DockStyle.Top;
            this.panelItemsHeader.Height = 24;
            this.panelItemsHeader.Name = "panelItemsHeader";

            this.itemsControl.Dock = DockStyle.Fill;
            this.itemsControl.Name = "itemsControl";
            this.itemsControl.lstItems.ItemActivate += lstItems_ItemActivate;
            this.itemsControl.ListCleared += itemsControl_ListCleared;

            // The filling control goes first: docking runs from the last child to the first.
            this.splitContainer.Panel1.Controls.Add(this.topicControl);
            this.splitContainer.Panel1.Controls.Add(this.lblTopics);
            this.splitContainer.Panel2.Controls.Add(this.itemsControl);
            this.splitContainer.Panel2.Controls.Add(this.panelItemsHeader);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Size = bounds.Size;
            this.splitContainer.Dock = DockStyle.Fill;

            int maxDistance = bounds.Width - this.splitContainer.SplitterWidth - this.splitContainer.Panel2MinSize;
            if (maxDistance > this.splitContainer.Panel1MinSize)
            {
                this.splitContainer.SplitterDistance = Math.Max(this.splitContainer.Panel1MinSize, Math.Min(splitterDistance, maxDistance));
            }

            this.Bounds = bounds;
            this.Controls.Add(this.splitContainer);

            this.panelItemsHeader.ResumeLayout();
            this.splitContainer.Panel1.ResumeLayout();
            this.splitContainer.Panel2.ResumeLayout();
            this.splitContainer.ResumeLayout();
            this.ResumeLayout();
        }

        /// <summary>
        /// The items list of the pane.
        /// </summary>
        public ItemsListControl ItemsControl
        {
            get { return itemsControl; }
        }

        /// <summary>
        /// The topic tree of the pane.
        /// </summary>
        public TopicControl TopicControl
        {
            get { return topicControl; }
        }

        /// <summary>
        /// Caption above the items list.
        /// </summary>
        public Label LblItems
        {
            get { return lblItems; }
        }

        /// <summary>
        /// Caption above the topic tree.
        /// </summary>
        public Label LblTopics
        {
            get { return lblTopics; }
        }

        /// <summary>
        /// Under Mono a control that is not shown has no window handle, and Invoke on it runs on the
        /// calling thread; the pane and everything in it take their handles with the parent's, so
        /// that the search threads' Invoke reaches the UI thread while the pane is hidden.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null && Parent.IsHandleCreated)
            {
                CreateHandles(this);
            }
            else if (Parent != null)
            {
                Parent.HandleCreated += Parent_HandleCreated;
            }
        }

        private void Parent_HandleCreated(object sender, EventArgs e)
        {
            ((Control)sender).HandleCreated -= Parent_HandleCreated;
            if (sender == Parent)
            {
                CreateHandles(this);
            }
        }

        private static void CreateHandles(Control control)
        {
            if (control.Handle != IntPtr.Zero)
            {
                foreach (Control child in control.Controls)
                {
                    CreateHandles(child);
                }
            }
        }

        /// <summary>
        /// A topic selected in the tree: the list shows its items (with the subtopics check box,
        /// those of its subtopics too) in place of the search results, which the back button
        /// brings back; then the topic goes to the pane's topic handler.
        /// </summary>
        private void OnTopicSelected(InfoObjectAkin topic)
        {
            if (topic != null)
            {
                if (itemsControl.ShowingSearchResults)
                {
                    resultsBeforeTopic = itemsControl.ItemSearchResults;
                    searchedTextBeforeTopic = itemsControl.SearchedText;
                }

                shownTopic = topic;
                ShowTopicItems();
                chkShowSubtopicsInList.Visible = true;
                radioSortBySimilarity.Visible = false;
                panelBackButton.Visible = resultsBeforeTopic != null;
            }

            if (topicSelected != null)
            {
                topicSelected(topic);
            }
        }

        /// <summary>
        /// An item selected in the list: a pane that shows item context shows in its tree the topics
        /// the item is a member of, each below the topics above it from its root topic down; then the
        /// item goes to the pane's item handler.
        /// </summary>
        private void OnItemSelected(InfoObjectAkin item)
        {
            if (!showTopicNames)
            {
                ShowItemContext(item);
            }

            if (itemSelected != null)
            {
                itemSelected(item);
            }
        }

        private void ShowItemContext(InfoObjectAkin item)
        {
            TreeView tree = topicControl.GetTreeViewTopics();
            tree.BeginUpdate();
            topicControl.ClearNodes(false);
            foreach (Relation membership in DataManager.Instance.GetAllRelationsForObject(item.InfoObjectId, false).Where(r => r.RelationType == RelationTypes.MemberOfTopic))
            {
                List<InfoObjectAkin> path = new List<InfoObjectAkin>();
                InfoObjectAkin topic = DataManager.Instance.GetTopicById(membership.TargetObjectId, membership.ParentContextRelationId, 0, false, false, false);
                while (topic != null)
                {
                    path.Insert(0, topic);
                    Relation context = topic.Relations.FirstOrDefault();
                    topic = context == null || context.TargetObjectId == 0 ? null : DataManager.Instance.GetTopicById(context.TargetObjectId, context.ParentContextRelationId, 0, false, false, false);
                }

                TreeNodeCollection nodes = tree.Nodes;
                foreach (InfoObjectAkin inPath in path)
                {
                    TreeNode node = nodes.Cast<TreeNode>().FirstOrDefault(n => ((InfoObjectAkin)n.Tag).ContextRelationId == inPath.ContextRelationId)
                        ?? nodes.Add(inPath.CurrentValue);
                    node.Tag = inPath;
                    nodes = node.Nodes;
                }
            }

            tree.ExpandAll();
            tree.EndUpdate();
        }

        private void ShowTopicItems()
        {
            List<InfoObjectAkin> items = new List<InfoObjectAkin>();
            AddTopicItems(shownTopic, chkShowSubtopicsInList.Checked, items, new HashSet<uint>());
            itemsControl.ShowItems(items);
            if (radioSortByDate.Checked)
            {
                itemsControl.SortByDate();
            }
        }

        private static void AddTopicItems(InfoObjectAkin topic, bool withSubtopics, List<InfoObjectAkin> items, HashSet<uint> topicsSeen)
        {
            InfoObjectAkin current;
            if (!topicsSeen.Add(topic.InfoObjectId))
            {
                return;
            }

            foreach (InfoObjectAkin member in DataManager.Instance.GetAllMembersOfTopic(topic, false, !withSubtopics, false, out current, false))
            {
                if (member.ObjectType != InfoObjectTypes.Topic)
                {
                    items.Add(member);
                }
                else if (withSubtopics)
                {
                    AddTopicItems(member, true, items, topicsSeen);
                }
            }
        }

        /// <summary>
        /// The back button: the list shows the search results again, and the pane's options are
        /// those of search results; the topic handler is told that no topic is selected.
        /// </summary>
        private void Back_Click(object sender, EventArgs e)
        {
            if (resultsBeforeTopic != null)
            {
                itemsControl.ShowSearchResultItems(resultsBeforeTopic, searchedTextBeforeTopic, false);
            }

            ResetTopicView();
            topicControl.GetTreeViewTopics().SelectedNode = null;
            if (topicSelected != null)
            {
                topicSelected(null);
            }
        }

        private void ResetTopicView()
        {
            shownTopic = null;
            resultsBeforeTopic = null;
            searchedTextBeforeTopic = null;
            panelBackButton.Visible = false;
            chkShowSubtopicsInList.Visible = false;
            radioSortBySimilarity.Visible = true;
            radioSortBySimilarity.Checked = true;
        }

        private void itemsControl_ListCleared(object sender, EventArgs e)
        {
            ResetTopicView();
        }

        private void chkShowSubtopicsInList_CheckedChanged(object sender, EventArgs e)
        {
            if (shownTopic != null)
            {
                ShowTopicItems();
            }
        }

        private void radioSort_CheckedChanged(object sender, EventArgs e)
        {
            if (radioSortByDate.Checked && sender == radioSortByDate)
            {
                itemsControl.SortByDate();
            }
            else if (radioSortBySimilarity.Checked && sender == radioSortBySimilarity)
            {
                itemsControl.SortBySimilarity();
            }
        }

        private void lstItems_ItemActivate(object sender, EventArgs e)
        {
            ListView list = itemsControl.lstItems;
            string suggestion = list.SelectedItems.Count == 1 ? list.SelectedItems[0].Tag as string : null;
            if (suggestion != null && RunSearchHandler != null)
            {
                RunSearchHandler(suggestion, true, false);
            }
        }
    }
}
