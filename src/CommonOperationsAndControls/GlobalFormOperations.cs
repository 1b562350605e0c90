using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public static class GlobalFormOperations
    {
        public static SearchFilter ExcludeFilter { get; set; }

        public static SearchFilter IncludeFilter { get; set; }

        public static bool PointIsWithinBounds(Point p, Rectangle r)
        {
            throw new NotImplementedException();
        }

        public static void LoadTopicItemSearchResultsIntoControls(ICollection<SearchResultGeneric> responses, TopicControl topics, ItemsListControl items, object arg4, IDataAccess dataAccess, string searchText, ICollection<string> relevantKeyWords, string emailSpecifier, bool searchItemsOnly, InformationTypesSpecification typesToExclude, int maxItems)
        {
            throw new NotImplementedException();
        }

        public static void LoadTopicItemSearchResultsIntoControls(List<List<KeyValuePair<uint,double?>>> mergedIdScoreSets, TopicControl topics, ItemsListControl items, object arg4, IDataAccess dataAccess, string searchText, ICollection<string> relevantKeyWords, string emailSpecifier, bool searchItemsOnly, InformationTypesSpecification typesToExclude, int maxItems)
        {
            throw new NotImplementedException();
        }

        public static List<List<KeyValuePair<uint,double?>>> IntersectAndMergeMultiQueryTopicItemResponsesSet(List<SearchResultGeneric> responsesInPairs)
        {
            throw new NotImplementedException();
        }

        public static ICollection<InfoObjectSearchCompareResult> GetInfoObjectSearchResultsFromSearchResponses(ICollection<SearchResultGeneric> responses, bool b2, bool b3, IDataAccess dataAccess, bool b5)
        {
            throw new NotImplementedException();
        }

        public static Form ActivePreviewHoverForm { get { throw new NotImplementedException(); } }

        public static object ActivePreviewHoverOwner { get { throw new NotImplementedException(); } }

        public static Color TextBoxFieldEnterColor { get { throw new NotImplementedException(); } }
    }
}
