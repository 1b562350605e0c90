namespace DorneRix.Akin.Engine.AutomatedScan
{
    /// <summary>
    ///   What the scan manager is doing. Some states have two names, used by different windows:
    ///   NoScanInProgress is None, OperationsInProgress is Freezing, LostOutlookContact is OutlookReinit.
    /// </summary>
    public enum ScanStatusTypes
    {
        /// <summary>No scan runs.</summary>
        None = 0,
        NoScanInProgress = None,

        /// <summary>A scan started by a caller runs its first job.</summary>
        Started = 1,

        /// <summary>A scan runs a job that was queued behind the first.</summary>
        Continued = 2,

        /// <summary>A scan started by the file-system watchers runs.</summary>
        Continuous = 3,

        /// <summary>The scan writes the data and the indexes to disk and cannot be interrupted.</summary>
        Freezing = 4,
        OperationsInProgress = Freezing,

        /// <summary>The running scan is being stopped.</summary>
        Interrupting = 5,

        /// <summary>The running scan is paused.</summary>
        Throttling = 6,

        ThrottlingSection = 7,

        /// <summary>Contact with the mail client is being set up again.</summary>
        OutlookReinit = 8,
        LostOutlookContact = OutlookReinit
    }
}
