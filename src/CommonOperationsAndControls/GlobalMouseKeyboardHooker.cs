using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// Raises MouseDown for every mouse button press while hooked, and sends synthetic clicks. On Windows a low-level mouse hook
    /// sees the presses of the whole desktop; elsewhere (Mono on X11 has no global hook) a message
    /// filter sees the presses in the program's own windows.
    /// </summary>
    public static class GlobalMouseKeyboardHooker
    {
        private const int WH_MOUSE_LL = 14;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        private const int MOUSEEVENTF_LEFTUP = 0x0004;

        private delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        private static int hookHandle;

        // Kept in a field so the collector does not free the callback Windows holds.
        private static HookProc mouseHookProcedure;

        private static MouseDownMessageFilter messageFilter;

        /// <summary>
        /// The hook's handle; 0 when not hooked. Where the presses come through the message filter
        /// it is 1 while the filter is installed.
        /// </summary>
        public static int HookHandle
        {
            get { return hookHandle; }
        }

        /// <summary>
        /// Raised on the hooking thread for each press, with the button and the screen position.
        /// </summary>
        public static event MouseEventHandler MouseDown;

        /// <summary>
        /// Starts raising MouseDown; does nothing while already hooked.
        /// </summary>
        public static void HookToGlobalMouseEvents()
        {
            if (hookHandle != 0)
            {
                return;
            }
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                mouseHookProcedure = MouseHookProc;
                using (Process process = Process.GetCurrentProcess())
                {
                    hookHandle = SetWindowsHookEx(WH_MOUSE_LL, mouseHookProcedure, GetModuleHandle(process.MainModule.ModuleName), 0);
                }
            }
            else
            {
                messageFilter = new MouseDownMessageFilter();
                Application.AddMessageFilter(messageFilter);
                hookHandle = 1;
            }
        }

        /// <summary>
        /// Stops raising MouseDown.
        /// </summary>
        public static void UnhookFromGlobalMouseEvents()
        {
            if (messageFilter != null)
            {
                Application.RemoveMessageFilter(messageFilter);
                messageFilter = null;
            }
            else if (hookHandle != 0)
            {
                UnhookWindowsHookEx(hookHandle);
            }
            hookHandle = 0;
        }

        /// <summary>
        /// Moves the cursor to the screen point and sends a left button press and release there as
        /// real input; false, and nothing sent, where the system takes no synthetic input (not Windows).
        /// </summary>
        public static bool SendLeftClick(Point screenPoint)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return false;
            }
            Cursor.Position = screenPoint;
            mouse_event(MOUSEEVENTF_LEFTDOWN | MOUSEEVENTF_LEFTUP, 0, 0, 0, UIntPtr.Zero);
            return true;
        }

        private static void RaiseMouseDown(int message, int x, int y)
        {
            MouseButtons button = message == WM_LBUTTONDOWN ? MouseButtons.Left : message == WM_RBUTTONDOWN ? MouseButtons.Right : MouseButtons.Middle;
            MouseEventHandler handler = MouseDown;
            if (handler != null)
            {
                handler(null, new MouseEventArgs(button, 1, x, y, 0));
            }
        }

        private static bool IsButtonDown(int message)
        {
            return message == WM_LBUTTONDOWN || message == WM_RBUTTONDOWN || message == WM_MBUTTONDOWN;
        }

        private static int MouseHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0 && IsButtonDown(wParam.ToInt32()))
            {
                // MSLLHOOKSTRUCT starts with the point of the press in screen coordinates.
                RaiseMouseDown(wParam.ToInt32(), Marshal.ReadInt32(lParam), Marshal.ReadInt32(lParam, 4));
            }
            return CallNextHookEx(hookHandle, nCode, wParam, lParam);
        }

        /// <summary>
        /// Passes every message on, raising MouseDown for the button presses. Mono shares message
        /// filters among all threads, .NET keeps them per thread; only the hooking thread's presses
        /// count here, as they would on .NET.
        /// </summary>
        private class MouseDownMessageFilter : IMessageFilter
        {
            private readonly Thread thread = Thread.CurrentThread;

            public bool PreFilterMessage(ref Message m)
            {
                if (IsButtonDown(m.Msg) && Thread.CurrentThread == thread)
                {
                    RaiseMouseDown(m.Msg, Control.MousePosition.X, Control.MousePosition.Y);
                }
                return false;
            }
        }

        [DllImport("user32.dll")]
        private static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(int idHook);

        [DllImport("user32.dll")]
        private static extern int CallNextHookEx(int idHook, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern void mouse_event(int dwFlags, int dx, int dy, int dwData, UIntPtr dwExtraInfo);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetModuleHandle(string moduleName);
    }
}
