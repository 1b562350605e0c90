using System;
using System.IO;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonTypes
{
    public static class FileOperationsCommon
    {
        private static readonly object traceLock = new object();

        /// <summary>
        ///   Appends the exception to tracedata.log beside the program. Errors are always written;
        ///   other traces only while tracing is enabled.
        /// </summary>
        public static void TraceException(Exception ex, string where, string detail, bool isError, string productVersion)
        {
            if (!isError && !GlobalsAkin.TracingEnabled)
            {
                return;
            }

            string entry = string.Format("{0:u} [{1}] {2}: {3}{4}{5}{6}", DateTime.Now, productVersion, where, detail,
                                         Environment.NewLine, ex, Environment.NewLine);
            try
            {
                lock (traceLock)
                {
                    File.AppendAllText(Path.Combine(Application.StartupPath, "tracedata.log"), entry);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
