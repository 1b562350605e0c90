using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.SearchMatch;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin
{
    public static class GlobalsAkin
    {
        public static void Initialize()
        {
            throw new NotImplementedException();
        }

        public static string ProductVersion { get; set; }

        public static string AkinDataDirectoryPath { get; set; }

        public static string AkinConfigDirectoryPath { get; set; }

        public static string PreviewCacheDataFolderName { get { throw new NotImplementedException(); } }

        public static string PreviewCacheDataFolderPath { get; set; }

        public static string SystemUsersPath { get; set; }

        public static string SystemUsersDirName { get; set; }

        public static string UserSpecifiedDirectoriesFileName { get { throw new NotImplementedException(); } }

        public static LanguageReferenceGeneric LangRefUser { get; set; }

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

        public static bool IsWindows8 { get { throw new NotImplementedException(); } }

        public static string DefaultUserDatabaseName { get { throw new NotImplementedException(); } }

        public static bool SuspendEncapsulation { get { throw new NotImplementedException(); } }

        public static bool GrabProxy { get { throw new NotImplementedException(); } }

        public static bool OutlookInstallIsGood { get { throw new NotImplementedException(); } }

        public static InfoTypesMap InfoTypesMap { get { throw new NotImplementedException(); } }

        public static InformationType Person { get { throw new NotImplementedException(); } }

        public static InformationType Organization { get { throw new NotImplementedException(); } }

        public static InformationType Email { get { throw new NotImplementedException(); } }

        public static InformationType CalendarItem { get { throw new NotImplementedException(); } }

        public static InformationType Item { get { throw new NotImplementedException(); } }

        public static InformationType TopicOnly { get { throw new NotImplementedException(); } }

        public static bool ProximityContentSearch { get { throw new NotImplementedException(); } }

        public static long MemoryStarting { get; set; }

        public static long GetCurrentMemoryUsed()
        {
            throw new NotImplementedException();
        }
    }
}
