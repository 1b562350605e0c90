using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.SatelliteClients
{
    public static class SatelliteClientManager
    {
        public static void NotifyClientsOfAkinItemSelection(InfoObjectAkin item)
        {
            throw new NotImplementedException();
        }

        public static void NotifyClientsOfAkinTopicSelection(InfoObjectAkin topic)
        {
            throw new NotImplementedException();
        }
    }
}
