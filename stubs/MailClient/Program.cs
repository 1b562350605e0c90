// Stand-in for the mail client with the program's add-in (Outlook), which cannot run here. It registers with the
// program's service as "OutlookAddIn" and, whenever the program listens (GetScanReceiveMode), pushes the items
// of a mail store folder through the service (AddNew...ForIndexing in batches, NotifyOutlookScanProgress after
// each batch, NotifyOutlookSubScanComplete at the end), or for EmailCache writes the program's e-mail cache file
// (AkinData/OLCONTDMP.akn under the home folder: one line per item, its entry id, a tab and its text).
//
// The mail store: the folders contacts, gal (global address list), calendar, tasks, notes and email (the e-mail
// of the default account); accounts/<name> holds the e-mail of each further account, and the "Deleted Items"
// folder of an account its deleted e-mail. Each file is one item: header lines "Key: value", a blank line, then
// the item's text. Name or Subject is the item's name (else the file name); From and To are an e-mail's sender
// and receivers, several separated by ';'. An item's entry id is its path in the store.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Stubs.MailClient
{
    public static class Program
    {
        private const string ClientId = "OutlookAddIn";

        private const int BatchSize = 50;

        private static volatile bool stopping;

        /// <summary>
        ///   MailClient &lt;mail store folder&gt; [service address]: serves the program until its service
        ///   goes away (exit code 1) or Ctrl+C (exit code 0, unregistered).
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("MailClient <mail store folder> [service address]");
                return 2;
            }

            string address = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["AkinQueryService"];
            ChannelFactory<IQueryService> factory = new ChannelFactory<IQueryService>(new NetTcpBinding(SecurityMode.None), address);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stopping = true;
            };
            try
            {
                IQueryService service = factory.CreateChannel();
                service.RegisterClientServiceInstance(new ClientServiceInstance { ClientId = ClientId });
                Console.WriteLine("registered as " + ClientId + " at " + address);
                while (!stopping)
                {
                    ScanReceiveModes mode = service.GetScanReceiveMode();
                    if (mode == ScanReceiveModes.None)
                    {
                        Thread.Sleep(500);
                        continue;
                    }

                    Console.WriteLine("serving " + mode);
                    Serve(service, args[0], mode);
                    service.NotifyOutlookSubScanComplete(new OutlookIndexingResult());
                }
                service.UnregisterClientServiceInstance(ClientId);
                factory.Close();
                return 0;
            }
            catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException || ex is SocketException)
            {
                // Mono reports a service that is not there as a bare SocketException.
                Console.WriteLine("the program's service is gone: " + ex.Message);
                factory.Abort();
                return 1;
            }
        }

        private static void Serve(IQueryService service, string store, ScanReceiveModes mode)
        {
            switch (mode & ~(ScanReceiveModes.AllAccounts | ScanReceiveModes.DeletedItems))
            {
                case ScanReceiveModes.Contacts:
                    Push<InfoObjectAkin>(service, store, Files(store, "contacts"), item => new PersonItem(), service.AddNewContactsForIndexing);
                    break;
                case ScanReceiveModes.GlobalAddressList:
                    Push<InfoObjectAkin>(service, store, Files(store, "gal"), item => new PersonItem(), service.AddNewContactsForIndexing);
                    break;
                case ScanReceiveModes.Calendar:
                    Push(service, store, Files(store, "calendar"), item => new EventItem(), service.AddNewCalendarEventsForIndexing);
                    break;
                case ScanReceiveModes.Tasks:
                    Push(service, store, Files(store, "tasks"), item => new TaskItem(), service.AddNewTasksForIndexing);
                    break;
                case ScanReceiveModes.Notes:
                    Push(service, store, Files(store, "notes"), item => new NoteItem(), service.AddNewNotesForIndexing);
                    break;
                case ScanReceiveModes.Email:
                    Push(service, store, EmailFiles(store, mode), NewEmail, service.AddNewEmailsForIndexing);
                    break;
                case ScanReceiveModes.EmailCache:
                    string cacheFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "AkinData", "OLCONTDMP.akn");
                    IEnumerable<string> files = EmailFiles(store, mode).Concat(Files(store, "calendar")).Concat(Files(store, "tasks")).Concat(Files(store, "notes"));
                    File.WriteAllLines(cacheFile, files.Select(file => MailItem.Read(store, file)).Select(item => item.EntryId + "\t" + item.Text));
                    break;
            }
        }

        /// <summary>
        ///   Sends the items of the files in batches, each followed by a progress report.
        /// </summary>
        private static void Push<T>(IQueryService service, string store, IEnumerable<string> files, Func<MailItem, T> create, Func<ICollection<T>, bool> send)
            where T : InfoObjectAkin
        {
            int sent = 0;
            List<MailItem> items = files.Select(file => MailItem.Read(store, file)).ToList();
            for (int i = 0; i < items.Count; i += BatchSize)
            {
                List<T> batch = new List<T>();
                foreach (MailItem item in items.Skip(i).Take(BatchSize))
                {
                    T value = create(item);
                    value.CurrentValue = value.CurrentValue ?? item.Name;
                    value.OutlookEntryId = item.EntryId;
                    batch.Add(value);
                }
                send(batch);
                sent += batch.Count;
                service.NotifyOutlookScanProgress(sent, batch[batch.Count - 1].CurrentValue);
            }
        }

        /// <summary>
        ///   An e-mail named by its subject with "[From: ...]" and "[To: ...]" markers, tagged with the
        ///   names of its sender and receivers.
        /// </summary>
        private static EmailItemAkin NewEmail(MailItem item)
        {
            string from = item.Header("From"), to = item.Header("To");
            IEnumerable<string> parties = (from + ";" + to).Split(';').Select(p => p.Trim()).Where(p => p.Length > 0);
            return new EmailItemAkin
            {
                CurrentValue = item.Name + (from == null ? string.Empty : " [From: " + from + "]") + (to == null ? string.Empty : " [To: " + to + "]"),
                KeyWords = string.Join(",", parties)
            };
        }

        /// <summary>
        ///   The e-mail files of the default account, with AllAccounts of every account, with
        ///   DeletedItems their deleted e-mail too.
        /// </summary>
        private static IEnumerable<string> EmailFiles(string store, ScanReceiveModes mode)
        {
            List<string> accounts = new List<string> { Path.Combine(store, "email") };
            string otherAccounts = Path.Combine(store, "accounts");
            if ((mode & ScanReceiveModes.AllAccounts) != 0 && Directory.Exists(otherAccounts))
            {
                accounts.AddRange(Directory.GetDirectories(otherAccounts).OrderBy(a => a, StringComparer.Ordinal));
            }

            foreach (string account in accounts)
            {
                foreach (string file in Files(account, ".").Concat((mode & ScanReceiveModes.DeletedItems) != 0 ? Files(account, "Deleted Items") : new string[0]))
                {
                    yield return file;
                }
            }
        }

        private static IEnumerable<string> Files(string parent, string folder)
        {
            string path = Path.Combine(parent, folder);
            return Directory.Exists(path) ? Directory.GetFiles(path).OrderBy(f => f, StringComparer.Ordinal) : Enumerable.Empty<string>();
        }

        /// <summary>
        ///   One item file of the store: its headers and text.
        /// </summary>
        private class MailItem
        {
            private readonly Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            public string EntryId { get; private set; }

            public string Name { get; private set; }

            public string Text { get; private set; }

            public static MailItem Read(string store, string file)
            {
                MailItem item = new MailItem();
                string[] lines = File.ReadAllLines(file);
                int i = 0;
                for (; i < lines.Length && lines[i].Trim().Length > 0; i++)
                {
                    int colon = lines[i].IndexOf(':');
                    if (colon > 0)
                    {
                        item.headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
                    }
                }

                item.EntryId = Path.GetFullPath(file).Substring(Path.GetFullPath(store).TrimEnd('/', '\\').Length + 1).Replace('\\', '/');
                item.Name = item.Header("Subject") ?? item.Header("Name") ?? Path.GetFileNameWithoutExtension(file);
                item.Text = string.Join(" ", lines.Skip(i + 1).Select(l => l.Replace('\t', ' ').Trim()).Where(l => l.Length > 0));
                return item;
            }

            public string Header(string key)
            {
                string value;
                return this.headers.TryGetValue(key, out value) ? value : null;
            }
        }
    }
}
