using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public static class FlingControlManager
    {
        public static List<StickySurfaceForm> PinnedStickySurfaces { get { throw new NotImplementedException(); } }

        public static void HidePinnedStickySurfaces()
        {
            throw new NotImplementedException();
        }

        public static void UnhidePinnedStickySurfaces()
        {
            throw new NotImplementedException();
        }

        public static IEnumerable<IFlingControlSource> FlingControlSources { get { throw new NotImplementedException(); } }
    }
}
