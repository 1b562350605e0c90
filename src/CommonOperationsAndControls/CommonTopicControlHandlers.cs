using System.Collections.Generic;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// Loads topics into topic trees.
    /// </summary>
    public static class CommonTopicControlHandlers
    {
        /// <summary>
        /// Replaces the nodes of the tree by the topics of the ids (ids that are not topics are left
        /// out), in the order given; each node's Tag holds its topic. The sub-topics of a node are
        /// read from the store when it is first expanded.
        /// </summary>
        /// <param name="arg3">passed as null by every caller; not used</param>
        /// <param name="arg4">passed as null by every caller; not used</param>
        /// <param name="arg5">passed as 0 by every caller; not used</param>
        /// <param name="dataAccess">not used: the topics are read from the store</param>
        /// <param name="b7">not used</param>
        /// <param name="b8">not used</param>
        /// <param name="b9">not used</param>
        /// <param name="b10">not used</param>
        /// <param name="b11">not used</param>
        /// <param name="b12">not used</param>
        public static void LoadTopicIdsIntoTree(TopicControl tree, List<uint> topicIds, object arg3, object arg4, int arg5, IDataAccess dataAccess, bool b7, bool b8, bool b9, bool b10, bool b11, bool b12)
        {
            TreeView view = tree.GetTreeViewTopics();
            view.BeforeExpand -= LoadSubTopics;
            view.BeforeExpand += LoadSubTopics;
            view.BeginUpdate();
            tree.ClearNodes(false);
            foreach (uint topicId in topicIds)
            {
                InfoObjectAkin topic = DataManager.Instance.GetTopicById(topicId, 0, 0, false, false, false);
                if (topic != null)
                {
                    view.Nodes.Add(CreateTopicNode(topic));
                }
            }

            view.EndUpdate();
        }

        /// <summary>
        /// A node for the topic; one that has sub-topics gets an empty placeholder child (Tag null),
        /// replaced by the sub-topics when it is expanded.
        /// </summary>
        private static TreeNode CreateTopicNode(InfoObjectAkin topic)
        {
            TreeNode node = new TreeNode(topic.CurrentValue) { Tag = topic };
            if (topic.ContextRelationId != 0 && DataManager.Instance.GetChildTopics(topic.ContextRelationId, false, null, false).Count > 0)
            {
                node.Nodes.Add(new TreeNode());
            }

            return node;
        }

        private static void LoadSubTopics(object sender, TreeViewCancelEventArgs e)
        {
            InfoObjectAkin topic = e.Node.Tag as InfoObjectAkin;
            if (topic == null || e.Node.Nodes.Count == 0 || e.Node.Nodes[0].Tag != null)
            {
                return;
            }

            e.Node.Nodes.Clear();
            foreach (InfoObjectAkin subTopic in DataManager.Instance.GetChildTopics(topic.ContextRelationId, false, null, false))
            {
                e.Node.Nodes.Add(CreateTopicNode(subTopic));
            }
        }
    }
}
