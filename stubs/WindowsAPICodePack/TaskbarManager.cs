// Stand-in for the Windows API Code Pack (Microsoft.WindowsAPICodePack.Taskbar): the Windows 7+ taskbar
// does not exist here, so the platform is reported as unsupported and the program skips the taskbar setup.
namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public class TaskbarManager
    {
        private static readonly TaskbarManager instance = new TaskbarManager();

        public static bool IsPlatformSupported
        {
            get { return false; }
        }

        public static TaskbarManager Instance
        {
            get { return instance; }
        }

        public string ApplicationId { get; set; }
    }
}
