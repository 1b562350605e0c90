namespace DorneRix.Akin.Engine.ProductManagement
{
    /// <summary>
    /// State of a request made from a product management dialog.
    /// </summary>
    public enum RequestResult
    {
        Pending
    }
}
