namespace DorneRix.Akin.Engine.AutomatedScan
{
    /// <summary>
    ///   The answer to a scan request (Started) and, given to ScanCompletedCallBack, the outcome of
    ///   the scan: Finished when it ran to its end, Cancelled when it was interrupted, Error when a
    ///   source failed or the scan broke off, with Message telling what happened.
    /// </summary>
    public class ScanResult
    {
        internal ScanResult(bool started, bool finished, bool cancelled, bool error, string message)
        {
            Started = started;
            Finished = finished;
            Cancelled = cancelled;
            Error = error;
            Message = message;
        }

        /// <summary>
        ///   True when the scan was accepted and started.
        /// </summary>
        public bool Started { get; private set; }

        /// <summary>
        ///   True when a source could not be scanned or the scan broke off.
        /// </summary>
        public bool Error { get; private set; }

        /// <summary>
        ///   True when the scan ran to its end.
        /// </summary>
        public bool Finished { get; private set; }

        /// <summary>
        ///   True when the scan was interrupted.
        /// </summary>
        public bool Cancelled { get; private set; }

        /// <summary>
        ///   Why a request was refused, or what went wrong; null when there is nothing to tell.
        /// </summary>
        public string Message { get; private set; }
    }
}
