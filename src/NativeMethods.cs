using System;
using System.Runtime.InteropServices;

namespace DorneRix.Akin
{
    /// <summary>
    ///   Window messages used to hand the start over to the copy that already runs.
    /// </summary>
    internal static class NativeMethods
    {
        public static readonly int WM_SHOWME = RegisterShowMeMessage();

        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        private static extern bool PostMessageNative(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int RegisterWindowMessage(string message);

        /// <summary>
        ///   Posts a window message; false where the system has no user32 (the running copy then
        ///   stays as it is).
        /// </summary>
        public static bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            try
            {
                return PostMessageNative(hWnd, msg, wParam, lParam);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        private static int RegisterShowMeMessage()
        {
            try
            {
                return RegisterWindowMessage("WM_SHOWME");
            }
            catch (DllNotFoundException)
            {
                return 0;
            }
            catch (EntryPointNotFoundException)
            {
                return 0;
            }
        }
    }
}
