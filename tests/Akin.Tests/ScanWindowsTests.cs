using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonTypes.Settings;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.Data.FileSystem;
using DorneRix.Akin.Forms;
using DorneRix.Akin.WCFSharedContracts;
using Xunit;
using static DorneRix.Akin.Tests.TestWindows;

namespace DorneRix.Akin.Tests
{
    /// <summary>
    ///   The scan settings windows (issue 4): Scan Settings, the content index settings, Scan
    ///   Settings New and the per-folder and per-type settings, opened from the main window's menu.
    /// </summary>
    public class ScanWindowsTests
    {
        private static DataManager Data
        {
            get { return DataManager.Instance; }
        }

        [Fact]
        public void ScanSettings_SourceCheckBoxes_SaveTheirSettingAtOnce()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form => WhileModal<ScanItemsForm>(() => MenuItem(form, "scanForNewFilesToolStripMenuItem").PerformClick(), scan =>
            {
                Assert.True(ScanManager.Instance.SuppressScan);
                Find<CheckBox>(scan, "chkScanDir1").Checked = false;
                Find<CheckBox>(scan, "chkIEScan").Checked = false;

                Assert.Equal("FALSE", StoredValue("MyDocumentsScanSelected"));
                Assert.Equal("FALSE", StoredValue("IExplorerScanSelected"));
                Assert.False(ScanManager.Instance.ScanMyDocuments);
                Assert.False(Find<Button>(scan, "btnScanIExplorer").Enabled);

                Find<CheckBox>(scan, "chkIEScan").Checked = true;
                Assert.Equal("TRUE", StoredValue("IExplorerScanSelected"));
                Assert.True(Find<Button>(scan, "btnScanIExplorer").Enabled);

                Find<Button>(scan, "btnClose").PerformClick();
                Assert.True(WaitFor(() => !ScanManager.Instance.SuppressScan, 20000), "scans stay held off");
            }), "/NOSCAN");
        }

        [Fact]
        public void ScanSettings_RunScan_ShowsItsCompletion_AndTheFilesOfTheFolderBecomeItems()
        {
            AppStart.DeleteDataFolder();
            string folder = NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "alpha.txt"), "zebra quokka");
            File.WriteAllText(Path.Combine(folder, "sub", "beta.txt"), "hello");
            AppStart.Run(form =>
            {
                UseAsMyDocuments(folder);
                WhileModal<ScanItemsForm>(() => MenuItem(form, "scanForNewFilesToolStripMenuItem").PerformClick(), scan =>
                {
                    Find<Button>(scan, "btnRunScan").PerformClick();
                    Assert.Equal("Scan in progress please wait...", Find<Label>(scan, "lblScanStatus").Text);
                    Assert.True(Find<Button>(scan, "btnInterrupt").Enabled);

                    Assert.True(WaitFor(() => Find<Label>(scan, "lblScanStatus").Text == "Scan completed successfully.", 20000), Find<Label>(scan, "lblScanStatus").Text);
                    Assert.NotNull(Data.GetItemBasedOnFilePath(Path.Combine(folder, "sub", "beta.txt"), false, true));
                    Assert.Equal("Indexed Items Count: 2", Find<Label>(scan, "lblTotalIndexed").Text);
                    Assert.StartsWith("Processing time: ", Find<Label>(scan, "lblProcessingTime").Text);
                    Assert.True(Find<Button>(scan, "btnRunScan").Enabled);
                });
            }, "/NOSCAN");
        }

        [Fact]
        public void ScanSettings_Interrupt_StopsTheRunningScan()
        {
            AppStart.DeleteDataFolder();
            string folder = NewFolder();
            for (int i = 0; i < 200; i++)
            {
                File.WriteAllText(Path.Combine(folder, "file" + i + ".txt"), "word" + i);
            }

            AppStart.Run(form =>
            {
                UseAsMyDocuments(folder);
                WhileModal<ScanItemsForm>(() => MenuItem(form, "scanForNewFilesToolStripMenuItem").PerformClick(), scan =>
                {
                    Find<Button>(scan, "btnRunScan").PerformClick();

                    // Held, as while the user works in the main window, so that it still runs.
                    Assert.True(ScanManager.Instance.PauseProcessing());
                    Find<Button>(scan, "btnInterrupt").PerformClick();

                    Assert.True(WaitFor(() => Find<Label>(scan, "lblScanStatus").Text == "Scan was cancelled.", 20000), Find<Label>(scan, "lblScanStatus").Text);
                    Assert.True(Data.GetCountOfUniqueItemsInMemory() < 200);
                    Assert.False(Find<Button>(scan, "btnInterrupt").Enabled);
                });
            }, "/NOSCAN");
        }

        [Fact]
        public void ScanSettings_SelectAllAndUnselectAll_SaveEveryAvailableSource_ButNoOutlookSourceWithoutOutlook()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form => WhileModal<ScanItemsForm>(() => MenuItem(form, "scanForNewFilesToolStripMenuItem").PerformClick(), scan =>
            {
                string[] sources = { "MyDocumentsScanSelected", "IExplorerScanSelected", "ChromeScanSelected", "FireFoxScanSelected", "EvernoteScanSelected" };
                Find<Button>(scan, "btnUnselectAll").PerformClick();
                Assert.All(sources, key => Assert.Equal("FALSE", StoredValue(key)));

                Find<Button>(scan, "btnSelectAll").PerformClick();
                Assert.All(sources, key => Assert.Equal("TRUE", StoredValue(key)));
                Assert.False(Find<CheckBox>(scan, "chkContactsScan").Checked);
                Assert.False(Find<CheckBox>(scan, "chkEmailScan").Checked);
                Assert.Equal("FALSE", StoredValue("OutlookContactsScanSelected"));
                Assert.Equal("FALSE", StoredValue("OutlookEmailScanSelected"));
            }), "/NOSCAN");
        }

        [Fact]
        public void ScanSettings_OptionalFolder_IsValidatedAndStored_WithTheUserFoldersFile()
        {
            AppStart.DeleteDataFolder();
            string folder = NewFolder();
            AppStart.Run(form => WhileModal<ScanItemsForm>(() => MenuItem(form, "scanForNewFilesToolStripMenuItem").PerformClick(), scan =>
            {
                // The optional folders are controls of the paid version, so the test drives their
                // handlers as the text box would when the user leaves it.
                TypeOptionalFolder(scan, folder);

                Assert.True(Find<CheckBox>(scan, "chkScanDir6").Checked);
                Assert.Equal(folder, StoredValue("FileDirectoryToWatch", "OptDir6"));
                Assert.Equal("TRUE", StoredValue("OptDir6ScanSelected"));
                Assert.True(ScanManager.Instance.ScanOptDir6);
                Assert.Equal(new[] { folder }, File.ReadAllLines(Path.Combine(AppStart.DataFolder, GlobalsAkin.UserSpecifiedDirectoriesFileName)));
            }), "/NOSCAN");
        }

        [Fact]
        public void ScanSettings_OptionalFolderThatDoesNotExist_IsRefusedWithAMessage_AndThePreviousFolderStays()
        {
            AppStart.DeleteDataFolder();
            string folder = NewFolder();
            string missing = Path.Combine(folder, "missing");
            AppStart.Run(form => WhileModal<ScanItemsForm>(() => MenuItem(form, "scanForNewFilesToolStripMenuItem").PerformClick(), scan =>
            {
                TypeOptionalFolder(scan, folder);

                string shown = null;
                WhenOpen<UserMessage>(message =>
                {
                    shown = message.Text + ": " + Find<Label>(message, "lblMessage").Text;
                    message.Close();
                });
                TypeOptionalFolder(scan, missing);

                Assert.Equal("Invalid Directory!: The directory '" + missing + "' does not exist.", shown);
                Assert.Equal(folder, Find<TextBox>(scan, "txtDir6").Text);
                Assert.Equal(folder, StoredValue("FileDirectoryToWatch", "OptDir6"));
            }), "/NOSCAN");
        }

        [Fact]
        public void ScanSettings_OutlookTimeoutAndAttempts_AreSavedAsTheChosenText()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form => WhileModal<ScanItemsForm>(() => MenuItem(form, "scanForNewFilesToolStripMenuItem").PerformClick(), scan =>
            {
                Find<ComboBox>(scan, "cmbOutlookTimeout").SelectedItem = "12";
                Find<ComboBox>(scan, "cmbOutlookAttempts").SelectedItem = "15";

                Assert.Equal("12", StoredValue("OutlookCommTimeout"));
                Assert.Equal("15", StoredValue("OutlookCommAttempts"));
            }), "/NOSCAN");
        }

        [Fact]
        public void ScanSettings_KeywordAutoRepair_ReportsTheCountsOfRepairedItems()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                Data.AddInfoObject(new InfoObjectAkin(0, "a.txt", "/home/u/a.txt", null, "alpha", InfoObjectTypes.File));
                Data.SerializeKeyWords();
                Data.DeployAkinDatabase();
                Data.AddInfoObject(new InfoObjectAkin(0, "a.txt", "/home/u/a.txt", null, string.Empty, InfoObjectTypes.File));

                WhileModal<ScanItemsForm>(() => MenuItem(form, "scanForNewFilesToolStripMenuItem").PerformClick(), scan =>
                {
                    Find<Button>(scan, "btnKeywordAutoRepair").PerformClick();
                    UserMessage message = null;
                    Assert.True(WaitFor(() => (message = Application.OpenForms.OfType<UserMessage>().FirstOrDefault()) != null, 20000), "no results shown");
                    Assert.Equal("Auto-Repair Results", message.Text);
                    Assert.Equal("Items Fixed Confident: 1\r\n Items Fixed Probable: 0\r\n Items Fixed Possible: 0\r\n", Find<Label>(message, "lblMessage").Text);
                    message.Invoke(new MethodInvoker(message.Close));
                    Assert.True(WaitFor(() => scan.Enabled, 20000), "the window stays disabled");
                });
            }, "/NOSCAN");
        }

        [Fact]
        public void ContentIndexSettings_SavedWithYes_StoreTheOptions_AndRunTheRebuild_WhichKeepsThem()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form => WhileModal<ScanItemsForm>(() => MenuItem(form, "scanForNewFilesToolStripMenuItem").PerformClick(), scan =>
            {
                List<string> asked = new List<string>();
                string storedBeforeTheRebuild = null;
                AnswerMessageBoxes("Yes", 2, caption =>
                {
                    asked.Add(caption);
                    storedBeforeTheRebuild = StoredValue("FuzzyContentEmail");
                });
                WhileModal<ScanSettingsFullText>(() => Find<Button>(scan, "btnFuzzyContentOptions").PerformClick(), options =>
                {
                    Find<CheckBox>(options, "chkIndexEmail").Checked = false;
                    Find<Button>(options, "btnSave").PerformClick();
                });

                Assert.Equal(new[] { "Rebuild Indexes?", "Are you sure?" }, asked);
                Assert.Equal("FALSE", storedBeforeTheRebuild);
                Assert.True(WaitFor(() => Find<Label>(scan, "lblScanStatus").Text == "Scan completed successfully.", 20000), Find<Label>(scan, "lblScanStatus").Text);
                Assert.Equal("FALSE", StoredValue("FuzzyContentEmail"));
            }), "/NOSCAN");
        }

        [Fact]
        public void ScanSettings_RunAndRebuildAgain_KeepOneProgressHandlerOfTheWindow_UntilItCloses()
        {
            AppStart.DeleteDataFolder();
            string folder = NewFolder("a.txt", "alpha");
            AppStart.Run(form =>
            {
                UseAsMyDocuments(folder);
                WhileModal<ScanItemsForm>(() => MenuItem(form, "scanForNewFilesToolStripMenuItem").PerformClick(), scan =>
                {
                    Label status = Find<Label>(scan, "lblScanStatus");
                    AnswerMessageBoxes("Yes", 2, caption => { });
                    foreach (string button in new[] { "btnRunScan", "btnRunScan", "btnRebuild", "btnRebuild" })
                    {
                        Find<Button>(scan, button).PerformClick();
                        Assert.True(WaitFor(() => status.Text == "Scan completed successfully.", 20000), status.Text);
                        Assert.Equal(1, ProgressHandlers().Count(d => d.Target == scan));
                    }
                });
                Assert.DoesNotContain(ProgressHandlers(), d => d.Target is ScanItemsForm);
            }, "/NOSCAN");
        }

        [Fact]
        public void ScanSettings_OptionalFolderInsideAWatchedOne_IsTurnedOff_AndTheWatchedOneStays()
        {
            AppStart.DeleteDataFolder();
            string folder = NewFolder("inside/a.txt", "alpha");
            string inside = Path.Combine(folder, "inside");
            AppStart.Run(form => WhileModal<ScanItemsForm>(() => MenuItem(form, "scanForNewFilesToolStripMenuItem").PerformClick(), scan =>
            {
                TypeOptionalFolder(scan, folder);
                TypeOptionalFolder(scan, inside, "7");

                Assert.True(Find<CheckBox>(scan, "chkScanDir6").Checked);
                Assert.Equal(folder, Find<TextBox>(scan, "txtDir6").Text);
                Assert.True(FileOperations.FileDirWatchers[5].EnableRaisingEvents);
                Assert.False(Find<CheckBox>(scan, "chkScanDir7").Checked);
                Assert.Equal(string.Empty, Find<TextBox>(scan, "txtDir7").Text);
                Assert.False(FileOperations.FileDirWatchers[6].EnableRaisingEvents);
            }), "/NOSCAN");
        }

        [Fact]
        public void ScanSettings_BrowsingToAFolderThatFailsValidation_KeepsThePathOfTheUncheckedFolder()
        {
            AppStart.DeleteDataFolder();
            string folder = NewFolder();
            string missing = Path.Combine(folder, "missing");
            AppStart.Run(form => WhileModal<ScanItemsForm>(() => MenuItem(form, "scanForNewFilesToolStripMenuItem").PerformClick(), scan =>
            {
                TypeOptionalFolder(scan, folder, "9");
                Find<CheckBox>(scan, "chkScanDir9").Checked = false;

                ChooseInFolderDialog(scan, missing);
                WhenOpen<UserMessage>(message => message.Close());
                Handler(scan, "btnBrowse9_Click");

                Assert.Equal(folder, Find<TextBox>(scan, "txtDir9").Text);
                Assert.Equal(folder, StoredValue("FileDirectoryToWatch", "OptDir9"));
            }), "/NOSCAN");
        }

        [Fact]
        public void ScanSettingsNew_FolderTypedIntoTheGrid_IsAdded_AndItsXRemovesIt()
        {
            AppStart.DeleteDataFolder();
            string folder = NewFolder();
            AppStart.Run(form =>
            {
                MenuItem(form, "scanSettingsNewToolStripMenuItem").PerformClick();
                ScanItemsNew window = Application.OpenForms.OfType<ScanItemsNew>().Single();
                DataGridView grid = Find<DataGridView>(window, "grdFileDirs");
                int row = grid.Rows.Count - 1;

                grid.Rows[row].Cells[2].Value = folder;
                ScanDirSetting added = Data.CoreSettings.GetDirectorySetting(folder);
                Assert.NotNull(added);
                Assert.True(added.Enabled);
                Assert.Equal(row + 2, grid.Rows.Count);

                CellClick(grid, 5, row);
                Assert.Null(Data.CoreSettings.GetDirectorySetting(folder));
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => folder.Equals(r.Cells[2].Value));

                Find<Button>(window, "btnClose").PerformClick();
                Assert.True(window.IsDisposed);
                Assert.False(ScanManager.Instance.SuppressScan);
            }, "/NOSCAN");
        }

        // Scan Settings New (issue 19): its source boxes save at once.
        [Fact]
        public void ScanSettingsNew_SourceCheckBoxesAndSelectAll_SaveTheirSettingAtOnce()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                ScanItemsNew window = OpenScanSettingsNew(form);
                Find<CheckBox>(window, "chkIEScan").Checked = false;
                Find<CheckBox>(window, "chkEvernote").Checked = false;
                Assert.Equal("FALSE", StoredValue("IExplorerScanSelected"));
                Assert.Equal("FALSE", StoredValue("EvernoteScanSelected"));
                Assert.False(ScanManager.Instance.ScanIExplorer);
                Assert.False(Find<Button>(window, "btnScanIExplorer").Enabled);

                Find<Button>(window, "btnSelectAll").PerformClick();
                Assert.All(new[] { "IExplorerScanSelected", "ChromeScanSelected", "FireFoxScanSelected", "EvernoteScanSelected" }, key => Assert.Equal("TRUE", StoredValue(key)));
                Assert.True(ScanManager.Instance.ScanIExplorer);
                Find<Button>(window, "btnClose").PerformClick();
            }, "/NOSCAN");
        }

        private static ScanItemsNew OpenScanSettingsNew(frmMain form)
        {
            MenuItem(form, "scanSettingsNewToolStripMenuItem").PerformClick();
            return Application.OpenForms.OfType<ScanItemsNew>().Single();
        }

        [Fact]
        public void FolderSettings_FromTheGrid_WriteContentOptionsFileTypesAndIgnoredSubFolders_IntoTheFolder()
        {
            AppStart.DeleteDataFolder();
            string folder = NewFolder();
            string sub = Path.Combine(folder, "sub");
            AppStart.Run(form =>
            {
                Assert.True(Data.CoreSettings.AddReplaceScanDirectory(folder, null));
                ScanDirSetting setting = Data.CoreSettings.GetDirectorySetting(folder);
                bool content = setting.FileScanSettingsAllTypesGeneric.ContentScanSettings.EnableContentScan;

                MenuItem(form, "scanSettingsNewToolStripMenuItem").PerformClick();
                ScanItemsNew window = Application.OpenForms.OfType<ScanItemsNew>().Single();
                DataGridView grid = Find<DataGridView>(window, "grdFileDirs");
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => folder.Equals(r.Cells[2].Value)).Index;

                WhileModal<ScanItemSettings>(() => CellClick(grid, 4, row), settings =>
                {
                    Find<CheckBox>(settings, "chkEnableContentScan").Checked = !content;
                    Find<TextBox>(settings, "txtTopNTerms").Text = "42";
                    Handler(settings, "txtTopNTerms_Leave");

                    DataGridView allowed = Find<DataGridView>(settings, "grdAllowFileTypes");
                    allowed.Rows[allowed.Rows.Count - 1].Cells[0].Value = ".pdf";
                    typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(allowed, new object[] { new DataGridViewCellEventArgs(0, allowed.Rows.Count - 1) });

                    DataGridView ignored = Find<DataGridView>(settings, "grdIgnoreFileDirs");
                    ignored.Rows[ignored.Rows.Count - 1].Cells[0].Value = sub;
                });

                Assert.Equal(!content, setting.FileScanSettingsAllTypesGeneric.ContentScanSettings.EnableContentScan);
                Assert.Equal(42, setting.FileScanSettingsAllTypesGeneric.ContentScanSettings.IndexTopNTerms);
                Assert.Equal("PDF", setting.AllowedFileTypes);
                Assert.Equal(new[] { sub }, setting.IgnoreDirectories);
                Assert.Null(Data.CoreSettings.GetDirectorySetting(sub));

                // The folder window keeps automatic scans held off after the settings window closes.
                Assert.True(ScanManager.Instance.SuppressScan);
                window.Close();
            }, "/NOSCAN");
        }

        [Fact]
        public void FolderSettings_IgnoredSubFolderEditedAndRemoved_IgnoredTypeAdded_TypeSwitchedOff_AndNoNumberKept()
        {
            AppStart.DeleteDataFolder();
            string folder = NewFolder();
            string sub = Path.Combine(folder, "sub"), other = Path.Combine(folder, "other");
            AppStart.Run(form =>
            {
                Assert.True(Data.CoreSettings.AddReplaceScanDirectory(folder, null));
                ScanDirSetting setting = Data.CoreSettings.GetDirectorySetting(folder);
                setting.IgnoreDirectories.Add(sub);
                setting.MaxNumItems = 5;
                MenuItem(form, "scanSettingsNewToolStripMenuItem").PerformClick();
                ScanItemsNew window = Application.OpenForms.OfType<ScanItemsNew>().Single();
                DataGridView grid = Find<DataGridView>(window, "grdFileDirs");
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => folder.Equals(r.Cells[2].Value)).Index;

                WhileModal<ScanItemSettings>(() => CellClick(grid, 4, row), settings =>
                {
                    DataGridView ignored = Find<DataGridView>(settings, "grdIgnoreFileDirs");
                    ignored.CurrentCell = ignored.Rows[0].Cells[0];
                    ignored.BeginEdit(false);
                    ignored.EditingControl.Text = other;
                    ignored.EndEdit();
                    Assert.Equal(new[] { other }, setting.IgnoreDirectories);
                    CellClick(ignored, 2, 0);
                    Assert.Empty(setting.IgnoreDirectories);

                    DataGridView types = Find<DataGridView>(settings, "grdExcludeFileTypes");
                    types.Rows[0].Cells[0].Value = "tmp";
                    typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(types, new object[] { new DataGridViewCellEventArgs(0, 0) });
                    Assert.Equal("TMP", setting.IgnoreFileTypes);

                    DataGridView specific = Find<DataGridView>(settings, "grdFileTypeSpecificSettings");
                    int word = specific.Rows.Cast<DataGridViewRow>().Single(r => "MS Word".Equals(r.Cells[1].Value)).Index;
                    specific.Rows[word].Cells[0].Value = false;
                    typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(specific, new object[] { new DataGridViewCellEventArgs(0, word) });
                    Assert.False(setting.FileScanSettingsSpecifcByType["DOCX"].Enabled);

                    Find<TextBox>(settings, "txtMaxNumItems").Text = "many";
                    Handler(settings, "txtMaxNumItems_Leave");
                    Find<TextBox>(settings, "txtTopNTerms").Text = "99999999999";
                    Handler(settings, "txtTopNTerms_Leave");
                });

                Assert.Equal(5, setting.MaxNumItems);
                Assert.Equal(150, setting.FileScanSettingsAllTypesGeneric.ContentScanSettings.IndexTopNTerms);
                window.Close();
            }, "/NOSCAN");
        }

        [Fact]
        public void SourceTypeSettings_OfEvernote_AreSavedIntoItsContentSettings()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                Data.CoreSettings.EvernoteScanSelected = true;
                MenuItem(form, "scanSettingsNewToolStripMenuItem").PerformClick();
                ScanItemsNew window = Application.OpenForms.OfType<ScanItemsNew>().Single();

                WhileModal<ScanItemSettings>(() => Find<Button>(window, "btnEvernoteSets").PerformClick(), settings =>
                {
                    Assert.Equal("Evernote Scan Settings", settings.FormTitle);
                    Find<TextBox>(settings, "txtTopNTerms").Text = "77";
                    Handler(settings, "txtTopNTerms_Leave");
                });

                Assert.Equal(77, Data.CoreSettings.FuzzyContentEvernote.IndexTopNTerms);
                window.Close();
            }, "/NOSCAN");
        }

        [Fact]
        public void ValidateSelectedDirectory_RefusesAMissingFolder_SilentlyWhenNotInteractive_AndWarnsOfAWholeDrive()
        {
            string missing = Path.Combine(NewFolder(), "missing");

            DirectoryValidationResult interactive = FileOperations.ValidateSelectedDirectory(missing, true, true);
            DirectoryValidationResult silent = FileOperations.ValidateSelectedDirectory(missing, false, true);
            DirectoryValidationResult empty = FileOperations.ValidateSelectedDirectory(string.Empty, true, true);
            DirectoryValidationResult drive = FileOperations.ValidateSelectedDirectory(Path.GetPathRoot(missing), true, true);

            Assert.False(interactive.IsValid);
            Assert.Equal(new[] { "The directory '" + missing + "' does not exist." }, interactive.ValidationMessages);
            Assert.False(silent.IsValid);
            Assert.Empty(silent.ValidationMessages);
            Assert.False(empty.IsValid);
            Assert.True(drive.IsValid);
            Assert.Contains("whole drive", drive.ValidationMessages.Single());
            Assert.Empty(FileOperations.ValidateSelectedDirectory(Path.GetDirectoryName(missing), true, true).ValidationMessages);
        }

        /// <summary>
        ///   Points the My Documents group at the folder alone.
        /// </summary>
        private static void UseAsMyDocuments(string folder)
        {
            Data.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", folder, "My Documents");
            foreach (string other in new[] { "Desktop", "MyMusic", "MyPictures", "MyVideos" })
            {
                Data.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", string.Empty, other);
            }
        }

        private static void TypeOptionalFolder(ScanItemsForm scan, string folder, string number = "6")
        {
            Handler(scan, "txtDir" + number + "_Enter");
            Find<TextBox>(scan, "txtDir" + number).Text = folder;
            Handler(scan, "txtDir" + number + "_Leave");
        }

        private static Delegate[] ProgressHandlers()
        {
            UpdateProgressDelegate handlers = ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack;
            return handlers == null ? new Delegate[0] : handlers.GetInvocationList();
        }

        /// <summary>
        ///   Picks the folder in the window's next folder dialog, as its tree would, and presses OK.
        /// </summary>
        private static void ChooseInFolderDialog(ScanItemsForm scan, string folder)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
                if (dialog != null)
                {
                    timer.Dispose();
                    ((FolderBrowserDialog)typeof(ScanItemsForm).GetField("folderBrowserDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scan)).SelectedPath = folder;
                    dialog.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
        }

        /// <summary>
        ///   The value of the settings row as saved in the settings file.
        /// </summary>
        private static string StoredValue(string key, string secondaryKey = null)
        {
            using (FileStream stream = File.OpenRead(Path.Combine(AppStart.DataFolder, "AkinSettings.akn")))
            {
                List<DatabaseSetting> rows = (List<DatabaseSetting>)new DataContractSerializer(typeof(List<DatabaseSetting>)).ReadObject(stream);
                return rows.First(r => r.Key == key && (secondaryKey == null || r.SecondaryKey == secondaryKey)).Value;
            }
        }

        private static void Handler(Form window, string name)
        {
            window.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { window, EventArgs.Empty });
        }

        private static void CellClick(DataGridView grid, int column, int row)
        {
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        /// <summary>
        ///   Clicks the button of the given text in the next message boxes, from a timer, after
        ///   handing each box's caption to seen.
        /// </summary>
        private static void AnswerMessageBoxes(string answer, int count, Action<string> seen)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            Form answered = null;
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f != answered);
                if (box != null)
                {
                    answered = box;
                    if (--count == 0)
                    {
                        timer.Dispose();
                    }

                    seen(box.Text);
                    box.Controls.OfType<Button>().Single(b => b.Text == answer).PerformClick();
                }
            };
            timer.Start();
        }
    }
}
