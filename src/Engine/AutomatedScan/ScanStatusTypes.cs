using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.AutomatedScan
{
    public enum ScanStatusTypes
    {
        None,
        NoScanInProgress,
        Started,
        Continued,
        Continuous,
        Freezing,
        Interrupting,
        Throttling,
        ThrottlingSection,
        OperationsInProgress,
        OutlookReinit,
        LostOutlookContact
    }
}
