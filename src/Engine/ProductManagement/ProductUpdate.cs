using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.ProductManagement;

namespace DorneRix.Akin.Engine.ProductManagement
{
    /// <summary>
    /// Update check and install against the update server: a feed, named by the ProductUpdateFeed
    /// setting (relative to the program's folder or a URL), that gives the latest version, its release
    /// notes and the location of its installer (relative to the feed).
    /// </summary>
    public static class ProductUpdate
    {
        private const string FeedSettingName = "ProductUpdateFeed";
        private const string UpdateStatusTitle = "AKIN Update Status";

        /// <summary>
        /// Reads the feed, compares its version with the running one and hands the result to the
        /// update dialog; showBusyForm shows the busy window while the feed is read. A newer version
        /// the user chose not to be reminded about is not offered. A feed that cannot be read is
        /// traced, and told to the user when blockUIWhileUpdating.
        /// </summary>
        public static void CheckForUpdates(bool blockUIWhileUpdating, bool showBusyForm)
        {
            // The controller's window must belong to the main window's thread, which lives as long as
            // the program (under Mono a window whose thread has ended takes no more Invoke calls), so
            // each call to it is made on that thread.
            ProductUpdateController controller = ProductUpdateController.Instance;
            Form mainForm = Program.AppContext.MainForm;
            string version = null;
            string releaseNotes = null;
            UpdateStatusResultTypes result = UpdateStatusResultTypes.UpToDate;
            bool feedRead = false;
            bool notToRemind = false;

            mainForm.Invoke(new MethodInvoker(() =>
            {
                // Under Mono the hidden window that StartUpdateDialog re-creates is put on screen, where
                // it would cover the menu; it is kept off the visible screen.
                controller.StartPosition = FormStartPosition.Manual;
                controller.Location = new Point(-10000, -10000);
                if (showBusyForm)
                    controller.StartBusyWithOperationForm("Checking for Updates", "Looking for a newer version of AKIN...");
            }));
            try
            {
                XElement feed = XDocument.Load(FeedLocation.AbsoluteUri).Root;
                version = (string)feed.Element("Version");
                releaseNotes = (string)feed.Element("ReleaseNotes");
                if (ParseVersion(version) > ParseVersion(GlobalsAkin.ProductVersion))
                    result = UpdateStatusResultTypes.UpdateRequested;
                notToRemind = string.Compare(version, VersionNotToRemindAbout(), StringComparison.OrdinalIgnoreCase) == 0;
                feedRead = true;
            }
            catch (Exception e)
            {
                FileOperationsCommon.TraceException(e, "Product update", "The update feed could not be read or checked.", true, GlobalsAkin.ProductVersion);
            }
            if (showBusyForm)
                mainForm.Invoke(new MethodInvoker(controller.CloseBusyWithOperationForm));

            if (!feedRead)
            {
                if (blockUIWhileUpdating)
                    mainForm.Invoke(new MethodInvoker(() => controller.ShowMessage(UpdateStatusTitle, "The AKIN update server could not be reached. Please try again later.")));
            }
            else if (result == UpdateStatusResultTypes.UpToDate || !notToRemind)
            {
                mainForm.Invoke(new MethodInvoker(() => controller.StartUpdateDialog(blockUIWhileUpdating, result, version, releaseNotes)));
            }
        }

        /// <summary>
        /// Downloads the installer that the feed names into the data folder and starts it: 0 when it
        /// started, 1 when the feed or the installer could not be had or the installer did not start
        /// (traced).
        /// </summary>
        public static int InstallProductUpdate()
        {
            try
            {
                Uri feedLocation = FeedLocation;
                Uri installerLocation = new Uri(feedLocation, (string)XDocument.Load(feedLocation.AbsoluteUri).Root.Element("Installer"));
                string installerPath = Path.Combine(GlobalsAkin.AkinDataDirectoryPath, Path.GetFileName(installerLocation.LocalPath));
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(installerLocation, installerPath);
                }
                Process.Start(installerPath);
                return 0;
            }
            catch (Exception e)
            {
                FileOperationsCommon.TraceException(e, "Product update", "The updater could not be downloaded or started.", true, GlobalsAkin.ProductVersion);
                return 1;
            }
        }

        private static Uri FeedLocation
        {
            get
            {
                string programFolder = Path.GetDirectoryName(typeof(ProductUpdate).Assembly.Location);
                return new Uri(new Uri(programFolder + Path.DirectorySeparatorChar), ConfigurationManager.AppSettings[FeedSettingName]);
            }
        }

        /// <summary>
        /// The version given by "Don't remind me about this update" of the update dialog (line 2 of
        /// ComSettings.akn: "UpdateVersion=1.2.3", "UpdateVersion=NULL" or, in the older format, the
        /// bare version), or null.
        /// </summary>
        private static string VersionNotToRemindAbout()
        {
            string path = Path.Combine(GlobalsAkin.AkinDataDirectoryPath, "ComSettings.akn");
            string[] lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
            if (lines.Length < 2)
                return null;

            string version = lines[1].Substring(lines[1].IndexOf('=') + 1);
            return version == "NULL" ? null : version;
        }

        /// <summary>
        /// The version without build metadata ("3.1.0+abc"), missing parts counted as 0, so that
        /// "3.1.0" and "3.1.0.0" are equal.
        /// </summary>
        private static Version ParseVersion(string text)
        {
            Version version = new Version(text.Split('+')[0]);
            return new Version(version.Major, version.Minor, Math.Max(version.Build, 0), Math.Max(version.Revision, 0));
        }
    }
}
