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

        /// <summary>
        ///   True when the screen point lies inside the rectangle.
        /// </summary>
        public static bool PointIsWithinBounds(Point p, Rectangle r)
        {
            return r.Contains(p);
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

        /// <summary>
        ///   The file preview pop-up that is open, if any, and the control that opened it.
        /// </summary>
        public static Form ActivePreviewHoverForm { get; set; }

        public static object ActivePreviewHoverOwner { get; set; }

        public static Color TextBoxFieldEnterColor { get { throw new NotImplementedException(); } }
    }
}
