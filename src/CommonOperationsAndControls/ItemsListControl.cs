using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// List of items or search results, one row per object (Tag holds the InfoObjectAkin), with
    /// optional rows of suggested search texts (Tag holds the string) above the results.
    /// </summary>
    public class ItemsListControl : UserControl, IFlingControlSource, IDragSurface
    {
        /// <summary>
        /// The list view inside the control.
        /// </summary>
        public ListView lstItems;

        private readonly SetSelectedAkinObjectDelegate itemSelected;
        private Font suggestionFont;

        /// <summary>
        /// Creates an empty list without a selection handler.
        /// </summary>
        public ItemsListControl() : this(null)
        {
        }

        /// <summary>
        /// Creates an empty list.
        /// </summary>
        /// <param name="itemSelected">called with the object of a row when it becomes the only selected row; may be null</param>
        public ItemsListControl(SetSelectedAkinObjectDelegate itemSelected)
        {
            this.itemSelected = itemSelected;
            this.lstItems = new ListView();
            this.SuspendLayout();

            this.lstItems.Columns.Add("Name", 260);
            this.lstItems.Columns.Add("Type", 60);
            this.lstItems.Columns.Add("Path / Topic", 260);
            this.lstItems.Columns.Add("Date", 110);
            this.lstItems.Dock = DockStyle.Fill;
            this.lstItems.FullRowSelect = true;
            this.lstItems.HideSelection = false;
            this.lstItems.Name = "lstItems";
            this.lstItems.View = View.Details;
            this.lstItems.SelectedIndexChanged += lstItems_SelectedIndexChanged;
            this.lstItems.MouseEnter += lstItems_MouseEnter;
            this.lstItems.MouseLeave += lstItems_MouseLeave;

            this.Controls.Add(this.lstItems);
            this.Name = "ItemsListControl";
            this.ResumeLayout();
        }

        /// <summary>
        /// The list applies the global filters.
        /// </summary>
        public bool UsesFilters { get; set; }

        /// <summary>
        /// The search results shown; null when the list shows none.
        /// </summary>
        public List<InfoObjectSearchCompareResult> ItemSearchResults { get; set; }

        /// <summary>
        /// Text of the search whose results are shown.
        /// </summary>
        public string SearchedText { get; set; }

        /// <summary>
        /// True while the list shows search results.
        /// </summary>
        public bool ShowingSearchResults
        {
            get { return ItemSearchResults != null; }
        }

        /// <summary>
        /// Content results are highlighted by the proximity of the search terms.
        /// </summary>
        public bool ProximityDetectionEnabled { get; set; }

        /// <summary>
        /// Empties the list and forgets the results and the searched text.
        /// </summary>
        /// <param name="flag">true at a new search, false for the to-do lists; not used</param>
        public void ClearList(bool flag)
        {
            lstItems.Items.Clear();
            ItemSearchResults = null;
            SearchedText = null;
            if (ListCleared != null)
            {
                ListCleared(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised when ClearList empties the list (a new search starts).
        /// </summary>
        public event EventHandler ListCleared;

        /// <summary>
        /// Replaces the list with one row per item; the list then shows no search results.
        /// </summary>
        public void ShowItems(IEnumerable<InfoObjectAkin> items)
        {
            lstItems.BeginUpdate();
            try
            {
                lstItems.Items.Clear();
                foreach (InfoObjectAkin item in items)
                {
                    lstItems.Items.Add(CreateRow(item, lstItems.ForeColor));
                }
            }
            finally
            {
                lstItems.EndUpdate();
            }

            ItemSearchResults = null;
            SearchedText = null;
        }

        /// <summary>
        /// Orders the rows by their date, the newest first and rows without a date last; suggested
        /// search texts stay on top.
        /// </summary>
        public void SortByDate()
        {
            SortRows(row => row.SubItems[3].Tag is DateTime ? -((DateTime)row.SubItems[3].Tag).Ticks : long.MaxValue);
        }

        /// <summary>
        /// Orders the rows as the search results are ordered (by similarity); rows of no result go
        /// last, suggested search texts stay on top.
        /// </summary>
        public void SortBySimilarity()
        {
            Dictionary<InfoObjectAkin, int> ranks = new Dictionary<InfoObjectAkin, int>();
            for (int i = 0; ItemSearchResults != null && i < ItemSearchResults.Count; i++)
            {
                if (ItemSearchResults[i].ResultInfoObject != null && !ranks.ContainsKey(ItemSearchResults[i].ResultInfoObject))
                {
                    ranks.Add(ItemSearchResults[i].ResultInfoObject, i);
                }
            }

            SortRows(row =>
            {
                int rank;
                return row.Tag is InfoObjectAkin && ranks.TryGetValue((InfoObjectAkin)row.Tag, out rank) ? rank : long.MaxValue;
            });
        }

        /// <summary>
        /// Appends one row for the item in the colour given.
        /// </summary>
        /// <param name="item">the object shown</param>
        /// <param name="b2">not used</param>
        /// <param name="b3">not used</param>
        /// <param name="b4">not used</param>
        /// <param name="foreColor">colour of the row's text</param>
        /// <param name="columnHeadersClickable">whether the column headers are clickable; not used</param>
        public void AddItemToListView(InfoObjectAkin item, bool b2, bool b3, bool b4, Color foreColor, bool columnHeadersClickable)
        {
            lstItems.Items.Add(CreateRow(item, foreColor));
        }

        /// <summary>
        /// Replaces the list with one row per result and keeps the results as ItemSearchResults.
        /// </summary>
        /// <param name="results">the results in display order; a List is kept as it is</param>
        /// <param name="searchText">text of the search</param>
        /// <param name="b3">not used</param>
        /// <param name="b4">not used</param>
        /// <param name="maxItems">most rows shown; 0 for no cap</param>
        public void ShowSearchResultItems(ICollection<InfoObjectSearchCompareResult> results, string searchText, bool b3, bool b4 = false, int maxItems = 0)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => ShowSearchResultItems(results, searchText, b3, b4, maxItems)));
                return;
            }

            List<InfoObjectSearchCompareResult> resultList = results as List<InfoObjectSearchCompareResult>
                ?? new List<InfoObjectSearchCompareResult>(results ?? new InfoObjectSearchCompareResult[0]);

            lstItems.BeginUpdate();
            try
            {
                lstItems.Items.Clear();
                foreach (InfoObjectSearchCompareResult result in resultList)
                {
                    if (maxItems > 0 && lstItems.Items.Count >= maxItems)
                    {
                        break;
                    }

                    lstItems.Items.Add(CreateRow(result.ResultInfoObject, lstItems.ForeColor));
                }
            }
            finally
            {
                lstItems.EndUpdate();
            }

            ItemSearchResults = resultList;
            SearchedText = searchText;
        }

        /// <summary>
        /// Appends results to the ones shown.
        /// </summary>
        public void AddNewItemsToSearchResults(List<InfoObjectSearchCompareResult> items)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => AddNewItemsToSearchResults(items)));
                return;
            }

            if (ItemSearchResults == null)
            {
                ItemSearchResults = new List<InfoObjectSearchCompareResult>();
            }

            lstItems.BeginUpdate();
            try
            {
                foreach (InfoObjectSearchCompareResult result in items)
                {
                    lstItems.Items.Add(CreateRow(result.ResultInfoObject, lstItems.ForeColor));
                    ItemSearchResults.Add(result);
                }
            }
            finally
            {
                lstItems.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the suggested search texts as rows above the results, in place of any shown
        /// before.
        /// </summary>
        /// <param name="suggestions">the suggested texts, in display order</param>
        /// <param name="b2">not used</param>
        /// <param name="b3">not used</param>
        /// <param name="b4">not used</param>
        /// <param name="b5">not used</param>
        public void ShowValueSuggestionsWithSearchResults(List<string> suggestions, bool b2, bool b3, bool b4 = false, bool b5 = false)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => ShowValueSuggestionsWithSearchResults(suggestions, b2, b3, b4, b5)));
                return;
            }

            lstItems.BeginUpdate();
            try
            {
                while (CountSuggestionRows() > 0)
                {
                    lstItems.Items.RemoveAt(0);
                }

                if (suggestionFont == null)
                {
                    suggestionFont = new Font(lstItems.Font, FontStyle.Italic);
                }

                for (int i = 0; i < suggestions.Count; i++)
                {
                    ListViewItem row = new ListViewItem(suggestions[i]);
                    row.Font = suggestionFont;
                    row.Tag = suggestions[i];
                    lstItems.Items.Insert(i, row);
                }
            }
            finally
            {
                lstItems.EndUpdate();
            }
        }

        /// <summary>
        /// Puts the person results first among the results (below any suggestion rows), moving a
        /// person who is already in the list.
        /// </summary>
        /// <param name="people">the person results, in display order</param>
        /// <param name="b2">not used</param>
        public void AddPeopleToTopOfSearchResultItems(List<InfoObjectSearchCompareResult> people, bool b2 = false)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => AddPeopleToTopOfSearchResultItems(people, b2)));
                return;
            }

            if (ItemSearchResults == null)
            {
                ItemSearchResults = new List<InfoObjectSearchCompareResult>();
            }

            lstItems.BeginUpdate();
            try
            {
                for (int i = people.Count - 1; i >= 0; i--)
                {
                    InfoObjectAkin person = people[i].ResultInfoObject;
                    for (int r = lstItems.Items.Count - 1; r >= 0; r--)
                    {
                        if (IsSameObject(lstItems.Items[r].Tag as InfoObjectAkin, person))
                        {
                            lstItems.Items.RemoveAt(r);
                        }
                    }

                    ItemSearchResults.RemoveAll(result => IsSameObject(result.ResultInfoObject, person));

                    lstItems.Items.Insert(CountSuggestionRows(), CreateRow(person, lstItems.ForeColor));
                    ItemSearchResults.Insert(0, people[i]);
                }
            }
            finally
            {
                lstItems.EndUpdate();
            }
        }

        /// <summary>
        /// Adds an object dropped on the list. Safe to call from any thread.
        /// </summary>
        /// <param name="obj">the dropped object</param>
        /// <param name="b2">passed as false by the caller; not used</param>
        public void AddInfoObjectToControl(InfoObjectAkin obj, bool b2)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => AddInfoObjectToControl(obj, b2)));
                return;
            }

            ListViewItem row = CreateRow(obj, lstItems.ForeColor);
            lstItems.Items.Add(row);
            row.EnsureVisible();
        }

        /// <summary>
        /// Brings the control to the front of its parent.
        /// </summary>
        public void EnsureIsOnTop()
        {
            BringToFront();
        }

        /// <summary>
        /// A row for the item: its name, its type (file extension), where it is (the folder of a
        /// file, the address of a web favourite, else the path of the topic it is in) and, for a
        /// file, the time it was last written (kept in the cell's Tag for sorting).
        /// </summary>
        private static ListViewItem CreateRow(InfoObjectAkin item, Color foreColor)
        {
            bool isFile = item.ObjectType == InfoObjectTypes.File && !string.IsNullOrEmpty(item.FilePath);
            string place = isFile ? ParentPath(item.FilePath, '\\', '/') : !string.IsNullOrEmpty(item.FilePath) ? item.FilePath : ParentPath(item.ContextPath, '\\');
            DateTime? written = isFile && File.Exists(item.FilePath) ? File.GetLastWriteTime(item.FilePath) : (DateTime?)null;

            ListViewItem row = new ListViewItem(item.CurrentValue ?? string.Empty);
            row.SubItems.Add(item.FileExtension ?? string.Empty);
            row.SubItems.Add(place);
            row.SubItems.Add(written.HasValue ? written.Value.ToString("yyyy-MM-dd HH:mm") : string.Empty).Tag = written;
            row.ForeColor = foreColor;
            row.Tag = item;
            return row;
        }

        /// <summary>
        /// The path without its last part; empty when there is none.
        /// </summary>
        private static string ParentPath(string path, params char[] separators)
        {
            int cut = string.IsNullOrEmpty(path) ? -1 : path.LastIndexOfAny(separators);
            return cut < 0 ? string.Empty : path.Substring(0, cut);
        }

        /// <summary>
        /// Orders the rows by the key (smallest first, rows of equal key as they were), suggested
        /// search texts first.
        /// </summary>
        private void SortRows(Func<ListViewItem, long> key)
        {
            List<ListViewItem> rows = lstItems.Items.Cast<ListViewItem>().ToList();
            List<ListViewItem> sorted = rows.Where(row => row.Tag is string).Concat(rows.Where(row => !(row.Tag is string)).OrderBy(key)).ToList();
            lstItems.BeginUpdate();
            try
            {
                lstItems.Items.Clear();
                lstItems.Items.AddRange(sorted.ToArray());
            }
            finally
            {
                lstItems.EndUpdate();
            }
        }

        private static bool IsSameObject(InfoObjectAkin a, InfoObjectAkin b)
        {
            return a != null && b != null && (a == b || (a.InfoObjectId != 0 && a.InfoObjectId == b.InfoObjectId));
        }

        private int CountSuggestionRows()
        {
            int count = 0;
            while (count < lstItems.Items.Count && lstItems.Items[count].Tag is string)
            {
                count++;
            }

            return count;
        }

        private void lstItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (itemSelected != null && lstItems.SelectedItems.Count == 1)
            {
                InfoObjectAkin item = lstItems.SelectedItems[0].Tag as InfoObjectAkin;
                if (item != null)
                {
                    itemSelected(item);
                }
            }
        }

        private void lstItems_MouseEnter(object sender, EventArgs e)
        {
            DragSurfaces.CurrentDragSurfaceMouseIsOver = this;
        }

        private void lstItems_MouseLeave(object sender, EventArgs e)
        {
            if (DragSurfaces.CurrentDragSurfaceMouseIsOver == this)
            {
                DragSurfaces.CurrentDragSurfaceMouseIsOver = null;
            }
        }
    }
}
