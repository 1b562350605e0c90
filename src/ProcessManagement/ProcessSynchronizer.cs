using System;
using System.Threading;

namespace DorneRix.Akin.ProcessManagement
{
    /// <summary>
    ///   Coordinates a scan with a partner process: while the partner holds the pass its progress and
    ///   status are shown, and the scan waits until the pass comes back (the partner's sub-scan is
    ///   complete, or the service operations are cancelled).
    /// </summary>
    public class ProcessSynchronizer
    {
        private readonly ManualResetEvent passReturned = new ManualResetEvent(true);
        private ProcessSyncType processSyncType = ProcessSyncType.OwnPass;

        /// <summary>
        ///   The side that holds the pass now.
        /// </summary>
        public ProcessSyncType ProcessSyncType
        {
            get { return processSyncType; }
        }

        /// <summary>
        ///   Hands the pass to the partner; WaitForPass blocks until ReturnPass.
        /// </summary>
        public void PassToPartner()
        {
            processSyncType = ProcessSyncType.PartnerPass;
            passReturned.Reset();
        }

        /// <summary>
        ///   Takes the pass back from the partner and releases whoever waits for it.
        /// </summary>
        public void ReturnPass()
        {
            processSyncType = ProcessSyncType.OwnPass;
            passReturned.Set();
        }

        /// <summary>
        ///   Waits until the pass is back; false when the timeout ran out first.
        /// </summary>
        public bool WaitForPass(TimeSpan timeout)
        {
            return passReturned.WaitOne(timeout);
        }
    }
}
