// Stand-in for the AKIN auto updater that the update server hands out. The real one installs the new
// release over the program; nothing can be installed here, so it only notes in AkinUpdater.log, beside
// itself, that it was started, and ends.
using System;
using System.IO;

namespace DorneRix.Akin.UpdateServer
{
    internal static class AkinUpdater
    {
        private static int Main(string[] args)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AkinUpdater.log"),
                               DateTime.Now.ToString("s") + " AKIN updater started" + Environment.NewLine);
            return 0;
        }
    }
}
