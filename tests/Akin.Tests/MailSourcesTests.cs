using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Configuration;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.SearchIndexes;
using DorneRix.Akin.WCFSharedContracts;
using Xunit;
using static DorneRix.Akin.Tests.TestWindows;

namespace DorneRix.Akin.Tests
{
    /// <summary>
    ///   The mail-client and Evernote sources of a scan (issue 7), with the mail-client stand-in
    ///   pushing a mail store through the program's service and the Evernote stand-in serving an
    ///   export folder.
    /// </summary>
    public class MailSourcesTests
    {
        private const uint ContactsTopic = 2, EmailTopic = 4, EvernoteTopic = 9;

        [Fact]
        public void MailScan_StoresWhatTheMailClientPushes_SearchableByName_UpToTheMostEmails()
        {
            AppStart.DeleteDataFolder();
            string store = Path.Combine(Path.GetTempPath(), "AkinMailStore" + Guid.NewGuid().ToString("N"));
            Write(store, "contacts/alice.txt", "Name: Alice Smith");
            Write(store, "email/1.txt", "Subject: Budget review\nFrom: Alice Smith\nTo: Bob Jones\n\nThe quarterly forecast numbers.");
            Write(store, "email/2.txt", "Subject: Lunch\nFrom: Carol White\n\nSandwiches at noon.");
            Write(store, "email/3.txt", "Subject: Beyond the limit\nFrom: Dan Brown\n\nNot taken.");
            Task<int> mailClient = null;

            AppStart.Run(form =>
            {
                mailClient = Task.Run(() => Stubs.MailClient.Program.Main(new[] { store, ServiceAddress }));
                Assert.True(WaitFor(() => GlobalsAkin.OutlookInstallIsGood, 30000), "the mail client registered");

                ScanResult result = Scan(new ScanSettings { ScanOutlookContacts = true, ScanOutlookEmail = true, MaxNumEmailsToScan = 2, ScanEmailContent = true });
                Assert.True(result.Finished && !result.Error, result.Message);
                Assert.Equal(new[] { "Alice Smith" }, Members(ContactsTopic));
                Assert.Equal(new[] { "Budget review [From: Alice Smith] [To: Bob Jones]", "Lunch [From: Carol White]" }, Members(EmailTopic));

                InfoObjectAkin contact = DataAccess.Instance.SearchTopicsAndItemsCombinedResult("Alice Smith", null, null).First().ResultInfoObject;
                Assert.Equal(InfoObjectTypes.Person, contact.ObjectType);
                InfoObjectAkin email = DataManager.Instance.GetOutlookItemBasedOnEntryId("email/1.txt");
                Assert.Contains(email.InfoObjectId, SearchIndexManager.SearchContentIndex("forecast", null, null, 0, 10, false).Select(hit => hit.DocId));

                // The stand-in is ended before the program, as its Ctrl+C ends it: a call of its polling that
                // waited for the program's thread as that thread ended would never be answered.
                typeof(Stubs.MailClient.Program).GetField("stopping", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
                Assert.True(WaitFor(() => mailClient.IsCompleted));
            }, "/NOSCAN");

            Assert.Equal(0, mailClient.Result);
            Directory.Delete(store, true);
        }

        [Fact]
        public void MailScan_WithoutAMailClientAnswering_ReportsTheSourceNotReachable()
        {
            AppStart.DeleteDataFolder();
            Assert.False(Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Evernote")));
            AppStart.Run(form =>
            {
                DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookCommTimeout", "1");
                DataManager.Instance.WriteDatabaseSettingValueToKey("OutlookCommAttempts", "2");
                ScanResult result = Scan(new ScanSettings { ScanOutlookContacts = true });
                Assert.True(result.Error);
                Assert.Contains("Mail client: The mail client is not reachable: none is registered", result.Message);

                // A registered client that never answers uses up the attempts, then the scan gives up.
                AkinWCFService.QryService.RegisterClientServiceInstance(new ClientServiceInstance { ClientId = "OutlookAddIn" });
                Stopwatch waited = Stopwatch.StartNew();
                result = Scan(new ScanSettings { ScanOutlookContacts = true, ScanEvernote = true });
                Assert.True(waited.Elapsed >= TimeSpan.FromSeconds(2));
                Assert.Contains("Mail client: The mail client is not reachable: it did not answer in 2 attempts of 1 seconds.", result.Message);
                Assert.Contains("Evernote: Evernote is not reachable.", result.Message);
                Assert.Equal(ScanReceiveModes.None, ScanManager.Instance.ScanReceiveMode);
            }, "/NOSCAN");
        }

        [Fact]
        public void EvernoteScan_StoresTheExportedNotesWithTheirContent_UpToTheStoredMostNotes()
        {
            AppStart.DeleteDataFolder();
            string export = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Evernote");
            Write(export, "garden.enex", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><en-export>"
                + "<note><title>Garden plan</title><content><![CDATA[<?xml version=\"1.0\"?><!DOCTYPE en-note SYSTEM \"http://xml.evernote.com/pub/enml2.dtd\">"
                + "<en-note><div>Tomatoes and <b>basil</b> by the fence &amp; more</div></en-note>]]></content></note>"
                + "<note><title>Reading list</title><content><![CDATA[<en-note>Novels for the summer</en-note>]]></content></note></en-export>");
            Write(export, "zz.txt", "Past the most notes");

            AppStart.Run(form =>
            {
                DataManager.Instance.CoreSettings.FuzzyContentEvernote.MaxNumItems = 2;
                ScanResult result = Scan(new ScanSettings { ScanEvernote = true, ScanEvernoteContent = true });
                Assert.True(result.Finished && !result.Error, result.Message);
                Assert.Equal(new[] { "Garden plan", "Reading list" }, Members(EvernoteTopic));

                InfoObjectAkin garden = DataManager.Instance.GetAllMembersOfTopic(DataManager.Instance.GetTopicById(EvernoteTopic, 0, 0, false, false, false), false, true, false, out _, false).First();
                Assert.Equal(new[] { garden.InfoObjectId }, SearchIndexManager.SearchContentIndex("basil", null, null, 0, 10, false).Select(hit => hit.DocId));

                // A second scan finds the same notes and adds none.
                Scan(new ScanSettings { ScanEvernote = true });
                Assert.Equal(2, Members(EvernoteTopic).Count);
            }, "/NOSCAN");
            Directory.Delete(export, true);
        }

        private static string ServiceAddress
        {
            get { return ((ServicesSection)ConfigurationManager.GetSection("system.serviceModel/services")).Services[0].Endpoints[0].Address.ToString(); }
        }

        /// <summary>
        ///   Runs the scan through the scan manager and returns its outcome, pumping the UI meanwhile.
        /// </summary>
        private static ScanResult Scan(ScanSettings settings)
        {
            ScanResult outcome = null;
            ScanCompletedDelegate completed = result => outcome = result;
            ScanManager.Instance.ScanCompletedCallBack += completed;
            try
            {
                Assert.True(ScanManager.Instance.StartNewScan(settings, true, true).Started);
                Assert.True(WaitFor(() => outcome != null, 30000), "the scan ended");
            }
            finally
            {
                ScanManager.Instance.ScanCompletedCallBack -= completed;
            }
            return outcome;
        }

        private static List<string> Members(uint rootTopicId)
        {
            InfoObjectAkin topic = DataManager.Instance.GetTopicById(rootTopicId, 0, 0, false, false, false);
            return DataManager.Instance.GetAllMembersOfTopic(topic, false, true, false, out _, false).Select(m => m.CurrentValue).ToList();
        }

        private static void Write(string folder, string relativePath, string text)
        {
            string path = Path.Combine(folder, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }
    }
}
