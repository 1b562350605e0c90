/*
 * Prepares and starts a desktop search application. It gives three settings groups their default
 * values, builds the data folder paths under the user's Documents folder, and creates or loads the
 * files kept there. It then turns command-line switches into global flags. If another copy of the
 * process is already running, it broadcasts a window message and returns; otherwise it builds the
 * application context, loads data and runs the message loop. Each settings group saves through
 * DataManager, and startup exceptions are traced, with a rebuild request logged when data had not
 * loaded into memory.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.Can.Command;
using DorneRix.Akin.CommonAnalytics;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.CommonTypes.Settings;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Forms;
using DorneRix.Akin.ProcessManagement;
using DorneRix.Akin.ProcessManagement.Command;
using DorneRix.Akin.SearchMatch;
using DorneRix.Akin.WCFSharedContracts;
using DorneRix.Akin.WCFSharedContracts.Enumerations;
using Microsoft.WindowsAPICodePack.Taskbar;

#endregion

namespace DorneRix.Akin
{
    /// <summary>
    ///   The program class.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Shared application-wide state: the selections start null and the database name starts
        /// empty, and Main assigns none of these four.
        /// </summary>
        public static InfoObjectAkin SelectedTopic = null;
        public static InfoObjectAkin SelectedItem = null;
        public static string ActiveDatabaseName = string.Empty;
        /// <summary>
        /// Main creates these three settings objects before doing anything else, so they are
        /// non-null from then on.
        /// </summary>
        public static SettingsOutlook OutlookSettings = null;
        public static SettingsAppUI AppUISettings = null;
        public static SettingsWebBrowsers webBrowserSettings = null;
        /// <summary>
        /// Assigned in Main just before data initialization, so it stays null when Main returns
        /// early or fails first; the exception paths check it for that reason.
        /// </summary>
        public static AkinApplication AppContext = null;
        /// <summary>
        /// Win32 ShowWindow command values, the kind of value ShowWindowAsync takes as nCmdShow.
        /// </summary>
        private const int SW_HIDE = 0;

        private const int SW_SHOWNORMAL = 1;
        private const int SW_SHOWMINIMIZED = 2;
        private const int SW_SHOWMAXIMIZED = 3;
        private const int SW_SHOWNOACTIVATE = 4;
        private const int SW_RESTORE = 9;
        private const int SW_SHOWDEFAULT = 10;

        /// <summary>
        /// P/Invoke declarations into user32.dll for window activation and minimized-state checks.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        /// <summary>
        ///   Main entry point of the application.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // DoNotScanForNames is set only by /NOSCAN and later becomes the "NOSCAN" argument to
            // InitializeData; Dev stays false here, so the single-instance check always runs.
            bool DoNotScanForNames = false;
            bool Dev = false;

            // Each settings list is positional, and the inline labels name what each index holds;
            // all three defaults are true, and each list is paired with the save method for its
            // group.
            List<bool> outlookSettings = new List<bool>();
            outlookSettings.Add(true); // Top
            outlookSettings.Add(true); // Bottom
            outlookSettings.Add(true); // External
            OutlookSettings = new SettingsOutlook(outlookSettings, SaveOutlookSettings);

            List<bool> appUISettings = new List<bool>();
            appUISettings.Add(true); // GroupEmails
            appUISettings.Add(true); // Notify of New on Max
            appUISettings.Add(true); // Don't Close to Tray
            AppUISettings = new SettingsAppUI(appUISettings, SaveAppUISettings);

            List<bool> webBrowserSettingsToUse = new List<bool>();
            webBrowserSettingsToUse.Add(true); // IE
            webBrowserSettingsToUse.Add(true); // Chrome
            webBrowserSettingsToUse.Add(true); // Firefox
            webBrowserSettings = new SettingsWebBrowsers(webBrowserSettingsToUse, SaveWebBrowserSettings);

            string startingsearchTopic = null;
            Point mainFormLocation = new Point(0, 0);
            GlobalsAkin.Initialize();
            GlobalsAkin.ProductVersion = Application.ProductVersion;

            // Paths are joined with literal backslashes, e.g. <Documents>\AkinData, and the
            // preview cache is a subfolder of it; config and data share one directory.
            GlobalsAkin.AkinDataDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + "AkinData";
            GlobalsAkin.AkinConfigDirectoryPath = GlobalsAkin.AkinDataDirectoryPath;
            GlobalsAkin.PreviewCacheDataFolderPath = GlobalsAkin.AkinDataDirectoryPath + @"\" + GlobalsAkin.PreviewCacheDataFolderName;
            // The users root and its folder name come from the profile path through the
            // StringParsing helpers.
            GlobalsAkin.SystemUsersPath = StringParsing.ParseParentDirectoryFromFileOrDirPath(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));

            GlobalsAkin.SystemUsersDirName = StringParsing.ParseLastElementNameFromFileOrContextPath(GlobalsAkin.SystemUsersPath);

            try
            {
                // A run counts as first only when the data folder did not exist: it is created, an
                // empty marker .akn file is added and AppFirstTimeRun is set. Any failure shows a
                // message, but startup goes on.
                if (!Directory.Exists(GlobalsAkin.AkinDataDirectoryPath))
                {
                    Directory.CreateDirectory(GlobalsAkin.AkinDataDirectoryPath);
                    File.Create(GlobalsAkin.AkinDataDirectoryPath + @"\" + "X1Z1TX" + ".akn").Close();
                    GlobalsAkin.AppFirstTimeRun = true;
                }
            }
            catch
            {
                MessageBox.Show("AKIN does not appear to have permission to create and write files to a directory it needs access to: " + GlobalsAkin.AkinDataDirectoryPath + ". Please grant access or start AKIN as administrator.");
            }

            if (!string.IsNullOrEmpty(GlobalsAkin.AkinDataDirectoryPath))
            {
                // If the user word-relations file is missing, it is created for writing, the
                // reference set is built from that stream and written out at once with the current
                // time as a string; otherwise the file is opened read-only and loaded. Either way
                // the stream is closed before moving on.
                string wordRelationPath = GlobalsAkin.AkinDataDirectoryPath + @"\" + "WordRelationsUser.akn";
                FileStream wordRelationsUserStream = null;
                if (!File.Exists(wordRelationPath))
                {
                    wordRelationsUserStream = new FileStream(wordRelationPath, FileMode.Create, FileAccess.Write, FileShare.Read);

                    // Populate the User reference set if the file does not exist
                    GlobalsAkin.LangRefUser = new LanguageReferenceGeneric(wordRelationsUserStream, "User", "User", new GeoLinguisticCulture(), false);
                    
                    // Save now because calls to time intense procedures like this one can raise system performance errors
                    GlobalsAkin.LangRefUser.SerializeReferenceSet(wordRelationsUserStream, DateTime.Now.ToString());
                    wordRelationsUserStream.Flush();
                    wordRelationsUserStream.Close();
                }
                else
                {
                    wordRelationsUserStream = new FileStream(wordRelationPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    GlobalsAkin.LangRefUser = new LanguageReferenceGeneric(wordRelationsUserStream, "User", "User", new GeoLinguisticCulture(), false);
                    wordRelationsUserStream.Close();
                }
            }

            try
            {
                // Failing to create the preview cache folder also only shows a message, so later
                // cache writes can still fail.
                if (!Directory.Exists(GlobalsAkin.PreviewCacheDataFolderPath))
                {
                    Directory.CreateDirectory(GlobalsAkin.PreviewCacheDataFolderPath);
                }
            }
            catch
            {
                MessageBox.Show("AKIN does not appear to have permission to create and write files to a directory it needs access to: " + GlobalsAkin.PreviewCacheDataFolderPath + ". Please grant access or start AKIN as administrator.");
            }

            // Remove legacy serialized settings file
            if (File.Exists(GlobalsAkin.AkinDataDirectoryPath + @"\" + "NewSettings" + ".xml"))
            {
                // A failure to delete the legacy settings file is ignored so that startup can go
                // on.
                try
                {
                    File.Delete(GlobalsAkin.AkinDataDirectoryPath + @"\" + "NewSettings" + ".xml");
                }
                catch
                {
                }
            }

            // Delete traces that are older than four months
            string tracePath = Application.StartupPath + @"\" + "tracedata.log";
            // Age is measured from the log's creation time, not its last write. A log created five
            // months ago is earlier than the cutoff (now minus four months), so CompareTo returns
            // a negative value and the file is deleted even if it was written today. Delete errors
            // are ignored.
            if (File.Exists(tracePath))
            {
                var tFile = new FileInfo(tracePath);
                var fourMonthRange = DateTime.Now.AddMonths(-4);
                if (tFile.CreationTime.CompareTo(fourMonthRange) < 0)
                {
                    try
                    {
                        tFile.Delete();
                    }
                    catch
                    {
                    }
                }
            }

            // Load any new Text File Extensions they may have added via the Text File Extensions UI control or file edit 
            string txtFileAddSourcePath = GlobalsAkin.AkinDataDirectoryPath + @"\" + "AddTextFileExtensions.txt";
            // Recreates the data folder in case the earlier attempt failed; this runs outside any
            // try block.
            if (!Directory.Exists(GlobalsAkin.AkinDataDirectoryPath))
            {
                Directory.CreateDirectory(GlobalsAkin.AkinDataDirectoryPath);
            }

            // A missing extensions file is created empty for the user to edit, and
            // OtherTextFileExtensions keeps whatever value Initialize gave it.
            if (!File.Exists(txtFileAddSourcePath))
            {
                File.Create(txtFileAddSourcePath).Close();
            }
            else
            {
                FileStream addTxtExtensionsFileStream = new FileStream(txtFileAddSourcePath, FileMode.Open, FileAccess.Read);
                try
                {
                    StreamReader txtFileAddSourceReader = new StreamReader(addTxtExtensionsFileStream);
                    var addedNewExtensions = string.Empty;
                    // Builds a comma-delimited list with commas at both ends: the lines "txt", "
                    // log " and "" give ",TXT,LOG,". Blank lines are skipped and entries are
                    // upper-cased invariantly, and an empty file gives ",".
                    while (!txtFileAddSourceReader.EndOfStream)
                    {
                        string fileExtensionEntry = txtFileAddSourceReader.ReadLine().Trim();

                        if (!string.IsNullOrEmpty(fileExtensionEntry))
                        {
                            addedNewExtensions += "," + fileExtensionEntry.ToUpperInvariant();
                        }
                    }
                    addedNewExtensions += ",";
                    GlobalsAkin.OtherTextFileExtensions = addedNewExtensions;

                    txtFileAddSourceReader.Close();
                }
                catch (Exception ex)
                {
                    // A read error is traced and the global is left unassigned; the finally block
                    // closes the file stream whether or not the reader was created.
                    FileOperationsCommon.TraceException(ex, MethodBase.GetCurrentMethod().Name, null, true, GlobalsAkin.ProductVersion);
                }
                finally
                {
                    addTxtExtensionsFileStream.Close();
                }
            }

            // Registered before any form exists, so exceptions on the UI thread during
            // Application.Run reach the handler below.
            Application.ThreadException += Application_ThreadException;

            // Associate taskbar icon with a proper application 
            if (TaskbarManager.IsPlatformSupported)
            {
                // Sets the taskbar application ID, only where the Windows API Code Pack reports
                // that the platform supports it.
                TaskbarManager.Instance.ApplicationId = "DorneRix.AkinHyperSearch";
            }

            try
            {
                // Get the application command line arguments
                int processIncrement = 0;
                // Switches are matched without regard to case by upper-casing them, and unknown
                // arguments are ignored. processIncrement holds the index of the current argument
                // so that switches taking a value can look at the next one. That value is not
                // skipped: it is checked as a switch in turn and ignored unless it matches one.
                if (args != null && args.Length > 0)
                {
                    foreach (string arg in args)
                    {
                        if (arg.ToUpperInvariant() == "/DEBUG")
                        {
                            GlobalsAkin.Debug = true;
                            GlobalsAkin.TracingEnabled = true;
                        }
                        else if (arg.ToUpperInvariant() == "/NOSCAN")
                        {
                            DoNotScanForNames = true;
                        }
                        else if (arg.ToUpperInvariant() == "/REBUILD")
                        {
                            // /REBUILD and /EMAILCACHEREBUILD have the same effect here: both
                            // delete OLCONTDMP.akn, if it exists, and set RebuildRequired.
                            GlobalsAkin.RebuildRequired = true;

                            // need to delete the cache datafile because it will tell the new data manager instance current date/time as the more recent TOC item
                            if (File.Exists(GlobalsAkin.AkinDataDirectoryPath + @"\" + "OLCONTDMP" + ".akn"))
                            {
                                File.Delete(GlobalsAkin.AkinDataDirectoryPath + @"\" + "OLCONTDMP" + ".akn");
                            }
                        }
                        else if (arg.ToUpperInvariant() == "/AUTOSTART")
                        {
                            GlobalsAkin.AppWasAutoStarted = true;
                        }
                        else if (arg.ToUpperInvariant() == "/APPFIRSTTIMERUN")
                        {
                            GlobalsAkin.AppFirstTimeRun = true;
                        }
                        else if (arg.ToUpperInvariant() == "/ADDTOSTARTUP")
                        {
                            GlobalsAkin.AddToStartup = true;
                        }
                        else if (arg.ToUpperInvariant() == "/UPDATED")
                        {
                            GlobalsAkin.Updated = true;
                        }
                        else if (arg.ToUpperInvariant() == "/ENABLETRACING")
                        {
                            GlobalsAkin.TracingEnabled = true;
                        }
                        else if (arg.ToUpperInvariant() == "/EMAILCACHEREBUILD")
                        {
                            if (File.Exists(GlobalsAkin.AkinDataDirectoryPath + @"\" + "OLCONTDMP" + ".akn"))
                            {
                                File.Delete(GlobalsAkin.AkinDataDirectoryPath + @"\" + "OLCONTDMP" + ".akn");
                            }
                            GlobalsAkin.RebuildRequired = true;
                        }
                        else if (arg.ToUpperInvariant() == "/INITIALSEARCH")
                        {
                            // Takes the next argument as the starting search unless it is the last
                            // argument or contains "/": "/INITIALSEARCH budget" gives "budget",
                            // while "/INITIALSEARCH /DEBUG" leaves it null. A value such as a path
                            // with a forward slash is also rejected.
                            if ((processIncrement + 1) < args.Length && !args[processIncrement + 1].Contains("/"))
                            {
                                startingsearchTopic = args[processIncrement + 1];
                            }
                        }
                        else if (arg.ToUpperInvariant() == "/NEWLOC")
                        {
                            if ((processIncrement + 1) < args.Length && !args[processIncrement + 1].Contains("/"))
                            {
                                // "/NEWLOC 100, 250" splits into "100" and " 250", which are
                                // trimmed and converted to Point(100, 250). An empty or
                                // single-space part becomes 0, and fewer than two parts leaves
                                // (0,0). Non-numeric text throws FormatException, which the outer
                                // catch traps, ending startup.
                                var arguments = args[processIncrement + 1].Split(',');
                                if (arguments.Length > 1)
                                {
                                    int horizontalPoint = 0;
                                    int verticalPoint = 0;
                                    if (!string.IsNullOrEmpty(arguments[0]) && arguments[0] != " ")
                                    {
                                        horizontalPoint = Convert.ToInt32(arguments[0].Trim());
                                    }
                                    if (!string.IsNullOrEmpty(arguments[1]) && arguments[1] != " ")
                                    {
                                        verticalPoint = Convert.ToInt32(arguments[1].Trim());
                                    }

                                    mainFormLocation = new Point(horizontalPoint, verticalPoint);
                                }
                            }
                        }
                        ++processIncrement;
                    }
                }

                // If a process named Akin is running and more than one process shares the current
                // name, WM_SHOWME is posted to HWND 0xFFFF, which is HWND_BROADCAST, so it goes to
                // all top-level windows; this copy then returns without creating any UI.
                if (!Dev)
                {
                    // Check if the process is already running
                    var currentProcess = Process.GetCurrentProcess();
                    var akinAppRunning = ProcessStarter.IsProcessRunning("Akin");
                    if (akinAppRunning)
                    {
                        var processArray = Process.GetProcessesByName(currentProcess.ProcessName);
                        if (processArray.Length > 1)
                        {
                            NativeMethods.PostMessage((IntPtr)ushort.MaxValue, NativeMethods.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);

                            return;
                        }
                    }
                }

                // These must run before any window is created, since
                // SetCompatibleTextRenderingDefault throws once a window exists; that is why they
                // come before AkinApplication is constructed.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                AppContext = new AkinApplication(startingsearchTopic, mainFormLocation, Dev);

                string passArg = null;
                if (DoNotScanForNames)
                {
                    passArg = "NOSCAN";
                }

                // Passes "NOSCAN" or null. If initialization sets ShutdownAppEarly, Main returns
                // before the message loop ever starts.
                AppContext.InitializeData(passArg);

                if (AppContext.ShutdownAppEarly == true)
                {
                    return;
                }

                // Built with the entry assembly's name before the message loop starts.
                WebEmulationSetter webEmulationSetter = new WebEmulationSetter(Assembly.GetEntryAssembly().GetName().Name);

                // Blocks until the application context ends the message loop.
                Application.Run(AppContext);
            }
            catch (Exception e)
            {
                // If the context exists but data never loaded into memory, a rebuild flag line is
                // written to the startup error log. Short-circuit evaluation means
                // DataManager.Instance is only reached when AppContext is non-null.
                if (AppContext != null && !DataManager.Instance.DataSuccessfullyLoadedIntoMemory)
                {
                    AppContext.WriteStartupErrorLogFileItem("RebuildAtNextStart=TRUE;");
                }

                FileOperationsCommon.TraceException(e, "Trapped at application level", "Unknown", true, GlobalsAkin.ProductVersion);
            }
        }

        /// <summary>
        /// All three settings save callbacks do the same thing: any group's save persists every
        /// database setting through DataManager.
        /// </summary>
        private static void SaveOutlookSettings()
        {
            DataManager.Instance.SaveDatabaseSettings();
        }

        private static void SaveAppUISettings()
        {
            DataManager.Instance.SaveDatabaseSettings();
        }

        private static void SaveWebBrowserSettings()
        {
            DataManager.Instance.SaveDatabaseSettings();
        }

        /// <summary>
        /// Function called when the application has trapped exception.
        /// The function traces the information, shows a message and closes
        /// down the system.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The thread exception event arguments.</param>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // The exception is traced before the dialog is built, so the log entry exists even if
            // the UI part fails.
            FileOperationsCommon.TraceException(e.Exception, "Trapped at application level", "Unknown", true, GlobalsAkin.ProductVersion);

            UserMessage aMessageDialog = new UserMessage("Application Error",
                "An unknown error has occurred in the application. " +
                    "Please check the tracedata.log file in the application " +
                    "directory for more details, and provide this information to AKIN support if necessary. The application will close now and must be restarted manually.", true, false);

            // The main form is marked as closing and closed, then ExitAllowed is set and
            // Application.Exit ends the message loop. This is done only when the context exists.
            if (AppContext != null)
            {
                frmMain mainForm = AppContext.MainForm as frmMain;
                mainForm.AppIsClosing = true;
                mainForm.Close();
            }

            GlobalsAkin.ExitAllowed = true;

            Application.Exit();
        }
    }
}
