using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Forms;

namespace DorneRix.Akin
{
    /// <summary>
    ///   The application context: builds the main window, loads the data layer and keeps the
    ///   start-up error log that the next start reads.
    /// </summary>
    public class AkinApplication : ApplicationContext
    {
        private const string StartupErrorLogFileName = "StartupErrors.akn";
        private const string RebuildAtNextStartItem = "RebuildAtNextStart=TRUE;";
        private readonly bool dev;

        /// <summary>
        ///   Creates the one main window, at mainFormLocation unless that is (0,0); a starting
        ///   search, when given, runs once the window shows.
        /// </summary>
        public AkinApplication(string startingSearchTopic, Point mainFormLocation, bool dev)
        {
            this.dev = dev;
            MainForm = new frmMain(startingSearchTopic, mainFormLocation);
        }

        /// <summary>
        ///   True when the data could not be loaded and Main must return without running.
        /// </summary>
        public bool ShutdownAppEarly { get; private set; }

        public bool KeywordsHaveChanged
        {
            get { return DataManager.Instance.KeywordsHaveChanged; }
        }

        private static string StartupErrorLogPath
        {
            get { return Path.Combine(GlobalsAkin.AkinDataDirectoryPath, StartupErrorLogFileName); }
        }

        /// <summary>
        ///   Reads the start-up error log of the previous start, loads the data layer, then starts the
        ///   service for satellite clients (stopped at exit). passArg "NOSCAN" leaves scanning off.
        /// </summary>
        public void InitializeData(string passArg)
        {
            ReadStartupErrorLog();

            DataManager.Instance.LoadDatabase();
            if (!DataManager.Instance.DataSuccessfullyLoadedIntoMemory)
            {
                WriteStartupErrorLogFileItem(RebuildAtNextStartItem);
                ShutdownAppEarly = true;
                return;
            }

            AkinWCFService.StartService(GlobalsAkin.TracingEnabled);
            Application.ApplicationExit += ApplicationExit;
            if (passArg != "NOSCAN")
            {
                ScanManager.Instance.StartAutomatedScanning(true);
            }
        }

        /// <summary>
        ///   Appends an item such as "RebuildAtNextStart=TRUE;" to the log read at the next start.
        /// </summary>
        public void WriteStartupErrorLogFileItem(string item)
        {
            try
            {
                File.AppendAllText(StartupErrorLogPath, item + Environment.NewLine);
            }
            catch (Exception ex)
            {
                FileOperationsCommon.TraceException(ex, "AkinApplication.WriteStartupErrorLogFileItem", item, true, GlobalsAkin.ProductVersion);
            }
        }

        /// <summary>
        ///   Closes the service's host and drops the service (its exit handler runs), so the next start
        ///   in this process opens the same endpoint anew.
        /// </summary>
        private void ApplicationExit(object sender, EventArgs e)
        {
            Application.ApplicationExit -= ApplicationExit;
            AkinWCFService.StopService();
            AkinWCFService.Host = null;
        }

        /// <summary>
        ///   A previous start that failed before its data loaded asks for a rebuild; the log is
        ///   removed once read.
        /// </summary>
        private static void ReadStartupErrorLog()
        {
            if (!File.Exists(StartupErrorLogPath))
            {
                return;
            }

            if (File.ReadAllText(StartupErrorLogPath).Contains(RebuildAtNextStartItem))
            {
                GlobalsAkin.RebuildRequired = true;
            }
            File.Delete(StartupErrorLogPath);
        }
    }
}
