using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    ///   Keeps the sticky surfaces pinned beside the main window and the sources items are flung from.
    /// </summary>
    public static class FlingControlManager
    {
        private static readonly List<StickySurfaceForm> pinnedStickySurfaces = new List<StickySurfaceForm>();
        private static readonly List<IFlingControlSource> flingControlSources = new List<IFlingControlSource>();

        public static List<StickySurfaceForm> PinnedStickySurfaces
        {
            get { return pinnedStickySurfaces; }
        }

        public static ICollection<IFlingControlSource> FlingControlSources
        {
            get { return flingControlSources; }
        }

        /// <summary>
        ///   Hides the pinned surfaces while the main window is minimised.
        /// </summary>
        public static void HidePinnedStickySurfaces()
        {
            foreach (StickySurfaceForm surface in pinnedStickySurfaces)
            {
                if (!surface.IsDisposed)
                {
                    surface.Hide();
                }
            }
        }

        public static void UnhidePinnedStickySurfaces()
        {
            foreach (StickySurfaceForm surface in pinnedStickySurfaces)
            {
                if (!surface.IsDisposed)
                {
                    surface.Show();
                }
            }
        }
    }
}
