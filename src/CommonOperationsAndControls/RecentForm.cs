using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Forms;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// The recent-items pop-up under the main window's "Recent" label: one row per recent object,
    /// the last used first; choosing a row makes it the main window's selected item.
    /// </summary>
    public class RecentForm : Form
    {
        private readonly ItemsListControl itemsList;
        private ICollection<InfoObjectAkin> recentObjects;

        /// <summary>
        /// Builds the pop-up (457 pixels wide) at the screen location, listing the objects.
        /// </summary>
        /// <param name="dataAccess">not used</param>
        public RecentForm(Point screenLocation, ICollection<InfoObjectAkin> recentObjects, IDataAccess dataAccess)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Location = screenLocation;
            Size = new Size(457, 300);
            itemsList = new ItemsListControl(frmMain.MainForm.SetSelectedItem) { Name = "recentItemsList", Dock = DockStyle.Fill };
            Controls.Add(itemsList);
            RecentObjects = recentObjects;
        }

        /// <summary>
        /// The main window ends the first, modal, showing by hiding the pop-up; Mono then leaves the
        /// other windows disabled unless the dialog result is set too, which ends the dialog as a
        /// close does (on Windows hiding alone ends it and the result is not read).
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible && Modal)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The objects listed; setting them replaces the rows.
        /// </summary>
        public ICollection<InfoObjectAkin> RecentObjects
        {
            get
            {
                return recentObjects;
            }

            set
            {
                recentObjects = value;
                itemsList.ClearList(false);
                foreach (InfoObjectAkin recent in value)
                {
                    itemsList.AddItemToListView(recent, false, false, false, itemsList.lstItems.ForeColor, false);
                }
            }
        }
    }
}
