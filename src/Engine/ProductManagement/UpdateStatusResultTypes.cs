namespace DorneRix.Akin.Engine.ProductManagement
{
    /// <summary>
    /// Result of an update check: the running version is the latest, or a newer one is offered.
    /// </summary>
    public enum UpdateStatusResultTypes
    {
        UpToDate,
        UpdateRequested
    }
}
