using System.Collections.Generic;
using System.Linq;
using DorneRix.Akin.CommonAnalytics;
using DorneRix.Akin.CommonAnalytics.Compare;
using DorneRix.Akin.Engine.SearchIndexes;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.Data
{
    /// <summary>
    /// The searches of the store behind DataAccess: topics and items by how alike their names are
    /// to the search text, or by their keyword tags, where the senders and receivers of an e-mail
    /// (SearchIndexManager.EmailSenderReceiverSearchIndex) count as its tags.
    /// </summary>
    internal static class TopicItemSearch
    {
        /// <summary>
        /// A name at least this alike to the search text matches (a typo, a name of other words).
        /// </summary>
        internal const double MinNameSimilarity = 0.6;

        /// <summary>
        /// A name holding half the words of the search text matches from this similarity on (the
        /// rule AdjustRelevanceOfContentCompareResult of the main window applies to names too).
        /// </summary>
        internal const double MinContainedNameSimilarity = 0.4;

        internal const double MinNameContainment = 0.5;

        /// <summary>
        /// Keyword tags match when the words of the search text are, on average, this alike to their closest tags.
        /// </summary>
        internal const double MinKeyWordSimilarity = 0.8;

        /// <summary>
        /// A sender or receiver at least this alike to the search text makes its e-mails match.
        /// </summary>
        internal const double MinMailboxSimilarity = 0.6;

        private const int MailboxCandidates = 100;

        /// <summary>
        /// The topic hits ([0]) and the item hits ([1]) of the search, most alike first; topics only
        /// with searchTopics, items only with searchItems; filtered by the exclude and include
        /// filters (topics only with filterTopics). Both responses are there, empty when nothing matched.
        /// </summary>
        internal static List<SearchResultGeneric> Search(string searchText, bool keywordSearch, SearchFilter exclude, SearchFilter include, bool searchTopics, bool searchItems, bool filterTopics)
        {
            SearchResultGeneric topics = new SearchResultGeneric();
            SearchResultGeneric items = new SearchResultGeneric();
            foreach (KeyValuePair<InfoObjectAkin, ClusterItemGenericEvaluation> hit in FindHits(searchText, keywordSearch))
            {
                bool isTopic = hit.Key.ObjectType == InfoObjectTypes.Topic;
                if ((isTopic ? searchTopics : searchItems) && ((isTopic && !filterTopics) || PassesFilters(hit.Key, exclude, include)))
                {
                    (isTopic ? topics : items).ResultItems.Add(hit.Value);
                }
            }

            return new List<SearchResultGeneric> { topics, items };
        }

        /// <summary>
        /// The hits of a name search as objects with their similarity, topics and items together,
        /// most alike first. An item placed in several topics comes once per place, or with
        /// onlyFirstInstance once.
        /// </summary>
        internal static List<InfoObjectSearchCompareResult> SearchCombined(string searchText, SearchFilter exclude, SearchFilter include, bool onlyFilterItems, bool searchTopics, bool searchItems, bool onlyFirstInstance)
        {
            List<InfoObjectSearchCompareResult> results = new List<InfoObjectSearchCompareResult>();
            foreach (KeyValuePair<InfoObjectAkin, ClusterItemGenericEvaluation> hit in FindHits(searchText, false))
            {
                InfoObjectAkin obj = hit.Key;
                bool isTopic = obj.ObjectType == InfoObjectTypes.Topic;
                if (!(isTopic ? searchTopics : searchItems) || (!(isTopic && onlyFilterItems) && !PassesFilters(obj, exclude, include)))
                {
                    continue;
                }

                List<Relation> places = isTopic || onlyFirstInstance ? new List<Relation>()
                    : DataManager.Instance.GetAllRelationsForObject(obj.InfoObjectId, false).Where(r => r.RelationType == RelationTypes.MemberOfTopic).ToList();
                if (places.Count < 2)
                {
                    results.Add(new InfoObjectSearchCompareResult(obj, hit.Value.CompareResult.Similarity));
                    continue;
                }

                foreach (Relation place in places)
                {
                    InfoObjectAkin inPlace = DataManager.Instance.GetObjectByKeyOrId(obj.InfoObjectId, null, place.RelationId, false, false);
                    if (inPlace != null)
                    {
                        results.Add(new InfoObjectSearchCompareResult(inPlace, hit.Value.CompareResult.Similarity));
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// True when the object passes the filters: none of its information types (and not its file
        /// extension) among the excluded, and, when the include filter names types or extensions,
        /// one of its types or its extension among them.
        /// </summary>
        internal static bool PassesFilters(InfoObjectAkin obj, SearchFilter exclude, SearchFilter include)
        {
            InformationTypesSpecification types = obj.GeneralItemTypes;
            string extension = obj.FileExtension;
            if (exclude != null && ((exclude.TypesToFilter != null && exclude.TypesToFilter.ContainsAnyTypes(types)) || HasExtension(exclude.FileExtensionFilters, extension)))
            {
                return false;
            }

            if (include == null)
            {
                return true;
            }

            bool byType = include.TypesToFilter != null && include.TypesToFilter.HasTypes();
            bool byExtension = !string.IsNullOrEmpty(include.FileExtensionFilters);
            return (!byType && !byExtension) || (byType && include.TypesToFilter.ContainsAnyTypes(types)) || (byExtension && HasExtension(include.FileExtensionFilters, extension));
        }

        /// <summary>
        /// Every topic and item of the store once, by id, in the context of the first place it is
        /// found: the topics, the items of each topic, then the items of no topic.
        /// </summary>
        internal static Dictionary<uint, InfoObjectAkin> GetAllObjects()
        {
            DataManager data = DataManager.Instance;
            Dictionary<uint, InfoObjectAkin> all = new Dictionary<uint, InfoObjectAkin>();
            List<InfoObjectAkin> topics = data.GetTopicsFiltered(null, false, false).ToList();
            topics.ForEach(topic => all[topic.InfoObjectId] = topic);
            foreach (InfoObjectAkin topic in topics)
            {
                InfoObjectAkin current;
                foreach (InfoObjectAkin item in data.GetAllMembersOfTopic(topic, true, true, false, out current, false))
                {
                    if (!all.ContainsKey(item.InfoObjectId))
                    {
                        all.Add(item.InfoObjectId, item);
                    }
                }
            }

            foreach (InfoObjectAkin item in data.GetNonCategorizedItems().Where(i => !all.ContainsKey(i.InfoObjectId)))
            {
                all.Add(item.InfoObjectId, item);
            }

            return all;
        }

        private static List<KeyValuePair<InfoObjectAkin, ClusterItemGenericEvaluation>> FindHits(string searchText, bool keywordSearch)
        {
            Dictionary<uint, KeyValuePair<InfoObjectAkin, ClusterItemGenericEvaluation>> hits = new Dictionary<uint, KeyValuePair<InfoObjectAkin, ClusterItemGenericEvaluation>>();
            if (string.IsNullOrWhiteSpace(searchText))
            {
                return hits.Values.ToList();
            }

            Dictionary<uint, InfoObjectAkin> all = GetAllObjects();
            foreach (InfoObjectAkin obj in all.Values)
            {
                string value = keywordSearch ? obj.KeyWords : StringNormalization.StripEmailItemRelatedTokensFromString(obj.CurrentValue);
                GenericStringCompareResult compare = keywordSearch ? CompareKeyWords(searchText, value) : CompareName(searchText, value);
                if (compare != null)
                {
                    hits[obj.InfoObjectId] = new KeyValuePair<InfoObjectAkin, ClusterItemGenericEvaluation>(obj, new ClusterItemGenericEvaluation(obj.InfoObjectId, value, compare));
                }
            }

            if (keywordSearch)
            {
                SimilarValuesIndex mailboxes = SearchIndexManager.EmailSenderReceiverSearchIndex;
                foreach (ClusterItemGenericEvaluation mailbox in mailboxes.FindSimilar(searchText, MailboxCandidates, MinMailboxSimilarity, 0))
                {
                    foreach (uint emailId in mailboxes.GetIds(mailbox.OriginalTextualValue).Where(all.ContainsKey))
                    {
                        KeyValuePair<InfoObjectAkin, ClusterItemGenericEvaluation> known;
                        if (!hits.TryGetValue(emailId, out known) || known.Value.CompareResult.Similarity < mailbox.CompareResult.Similarity)
                        {
                            hits[emailId] = new KeyValuePair<InfoObjectAkin, ClusterItemGenericEvaluation>(all[emailId], new ClusterItemGenericEvaluation(emailId, mailbox.OriginalTextualValue, mailbox.CompareResult));
                        }
                    }
                }
            }

            return hits.Values.OrderByDescending(h => h.Value.CompareResult.Similarity).ThenBy(h => h.Key.InfoObjectId).ToList();
        }

        /// <summary>
        /// How alike the name is to the search text, or null when it does not match.
        /// </summary>
        private static GenericStringCompareResult CompareName(string searchText, string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return null;
            }

            CompareReferenceSetAttributeValueString refSet = new CompareReferenceSetAttributeValueString(true);
            refSet.Source = new InfoValueString(false) { StartOrPreviousValue = searchText };
            refSet.Target = new InfoValueString(false) { StartOrPreviousValue = name };
            GenericStringCompareResult compare = AkinStringComparer.GetGenericStringSimilarity(refSet, null);
            bool matches = compare.Similarity >= MinNameSimilarity || (compare.Similarity >= MinContainedNameSimilarity && compare.Containment >= MinNameContainment);
            return matches ? compare : null;
        }

        /// <summary>
        /// How alike the keyword tags are to the search text (the mean, over its words, of the
        /// similarity of the closest tag word; containment: the share of its words found exactly), or null when they do not match.
        /// </summary>
        private static GenericStringCompareResult CompareKeyWords(string searchText, string keyWords)
        {
            List<TokenCompareResult> closest = string.IsNullOrWhiteSpace(keyWords) ? new List<TokenCompareResult>()
                : AkinStringComparer.GetClosestCorrespondingTokensFromTarget(searchText, keyWords, null, null, null).ToList();
            if (closest.Count == 0 || closest.Average(t => t.Similarity) < MinKeyWordSimilarity)
            {
                return null;
            }

            return new GenericStringCompareResult { Similarity = closest.Average(t => t.Similarity), Containment = (double)closest.Count(t => t.Similarity >= 1) / closest.Count };
        }

        private static bool HasExtension(string extensionFilters, string extension)
        {
            return !string.IsNullOrEmpty(extensionFilters) && !string.IsNullOrEmpty(extension) && ("," + extensionFilters).Contains("," + extension + ",");
        }
    }
}
