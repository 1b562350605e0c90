using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.Engine;
using DorneRix.Akin.Forms;
using DorneRix.Akin.ProductManagement;
using Xunit;
using static DorneRix.Akin.Tests.TestWindows;

namespace DorneRix.Akin.Tests
{
    /// <summary>
    ///   The main window's other windows and tools (issue 6), opened as the user opens them.
    /// </summary>
    public class WindowsTests
    {
        [Fact]
        public void DirectoryCompare_ListsFilesOnlyInOneFolder_AndFilesThatDiffer()
        {
            string first = NewFolder("same.txt", "x", "diff.txt", "one", "onlyFirst.txt", "1", Path.Combine("sub", "deep.txt"), "aa");
            string second = NewFolder("same.txt", "x", "diff.txt", "two", "onlySecond.txt", "2", Path.Combine("sub", "deep.txt"), "ab");

            AppStart.Run(form => WhileModal<DirectoryAnalysisToolForm>(() => MenuItem(form, "directoryCompareToolToolStripMenuItem").PerformClick(), tool =>
            {
                Find<TextBox>(tool, "txtFirstFolder").Text = first;
                Find<TextBox>(tool, "txtSecondFolder").Text = second;
                Find<Button>(tool, "btnCompare").PerformClick();

                string[] rows = Find<ListView>(tool, "lstDifferences").Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text).OrderBy(r => r).ToArray();
                Assert.Equal(new[] { "diff.txt|Contents differ", "onlyFirst.txt|Only in first folder", "onlySecond.txt|Only in second folder", Path.Combine("sub", "deep.txt") + "|Contents differ" }, rows);
            }), "/NOSCAN");
        }

        [Fact]
        public void FileChangeMonitor_ListsAFileCreatedInTheWatchedFolder()
        {
            string folder = NewFolder();
            AppStart.Run(form =>
            {
                MenuItem(form, "toolStripMenuItem2").PerformClick();
                ViewFileDirChanges monitor = Application.OpenForms.OfType<ViewFileDirChanges>().Single();
                Find<TextBox>(monitor, "txtFolder").Text = folder;
                Find<Button>(monitor, "btnWatch").PerformClick();

                string created = Path.Combine(folder, "new.txt");
                File.WriteAllText(created, "new");
                ListView changes = Find<ListView>(monitor, "lstChanges");
                Assert.True(WaitFor(() => changes.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == "Created" && i.SubItems[2].Text == created)), "no Created row");
                monitor.Close();
            }, "/NOSCAN");
        }

        [Fact]
        public void DeepSearch_FindsNamesAndTheTextOfTextFiles_OnlyOfTheTextExtensions()
        {
            Directory.CreateDirectory(AppStart.DataFolder);
            File.WriteAllText(Path.Combine(AppStart.DataFolder, "AddTextFileExtensions.txt"), "log");
            string folder = NewFolder("notes.txt", "a Zebra crossing", Path.Combine("sub", "server.log"), "zebra seen", "data.bin", "zebra", "zebra.png", "", "other.txt", "horse");

            AppStart.Run(form =>
            {
                Find<Button>(form, "btnDeepSearch").PerformClick();
                DeepDocumentSearchForm search = Application.OpenForms.OfType<DeepDocumentSearchForm>().Single();
                Assert.Equal("TXT,LOG", Find<TextBox>(search, "txtExtensions").Text);
                Find<TextBox>(search, "txtSearchText").Text = "zebra";
                Find<TextBox>(search, "txtFolders").Text = folder;
                Find<Button>(search, "btnSearch").PerformClick();

                string[] found = Find<ListView>(search, "lstResults").Items.Cast<ListViewItem>().Select(i => Path.GetFileName(i.Text) + "|" + i.SubItems[1].Text).OrderBy(r => r).ToArray();
                Assert.Equal(new[] { "notes.txt|Contents", "server.log|Contents", "zebra.png|Name" }, found);

                // With case to match, "Zebra" is found only where it is written so.
                Find<CheckBox>(search, "chkMatchCase").Checked = true;
                Find<TextBox>(search, "txtSearchText").Text = "Zebra";
                Find<Button>(search, "btnSearch").PerformClick();
                Assert.Equal(new[] { "notes.txt" }, Find<ListView>(search, "lstResults").Items.Cast<ListViewItem>().Select(i => Path.GetFileName(i.Text)).ToArray());
                search.Close();
            }, "/NOSCAN");
        }

        [Fact]
        public void Options_AreSavedIntoTheUserInterfaceSettings_AndKeptAtTheNextStart()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                MenuItem(form, "optionsToolStripMenuItem").PerformClick();
                UserOptions options = Application.OpenForms.OfType<UserOptions>().Single();
                Assert.True(Find<CheckBox>(options, "chkGroupEmails").Checked);
                Find<CheckBox>(options, "chkGroupEmails").Checked = false;
                Find<CheckBox>(options, "chkDontCloseToTray").Checked = false;
                Find<Button>(options, "btnSave").PerformClick();

                Assert.True(options.IsDisposed);
                Assert.False(Program.AppUISettings.GroupEmails);
                Assert.True(Program.AppUISettings.NotifyOfNewOnMax);
                Assert.False(Program.AppUISettings.DontCloseToTray);
            }, "/NOSCAN");

            AppStart.Run(form =>
            {
                Assert.False(Program.AppUISettings.GroupEmails);
                Assert.True(Program.AppUISettings.NotifyOfNewOnMax);
                Assert.False(Program.AppUISettings.DontCloseToTray);
            }, "/NOSCAN");
        }

        [Fact]
        public void About_ShowsTheProductVersion_AndPrivateCloudTheServiceAddress()
        {
            AppStart.Run(form =>
            {
                WhileModal<frmAbout>(() => MenuItem(form, "aboutToolStripMenuItem").PerformClick(), about =>
                {
                    Assert.False(string.IsNullOrEmpty(GlobalsAkin.ProductVersion));
                    Assert.Equal("Version " + GlobalsAkin.ProductVersion, Find<Label>(about, "lblVersion").Text);
                });

                MenuItem(form, "privateCloudSettingsToolStripMenuItem").PerformClick();
                Form cloud = Application.OpenForms["PrivateCloudSettings"];
                Assert.Contains(AkinWCFService.Host.Description.Endpoints[0].Address.ToString(), Find<Label>(cloud, "lblAddresses").Text);
                cloud.Close();
            }, "/NOSCAN");
        }

        [Fact]
        public void WelcomeAndOfficeNotices_ShipBesideTheProgram_AndLoadAsRichText()
        {
            string programFolder = Path.GetDirectoryName(typeof(frmMain).Assembly.Location);
            AppStart.Run(form =>
            {
                foreach (string[] notice in new[] { new[] { "InitialUserMessage.rtf", "Welcome to AKIN" }, new[] { "UserMessageWin8Office2013.rtf", "Microsoft Office 2013" } })
                {
                    UserMessageRichText message = new UserMessageRichText(new Point(0, 0), Path.Combine(programFolder, notice[0]), "Welcome User");
                    message.Show();
                    Assert.False(message.IsDisposed, notice[0] + " closed itself");
                    Assert.StartsWith(notice[1], Find<RichTextBox>(message, "txtUserMessage").Text);
                    message.Close();
                }
            }, "/NOSCAN");
        }

        [Fact]
        public void DocumentationAndStoreLinks_WithoutABrowser_AreReported()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", NewFolder());
            try
            {
                AppStart.Run(form =>
                {
                    foreach (string[] link in new[] { new[] { "viewDocumentationOnlineToolStripMenuItem", "Documentation.aspx." }, new[] { "applicationCrashesOrWontStartToolStripMenuItem", "Documentation.aspx#CrashWontStart." }, new[] { "buyProToolStripMenuItem", ProductManagementStrings.NoBrowserError } })
                    {
                        MenuItem(form, link[0]).PerformClick();
                        UserMessage message = null;
                        Assert.True(WaitFor(() => (message = Application.OpenForms.OfType<UserMessage>().FirstOrDefault()) != null), "no message for " + link[0]);
                        Assert.Contains(link[1], Find<Label>(message, "lblMessage").Text);
                        message.Invoke(new MethodInvoker(message.Close));
                        Assert.True(WaitFor(() => message.IsDisposed));
                    }
                }, "/NOSCAN");
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void BusyOverlay_BlocksTheWindow_UntilTheEngineUnblocksIt()
        {
            AppStart.Run(form =>
            {
                Control panel = form.Controls.Find("panelBusyWithOperation", true).Single();
                Thread engine = new Thread(() => EngineManager.Instance.MethodToTellHostToTempBlockOperations("Optimizing", "Please wait"));
                engine.Start();
                Assert.True(WaitFor(() => !engine.IsAlive));
                Assert.True(panel.Visible);
                Assert.False(form.panelFormBody.Enabled);
                Assert.Equal("Optimizing", form.Controls.Find("lblOperationHeader", true).Single().Text);

                engine = new Thread(() => EngineManager.Instance.MethodToTellHostToStopBlockingOperations());
                engine.Start();
                Assert.True(WaitFor(() => !engine.IsAlive));
                Assert.False(panel.Visible);
                Assert.True(form.panelFormBody.Enabled);
            }, "/NOSCAN");
        }

        [Fact]
        public void MouseMoves_AreSeenByTheMainWindow_AndRestingOnAResultTabShowsItsPane()
        {
            AppStart.Run(form =>
            {
                Control tab = form.Controls.Find("lblContentResults", true).Single();
                Control contentPane = form.Controls.Find("panelResults", true).Single().Controls.OfType<TopicsItemsSplitPanelControl>().ElementAt(1);
                Point onTab = tab.PointToScreen(new Point(tab.Width / 2, tab.Height / 2));
                Assert.False(contentPane.Visible);

                try
                {
                    FakeInput.MoveTo(onTab);
                    Assert.True(WaitFor(() => GlobalMouseHandler.Instance.MousePosition == onTab), "move not seen");
                    Assert.True(WaitFor(() => contentPane.Visible), "pane not shown");
                }
                finally
                {
                    FakeInput.MoveAway();
                }
            }, "/NOSCAN", "/NEWLOC", "10,10");
        }

        [Fact]
        public void MouseDown_IsRaisedWhileHooked_AndNotAfterUnhooking()
        {
            AppStart.Run(form =>
            {
                Point onStatus = form.pictureBoxAppStatus.PointToScreen(new Point(2, 2));
                int presses = 0;
                MouseEventHandler counter = (sender, e) => presses++;
                GlobalMouseKeyboardHooker.MouseDown += counter;
                try
                {
                    FakeInput.MoveTo(onStatus);
                    WaitFor(() => GlobalMouseHandler.Instance.MousePosition == onStatus);
                    GlobalMouseKeyboardHooker.UnhookFromGlobalMouseEvents();
                    GlobalMouseKeyboardHooker.HookToGlobalMouseEvents();
                    Assert.NotEqual(0, GlobalMouseKeyboardHooker.HookHandle);

                    // The main window checks the pop-ups on a press as on a move.
                    GlobalsAkin.IsIdle = true;
                    FakeInput.Click();
                    Assert.True(WaitFor(() => presses == 1), "press not raised");
                    Assert.False(GlobalsAkin.IsIdle);

                    GlobalMouseKeyboardHooker.UnhookFromGlobalMouseEvents();
                    Assert.Equal(0, GlobalMouseKeyboardHooker.HookHandle);
                    FakeInput.Click();
                    WaitFor(() => presses > 1, 500);
                    Assert.Equal(1, presses);
                }
                finally
                {
                    GlobalMouseKeyboardHooker.MouseDown -= counter;
                    FakeInput.MoveAway();
                }
            }, "/NOSCAN", "/NEWLOC", "10,10");
        }

        [Fact]
        public void Activation_WithTheMouseOnTheSearchBox_PutsTheFocusInIt()
        {
            AppStart.Run(form =>
            {
                Find<Button>(form, "btnDeepSearch").Focus();
                GlobalMouseHandler.Instance.MousePosition = form.txtFindTopics.PointToScreen(new Point(4, 4));
                typeof(frmMain).GetMethod("frmMain_Activated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                Assert.True(form.txtFindTopics.Focused);
            }, "/NOSCAN", "/NEWLOC", "10,10");
        }

        /// <summary>
        ///   Real pointer input on the X display the tests run on (XTEST extension).
        /// </summary>
        private static class FakeInput
        {
            public static void MoveTo(Point screenPoint)
            {
                Send(display => XTestFakeMotionEvent(display, -1, screenPoint.X, screenPoint.Y, UIntPtr.Zero));
            }

            /// <summary>
            ///   Leaves the pointer in the screen's bottom right corner, away from the windows of later tests.
            /// </summary>
            public static void MoveAway()
            {
                MoveTo(new Point(Screen.PrimaryScreen.Bounds.Right - 1, Screen.PrimaryScreen.Bounds.Bottom - 1));
            }

            public static void Click()
            {
                Send(display =>
                {
                    XTestFakeButtonEvent(display, 1, true, UIntPtr.Zero);
                    XTestFakeButtonEvent(display, 1, false, UIntPtr.Zero);
                });
            }

            private static void Send(Action<IntPtr> events)
            {
                IntPtr display = XOpenDisplay(null);
                Assert.NotEqual(IntPtr.Zero, display);
                events(display);
                XFlush(display);
                XCloseDisplay(display);
            }

            [DllImport("libX11.so.6")]
            private static extern IntPtr XOpenDisplay(string name);

            [DllImport("libX11.so.6")]
            private static extern int XFlush(IntPtr display);

            [DllImport("libX11.so.6")]
            private static extern int XCloseDisplay(IntPtr display);

            [DllImport("libXtst.so.6")]
            private static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, UIntPtr delay);

            [DllImport("libXtst.so.6")]
            private static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool isPress, UIntPtr delay);
        }
    }
}
