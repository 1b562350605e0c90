namespace DorneRix.Akin.ProcessManagement
{
    /// <summary>
    ///   Which side of a shared scan holds the pass: this program, or the partner process (the mail
    ///   client) that is pushing its items through the service.
    /// </summary>
    public enum ProcessSyncType
    {
        OwnPass,
        PartnerPass
    }
}
