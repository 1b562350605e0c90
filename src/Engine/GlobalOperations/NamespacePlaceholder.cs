namespace DorneRix.Akin.Engine.GlobalOperations
{
    /// <summary>
    ///   Placeholder: the program imports this namespace but uses nothing from it.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
