using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Forms;
using DorneRix.Akin.SearchMatch;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.Data
{
    /// <summary>
    /// The data access the windows and the service use: searches, the main window's show and
    /// open, and relation lookups over DataManager.
    /// </summary>
    public class DataAccess : IDataAccess
    {
        private static readonly DataAccess instance = new DataAccess();

        /// <summary>
        /// The one data access of the application.
        /// </summary>
        public static DataAccess Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Searches the topics and items of the store: by their names (how alike to the search text,
        /// see TopicItemSearch), or with keywordSearch by their keyword tags, an e-mail's senders and
        /// receivers counting as its tags. Always two responses: [0] the topics (empty unless
        /// searchTopics), [1] the items, each most alike first and through the filters.
        /// </summary>
        /// <param name="b5">passed as true by the main window, false by the clipboard window; not used</param>
        /// <param name="b7">passed as true by every caller; not used</param>
        /// <param name="relevance">the scoring kind; its one built-in kind is the scoring above</param>
        public ICollection<SearchResultGeneric> SearchTopicsAndItems(string searchText, bool keywordSearch, SearchFilter exclude, SearchFilter include, bool b5, bool searchTopics, bool b7, AkinFuzzyRelevanceType relevance = null)
        {
            return TopicItemSearch.Search(searchText, keywordSearch, exclude, include, searchTopics, true, true);
        }

        /// <summary>
        /// Searches topics and items by name (see SearchTopicsAndItems) and gives the objects found
        /// with their similarity, most alike first; with onlyFilterItems the filters leave topics
        /// alone; an item placed in several topics comes once per place unless onlyGetFirstInstanceOfItems.
        /// </summary>
        public ICollection<InfoObjectSearchCompareResult> SearchTopicsAndItemsCombinedResult(string searchText, SearchFilter exclude, SearchFilter include, bool onlyFilterItems = false, bool searchTopics = true, bool searchItems = true, bool onlyGetFirstInstanceOfItems = false)
        {
            return TopicItemSearch.SearchCombined(searchText, exclude, include, onlyFilterItems, searchTopics, searchItems, onlyGetFirstInstanceOfItems);
        }

        /// <summary>
        /// Brings the main window up.
        /// </summary>
        public void ShowAkin()
        {
            frmMain.MainForm.ShowMe();
        }

        /// <summary>
        /// Brings the main window up with the item as the selected item.
        /// </summary>
        public void OpenItemInAkin(InfoObjectAkin item)
        {
            frmMain.MainForm.ShowMe();
            frmMain.MainForm.Invoke(new MethodInvoker(() => frmMain.MainForm.SetSelectedItem(item)));
        }

        /// <summary>
        /// Associates or moves the object (see DataManager.AssociateObject).
        /// </summary>
        public AssociateMoveObjectResult AssociateObject(InfoObjectAkin source, InfoObjectAkin target, bool doMove, bool isLinked, bool associateChildren, bool flag6)
        {
            return DataManager.Instance.AssociateObject(source, target, doMove, isLinked, associateChildren, flag6);
        }

        /// <summary>
        /// The first relation of the object (with includeAsTarget, of those whose target it is too), or null.
        /// </summary>
        public Relation GetFirstRelationForObject(uint infoObjectId, bool includeAsTarget)
        {
            return DataManager.Instance.GetAllRelationsForObject(infoObjectId, includeAsTarget).FirstOrDefault();
        }

        /// <summary>
        /// The relation giving the object its context (see DataManager.GetContextRelationForObject).
        /// </summary>
        public Relation GetContextRelationForObject(uint infoObjectId, uint contextRelationId, bool isTargetOfRelation)
        {
            return DataManager.Instance.GetContextRelationForObject(infoObjectId, contextRelationId, isTargetOfRelation);
        }
    }
}
