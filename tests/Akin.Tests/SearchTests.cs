using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.SearchIndexes;
using DorneRix.Akin.Forms;
using DorneRix.Akin.WCFSharedContracts;
using Xunit;
using static DorneRix.Akin.Tests.TestWindows;

namespace DorneRix.Akin.Tests
{
    /// <summary>
    ///   Search from the main window (issue 5): the four result panes, typed and global filters, the
    ///   suggestions under the search box, a search sent from outside and the start search.
    /// </summary>
    public class SearchTests
    {
        private const string AnnaEmail = "Harbour meeting [From: Anna Lind <anna@lind.org>] [To: Bob Stone]";

        private static DataManager Data
        {
            get { return DataManager.Instance; }
        }

        [Fact]
        public void SearchButton_FillsEachPane_FromTheStoreAndTheContentIndex()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                AddAnnaData();
                Search(form, "anna");

                Assert.Equal("Anna Projects", Topics(Pane(form, "StrongSearchResults")).Single());
                Assert.Equal("Anna Lind", Rows(Pane(form, "StrongSearchResults")).First());
                Assert.Equal(new[] { "Call list.txt" }, Rows(Pane(form, "ContentSearchResults")));
                Assert.Equal(new[] { AnnaEmail }, Rows(Pane(form, "EmailToFromSearchResults")));
                Assert.Equal(new[] { "Plan.xlsx" }, Rows(Pane(form, "KeyWordSearchResults")));

                // The content tab shows its pane in place of the names pane.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Controls.Find("lblContentResults", true).Single(), new object[] { EventArgs.Empty });
                Assert.True(Pane(form, "ContentSearchResults").Visible);
                Assert.False(Pane(form, "StrongSearchResults").Visible);

                // Windows Search is not there: its notice shows under the results.
                Assert.Contains(Application.OpenForms.OfType<MessageTransient>(), m => m.Controls[0].Text.Contains("Windows Search Service is disabled"));
            }, "/NOSCAN");
        }

        [Fact]
        public void Filters_TypedOrGlobal_LimitTheResults_AndTheGlobalOnesStay()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                AddAnnaData();
                Search(form, "harbour -ext:txt");
                Assert.Equal(new[] { AnnaEmail }, Rows(Pane(form, "ContentSearchResults")));
                Assert.Null(GlobalFormOperations.ExcludeFilter);

                Search(form, "anna -type:Person");
                Assert.DoesNotContain("Anna Lind", Rows(Pane(form, "StrongSearchResults")));
                Assert.Contains("Anna notes.txt", Rows(Pane(form, "StrongSearchResults")));
                Assert.Null(GlobalFormOperations.ExcludeFilter);

                InformationTypesSpecification people = new InformationTypesSpecification(GlobalsAkin.InfoTypesMap);
                people.SetType(GlobalsAkin.Person);
                SearchFilter peopleOnly = new SearchFilter(people, GlobalsAkin.InfoTypesMap);
                GlobalFormOperations.IncludeFilter = peopleOnly;
                try
                {
                    Search(form, "anna");
                    Assert.Equal(new[] { "Anna Lind" }, Rows(Pane(form, "StrongSearchResults")));
                    Assert.Empty(Rows(Pane(form, "KeyWordSearchResults")));
                    Assert.Empty(Rows(Pane(form, "EmailToFromSearchResults")));
                    Assert.Contains(Application.OpenForms.OfType<MessageTransient>(), m => m.Controls[0].Text == "Filters are on!");
                    Assert.Same(peopleOnly, GlobalFormOperations.IncludeFilter);
                }
                finally
                {
                    GlobalFormOperations.IncludeFilter = null;
                }

                // A sender part keeps the e-mails tagged with the text, whatever its case.
                InfoObjectAkin tagged = Add(new EmailItemAkin { CurrentValue = "Budget talk [From: Bob Stone]", KeyWords = "harbour" }, Data.GetTopicById(4, 0, 0, false, false, false));
                SearchIndexManager.ContentIndex.AddDocument(tagged.InfoObjectId, "The harbour budget", 150);
                Search(form, "from:Harbour");
                Assert.Equal(new[] { "Budget talk [From: Bob Stone]" }, Rows(Pane(form, "ContentSearchResults")));
            }, "/NOSCAN");
        }

        [Fact]
        public void ResultPane_ShowsTheItemsOfASelectedTopic_SortsByDate_AndGoesBack()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                AddAnnaData();
                Search(form, "anna");
                TopicsItemsSplitPanelControl pane = Pane(form, "StrongSearchResults");
                string[] results = Rows(pane);

                pane.TopicControl.GetTreeViewTopics().SelectedNode = pane.TopicControl.GetTreeViewTopics().Nodes[0];
                Assert.Equal("Anna Projects", Selected("SelectedTopic").CurrentValue);
                Assert.Equal(new[] { "Anna notes.txt", "Call list.txt", "Plan.xlsx" }, Rows(pane));
                Assert.True(pane.chkShowSubtopicsInList.Visible);
                Assert.True(pane.panelBackButton.Visible);

                // Plan.xlsx was written last, Anna notes.txt first; the folder shows as the path.
                pane.radioSortByDate.Checked = true;
                Assert.Equal(new[] { "Plan.xlsx", "Call list.txt", "Anna notes.txt" }, Rows(pane));
                Assert.Equal(Path.GetDirectoryName(Path.Combine(AppStart.DataFolder, "f", "x")), pane.ItemsControl.lstItems.Items[0].SubItems[2].Text);

                pane.ItemsControl.lstItems.Items[0].Selected = true;
                Assert.Equal("Plan.xlsx", Selected("SelectedItem").CurrentValue);

                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pane.panelBackButton.Controls[0], new object[] { EventArgs.Empty });
                Assert.Equal(results, Rows(pane));
                Assert.Null(Selected("SelectedTopic"));
                Assert.False(pane.panelBackButton.Visible);
            }, "/NOSCAN");
        }

        [Fact]
        public void ContextPanes_ShowTheTopicsOfTheSelectedItem_FromTheRootTopicDown()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                AddAnnaData();
                InfoObjectAkin folder = Add(new InfoObjectAkin(0, "Harbour", null, null, string.Empty, InfoObjectTypes.Topic), Data.GetTopicById(1, 0, 0, false, false, false));
                SearchIndexManager.ContentIndex.AddDocument(Add(NewFile("Budget.txt", string.Empty, 0), folder).InfoObjectId, "Budget for Anna", 150);
                Search(form, "anna");

                TopicsItemsSplitPanelControl content = Pane(form, "ContentSearchResults");
                content.ItemsControl.lstItems.Items.Cast<ListViewItem>().Single(row => row.Text == "Budget.txt").Selected = true;
                Assert.Equal(new[] { "Files" }, Topics(content));
                Assert.Equal("Harbour", content.TopicControl.GetTreeViewTopics().Nodes[0].Nodes.Cast<TreeNode>().Single().Text);

                TopicsItemsSplitPanelControl email = Pane(form, "EmailToFromSearchResults");
                email.ItemsControl.lstItems.Items[0].Selected = true;
                Assert.Equal(new[] { "E-mail" }, Topics(email));
            }, "/NOSCAN");
        }

        [Fact]
        public void ContentSearch_RanksTheWordsStandingClose_First_WhenProximityIsDetected()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                InfoObjectAkin topic = Add(new InfoObjectAkin(0, "Plans", null, null, string.Empty, InfoObjectTypes.Topic), null);
                SearchIndexManager.ContentIndex.AddDocument(Add(NewFile("Far.txt", string.Empty, 0), topic).InfoObjectId, "harbour plans drawn up last year budget", 150);
                SearchIndexManager.ContentIndex.AddDocument(Add(NewFile("Near.txt", string.Empty, 0), topic).InfoObjectId, "harbour budget plans drawn up last year", 150);
                Search(form, "harbour budget");
                Assert.Equal(new[] { "Near.txt", "Far.txt" }, Rows(Pane(form, "ContentSearchResults")));

                Data.WriteDatabaseSettingValueToKey("FuzzyContentDetectProximity", "FALSE");
                Search(form, "harbour budget");
                Assert.Equal(new[] { "Far.txt", "Near.txt" }, Rows(Pane(form, "ContentSearchResults")));
            }, "/NOSCAN");
        }

        [Fact]
        public void Typing_ShowsSuggestionsUnderTheBox_AndTheFirstNames()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                AddAnnaData();

                // The keys pressed while the list shows still go to the box.
                form.txtFindTopics.Focus();
                PressKeys("a");
                Assert.True(WaitFor(() => Application.OpenForms.OfType<SuggestHoverForm>().Any()), "no list");
                PressKeys("nna");
                Assert.Equal("anna", form.txtFindTopics.Text);

                Assert.True(WaitFor(() => Application.OpenForms.OfType<SuggestHoverForm>().Count() == 2 && SuggestionRows(1).Length > 0, 20000), "no suggestions");
                Assert.Contains("Anna Lind", SuggestionRows(0));
                Assert.Contains("Anna Projects", SuggestionRows(0));
                Assert.Equal(new[] { "Anna" }, SuggestionRows(1));
                Assert.Equal(form.txtFindTopics.Parent.PointToScreen(new Point(form.txtFindTopics.Left, form.txtFindTopics.Bottom)), Application.OpenForms.OfType<SuggestHoverForm>().First().Location);
            }, "/NOSCAN");
        }

        [Fact]
        public void SearchSentFromOutside_RunsInTheWindow_AtTheLocationGiven()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                AddAnnaData();
                ServiceEndpointElement endpoint = ((ServicesSection)ConfigurationManager.GetSection("system.serviceModel/services")).Services[0].Endpoints[0];
                ChannelFactory<WCFSharedContracts.IQueryService> factory = new ChannelFactory<WCFSharedContracts.IQueryService>(new NetTcpBinding(endpoint.BindingConfiguration), new EndpointAddress(endpoint.Address));
                Task call = Task.Run(() =>
                {
                    try
                    {
                        factory.CreateChannel().SendSearchQueryToAkinUI("anna", 30, 40);
                    }
                    finally
                    {
                        factory.Abort();
                    }
                });

                Assert.True(WaitFor(() => call.IsCompleted && SearchesDone(form) && Rows(Pane(form, "EmailToFromSearchResults")).Length > 0, 20000), "no results");
                call.Wait();
                Assert.Equal("anna", form.txtFindTopics.Text);
                Assert.Equal(new Point(30, 40), form.Location);
                Assert.Equal(new[] { AnnaEmail }, Rows(Pane(form, "EmailToFromSearchResults")));
            }, "/NOSCAN");
        }

        [Fact]
        public void InitialSearchSwitch_SearchesOnceTheWindowShows_WithTheNamesIndexedAtLoad()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                AddAnnaData();
                Data.SaveDatabaseSettings();
            }, "/NOSCAN");

            AppStart.Run(form =>
            {
                Assert.True(WaitFor(() => SearchesDone(form) && Rows(Pane(form, "EmailToFromSearchResults")).Length > 0, 20000), "no start search");
                Assert.Equal("anna lind", form.txtFindTopics.Text);
                Assert.Equal(new[] { AnnaEmail }, Rows(Pane(form, "EmailToFromSearchResults")));
                Assert.Equal("Anna Lind", Rows(Pane(form, "StrongSearchResults")).First());
            }, "/NOSCAN", "/INITIALSEARCH", "anna lind");
        }

        [Fact]
        public void StoreSearch_AlwaysGivesTopicsAndItems_MostAlikeFirst_ThroughTheFilters()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                AddAnnaData();
                Add(new InfoObjectAkin(0, "Ann Lindqvist", null, null, string.Empty, InfoObjectTypes.Note), null);

                List<SearchResultGeneric> none = DataAccess.Instance.SearchTopicsAndItems("zebra", false, null, null, true, true, true).ToList();
                Assert.Equal(2, none.Count);
                Assert.Empty(none[0].ResultItems.Concat(none[1].ResultItems));

                // Names: the exact one first, the near one after, topics apart; a typo still finds it.
                List<SearchResultGeneric> names = DataAccess.Instance.SearchTopicsAndItems("anna lind", false, null, null, true, true, true).ToList();
                Assert.Equal(new[] { "Anna Lind", "Ann Lindqvist" }, names[1].ResultItems.Select(h => h.OriginalTextualValue).Take(2).ToArray());
                Assert.Empty(DataAccess.Instance.SearchTopicsAndItems("anna", false, null, null, true, false, true).First().ResultItems);
                Assert.Contains("Anna Lind", DataAccess.Instance.SearchTopicsAndItems("ana lindd", false, null, null, true, true, true).Last().ResultItems.Select(h => h.OriginalTextualValue));

                // Keyword tags, and an e-mail by its sender; an exclude filter of e-mails drops it.
                InformationTypesSpecification email = new InformationTypesSpecification(GlobalsAkin.InfoTypesMap);
                email.SetType(GlobalsAkin.Email);
                Assert.Equal(new[] { "Plan.xlsx", "Harbour meeting" }, KeywordHits("anna", null));
                Assert.Equal(new[] { "Plan.xlsx" }, KeywordHits("anna", new SearchFilter(email, GlobalsAkin.InfoTypesMap)));
                Assert.Equal(new[] { "Harbour meeting" }, KeywordHits("bob stone", null));

                // An exclude-extension filter leaves items without an extension alone.
                Assert.Equal(new[] { "Anna Lind", "Ann Lindqvist" }, DataAccess.Instance.SearchTopicsAndItemsCombinedResult("anna lind", new SearchFilter(new InformationTypesSpecification(GlobalsAkin.InfoTypesMap), "TXT,", GlobalsAkin.InfoTypesMap), null)
                    .Select(r => r.ResultInfoObject.CurrentValue).Take(2).ToArray());
            }, "/NOSCAN");
        }

        [Fact]
        public void MultiTermMerge_KeepsWhatEveryTermFound_WithTheMeanScore()
        {
            List<SearchResultGeneric> pairs = new List<SearchResultGeneric> { Hits(1, 0.9), Hits(10, 0.8, 11, 0.6), Hits(1, 0.5, 2, 0.7), Hits(11, 1.0, 12, 0.9, 10, 0.6) };

            List<List<KeyValuePair<uint, double?>>> merged = GlobalFormOperations.IntersectAndMergeMultiQueryTopicItemResponsesSet(pairs);

            Assert.Equal(new[] { 1u }, merged[0].Select(h => h.Key));
            Assert.Equal(0.7, merged[0][0].Value.Value, 6);
            Assert.Equal(new[] { 11u, 10u }, merged[1].Select(h => h.Key));
            Assert.Equal(0.8, merged[1][0].Value.Value, 6);
        }

        /// <summary>
        ///   A topic with three files (written a minute apart), a person, an e-mail from her, and the
        ///   content of two files and the e-mail in the content index.
        /// </summary>
        private static void AddAnnaData()
        {
            InfoObjectAkin topic = Add(new InfoObjectAkin(0, "Anna Projects", null, null, string.Empty, InfoObjectTypes.Topic), null);
            InfoObjectAkin notes = Add(NewFile("Anna notes.txt", string.Empty, -3), topic);
            InfoObjectAkin callList = Add(NewFile("Call list.txt", string.Empty, -2), topic);
            Add(NewFile("Plan.xlsx", "anna,harbour", -1), topic);
            Add(new PersonItem { CurrentValue = "Anna Lind" }, Data.GetTopicById(2, 0, 0, false, false, false));
            InfoObjectAkin email = Add(new EmailItemAkin { CurrentValue = AnnaEmail }, Data.GetTopicById(4, 0, 0, false, false, false));
            SearchIndexManager.ContentIndex.AddDocument(callList.InfoObjectId, "Remember to call Anna about the harbour budget", 150);
            SearchIndexManager.ContentIndex.AddDocument(notes.InfoObjectId, "Shopping: bread, milk", 150);
            SearchIndexManager.ContentIndex.AddDocument(email.InfoObjectId, "Minutes of the harbour meeting", 150);
        }

        private static InfoObjectAkin NewFile(string name, string keyWords, int minutes)
        {
            string path = Path.Combine(AppStart.DataFolder, "f", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            System.IO.File.WriteAllText(path, name);
            System.IO.File.SetLastWriteTime(path, DateTime.Now.AddMinutes(minutes));
            return new InfoObjectAkin(0, name, path, null, keyWords, InfoObjectTypes.File);
        }

        private static InfoObjectAkin Add(InfoObjectAkin obj, InfoObjectAkin topic)
        {
            if (topic != null)
            {
                obj.Relations.Add(new RelationMemberOfTopic(0, RelationTypes.MemberOfTopic, obj, topic, null, false, false, topic.ContextRelationId));
            }
            Data.AddInfoObject(obj);
            return obj;
        }

        private static string[] KeywordHits(string text, SearchFilter exclude)
        {
            return DataAccess.Instance.SearchTopicsAndItems(text, true, exclude, null, true, true, true).Last().ResultItems
                .Select(h => Data.GetObjectByKeyOrId(h.Id, null, 0, false, false).CurrentValue.Split('[')[0].Trim()).ToArray();
        }

        private static SearchResultGeneric Hits(params object[] idScores)
        {
            SearchResultGeneric response = new SearchResultGeneric();
            for (int i = 0; i < idScores.Length; i += 2)
            {
                response.ResultItems.Add(new ClusterItemGenericEvaluation(Convert.ToUInt32(idScores[i]), "v", new CommonAnalytics.Compare.GenericStringCompareResult { Similarity = (double)idScores[i + 1] }));
            }
            return response;
        }

        /// <summary>
        ///   Types the text in the search box, clicks the magnifier and waits for the four searches.
        /// </summary>
        private static void Search(frmMain form, string text)
        {
            form.txtFindTopics.Text = text;
            ((Button)form.Controls.Find("btnSearch", true).Single()).PerformClick();
            Assert.True(WaitFor(() => SearchesDone(form), 20000), "search did not end");
        }

        /// <summary>
        ///   True once no pane shows its searching animation.
        /// </summary>
        private static bool SearchesDone(frmMain form)
        {
            return Enumerable.Range(1, 4).All(i => !form.Controls.Find("searchingGif" + i, true).Single().Visible);
        }

        private static InfoObjectAkin Selected(string field)
        {
            return (InfoObjectAkin)typeof(GlobalsAkin).Assembly.GetType("DorneRix.Akin.Program").GetField(field).GetValue(null);
        }

        private static TopicsItemsSplitPanelControl Pane(frmMain form, string name)
        {
            return (TopicsItemsSplitPanelControl)form.Controls.Find(name, true).Single();
        }

        private static string[] Rows(TopicsItemsSplitPanelControl pane)
        {
            return pane.ItemsControl.lstItems.Items.Cast<ListViewItem>().Select(row => row.Text).ToArray();
        }

        private static string[] Topics(TopicsItemsSplitPanelControl pane)
        {
            return pane.TopicControl.GetTreeViewTopics().Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();
        }

        /// <summary>
        ///   Presses the letters one by one in the control that has the keyboard focus, as the
        ///   display's key events reach it (SendKeys needs the active window of a window manager).
        /// </summary>
        private static void PressKeys(string letters)
        {
            MethodInfo getFocus = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("GetFocus", BindingFlags.NonPublic | BindingFlags.Static);
            foreach (char letter in letters)
            {
                IntPtr focus = (IntPtr)getFocus.Invoke(null, null);
                Control focused = Control.FromChildHandle(focus);
                foreach (Message key in new[] { Message.Create(focus, 0x100, (IntPtr)char.ToUpper(letter), IntPtr.Zero), Message.Create(focus, 0x102, (IntPtr)letter, IntPtr.Zero), Message.Create(focus, 0x101, (IntPtr)char.ToUpper(letter), IntPtr.Zero) })
                {
                    if (focused != null)
                    {
                        typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(focused, new object[] { key });
                    }
                }
                WaitFor(() => false, 100);
            }
        }

        private static string[] SuggestionRows(int hover)
        {
            return Application.OpenForms.OfType<SuggestHoverForm>().ElementAt(hover).SuggestionsListControl.lstItems.Items.Cast<ListViewItem>().Select(row => row.Text).ToArray();
        }
    }
}
