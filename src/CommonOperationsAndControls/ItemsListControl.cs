using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public class ItemsListControl : System.Windows.Forms.UserControl, IFlingControlSource, IDragSurface
    {
        public ListView lstItems;

        public bool UsesFilters { get; set; }

        public void ClearList(bool flag)
        {
            throw new NotImplementedException();
        }

        public List<InfoObjectSearchCompareResult> ItemSearchResults { get; set; }

        public string SearchedText { get; set; }

        public bool ShowingSearchResults { get { throw new NotImplementedException(); } }

        public void AddItemToListView(InfoObjectAkin item, bool b2, bool b3, bool b4, Color foreColor, bool b6)
        {
            throw new NotImplementedException();
        }

        public void ShowSearchResultItems(ICollection<InfoObjectSearchCompareResult> results, string searchText, bool b3, bool b4 = false, int maxItems = 0)
        {
            throw new NotImplementedException();
        }

        public void AddNewItemsToSearchResults(List<InfoObjectSearchCompareResult> items)
        {
            throw new NotImplementedException();
        }

        public void ShowValueSuggestionsWithSearchResults(List<string> suggestions, bool b2, bool b3, bool b4 = false, bool b5 = false)
        {
            throw new NotImplementedException();
        }

        public void AddPeopleToTopOfSearchResultItems(List<InfoObjectSearchCompareResult> people, bool b2 = false)
        {
            throw new NotImplementedException();
        }

        public bool ProximityDetectionEnabled { get; set; }

        public void AddInfoObjectToControl(InfoObjectAkin obj, bool b2)
        {
            throw new NotImplementedException();
        }

        public void EnsureIsOnTop()
        {
            throw new NotImplementedException();
        }
    }
}
