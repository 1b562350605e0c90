using System;
using System.Drawing;
using System.Windows.Forms;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// A list of suggestions shown under (or beside) the search box without taking the focus from
    /// it. Activating a row (Enter or a double click) picks it; the arrow keys past the first or the
    /// last row move to the next suggestion list.
    /// </summary>
    public class SuggestHoverForm : Form
    {
        private readonly ItemsListControl suggestionsListControl;
        private readonly SetSelectedAkinObjectDelegate onSelect;
        private readonly Func<bool, bool> moveNext;

        /// <summary>
        /// Creates the list, not shown yet.
        /// </summary>
        /// <param name="onSelect">called with the row picked (a suggested text as an object of that value)</param>
        /// <param name="moveNext">moves the focus to the next (true) or previous (false) suggestion list; true when it moved</param>
        public SuggestHoverForm(SetSelectedAkinObjectDelegate onSelect, Func<bool, bool> moveNext)
        {
            this.onSelect = onSelect;
            this.moveNext = moveNext;
            this.suggestionsListControl = new ItemsListControl();
            this.SuspendLayout();

            ListView list = this.suggestionsListControl.lstItems;
            while (list.Columns.Count > 1)
            {
                list.Columns.RemoveAt(1);
            }
            list.HeaderStyle = ColumnHeaderStyle.None;
            list.MultiSelect = false;
            list.ItemActivate += lstItems_ItemActivate;
            list.KeyDown += lstItems_KeyDown;

            this.suggestionsListControl.Dock = DockStyle.Fill;
            this.suggestionsListControl.Name = "SuggestionsListControl";
            this.Controls.Add(this.suggestionsListControl);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SuggestHoverForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Size = new Size(300, 240);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The list of suggestions.
        /// </summary>
        public ItemsListControl SuggestionsListControl
        {
            get { return suggestionsListControl; }
        }

        /// <summary>
        /// Set by the main window before it moves the focus from this list to another suggestion
        /// list, so that this focus loss does not close the list.
        /// </summary>
        public bool IsMoving { get; set; }

        /// <summary>
        /// The list shows without taking the focus from the search box.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// The one column takes the width of the list.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            suggestionsListControl.lstItems.Columns[0].Width = Math.Max(20, ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 4);
        }

        /// <summary>
        /// Leaving the suggestions (not for another suggestion list) closes the list.
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (IsMoving)
            {
                IsMoving = false;
            }
            else if (!(ActiveForm is SuggestHoverForm) && IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    if (!IsDisposed && !ContainsFocus)
                    {
                        Close();
                    }
                }));
            }
        }

        private void lstItems_ItemActivate(object sender, EventArgs e)
        {
            ListView list = suggestionsListControl.lstItems;
            if (list.SelectedItems.Count == 0)
            {
                return;
            }

            object row = list.SelectedItems[0].Tag;
            InfoObjectAkin picked = row as InfoObjectAkin ?? new InfoObjectAkin(0, row as string, null, null, string.Empty, InfoObjectTypes.None);
            list.Focus();

            // The pick may close this list, so it runs once the key or click is done with.
            BeginInvoke(new MethodInvoker(() => onSelect(picked)));
        }

        private void lstItems_KeyDown(object sender, KeyEventArgs e)
        {
            ListView list = suggestionsListControl.lstItems;
            int index = list.SelectedIndices.Count > 0 ? list.SelectedIndices[0] : -1;
            if ((e.KeyCode == Keys.Down && index >= list.Items.Count - 1) || (e.KeyCode == Keys.Up && index <= 0))
            {
                e.Handled = moveNext(e.KeyCode == Keys.Down);
            }
        }
    }
}
