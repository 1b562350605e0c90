namespace DorneRix.Akin.Engine.AutomatedScan
{
    /// <summary>
    ///   Progress of the running scan, the one object ScanManager.ScanProgress hands out, updated in
    ///   place; UpdateScanProgressCallBack is called (on the scan manager's callback thread) when it
    ///   changes. Steps count the sources of the scan, batch steps the files of the folder in hand.
    /// </summary>
    public class ProgressOfProcess
    {
        /// <summary>
        ///   Called with this object when the progress changed.
        /// </summary>
        public UpdateProgressDelegate UpdateScanProgressCallBack;

        /// <summary>
        ///   True once the scan was interrupted.
        /// </summary>
        public bool Cancelled { get; internal set; }

        /// <summary>
        ///   True while the scan is paused.
        /// </summary>
        public bool Paused { get; internal set; }

        /// <summary>
        ///   What the scan is doing now.
        /// </summary>
        public string UpdateMessage { get; internal set; }

        /// <summary>
        ///   Time the scan has taken so far.
        /// </summary>
        public string ProcessingTime { get; internal set; }

        /// <summary>
        ///   Number of sources of the scan.
        /// </summary>
        public int TotalSteps { get; internal set; }

        /// <summary>
        ///   Number of sources done.
        /// </summary>
        public int StepsCompleted { get; internal set; }

        /// <summary>
        ///   Number of files of the folder being scanned; 0 while no folder is.
        /// </summary>
        public int BatchSteps { get; internal set; }

        /// <summary>
        ///   Number of files of that folder done.
        /// </summary>
        public int BatchStepsCompleted { get; internal set; }
    }
}
