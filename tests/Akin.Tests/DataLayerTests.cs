using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes.Settings;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Forms;
using DorneRix.Akin.WCFSharedContracts;
using Xunit;

namespace DorneRix.Akin.Tests
{
    public class DataLayerTests
    {
        private static DataManager Data
        {
            get { return DataManager.Instance; }
        }

        private static string StorePath
        {
            get { return Path.Combine(AppStart.DataFolder, "AkinDefault.akn"); }
        }

        [Fact]
        public void TestModeMenuItem_PointsTheScanFolderAtTheTestFolder_AndBack()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                ToolStripMenuItem item = Field<ToolStripMenuItem>(form, "testModeToolStripMenuItem");
                item.Visible = true;
                string myDocuments = Data.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "My Documents").Value;

                item.PerformClick();
                string testFolder = Path.Combine(GlobalsAkin.AkinDataDirectoryPath, "TestFiles");
                Assert.Equal("TRUE", Data.GetFirstDatabaseSettingsForKey("IsInTestMode").Value);
                Assert.Equal(testFolder, Data.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "My Documents").Value);
                Assert.Equal(string.Empty, Data.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "Desktop").Value);
                Assert.True(Directory.Exists(testFolder));
                Assert.Equal(new[] { testFolder }, Data.CoreSettings.ScanDirectories.Select(d => d.DirectoryPath).ToArray());

                item.PerformClick();
                Assert.Equal("FALSE", Data.GetFirstDatabaseSettingsForKey("IsInTestMode").Value);
                Assert.Equal(myDocuments, Data.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "My Documents").Value);
            }, "/NOSCAN");
        }

        [Fact]
        public void Export_ListsEveryItemWithItsTopicPath_InTheDataFolder()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                InfoObjectAkin reports = AddTopic("Reports", RootTopic(1));
                AddItem("plan.txt", "/home/u/plan.txt", reports);
                AddItem("loose.txt", "/home/u/loose.txt", null);

                Data.ExportAllItemsAsTxtDoc();

                string[] lines = File.ReadAllLines(Path.Combine(AppStart.DataFolder, "AkinItemsExport.txt"));
                Assert.Equal(2, lines.Length);
                Assert.EndsWith("\tFile\tplan.txt\t/home/u/plan.txt\tFiles\\Reports\\plan.txt", lines[0]);
                Assert.EndsWith("\tFile\tloose.txt\t/home/u/loose.txt\t", lines[1]);
            }, "/NOSCAN");
        }

        [Fact]
        public void ShutdownMenuItem_SavesTheData_AndTheNextStartFindsIt()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                InfoObjectAkin reports = AddTopic("Reports", RootTopic(1));
                InfoObjectAkin item = AddItem("plan.txt", "/home/u/plan.txt", reports);
                item.KeyWords = "budget";
                Data.UpdateInfoObject(item, ToDoDeadlineTypes.UnscheduledTodo, true, false, true, false);
                Data.AddRecentObject(item, true);
                Data.WriteDatabaseSettingValueToKey("OutlookCommTimeout", "15");

                Field<bool>(form, "noPromptOnShutdown", true);
                Field<ToolStripMenuItem>(form, "shutdownEndsTheAKinProcessToolStripMenuItem").PerformClick();
                WaitFor(() => Field<bool>(form, "appIsClosing") && !Data.SavingDatabase && File.ReadAllText(StorePath).Contains("plan.txt"));

                // Lets the shutdown thread reach its Application.Exit before this start ends.
                Thread.Sleep(300);
            }, "/NOSCAN");

            AppStart.Run(form =>
            {
                InfoObjectAkin item = Data.GetItemBasedOnFilePath("/HOME/U/plan.txt", false, true);
                Assert.Equal("Files\\Reports\\plan.txt", item.ContextPath);
                Assert.Equal("budget", item.KeyWords);
                Assert.Equal(item.InfoObjectId, Data.GetRecentObjects().Single().InfoObjectId);
                Assert.Equal("15", Data.GetFirstDatabaseSettingsForKey("OutlookCommTimeout").Value);
                Assert.True(File.Exists(Path.Combine(AppStart.DataFolder, "AkinDefaultKeywords.akn")));
            }, "/NOSCAN");
        }

        [Fact]
        public void ClosingTheWindow_HidesIt_OrWithDontCloseToTrayShutsDown()
        {
            AppStart.Run(form =>
            {
                // The window manager's close button sends WM_CLOSE (Mono's Close() gives no user closing).
                Action closeButton = () => typeof(Form).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Message.Create(form.Handle, 0x0010, IntPtr.Zero, IntPtr.Zero) });
                Program.AppUISettings.DontCloseToTray = false;
                closeButton();
                Assert.False(form.Visible || form.IsDisposed || Field<bool>(form, "appIsClosing"));

                form.Show();
                Program.AppUISettings.DontCloseToTray = true;
                Field<bool>(form, "noPromptOnShutdown", true);
                closeButton();
                WaitFor(() => Field<bool>(form, "appIsClosing") && !Data.SavingDatabase);
                Thread.Sleep(300);
            }, "/NOSCAN");
        }

        [Fact]
        public void KeywordAutoRepair_AfterARedeploy_CountsConfidentProbableAndPossibleFixes()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                AddItem("a.txt", "/home/u/a.txt", null, "alpha");
                AddItem(new NoteItem { CurrentValue = "Meeting notes", KeyWords = "beta" });
                AddItem(new TaskItem { CurrentValue = "Call Bob", KeyWords = "gamma" });
                Assert.True(Data.KeywordsHaveChanged);
                Data.SerializeKeyWords();
                Data.DeployAkinDatabase();

                InfoObjectAkin file = AddItem("a.txt", "/home/u/a.txt", null);
                InfoObjectAkin note = AddItem(new NoteItem { CurrentValue = "Meeting notes" });
                InfoObjectAkin firstTask = AddItem(new TaskItem { CurrentValue = "Call Bob" });
                AddItem(new TaskItem { CurrentValue = "Call Bob" });

                KeywordAutoRepairResult result = Data.AttemptKeyWordAutoRepair(true);
                Assert.Equal(new[] { 1, 1, 1 }, new[] { result.ItemsFixedConfidentCount, result.ItemsFixedProbableCount, result.ItemsFixedPossibleCount });
                Assert.Equal("alpha", Data.GetObjectByKeyOrId(file.InfoObjectId, null, 0, false, false).KeyWords);
                Assert.Equal("beta", Data.GetObjectByKeyOrId(note.InfoObjectId, null, 0, false, false).KeyWords);
                Assert.Equal("gamma", Data.GetObjectByKeyOrId(firstTask.InfoObjectId, null, 0, false, false).KeyWords);

                // Repaired entries now name their new objects, so a second run finds nothing to fix.
                result = Data.AttemptKeyWordAutoRepair(true);
                Assert.Equal(0, result.ItemsFixedConfidentCount + result.ItemsFixedProbableCount + result.ItemsFixedPossibleCount);
            }, "/NOSCAN");
        }

        [Fact]
        public void DeployAkinDatabase_LeavesOnlyTheRootTopics_AndKeepsTheSettings()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                InfoObjectAkin old = AddItem("a.txt", "/home/u/a.txt", RootTopic(8));
                Data.WriteDatabaseSettingValueToKey("OutlookCommTimeout", "20");

                Data.DeployAkinDatabase();

                InfoObjectAkin[] roots = Data.GetTopicsFiltered(null, true, true).ToArray();
                Assert.Equal(Enumerable.Range(1, 9).Select(i => (uint)i).ToArray(), roots.Select(t => t.InfoObjectId).ToArray());
                Assert.Equal("Web", Data.GetTopicById(8, 0, 0, false, false, false).CurrentValue);
                Assert.Equal(0, Data.GetCountOfUniqueItemsInMemory());
                Assert.Empty(Data.GetFilesAlreadyAddedAsHashSet());
                Assert.Equal("20", Data.GetFirstDatabaseSettingsForKey("OutlookCommTimeout").Value);
                Assert.True(AddItem("b.txt", "/home/u/b.txt", null).InfoObjectId > old.InfoObjectId);
            }, "/NOSCAN");
        }

        [Fact]
        public void Settings_AreFoundByKeyValueAndSecondaryKey_AndTheTypedSettingsUseTheSameRows()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                Assert.Equal("Desktop", Data.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "Desktop").SecondaryKey);
                string music = Data.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "MyMusic").Value;
                Assert.Equal("MyMusic", Data.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", music, null).SecondaryKey);
                Assert.Equal("My Documents", Data.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, null).SecondaryKey);

                SettingsOutlook outlook = (SettingsOutlook)typeof(GlobalsAkin).Assembly.GetType("DorneRix.Akin.Program").GetField("OutlookSettings", BindingFlags.Public | BindingFlags.Static).GetValue(null);
                outlook.FuzzyContentEmail.MaxNumItems = 500;
                Assert.Equal("500", Data.GetFirstDatabaseSettingsForKey("FuzzyContentMaxNumEmails").Value);

                SettingsCore core = Data.CoreSettings;
                Assert.True(core.AddReplaceScanDirectory("/data/projects", null));
                Assert.False(core.AddReplaceScanDirectory("/DATA/projects", null));
                Assert.Equal("/data/projects", Data.GetDatabaseSettingHavingValueOrSecondaryKey("FileDirectoryToWatch", null, "OptDir6").Value);
                Assert.Equal("TRUE", Data.GetFirstDatabaseSettingsForKey("OptDir6ScanSelected").Value);
                core.GetDirectorySetting("/data/projects").IgnoreDirectories.Add("/data/projects/old");

                // Program's save callback writes the settings database; the next load finds the values.
                outlook.Save();
                Data.LoadDatabase();
                Assert.Equal(500, outlook.FuzzyContentEmail.MaxNumItems);
                Assert.Equal(new[] { "/data/projects/old" }, Data.CoreSettings.GetDirectorySetting("/data/projects").IgnoreDirectories);
                Assert.True(Data.CoreSettings.RemoveScanDirectory("/data/projects"));
                Assert.Null(Data.CoreSettings.GetDirectorySetting("/data/projects"));
            }, "/NOSCAN");
        }

        [Fact]
        public void AssociateAndMove_PlaceObjectsUnderTopics_AndKeepPathsBelowInStep()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                InfoObjectAkin projects = AddTopic("Projects", RootTopic(1));
                InfoObjectAkin archive = AddTopic("Archive", RootTopic(1));
                InfoObjectAkin alpha = AddTopic("Alpha", projects);
                InfoObjectAkin plan = AddItem("plan.txt", "/home/u/plan.txt", alpha);

                // Associate: the item gets a second place and stays in the first.
                Assert.True(Data.AssociateObject(plan, archive, false, true, false, false).Success);
                Assert.Equal(new[] { "Files\\Projects\\Alpha\\plan.txt", "Files\\Archive\\plan.txt" }, Data.GetAllRelationsForObject(plan.InfoObjectId, false).Select(r => r.ContextPath));

                // Move: the sub-topic leaves Projects for Archive, with its item below it.
                Assert.True(Data.AssociateObject(alpha, archive, true, false, false, false).Success);
                InfoObjectAkin unused;
                Assert.Empty(Data.GetAllMembersOfTopic(projects, false, false, false, out unused, false));
                Assert.Equal(new[] { "Alpha", "plan.txt" }, Data.GetAllMembersOfTopic(archive, false, false, false, out unused, false).Select(m => m.CurrentValue));
                Assert.Equal("Files\\Archive\\Alpha\\plan.txt", Data.GetAllRelationsForObject(plan.InfoObjectId, false).First().ContextPath);
                Assert.Equal(1u, Data.GetRootTopic(Data.GetAllRelationsForObject(plan.InfoObjectId, false).First(), false).InfoObjectId);

                // A topic cannot go below itself.
                InfoObjectAkin movedAlpha = Data.GetChildTopics(0, false, "Files\\Archive", false).Single();
                Assert.False(Data.AssociateObject(Data.GetTopicById(archive.InfoObjectId, 0, 0, false, false, false), movedAlpha, true, false, false, false).Success);
            }, "/NOSCAN");
        }

        [Fact]
        public void EmailAddressOfAPerson_IsStoredOnce_AndFoundForThePerson()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                PersonItem person = (PersonItem)AddItem(new PersonItem { CurrentValue = "Anna Lind" });
                Data.AddInfoObject(Data.CreateNewEmailAddressItem("anna@example.org", person, true));

                Assert.Null(Data.CreateNewEmailAddressItem("ANNA@example.org", person, true));
                Assert.Equal("anna@example.org", Data.GetAllEmailAddressesForPersonOrOrg(person, false).Single().CurrentValue);
                Assert.Empty(Data.GetAllPhoneNumbersForPersonOrOrg(person, false));
                Assert.Equal(new[] { "Anna Lind" }, Data.GetNonCategorizedItems().Select(i => i.CurrentValue));
            }, "/NOSCAN");
        }

        private static InfoObjectAkin RootTopic(uint id)
        {
            return Data.GetTopicById(id, 0, 0, false, false, false);
        }

        private static InfoObjectAkin AddTopic(string name, InfoObjectAkin parent)
        {
            InfoObjectAkin topic = new InfoObjectAkin(0, name, null, null, string.Empty, InfoObjectTypes.Topic);
            topic.Relations.Add(new RelationMemberOfTopic(0, RelationTypes.MemberOfTopic, topic, parent, null, false, true, parent.ContextRelationId));
            Data.AddInfoObject(topic);
            return topic;
        }

        private static InfoObjectAkin AddItem(string name, string path, InfoObjectAkin topic, string keyWords = "")
        {
            InfoObjectAkin item = new InfoObjectAkin(0, name, path, null, keyWords, InfoObjectTypes.File);
            if (topic != null)
            {
                item.Relations.Add(new RelationMemberOfTopic(0, RelationTypes.MemberOfTopic, item, topic, null, false, false, topic.ContextRelationId));
            }

            return AddItem(item);
        }

        private static InfoObjectAkin AddItem(InfoObjectAkin item)
        {
            Data.AddInfoObject(item);
            return item;
        }

        private static T Field<T>(frmMain form, string name, object value = null)
        {
            FieldInfo field = typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            if (value != null)
            {
                field.SetValue(form, value);
            }

            return (T)field.GetValue(form);
        }

        private static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(100);
            }
        }
    }
}
