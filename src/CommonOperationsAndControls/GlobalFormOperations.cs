using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.SearchIndexes;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public static class GlobalFormOperations
    {
        public static SearchFilter ExcludeFilter { get; set; }

        public static SearchFilter IncludeFilter { get; set; }

        /// <summary>
        ///   True when the screen point lies inside the rectangle.
        /// </summary>
        public static bool PointIsWithinBounds(Point p, Rectangle r)
        {
            return r.Contains(p);
        }

        /// <summary>
        ///   Shows the responses of a search: the topics of responses[0] as the nodes of the tree (unless
        ///   searchItemsOnly; the tree may be null) and the items of responses[1] as the results of the
        ///   list (may be null), in the order of the responses; a tree or list whose filter flag is set shows
        ///   only the objects that pass the global filters. Safe to call from any thread.
        /// </summary>
        /// <param name="arg4">passed as null by every caller; not used</param>
        /// <param name="dataAccess">not used: the objects are read from the store</param>
        /// <param name="relevantKeyWords">upper-case keyword tags every item shown must have; null or empty for none</param>
        /// <param name="emailSpecifier">"From" or "To": only e-mails whose "[From:"/"[To:" marker holds the keywords; null for any item</param>
        /// <param name="typesToExclude">information types of objects not shown</param>
        /// <param name="maxItems">most topics and most items shown; 0 for no cap</param>
        public static void LoadTopicItemSearchResultsIntoControls(ICollection<SearchResultGeneric> responses, TopicControl topics, ItemsListControl items, object arg4, IDataAccess dataAccess, string searchText, ICollection<string> relevantKeyWords, string emailSpecifier, bool searchItemsOnly, InformationTypesSpecification typesToExclude, int maxItems)
        {
            List<List<KeyValuePair<uint, double?>>> idScoreSets = responses.Select(r => r.ResultItems.Select(hit => new KeyValuePair<uint, double?>(hit.Id, hit.CompareResult.Similarity)).ToList()).ToList();
            LoadTopicItemSearchResultsIntoControls(idScoreSets, topics, items, arg4, dataAccess, searchText, relevantKeyWords, emailSpecifier, searchItemsOnly, typesToExclude, maxItems);
        }

        /// <summary>
        ///   As the overload above, for sets of ids and scores: [0] the topics, [1] the items.
        /// </summary>
        public static void LoadTopicItemSearchResultsIntoControls(List<List<KeyValuePair<uint,double?>>> mergedIdScoreSets, TopicControl topics, ItemsListControl items, object arg4, IDataAccess dataAccess, string searchText, ICollection<string> relevantKeyWords, string emailSpecifier, bool searchItemsOnly, InformationTypesSpecification typesToExclude, int maxItems)
        {
            Control owner = (Control)items ?? topics;
            if (owner != null && owner.InvokeRequired)
            {
                owner.Invoke(new MethodInvoker(() => LoadTopicItemSearchResultsIntoControls(mergedIdScoreSets, topics, items, arg4, dataAccess, searchText, relevantKeyWords, emailSpecifier, searchItemsOnly, typesToExclude, maxItems)));
                return;
            }

            if (topics != null && !searchItemsOnly)
            {
                TreeView tree = topics.GetTreeViewTopics();
                tree.BeginUpdate();
                topics.ClearNodes(false);
                foreach (KeyValuePair<uint, double?> hit in mergedIdScoreSets[0])
                {
                    InfoObjectAkin topic = DataManager.Instance.GetTopicById(hit.Key, 0, 0, false, false, false);
                    if (topic != null && IsShown(topic, typesToExclude, null, null) && (!topics.UseFiltersForListViewSearchResults || TopicItemSearch.PassesFilters(topic, ExcludeFilter, IncludeFilter))
                        && (maxItems <= 0 || tree.Nodes.Count < maxItems))
                    {
                        tree.Nodes.Add(new TreeNode(topic.CurrentValue) { Tag = topic });
                    }
                }
                tree.EndUpdate();
            }

            if (items != null)
            {
                List<InfoObjectSearchCompareResult> results = new List<InfoObjectSearchCompareResult>();
                foreach (KeyValuePair<uint, double?> hit in mergedIdScoreSets[1])
                {
                    InfoObjectAkin item = DataManager.Instance.GetObjectByKeyOrId(hit.Key, null, 0, false, false);
                    if (item != null && IsShown(item, typesToExclude, relevantKeyWords, emailSpecifier) && (!items.UsesFilters || TopicItemSearch.PassesFilters(item, ExcludeFilter, IncludeFilter)))
                    {
                        results.Add(new InfoObjectSearchCompareResult(item, hit.Value ?? 0));
                    }
                }
                items.ShowSearchResultItems(results, searchText, false, false, maxItems);
            }
        }

        /// <summary>
        ///   Keeps the hits every query of a multi-part search found: the responses come in pairs
        ///   (topics, items) per query; the result is [0] the topics and [1] the items found by all of
        ///   them, each with its mean similarity, highest first.
        /// </summary>
        public static List<List<KeyValuePair<uint,double?>>> IntersectAndMergeMultiQueryTopicItemResponsesSet(List<SearchResultGeneric> responsesInPairs)
        {
            List<List<KeyValuePair<uint, double?>>> merged = new List<List<KeyValuePair<uint, double?>>>(2);
            for (int side = 0; side < 2; side++)
            {
                List<Dictionary<uint, double>> perQuery = new List<Dictionary<uint, double>>();
                for (int i = side; i < responsesInPairs.Count; i += 2)
                {
                    Dictionary<uint, double> scores = new Dictionary<uint, double>();
                    foreach (ClusterItemGenericEvaluation hit in responsesInPairs[i].ResultItems.Where(h => !scores.ContainsKey(h.Id)))
                    {
                        scores.Add(hit.Id, hit.CompareResult.Similarity);
                    }
                    perQuery.Add(scores);
                }

                merged.Add(perQuery.Count == 0 ? new List<KeyValuePair<uint, double?>>()
                    : perQuery[0].Keys.Where(id => perQuery.All(q => q.ContainsKey(id)))
                        .Select(id => new KeyValuePair<uint, double?>(id, perQuery.Average(q => q[id])))
                        .OrderByDescending(hit => hit.Value).ThenBy(hit => hit.Key).ToList());
            }
            return merged;
        }

        /// <summary>
        ///   The objects of the hits of the responses, with their similarity, highest first: the topics
        ///   of [0] when withTopics, the items of [1] when withItems; ids no longer in the store are left out.
        /// </summary>
        /// <param name="dataAccess">not used: the objects are read from the store</param>
        /// <param name="b5">passed as false by the caller; not used</param>
        public static ICollection<InfoObjectSearchCompareResult> GetInfoObjectSearchResultsFromSearchResponses(ICollection<SearchResultGeneric> responses, bool withTopics, bool withItems, IDataAccess dataAccess, bool b5)
        {
            List<SearchResultGeneric> sides = responses.ToList();
            return sides.Take(1).Where(r => withTopics).Concat(sides.Skip(1).Take(1).Where(r => withItems))
                .SelectMany(r => r.ResultItems)
                .Select(hit => new InfoObjectSearchCompareResult(DataManager.Instance.GetObjectByKeyOrId(hit.Id, null, 0, false, false), hit.CompareResult.Similarity))
                .Where(result => result.ResultInfoObject != null)
                .OrderByDescending(result => result.Score).ToList();
        }

        /// <summary>
        ///   True when the object is none of the excluded types, has every keyword tag asked for and,
        ///   with an e-mail specifier, is an e-mail whose "[From:"/"[To:" marker holds those keywords
        ///   (or whose keyword tags do).
        /// </summary>
        private static bool IsShown(InfoObjectAkin obj, InformationTypesSpecification typesToExclude, ICollection<string> relevantKeyWords, string emailSpecifier)
        {
            if (typesToExclude != null && typesToExclude.ContainsAnyTypes(obj.GeneralItemTypes))
            {
                return false;
            }

            string keyWords = obj.KeyWords.ToUpperInvariant();
            IEnumerable<string> wanted = relevantKeyWords ?? new string[0];
            if (string.IsNullOrEmpty(emailSpecifier))
            {
                return wanted.All(keyWords.Contains);
            }

            string value = obj.CurrentValue ?? string.Empty;
            int marker = value.IndexOf("[" + emailSpecifier + ":", StringComparison.OrdinalIgnoreCase);
            if (!obj.IsEmail || marker < 0)
            {
                return false;
            }

            int markerEnd = value.IndexOf(']', marker);
            string mailboxes = (markerEnd < 0 ? value.Substring(marker) : value.Substring(marker, markerEnd - marker)).ToUpperInvariant();
            return wanted.All(keyWord => mailboxes.Contains(keyWord) || keyWords.Contains(keyWord));
        }

        /// <summary>
        ///   Back colour of a text box while the user types in it.
        /// </summary>
        public static Color TextBoxFieldEnterColor
        {
            get { return Color.FromArgb(255, 255, 225); }
        }

        /// <summary>
        ///   The file preview pop-up that is open, if any, and the control that opened it.
        /// </summary>
        public static Form ActivePreviewHoverForm { get; set; }

        public static object ActivePreviewHoverOwner { get; set; }
    }
}
