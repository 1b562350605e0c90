// Stand-in for the Windows API Code Pack's Shell and Dialogs namespaces: the program imports them and uses nothing.
namespace Microsoft.WindowsAPICodePack.Shell
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    internal static class NamespacePlaceholder
    {
    }
}
