using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using Xunit;

namespace DorneRix.Akin.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStart_ShowsMainWindowWithFourResultTabs_AndCreatesTheDataFolder()
        {
            AppStart.DeleteDataFolder();

            AppStart.Run(form =>
            {
                Assert.True(form.Visible);
                MenuStrip menu = (MenuStrip)form.Controls.Find("menuStripMain", true).Single();
                Assert.Equal(new[] { "Application", "Tools", "Help" }, menu.Items.Cast<ToolStripItem>().Where(i => i.Visible).Select(i => i.Text.Replace("&", "")).ToArray());
                Assert.True(form.txtFindTopics.Visible);
                foreach (string tab in new[] { "lblNameResults", "lblContentResults", "lblEmailResults", "lblKeywordResults" })
                {
                    Assert.True(form.Controls.Find(tab, true).Single().Visible, tab);
                }
                Control results = form.Controls.Find("panelResults", true).Single();
                Assert.Equal(4, results.Controls.OfType<TopicsItemsSplitPanelControl>().Count());
            }, "/NOSCAN");

            foreach (string name in new[] { "X1Z1TX.akn", "WordRelationsUser.akn", "AddTextFileExtensions.txt", "AkinSettings.akn" })
            {
                Assert.True(File.Exists(Path.Combine(AppStart.DataFolder, name)), name);
            }
            Assert.True(Directory.Exists(Path.Combine(AppStart.DataFolder, "PreviewCache")));
        }

        [Fact]
        public void Switches_AreReadAtStart()
        {
            Directory.CreateDirectory(AppStart.DataFolder);
            string emailCache = Path.Combine(AppStart.DataFolder, "OLCONTDMP.akn");
            File.WriteAllText(emailCache, "cache");
            GlobalsAkin.RebuildRequired = false;

            AppStart.Run(form => Assert.Equal(new System.Drawing.Point(120, 40), form.Location),
                         "/DEBUG", "/NOSCAN", "/REBUILD", "/AUTOSTART", "/UPDATED", "/NEWLOC", "120,40");

            Assert.True(GlobalsAkin.Debug);
            Assert.True(GlobalsAkin.TracingEnabled);
            Assert.True(GlobalsAkin.RebuildRequired);
            Assert.True(GlobalsAkin.AppWasAutoStarted);
            Assert.True(GlobalsAkin.Updated);
            Assert.False(File.Exists(emailCache));
        }

        [Fact]
        public void WordRelations_AreWrittenOnFirstStart_AndReadOnTheNext()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form => { }, "/NOSCAN");
            string path = Path.Combine(AppStart.DataFolder, "WordRelationsUser.akn");
            Assert.StartsWith("AkinWordRelations\tUser\tUser\t", File.ReadAllText(path));

            // A relation added to the file must come back from the set the next start loads.
            File.AppendAllText(path, "invoice\tbill,receipt" + System.Environment.NewLine);
            AppStart.Run(form => { }, "/NOSCAN");

            MemoryStream written = new MemoryStream();
            GlobalsAkin.LangRefUser.SerializeReferenceSet(written, "now");
            Assert.Contains("invoice\tbill,receipt", Encoding.UTF8.GetString(written.ToArray()));
        }

        [Fact]
        public void ExtraTextFileExtensions_AreReadFromTheirFile()
        {
            Directory.CreateDirectory(AppStart.DataFolder);
            File.WriteAllText(Path.Combine(AppStart.DataFolder, "AddTextFileExtensions.txt"), "log\n cfg \n\n");

            AppStart.Run(form => { }, "/NOSCAN");

            Assert.Equal(",LOG,CFG,", GlobalsAkin.OtherTextFileExtensions);
        }

        [Fact]
        public void FailedStart_LeadsToRebuildAtTheNextStart()
        {
            AppStart.DeleteDataFolder();
            Directory.CreateDirectory(AppStart.DataFolder);
            string settings = Path.Combine(AppStart.DataFolder, "AkinSettings.akn");
            File.WriteAllText(settings, "not a settings database");
            GlobalsAkin.RebuildRequired = false;

            // The data cannot load, so Main records a rebuild for the next start and returns.
            AppStart.Run(null, "/NOSCAN");
            Assert.Contains("RebuildAtNextStart=TRUE;", File.ReadAllText(Path.Combine(AppStart.DataFolder, "StartupErrors.akn")));
            Assert.False(GlobalsAkin.RebuildRequired);

            File.Delete(settings);
            AppStart.Run(form => { }, "/NOSCAN");

            Assert.True(GlobalsAkin.RebuildRequired);
            Assert.False(File.Exists(Path.Combine(AppStart.DataFolder, "StartupErrors.akn")));
        }
    }
}
