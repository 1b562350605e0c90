using System.Threading.Tasks;

namespace DorneRix.Akin.Engine.AutomatedScan
{
    /// <summary>
    ///   The status of the scan manager: the one object ScanManager.ScanStatus hands out, updated in
    ///   place as scans start and end.
    /// </summary>
    public class ScanStatus
    {
        private volatile Task task;

        private volatile ScanStatusTypes statusType;

        /// <summary>
        ///   What the manager is doing now; None when no scan runs.
        /// </summary>
        public ScanStatusTypes StatusType
        {
            get { return statusType; }
            internal set { statusType = value; }
        }

        /// <summary>
        ///   The state of the task of the last scan; RanToCompletion when no scan ran yet.
        /// </summary>
        public TaskStatus TaskStatus
        {
            get
            {
                Task current = task;
                return current == null ? TaskStatus.RanToCompletion : current.Status;
            }
        }

        internal Task Task
        {
            set { task = value; }
        }
    }
}
