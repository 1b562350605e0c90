using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonOperationsAndControls.ContextMenus;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Forms;
using DorneRix.Akin.WCFSharedContracts;
using Xunit;
using static DorneRix.Akin.Tests.TestWindows;

namespace DorneRix.Akin.Tests
{
    /// <summary>
    ///   The main window's windows that show topics and items (issue 6) and the web clipboard window (issue 9).
    /// </summary>
    public class TopicWindowsTests
    {
        private const uint WebTopicId = 8;

        [Fact]
        public void Filters_SetTheGlobalFilters_AndATypeIsEitherShownOnlyOrExcluded()
        {
            AppStart.Run(form =>
            {
                Find<Button>(form, "btnFilter").PerformClick();
                FiltersForm filters = Application.OpenForms.OfType<FiltersForm>().Single();
                Assert.True(filters.Visible);

                Find<CheckBox>(filters, "chkOnlyEmail").Checked = true;
                Find<CheckBox>(filters, "chkExcludePerson").Checked = true;
                Assert.True(GlobalFormOperations.IncludeFilter.TypesToFilter.GetIsType(GlobalsAkin.Email));
                Assert.False(GlobalFormOperations.IncludeFilter.TypesToFilter.GetIsType(GlobalsAkin.Person));
                Assert.True(GlobalFormOperations.ExcludeFilter.TypesToFilter.GetIsType(GlobalsAkin.Person));

                // Excluding the type shown only clears its "Only" box; a filter with no type left is none.
                Find<CheckBox>(filters, "chkExcludeEmail").Checked = true;
                Assert.False(Find<CheckBox>(filters, "chkOnlyEmail").Checked);
                Assert.Null(GlobalFormOperations.IncludeFilter);
                Find<CheckBox>(filters, "chkExcludeEmail").Checked = false;
                Find<CheckBox>(filters, "chkExcludePerson").Checked = false;
                Assert.Null(GlobalFormOperations.ExcludeFilter);

                // The button toggles the pop-up.
                Find<Button>(form, "btnFilter").PerformClick();
                Assert.False(filters.Visible);
            }, "/NOSCAN");
        }

        [Fact]
        public void Recent_ListsTheRecentObjects_LastUsedFirst()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                DataManager.Instance.AddRecentObject(AddItem("plan.txt", 1), true);
                DataManager.Instance.AddRecentObject(AddItem("budget.xls", 1), true);

                string[] rows = null;
                System.Windows.Forms.Timer look = new System.Windows.Forms.Timer { Interval = 10 };
                look.Tick += (sender, e) =>
                {
                    RecentForm recent = Application.OpenForms.OfType<RecentForm>().FirstOrDefault();
                    if (recent != null && recent.Visible)
                    {
                        look.Stop();
                        rows = Find<ListView>(recent, "lstItems").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                        recent.Visible = false;
                    }
                };
                look.Start();
                Control label = form.Controls.Find("lblRecentItems", true).Single();
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });
                look.Dispose();

                Assert.Equal(new[] { "budget.xls", "plan.txt" }, rows);

                // Hidden, the modal pop-up gives the main window back.
                Assert.True(form.Enabled);
            }, "/NOSCAN");
        }

        [Fact]
        public void Browse_ShowsTheRootTopics_TheirSubTopics_AndTheItemsOfTheTopicSelected()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                AddItem("intro.doc", AddTopic("Projects", 1).InfoObjectId);
                AddItem("readme.txt", 1);

                Find<Button>(form, "btnBrowse").PerformClick();
                BrowseTopicsForm browse = Application.OpenForms.OfType<BrowseTopicsForm>().Single();
                TreeView tree = Find<TreeView>(browse, "treeViewTopics");
                Assert.Equal(new[] { "Files", "Contacts", "Organizations", "E-mail", "Calendar", "Tasks", "Notes", "Web", "Evernote" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));

                tree.SelectedNode = tree.Nodes[0];
                Assert.Equal(new[] { "readme.txt" }, Find<ListView>(browse, "lstItems").Items.Cast<ListViewItem>().Select(i => i.Text));
                tree.Nodes[0].Expand();
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Projects");
                Assert.Equal(new[] { "intro.doc" }, Find<ListView>(browse, "lstItems").Items.Cast<ListViewItem>().Select(i => i.Text));
                browse.Close();
            }, "/NOSCAN");
        }

        [Fact]
        public void Playlist_OpensWithTheItemsOpenInTheClients_AndTakesAnItemDroppedOnIt()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                AkinWCFService.QryService.RegisterOpenItem("plan.txt", AddItem("plan.txt", 1));
                MenuItem(form, "openPlaylistToolStripMenuItem").PerformClick();
                StickySurfaceForm playlist = Application.OpenForms.OfType<StickySurfaceForm>().Single();
                Assert.True(playlist.Visible);
                ItemsListControl list = Find<ItemsListControl>(playlist, "playlistItems");

                DragSurfaces.CurrentDragSurfaceMouseIsOver = list;
                AkinWCFService.QryService.AddObjectToStickySurfaceAtLocation(AddItem("budget.xls", 1), 0, 0);
                Assert.Equal(new[] { "plan.txt", "budget.xls" }, list.lstItems.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Single(Application.OpenForms.OfType<StickySurfaceForm>());
                Assert.Contains(playlist, FlingControlManager.FlingControlSources);

                playlist.Close();
                Assert.DoesNotContain(playlist, FlingControlManager.FlingControlSources);
                AkinWCFService.QryService.UnregisterOpenItem("plan.txt");
            }, "/NOSCAN");
        }

        [Fact]
        public void PinnedPlaylist_NearTheMainWindow_DocksToItsEdge_AndFollowsTheWindow()
        {
            AppStart.Run(form =>
            {
                MenuItem(form, "openPlaylistToolStripMenuItem").PerformClick();
                StickySurfaceForm playlist = Application.OpenForms.OfType<StickySurfaceForm>().Single();
                playlist.Location = new Point(form.Right + 15, form.Top + 40);
                Assert.False(playlist.IsDocked);

                Find<CheckBox>(playlist, "chkPin").Checked = true;
                Assert.True(playlist.IsDocked);
                Assert.Equal(DockStyle.Right, playlist.DockPosition);
                Assert.Equal(new Point(form.Right, form.Top + 40), playlist.Location);
                Assert.Contains(playlist, FlingControlManager.PinnedStickySurfaces);

                form.Location = new Point(form.Left + 30, form.Top + 20);
                Assert.Equal(new Point(form.Right, form.Top + 40), playlist.Location);

                // Moved away from the window, it is no longer docked; unpinned, it no longer docks.
                playlist.Location = new Point(form.Right + 100, form.Top + 40);
                Assert.False(playlist.IsDocked);
                Find<CheckBox>(playlist, "chkPin").Checked = false;
                playlist.Location = new Point(form.Right + 5, form.Top + 40);
                Assert.False(playlist.IsDocked);
                Assert.DoesNotContain(playlist, FlingControlManager.PinnedStickySurfaces);
                playlist.Close();
            }, "/NOSCAN", "/NEWLOC", "10,10");
        }

        [Fact]
        public void CopiedWebAddress_OpensTheWebItemWindow_AndAddToTopicStoresTheItemUnderTheTopicFound()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                InfoObjectAkin reading = AddTopic("Reading", WebTopicId);
                Clipboard.SetText("https://example.org/articles/42");
                ClipboardWebItemHandlerForm window = null;
                Assert.True(WaitFor(() => (window = Application.OpenForms.OfType<ClipboardWebItemHandlerForm>().FirstOrDefault()) != null), "no window");
                Assert.True(form.WebClipboardListenerClicked);
                Assert.Equal("https://example.org/articles/42", window.lblWebUrl.Text);
                TreeView tree = Find<TreeView>(window, "treeViewTopics");
                Assert.Equal(WebTopicId, ((InfoObjectAkin)tree.Nodes.Cast<TreeNode>().Single().Tag).InfoObjectId);

                // With no topic chosen nothing is stored.
                tree.SelectedNode = null;
                Find<Button>(window, "btnAdd").PerformClick();
                Assert.Equal(0, DataManager.Instance.GetCountOfUniqueItemsInMemory());

                window.txtTopicSearch.Text = "Reading";
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window.txtTopicSearch, new object[] { new KeyEventArgs(Keys.Return) });
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Reading");
                window.txtTitle.Text = "The answer";
                Find<Button>(window, "btnAdd").PerformClick();

                InfoObjectAkin stored;
                InfoObjectAkin item = DataManager.Instance.GetAllMembersOfTopic(reading, false, true, false, out stored, false).Single();
                Assert.Equal("The answer", item.CurrentValue);
                Assert.Equal("https://example.org/articles/42", item.FilePath);
                Assert.Equal(InfoObjectTypes.WebFavorite, item.ObjectType);
                Assert.Contains(DataAccess.Instance.SearchTopicsAndItems("The answer", false, null, null, true, true, true).ElementAt(1).ResultItems, hit => hit.Id == item.InfoObjectId);

                Find<Button>(window, "btnCancel").PerformClick();
                Assert.True(window.IsDisposed);
                Assert.False(form.WebClipboardListenerClicked);
            }, "/NOSCAN");
        }

        [Fact]
        public void TopicMenu_NewSubTopic_IsStoredAndShownOnceUnderTheTopicClicked_AndAnEmptyNameKeepsTheOldOne()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                AddTopic("News", WebTopicId);
                using (Form window = new Form())
                {
                    TopicControl topics = FactoryFormsAndControls.CreateTopicControl("topics", new Rectangle(0, 0, 200, 200), window, null, null, null, DataAccess.Instance);
                    ContextMenuStrip menu = new ContextMenusTopicsAndItemsControl(topics, null, DataAccess.Instance, null, GlobalsAkin.InfoTypesMap).contextMenuTopics;
                    CommonTopicControlHandlers.LoadTopicIdsIntoTree(topics, new List<uint> { WebTopicId }, null, null, 0, DataAccess.Instance, false, true, false, false, false, false);
                    window.Show();
                    TreeView tree = topics.GetTreeViewTopics();
                    tree.SelectedNode = tree.Nodes[0];

                    // The label is edited in the tree's edit box (a TextBox child under Mono).
                    menu.Items["menuNewSubTopic"].PerformClick();
                    tree.Controls.OfType<TextBox>().Single().Text = "Reading";
                    tree.SelectedNode.EndEdit(false);
                    menu.Items["menuRenameTopic"].PerformClick();
                    tree.Controls.OfType<TextBox>().Single().Text = " ";
                    tree.SelectedNode.EndEdit(false);

                    Assert.Equal("Web", tree.SelectedNode.Parent.Text);
                    Assert.Equal(new[] { "News", "Reading" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal(new[] { "News", "Reading" }, DataManager.Instance.GetChildTopics(DataManager.Instance.GetTopicById(WebTopicId, 0, 0, false, false, false).ContextRelationId, false, null, false).Select(t => t.CurrentValue));
                }
            }, "/NOSCAN");
        }

        [Fact]
        public void ClipboardListener_IgnoresWhatWasCopiedBeforeTheStart_AndTextThatIsNoWebAddress()
        {
            AppStart.Run(form => Clipboard.SetText("https://example.org/before"), "/NOSCAN");
            AppStart.Run(form =>
            {
                Assert.False(WaitFor(() => Application.OpenForms.OfType<ClipboardWebItemHandlerForm>().Any(), 2500));
                Clipboard.SetText("ftp://example.org/file");
                Assert.False(WaitFor(() => Application.OpenForms.OfType<ClipboardWebItemHandlerForm>().Any(), 2500));
                Clipboard.SetText("http://example.org/after");
                Assert.True(WaitFor(() => Application.OpenForms.OfType<ClipboardWebItemHandlerForm>().Any()));
            }, "/NOSCAN");
        }

        private static InfoObjectAkin AddTopic(string name, uint parentTopicId)
        {
            return Add(new InfoObjectAkin(0, name, null, null, string.Empty, InfoObjectTypes.Topic), parentTopicId);
        }

        private static InfoObjectAkin AddItem(string name, uint topicId)
        {
            return Add(new InfoObjectAkin(0, name, "/tmp/" + name, null, string.Empty, InfoObjectTypes.File), topicId);
        }

        private static InfoObjectAkin Add(InfoObjectAkin obj, uint topicId)
        {
            InfoObjectAkin topic = DataManager.Instance.GetTopicById(topicId, 0, 0, false, false, false);
            obj.Relations.Add(new RelationMemberOfTopic(0, RelationTypes.MemberOfTopic, obj, topic, null, false, obj.ObjectType == InfoObjectTypes.Topic, topic.ContextRelationId));
            DataManager.Instance.AddInfoObject(obj);
            return obj;
        }
    }
}
