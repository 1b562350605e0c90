using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.Engine.ProductManagement;
using DorneRix.Akin.Forms;
using DorneRix.Akin.ProductManagement;
using Xunit;
using static DorneRix.Akin.Tests.TestWindows;

namespace DorneRix.Akin.Tests
{
    public class ProductManagementTests
    {
        // The test configuration points the program's update feed setting at this run's home folder.
        private static readonly string FeedPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "AkinUpdateFeed.xml");

        [Fact]
        public void CheckForUpdates_WhenTheFeedHasTheRunningVersion_SaysUpToDate()
        {
            string message = null;

            AppStart.Run(form => WithFeed(GlobalsAkin.ProductVersion, "This release.", "AkinUpdater.exe", () =>
            {
                WhenOpen<UserMessage>(m => { message = m.Controls["lblMessage"].Text; ((Button)m.Controls["btnOk"]).PerformClick(); });
                MenuItem(form, "checkForUpdatesToolStripMenuItem").PerformClick();
                PumpUntil(() => message != null);
            }), "/NOSCAN");

            Assert.Equal("AKIN is up-to-date.", message);
        }

        [Fact]
        public void CheckForUpdates_WhenTheFeedHasANewerVersion_OffersItWithItsReleaseNotes()
        {
            string notes = null;

            WithFeed("99.0", "Faster name search.", "AkinUpdater.exe", () => AppStart.Run(form =>
            {
                WhenOpen<ProductUpdateDialog>(d => { notes = d.Controls["txtReleaseNotes"].Text; ((Button)d.Controls["btnDontUpdate"]).PerformClick(); });
                MenuItem(form, "checkForUpdatesToolStripMenuItem").PerformClick();
                PumpUntil(() => notes != null);
            }, "/NOSCAN"));

            Assert.Equal("Faster name search.", notes);
        }

        [Fact]
        public void CheckForUpdates_DoesNotOfferAgainAnUpdateTheUserChoseNotToBeRemindedAbout()
        {
            bool declined = false;
            bool offeredAgain = false;

            WithFeed("99.0", "Faster name search.", "AkinUpdater.exe", () => AppStart.Run(form =>
            {
                WhenOpen<ProductUpdateDialog>(d => { ((CheckBox)d.Controls["chkDontRemind"]).Checked = true; ((Button)d.Controls["btnDontUpdate"]).PerformClick(); declined = true; });
                MenuItem(form, "checkForUpdatesToolStripMenuItem").PerformClick();
                PumpUntil(() => declined);

                WhenOpen<ProductUpdateDialog>(d => { offeredAgain = true; ((Button)d.Controls["btnDontUpdate"]).PerformClick(); });
                Thread check = new Thread(() => ProductUpdate.CheckForUpdates(true, false)) { IsBackground = true };
                check.Start();
                PumpUntil(() => !check.IsAlive);
            }, "/NOSCAN"));

            Assert.False(offeredAgain);
        }

        [Fact]
        public void CheckForUpdates_WhenTheFeedCannotBeRead_SaysTheServerCannotBeReached()
        {
            string message = null;
            File.Delete(FeedPath);

            AppStart.Run(form =>
            {
                WhenOpen<UserMessage>(m => { message = m.Controls["lblMessage"].Text; ((Button)m.Controls["btnOk"]).PerformClick(); });
                MenuItem(form, "checkForUpdatesToolStripMenuItem").PerformClick();
                PumpUntil(() => message != null);
            }, "/NOSCAN");

            Assert.Contains("could not be reached", message);
        }

        [Fact]
        public void BusyForm_ShowsForEachCheck_NotOnlyForTheFirst()
        {
            AppStart.Run(form =>
            {
                ProductUpdateController controller = ProductUpdateController.Instance;
                for (int check = 0; check < 2; check++)
                {
                    controller.StartBusyWithOperationForm("Checking for Updates", "Looking for a newer version of AKIN...");
                    Assert.Single(Application.OpenForms.OfType<BusyWithOperationForm>(), f => f.Visible);
                    Assert.False(controller.Enabled);
                    controller.CloseBusyWithOperationForm();
                    Assert.Empty(Application.OpenForms.OfType<BusyWithOperationForm>());
                    Assert.True(controller.Enabled);
                }
            }, "/NOSCAN");
        }

        [Fact]
        public void InstallProductUpdate_StartsTheUpdaterTheFeedNames_AndFailsWhenItCannotBeHad()
        {
            AppStart.DeleteDataFolder();
            int started = -1;
            int missing = -1;

            AppStart.Run(form =>
            {
                WithFeed("99.0", "Faster name search.", "AkinUpdater.exe", () => started = ProductUpdate.InstallProductUpdate());
                WithFeed("99.0", "Faster name search.", "NoSuchUpdater.exe", () => missing = ProductUpdate.InstallProductUpdate());
            }, "/NOSCAN");

            Assert.Equal(0, started);
            Assert.NotEqual(0, missing);
            string log = Path.Combine(AppStart.DataFolder, "AkinUpdater.log");
            // The updater runs on its own; it notes its start in the data folder it was downloaded to.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(log) && File.ReadAllText(log).Contains("AKIN updater started"), TimeSpan.FromSeconds(30)));
        }

        [Fact]
        public void ActivationKey_IsRefusedByTheLicenceServer_AndUnlocksNothing()
        {
            bool? activated = null;

            AppStart.Run(form =>
            {
                WhenOpen<ActivationRegistrationDialog>(d => { d.Controls["txtActivationKey"].Text = "AKIN-2000-1234-5678"; ((Button)d.Controls["btnActivate"]).PerformClick(); });
                activated = ProductActivation.Instance.StartActivationKeyRegistration(false);
            }, "/NOSCAN");

            Assert.False(activated);
            Assert.False(ProductActivation.Instance.ProductActivated);
            Assert.False(GlobalsAkin.SuspendEncapsulation);
            Assert.False(GlobalsAkin.GrabProxy);
        }

        [Fact]
        public void EvaluationPrompt_AtStart_CountsTheDaysLeftFromTheFirstStart()
        {
            AppStart.DeleteDataFolder();
            Directory.CreateDirectory(AppStart.DataFolder);
            string marker = Path.Combine(AppStart.DataFolder, "X1Z1TX.akn");
            File.WriteAllText(marker, string.Empty);
            File.SetLastWriteTime(marker, DateTime.Now.AddDays(-5));
            string status = null;

            AppStart.Run(form =>
            {
                PumpUntil(() => Application.OpenForms.OfType<EvaluationStatusDialog>().Any(p => p.Visible));
                status = Application.OpenForms.OfType<EvaluationStatusDialog>().Single().Controls["lblStatus"].Text;
            }, "/NOSCAN");

            Assert.Equal("You have 10 more days to evaluate the product.", status);
        }

        [Fact]
        public void EvaluationDaysLeft_NeverFallsBelowZero_AndAreUsedUpWithoutTheMarker()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form => { }, "/NOSCAN");
            string marker = Path.Combine(AppStart.DataFolder, "X1Z1TX.akn");

            File.SetLastWriteTime(marker, DateTime.Now.AddDays(-40));
            Assert.Equal(0, ProductActivation.Instance.EvaluationDaysLeft);
            File.Delete(marker);
            Assert.Equal(0, ProductActivation.Instance.EvaluationDaysLeft);
        }

        /// <summary>
        ///   Publishes a release on the update server stand-in for the time of the action, with the
        ///   installer beside the program.
        /// </summary>
        private static void WithFeed(string version, string notes, string installer, Action action)
        {
            string installerUri = new Uri(Path.Combine(Path.GetDirectoryName(typeof(GlobalsAkin).Assembly.Location), installer)).AbsoluteUri;
            File.WriteAllText(FeedPath, string.Format("<ProductUpdate><Version>{0}</Version><ReleaseNotes>{1}</ReleaseNotes><Installer>{2}</Installer></ProductUpdate>", version, notes, installerUri));
            try
            {
                action();
            }
            finally
            {
                File.Delete(FeedPath);
            }
        }

        /// <summary>
        ///   Runs the UI thread's messages until done; past the time limit any window the test did not
        ///   answer is closed, so that a failing test ends.
        /// </summary>
        private static void PumpUntil(Func<bool> done)
        {
            System.Windows.Forms.Timer limit = new System.Windows.Forms.Timer { Interval = 30000 };
            limit.Tick += (s, e) =>
            {
                limit.Dispose();
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    open.Close();
                }
            };
            limit.Start();
            DateTime end = DateTime.Now.AddSeconds(40);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            limit.Dispose();
            Assert.True(done(), "timed out");
        }
    }
}
