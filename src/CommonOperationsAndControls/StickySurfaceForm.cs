using System;
using System.Drawing;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Forms;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// A sticky surface, the playlist: a small window listing items; objects the clients drop while
    /// the mouse is over its list are added to it. Pinned (its "Pin" box), it hides and shows with
    /// the main window, and when it is moved within 20 pixels of an outer edge of the main window it
    /// snaps to that edge and is docked there; the main window moves docked surfaces with its edges.
    /// </summary>
    public class StickySurfaceForm : Form, IFlingControlSource
    {
        private const int DockSnapDistance = 20;

        private readonly ItemsListControl itemsList;
        private readonly CheckBox chkPin;
        private readonly GetRegisteredOpenItemsDelegate getOpenItems;
        private DockStyle dockPosition = DockStyle.None;
        private bool snapping;

        /// <summary>
        /// Builds the surface (not shown yet) and registers it as a fling source.
        /// </summary>
        /// <param name="location">screen location; null for the system's default place</param>
        /// <param name="dataAccess">not used</param>
        /// <param name="setSelected">called with an item chosen in the list</param>
        /// <param name="getOpenItems">gives the items open in the clients, the playlist</param>
        /// <param name="showInTaskbar">whether the surface shows in the taskbar</param>
        public StickySurfaceForm(Point? location, IDataAccess dataAccess, SetSelectedAkinObjectDelegate setSelected, GetRegisteredOpenItemsDelegate getOpenItems, bool showInTaskbar)
        {
            this.getOpenItems = getOpenItems;
            Text = "Playlist";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = showInTaskbar;
            Size = new Size(320, 260);
            StartPosition = location.HasValue ? FormStartPosition.Manual : FormStartPosition.WindowsDefaultLocation;
            if (location.HasValue)
            {
                Location = location.Value;
            }

            itemsList = new ItemsListControl(setSelected) { Name = "playlistItems", Dock = DockStyle.Fill };
            chkPin = new CheckBox { Name = "chkPin", Text = "Pin to the AKIN window", Dock = DockStyle.Top };
            chkPin.CheckedChanged += chkPin_CheckedChanged;
            Controls.Add(itemsList);
            Controls.Add(chkPin);
            LocationChanged += (sender, e) => DockToMainForm();
            FormClosed += StickySurfaceForm_FormClosed;
            FlingControlManager.FlingControlSources.Add(this);
        }

        /// <summary>
        /// The main window the surface docks to.
        /// </summary>
        public frmMain MainForm { get; set; }

        /// <summary>
        /// True while the surface is docked to an edge of the main window.
        /// </summary>
        public bool IsDocked { get; set; }

        /// <summary>
        /// The edge of the main window the surface is docked to; None when it is not docked.
        /// </summary>
        public DockStyle DockPosition
        {
            get { return dockPosition; }
        }

        /// <summary>
        /// Adds the item to the list and shows the surface.
        /// </summary>
        public void AddItemToList(InfoObjectAkin item)
        {
            itemsList.AddInfoObjectToControl(item, false);
            if (!Visible)
            {
                Show();
            }
        }

        /// <summary>
        /// Opens the playlist: lists the items open in the clients and shows the surface.
        /// </summary>
        public void OpenPlaylistClickHandle()
        {
            foreach (InfoObjectAkin item in getOpenItems())
            {
                itemsList.AddInfoObjectToControl(item, false);
            }

            Show();
        }

        /// <summary>
        /// Brings the surface to the front.
        /// </summary>
        public void EnsureIsOnTop()
        {
            BringToFront();
        }

        /// <summary>
        /// Pinning registers the surface among the pinned ones and docks it when it is near the main
        /// window; unpinning undocks it.
        /// </summary>
        private void chkPin_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPin.Checked)
            {
                FlingControlManager.PinnedStickySurfaces.Add(this);
                DockToMainForm();
            }
            else
            {
                FlingControlManager.PinnedStickySurfaces.Remove(this);
                dockPosition = DockStyle.None;
                IsDocked = false;
            }
        }

        /// <summary>
        /// A pinned surface within DockSnapDistance of the left or right edge of the main window (and
        /// beside it), or else of its bottom or top edge (and above or below it), is moved flush to
        /// that edge and docked; otherwise it is not docked.
        /// </summary>
        private void DockToMainForm()
        {
            if (snapping || MainForm == null || !chkPin.Checked)
            {
                return;
            }

            Rectangle main = MainForm.Bounds;
            Rectangle own = Bounds;
            Point snapped = own.Location;
            dockPosition = DockStyle.None;
            if (own.Bottom > main.Top && own.Top < main.Bottom)
            {
                if (Math.Abs(own.Left - main.Right) <= DockSnapDistance)
                {
                    dockPosition = DockStyle.Right;
                    snapped.X = main.Right;
                }
                else if (Math.Abs(own.Right - main.Left) <= DockSnapDistance)
                {
                    dockPosition = DockStyle.Left;
                    snapped.X = main.Left - own.Width;
                }
            }

            if (dockPosition == DockStyle.None && own.Right > main.Left && own.Left < main.Right)
            {
                if (Math.Abs(own.Top - main.Bottom) <= DockSnapDistance)
                {
                    dockPosition = DockStyle.Bottom;
                    snapped.Y = main.Bottom;
                }
                else if (Math.Abs(own.Bottom - main.Top) <= DockSnapDistance)
                {
                    dockPosition = DockStyle.Top;
                    snapped.Y = main.Top - own.Height;
                }
            }

            IsDocked = dockPosition != DockStyle.None;
            if (snapped != own.Location)
            {
                snapping = true;
                Location = snapped;
                snapping = false;
            }
        }

        private void StickySurfaceForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            FlingControlManager.PinnedStickySurfaces.Remove(this);
            FlingControlManager.FlingControlSources.Remove(this);
        }
    }
}
