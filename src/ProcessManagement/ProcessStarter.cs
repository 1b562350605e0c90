using System.Diagnostics;

namespace DorneRix.Akin.ProcessManagement
{
    public static class ProcessStarter
    {
        /// <summary>
        ///   True when a process of that name runs, this one included.
        /// </summary>
        public static bool IsProcessRunning(string processName)
        {
            Process[] processes = Process.GetProcessesByName(processName);
            foreach (Process process in processes)
            {
                process.Dispose();
            }
            return processes.Length > 0;
        }
    }
}
