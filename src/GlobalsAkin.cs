using System;
using System.Collections.Generic;
using System.Diagnostics;
using DorneRix.Akin.SearchMatch;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin
{
    /// <summary>
    ///   Process-wide settings, paths, start switches and the information-type constants.
    /// </summary>
    public static class GlobalsAkin
    {
        /// <summary>
        ///   Sets the defaults: the extra text-file extensions and the information-type map.
        /// </summary>
        public static void Initialize()
        {
            OtherTextFileExtensions = ",";
            InfoTypesMap = new InfoTypesMap();
            Person = InfoTypesMap.Add("Person");
            Organization = InfoTypesMap.Add("Organization");
            Email = InfoTypesMap.Add("Email");
            CalendarItem = InfoTypesMap.Add("CalendarItem");
            Event = InfoTypesMap.Add("Event");
            Item = InfoTypesMap.Add("Item");
            TopicOnly = InfoTypesMap.Add("TopicOnly");
        }

        public static string ProductVersion { get; set; }

        public static string AkinDataDirectoryPath { get; set; }

        public static string AkinConfigDirectoryPath { get; set; }

        public static string PreviewCacheDataFolderName
        {
            get { return "PreviewCache"; }
        }

        public static string PreviewCacheDataFolderPath { get; set; }

        public static string SystemUsersPath { get; set; }

        public static string SystemUsersDirName { get; set; }

        /// <summary>
        ///   File in the data folder listing the folders the user chose to scan.
        /// </summary>
        public static string UserSpecifiedDirectoriesFileName
        {
            get { return "UserDirectories.akn"; }
        }

        public static LanguageReferenceGeneric LangRefUser { get; set; }

        /// <summary>
        ///   Extra text-file extensions, written ",EXT1,EXT2,".
        /// </summary>
        public static string OtherTextFileExtensions { get; set; }

        public static bool Debug { get; set; }

        public static bool TracingEnabled { get; set; }

        public static bool RebuildRequired { get; set; }

        public static bool AppWasAutoStarted { get; set; }

        public static bool AppFirstTimeRun { get; set; }

        public static bool AddToStartup { get; set; }

        public static bool Updated { get; set; }

        public static bool ExitAllowed { get; set; }

        public static bool IsIdle { get; set; }

        /// <summary>
        ///   True on Windows 8 (6.2) and later, where the office preview notice applies.
        /// </summary>
        public static bool IsWindows8
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                return os.Platform == PlatformID.Win32NT && os.Version >= new Version(6, 2);
            }
        }

        public static string DefaultUserDatabaseName
        {
            get { return "AkinDefault"; }
        }

        /// <summary>
        ///   Paid edition active; set only by a successful activation.
        /// </summary>
        public static bool SuspendEncapsulation { get; private set; }

        /// <summary>
        ///   Upgrade active; set only by a successful activation.
        /// </summary>
        public static bool GrabProxy { get; private set; }

        /// <summary>
        ///   True while the mail-client add-in is registered with the program's service (client id
        ///   "OutlookAddIn"), so the mail-client sources can be scanned.
        /// </summary>
        public static bool OutlookInstallIsGood
        {
            get
            {
                Dictionary<string, ClientServiceInstance> clients = AkinWCFService.GetRegisteredClientServiceInstances();
                if (clients == null)
                {
                    return false;
                }

                lock (clients)
                {
                    return clients.ContainsKey("OutlookAddIn");
                }
            }
        }

        public static InfoTypesMap InfoTypesMap { get; private set; }

        public static InformationType Person { get; private set; }

        public static InformationType Organization { get; private set; }

        public static InformationType Email { get; private set; }

        public static InformationType CalendarItem { get; private set; }

        public static InformationType Event { get; private set; }

        public static InformationType Item { get; private set; }

        public static InformationType TopicOnly { get; private set; }

        /// <summary>
        ///   The content search ranks documents whose search words stand close together first: the stored
        ///   "Detect proximity" option of the content index settings.
        /// </summary>
        public static bool ProximityContentSearch
        {
            get { return CommonTypes.Settings.ScanSettingBase.ReadFlag("FuzzyContentDetectProximity", null); }
        }

        public static long MemoryStarting { get; set; }

        /// <summary>
        ///   Working set of this process, in bytes.
        /// </summary>
        public static long GetCurrentMemoryUsed()
        {
            using (Process process = Process.GetCurrentProcess())
            {
                return process.WorkingSet64;
            }
        }
    }
}
