using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.Data.FileSystem;
using DorneRix.Akin.Engine.SearchIndexes;
using DorneRix.Akin.WCFSharedContracts;
using Microsoft.Data.Sqlite;
using Xunit;
using Word = DocumentFormat.OpenXml.Wordprocessing;
using static DorneRix.Akin.Tests.TestWindows;

namespace DorneRix.Akin.Tests
{
    /// <summary>
    ///   The scan engine (issue 4): folders into topics, items and content, the watchers, the
    ///   browsers' favourites, interrupt, pause and resume, queued jobs, rebuilds and the stored selections.
    /// </summary>
    public class ScanEngineTests
    {
        private static DataManager Data
        {
            get { return DataManager.Instance; }
        }

        private static ScanManager Scans
        {
            get { return ScanManager.Instance; }
        }

        [Fact]
        public void FolderScan_MakesTopicsAndItems_OnceEach_AndTheirContentSearchable()
        {
            string root = NewFolder("Projects");
            File.WriteAllText(Path.Combine(root, "notes.txt"), "quarterly budget forecast for the harbour project");
            File.WriteAllText(Path.Combine(root, "readme.md"), "installation walkthrough");
            File.WriteAllText(Path.Combine(root, "data.bin"), "telescope");
            Directory.CreateDirectory(Path.Combine(root, "Reports"));
            WriteWordDocument(Path.Combine(root, "Reports", "plan.docx"), "Lighthouse renovation", "paint the railings");
            Run(() =>
            {
                GlobalsAkin.OtherTextFileExtensions = ",MD,";
                ScanResult result = ScanAndWait(FolderScan(root, true));
                Assert.True(result.Finished && !result.Error, result.Message);

                Assert.Equal("Files\\Projects\\Reports", Data.GetItemBasedOnFilePath(Path.Combine(root, "Reports"), true, false).ContextPath);
                InfoObjectAkin notes = Data.GetItemBasedOnFilePath(Path.Combine(root, "notes.txt"), false, false);
                Assert.Equal(InfoObjectTypes.File, notes.ObjectType);
                Assert.Equal("Files\\Projects\\notes.txt", notes.ContextPath);
                Assert.Equal(new[] { notes.InfoObjectId }, Found("harbour budget"));
                Assert.Equal(new[] { Item(root, "readme.md") }, Found("walkthrough"));
                Assert.Equal(new[] { Item(root, "Reports", "plan.docx") }, Found("lighthouse railings"));
                Assert.NotEqual(0u, Item(root, "data.bin"));
                Assert.Empty(Found("telescope"));
                Assert.StartsWith("Last scan: ", Scans.LastScanTimeAndCount);
                Assert.Contains(" 4 new items", Scans.LastScanTimeAndCount);

                int count = Data.GetCountOfUniqueItemsInMemory();
                ScanAndWait(FolderScan(root, true));
                Assert.Equal(count, Data.GetCountOfUniqueItemsInMemory());
                Assert.Contains(" 0 new items", Scans.LastScanTimeAndCount);
            });
        }

        [Fact]
        public void Watcher_PicksUpANewFileInAWatchedFolder_WithItsContent()
        {
            string root = NewFolder("Watched");
            Directory.CreateDirectory(Path.Combine(root, "Sub"));
            Run(() =>
            {
                ScanAndWait(FolderScan(root, true));
                Data.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", root, "OptDir6");
                FileOperations.StartFileSystemWatcher(root, 5);
                string added = Path.Combine(root, "Sub", "later.txt");
                File.WriteAllText(added, "submarine periscope");

                Assert.True(WaitFor(() => Data.GetItemBasedOnFilePath(added, false, false) != null && Found("periscope").Length == 1, 30000), "the new file was not scanned");
                Assert.Equal("Files\\Watched\\Sub\\later.txt", Data.GetItemBasedOnFilePath(added, false, false).ContextPath);
            });
        }

        [Fact]
        public void Favourites_OfEachBrowser_BecomeWebItems_AndABrokenSourceReportsItsError()
        {
            string ie = NewFolder("Favorites");
            Directory.CreateDirectory(Path.Combine(ie, "Links"));
            File.WriteAllLines(Path.Combine(ie, "Links", "News.url"), new[] { "[InternetShortcut]", "URL=http://news.example/" });
            string chrome = ScanManager.ChromeBookmarksPath;
            Directory.CreateDirectory(Path.GetDirectoryName(chrome));
            File.WriteAllText(chrome, "{\"roots\":{\"bookmark_bar\":{\"type\":\"folder\",\"name\":\"Bar\",\"children\":[{\"type\":\"url\",\"name\":\"Maps\",\"url\":\"http://maps.example/\"}]},"
                                      + "\"other\":{\"type\":\"folder\",\"children\":[{\"type\":\"folder\",\"name\":\"Deep\",\"children\":[{\"type\":\"url\",\"name\":\"Wiki\",\"url\":\"http://wiki.example/\"}]}]}},\"version\":1}");
            string profiles = ScanManager.FirefoxProfilesPath;
            string places = Path.Combine(profiles, "abc.default", "places.sqlite");
            WriteFirefoxPlaces(places, new[] { "Weather", "Recent" }, new[] { "http://weather.example/", "place:sort=8" });
            try
            {
                Run(() =>
                {
                    ScanSettings settings = new ScanSettings { IEFavoritesScanDirectory = ie, ScanIEFavorites = true, ScanChromeFavorites = true, ScanFirefoxFavorites = true };
                    ScanResult result = ScanAndWait(settings);
                    Assert.False(result.Error, result.Message);
                    foreach (string[] favourite in new[] { new[] { "News", "http://news.example/" }, new[] { "Maps", "http://maps.example/" }, new[] { "Wiki", "http://wiki.example/" }, new[] { "Weather", "http://weather.example/" } })
                    {
                        InfoObjectAkin item = Data.GetItemBasedOnFilePath(favourite[1], false, false);
                        Assert.Equal(InfoObjectTypes.WebFavorite, item.ObjectType);
                        Assert.Equal("Web\\" + favourite[0], item.ContextPath);
                    }
                    Assert.Null(Data.GetItemBasedOnFilePath("place:sort=8", false, false));

                    File.WriteAllText(places, "not a database");
                    File.Delete(Path.Combine(ie, "Links", "News.url"));
                    File.WriteAllLines(Path.Combine(ie, "Docs.url"), new[] { "[InternetShortcut]", "URL=http://docs.example/" });
                    result = ScanAndWait(settings);
                    Assert.True(result.Finished && result.Error);
                    Assert.StartsWith("Firefox bookmarks: ", result.Message);
                    Assert.NotNull(Data.GetItemBasedOnFilePath("http://docs.example/", false, false));
                });
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(chrome)), true);
                Directory.Delete(Path.GetDirectoryName(profiles), true);
            }
        }

        [Fact]
        public void InterruptScan_StopsAPausedScan_AndAnotherScanIsRefusedMeanwhile()
        {
            string root = ManyFiles("Many");
            Run(() =>
            {
                ScanResult result = null;
                ScanCompletedDelegate completed = r => result = r;
                Scans.ScanCompletedCallBack += completed;
                Assert.True(Scans.StartNewScan(FolderScan(root, true), true, true).Started);
                Assert.True(Scans.PauseProcessing());
                Assert.True(WaitFor(() => Scans.ScanStatus.StatusType == ScanStatusTypes.Throttling && Scans.ScanProgress.Paused, 30000));

                ScanResult refused = Scans.StartNewScan(FolderScan(root, true), true, true);
                Assert.False(refused.Started);
                Assert.Equal("A scan is already running.", refused.Message);

                Scans.InterruptScan();
                Assert.Equal(ScanStatusTypes.None, Scans.ScanStatus.StatusType);
                Assert.True(WaitFor(() => result != null, 30000));
                Scans.ScanCompletedCallBack -= completed;
                Assert.True(result.Cancelled && !result.Finished);
                Assert.True(Data.GetCountOfUniqueItemsInMemory() < 300);
                Assert.False(Scans.PauseProcessing());
            });
        }

        [Fact]
        public void PauseHoldsTheScan_ResumeLetsItFinish_AndAQueuedJobRunsInTheSameScan()
        {
            string root = ManyFiles("Many");
            string second = NewFolder("Second");
            File.WriteAllText(Path.Combine(second, "queued.txt"), "queued");
            Run(() =>
            {
                List<ScanResult> results = new List<ScanResult>();
                ScanCompletedDelegate completed = results.Add;
                Scans.ScanCompletedCallBack += completed;
                Assert.True(Scans.StartNewScan(FolderScan(root, false), true, true).Started);
                Assert.True(Scans.PauseProcessing());
                Assert.True(WaitFor(() => Scans.ScanProgress.Paused, 30000));
                int done = Scans.ScanProgress.BatchStepsCompleted;
                Thread.Sleep(500);
                Assert.Equal(done, Scans.ScanProgress.BatchStepsCompleted);

                Scans.AddScanJob(FolderScan(second, false), 0, 0, false);
                Assert.True(Scans.ResumeProcessing());
                Assert.True(WaitFor(() => results.Count == 1, 30000));
                Thread.Sleep(300);
                Application.DoEvents();
                Scans.ScanCompletedCallBack -= completed;
                Assert.Single(results);
                Assert.True(results[0].Finished);
                Assert.Equal(301, Data.GetCountOfUniqueItemsInMemory());
                Assert.Equal("Files\\Second\\queued.txt", Data.GetItemBasedOnFilePath(Path.Combine(second, "queued.txt"), false, false).ContextPath);
            });
        }

        [Fact]
        public void FolderSettings_LeaveOutIgnoredTypesAndFolders_HiddenEntries_TheDataFolder_AndWordContentWhenOff_TestFilesAreScannedOnlyAsSuch()
        {
            string root = NewFolder("Ruled");
            foreach (string file in new[] { "keep.txt", "drop.log", ".hidden.txt", Path.Combine("skip", "inside.txt"), Path.Combine(".cache", "cached.txt") })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, file)));
                File.WriteAllText(Path.Combine(root, file), "content");
            }
            WriteWordDocument(Path.Combine(root, "memo.docx"), "Memo", "zeppelin");
            Run(() =>
            {
                File.WriteAllText(Path.Combine(AppStart.DataFolder, "own.txt"), "own");
                Data.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", root, "OptDir6");
                Data.CoreSettings.GetDirectorySetting(root).IgnoreFileTypes = "LOG";
                Data.CoreSettings.GetDirectorySetting(root).IgnoreDirectories.Add(Path.Combine(root, "skip"));
                Data.WriteDatabaseSettingValueToKey("FuzzyContentMSWord", "FALSE");

                ScanAndWait(FolderScan(root, true));
                Assert.NotEqual(0u, Item(root, "keep.txt"));
                Assert.NotEqual(0u, Item(root, "memo.docx"));
                Assert.Empty(Found("zeppelin"));
                foreach (string left in new[] { "drop.log", ".hidden.txt", Path.Combine("skip", "inside.txt"), Path.Combine(".cache", "cached.txt") })
                {
                    Assert.Null(Data.GetItemBasedOnFilePath(Path.Combine(root, left), false, false));
                }

                string testFiles = Path.Combine(AppStart.DataFolder, "TestFiles");
                Directory.CreateDirectory(testFiles);
                File.WriteAllText(Path.Combine(testFiles, "sample.txt"), "sample");
                ScanAndWait(FolderScan(Path.GetDirectoryName(AppStart.DataFolder), true));
                Assert.Null(Data.GetItemBasedOnFilePath(Path.Combine(AppStart.DataFolder, "own.txt"), false, false));
                Assert.Null(Data.GetItemBasedOnFilePath(Path.Combine(testFiles, "sample.txt"), false, false));

                ScanSettings testScan = FolderScan(root, true);
                testScan.UseTestFiles = true;
                ScanAndWait(testScan);
                Assert.NotEqual(0u, Item(testFiles, "sample.txt"));
            });
        }

        [Fact]
        public void FullRebuild_StartsTheContentIndexEmpty_AndTakesEveryFileAgain_WithoutDuplicates()
        {
            string root = NewFolder("Rebuilt");
            string file = Path.Combine(root, "story.txt");
            File.WriteAllText(file, "albatross");
            Run(() =>
            {
                ScanAndWait(FolderScan(root, true));
                uint id = Item(root, "story.txt");
                File.WriteAllText(file, "pelican");
                ScanAndWait(FolderScan(root, true));
                Assert.Empty(Found("pelican"));

                ScanManager.IsDoingFullIndexRebuild = true;
                ScanAndWait(FolderScan(root, true));
                Assert.False(ScanManager.IsDoingFullIndexRebuild);
                Assert.Empty(Found("albatross"));
                Assert.Equal(new[] { id }, Found("pelican"));
                Assert.Equal(1, Data.GetCountOfUniqueItemsInMemory());
            });
        }

        [Fact]
        public void AutomatedScanning_ScansTheStoredSelections_AndWatchesThem_ButNoOptionalFolderInTheFreeEdition()
        {
            string documents = NewFolder("Documents");
            File.WriteAllText(Path.Combine(documents, "letter.txt"), "letter");
            string optional = NewFolder("Optional");
            File.WriteAllText(Path.Combine(optional, "extra.txt"), "extra");
            Run(() =>
            {
                foreach (string slot in new[] { "Desktop", "MyMusic", "MyPictures", "MyVideos" })
                {
                    Data.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", string.Empty, slot);
                }
                Data.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", documents, "My Documents");
                Data.WriteDatabaseSettingForSpecificKeyAndSecondaryKey("FileDirectoryToWatch", optional, "OptDir6");
                Data.WriteDatabaseSettingValueToKey("OptDir6ScanSelected", "TRUE");
                foreach (string browser in new[] { "IExplorerScanSelected", "ChromeScanSelected", "FireFoxScanSelected" })
                {
                    Data.WriteDatabaseSettingValueToKey(browser, "FALSE");
                }

                ScanResult result = null;
                ScanCompletedDelegate completed = r => result = r;
                Scans.ScanCompletedCallBack += completed;
                Assert.True(Scans.StartAutomatedScanning(true).Started);
                Assert.True(WaitFor(() => result != null, 30000));
                Scans.ScanCompletedCallBack -= completed;

                Assert.True(result.Finished && !result.Error, result.Message);
                Assert.Equal(new[] { Item(documents, "letter.txt") }, Found("letter"));
                Assert.Null(Data.GetItemBasedOnFilePath(Path.Combine(optional, "extra.txt"), false, false));
                Assert.Equal(documents, FileOperations.FileDirWatchers[0].Path);
                Assert.Null(FileOperations.FileDirWatchers[5]);
            });
        }

        /// <summary>
        ///   Starts the program on a fresh data folder (no scan at start) with the indexes of that
        ///   folder, and runs the check on its UI thread.
        /// </summary>
        private static void Run(Action check)
        {
            AppStart.DeleteDataFolder();
            string textExtensions = GlobalsAkin.OtherTextFileExtensions;
            AppStart.Run(form =>
            {
                try
                {
                    SearchIndexManager.LoadIndexes();
                    check();
                }
                finally
                {
                    GlobalsAkin.OtherTextFileExtensions = textExtensions;
                }
            }, "/NOSCAN");
        }

        private static ScanSettings FolderScan(string folder, bool content)
        {
            return new ScanSettings { FileScanDirectories = new List<string> { folder }, FileScanContentDirectories = content ? new List<string> { folder } : new List<string>() };
        }

        /// <summary>
        ///   Runs the scan as the windows start it and waits (the UI thread kept running) for its outcome.
        /// </summary>
        private static ScanResult ScanAndWait(ScanSettings settings)
        {
            ScanResult result = null;
            ScanCompletedDelegate completed = r => result = r;
            Scans.ScanCompletedCallBack += completed;
            try
            {
                Assert.True(Scans.StartNewScan(settings, true, true).Started);
                Assert.True(WaitFor(() => result != null, 30000), "the scan did not end");
                return result;
            }
            finally
            {
                Scans.ScanCompletedCallBack -= completed;
            }
        }

        private static uint[] Found(string text)
        {
            return SearchIndexManager.SearchContentIndex(text, null, null, 0, 0, false).Select(d => d.DocId).ToArray();
        }

        private static uint Item(params string[] path)
        {
            InfoObjectAkin item = Data.GetItemBasedOnFilePath(Path.Combine(path), false, false);
            return item == null ? 0 : item.InfoObjectId;
        }

        private static string NewFolder(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), name);
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string ManyFiles(string name)
        {
            string folder = NewFolder(name);
            for (int i = 0; i < 300; i++)
            {
                File.WriteAllText(Path.Combine(folder, "file" + i + ".txt"), "word" + i);
            }
            return folder;
        }

        private static void WriteWordDocument(string path, string heading, string body)
        {
            using (WordprocessingDocument document = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                document.AddMainDocumentPart().Document = new Word.Document(new Word.Body(
                    new Word.Paragraph(new Word.ParagraphProperties(new Word.ParagraphStyleId { Val = "Heading1" }), new Word.Run(new Word.Text(heading))),
                    new Word.Paragraph(new Word.Run(new Word.Text(body)))));
            }
        }

        private static void WriteFirefoxPlaces(string path, string[] titles, string[] addresses)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (SqliteConnection connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString()))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = "CREATE TABLE moz_places (id INTEGER PRIMARY KEY, url TEXT); CREATE TABLE moz_bookmarks (id INTEGER PRIMARY KEY, type INTEGER, fk INTEGER, title TEXT);"
                                      + "INSERT INTO moz_bookmarks (id, type, fk, title) VALUES (1, 2, NULL, 'menu');";
                command.ExecuteNonQuery();
                for (int i = 0; i < titles.Length; i++)
                {
                    command.CommandText = "INSERT INTO moz_places (id, url) VALUES ($id, $url); INSERT INTO moz_bookmarks (type, fk, title) VALUES (1, $id, $title);";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("$id", i + 1);
                    command.Parameters.AddWithValue("$url", addresses[i]);
                    command.Parameters.AddWithValue("$title", titles[i]);
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
