namespace DorneRix.Akin.CommonOperationsAndControls.ResultsBrowser
{
    /// <summary>
    ///   Placeholder: the program imports this namespace but uses nothing from it.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
