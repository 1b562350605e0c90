using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.AutomatedScan
{
    public class ProgressOfProcess
    {
        public UpdateProgressDelegate UpdateScanProgressCallBack;

        public bool Cancelled { get { throw new NotImplementedException(); } }

        public bool Paused { get { throw new NotImplementedException(); } }

        public string UpdateMessage { get { throw new NotImplementedException(); } }

        public string ProcessingTime { get { throw new NotImplementedException(); } }

        public int TotalSteps { get { throw new NotImplementedException(); } }

        public int StepsCompleted { get { throw new NotImplementedException(); } }

        public int BatchSteps { get { throw new NotImplementedException(); } }

        public int BatchStepsCompleted { get { throw new NotImplementedException(); } }
    }
}
