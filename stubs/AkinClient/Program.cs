// Stand-in for the program's outside clients: the mail-client add-in and the editor client that talk to
// the program's WCF service (DorneRix.Akin.WCFAkinService.QueryService). Each command calls one service
// operation on the endpoint of App.config and prints the answer; "listen" plays a client that hosts its own
// endpoint to hear of the item and topic selected in the program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Stubs.AkinClient
{
    internal static class Program
    {
        private const string Usage = @"AkinClient <command> [arguments]
  search <text> [x y]                      send a search to the main window (SendSearchQueryToAkinUI)
  show                                     show the main window (ShowAkin)
  add-email <subject> [topicId ctxRelId [entryId]]   add an e-mail to a topic, or to the selected one
                                           (AddEmailItemToTopic)
  object <id> [ctxRelId]                   GetInfoObjectById
  item <filePath|-> [entryId]              GetAkinItem
  topic <id> <ctxRelId>                    GetTopicById
  topics [root]                            GetTopicsFiltered
  child-topics <parentCtxRelId> <path>     GetChildTopics
  members <topicId> <ctxRelId> [items]     GetAllMembersOfTopic
  uncategorized                            GetNonCategorizedItems
  relations <id>                           GetAllRelationsForObject
  first-relation <id>                      GetFirstRelationForObject
  context-relation <id> <ctxRelId>         GetContextRelationForObject
  root-topic <id>                          GetRootTopic of the object's first relation
  addresses|email-addresses|phones <id> <ctxRelId>   GetAll...ForPersonOrOrg
  find <text>                              SearchTopicsAndItems
  update <id> <ctxRelId> <newName>         UpdateInfoObject (rename)
  associate <id> <ctxRelId> <topicId> <topicCtxRelId> [move]   AssociateObject
  recent <id> <ctxRelId>                   AddRecentObject
  open <id> <ctxRelId>                     OpenItemInAkin
  sticky <id> <ctxRelId> <x> <y>           AddObjectToStickySurfaceAtLocation
  clear-drag                               ClearDragSurface
  open-item <key> <id> <ctxRelId>          RegisterOpenItem;  close-item <key>: UnregisterOpenItem
  next-composite                           GetNextCompositeDocumentToCreate
  scan-mode                                GetScanReceiveMode
  progress <count> <name>                  NotifyOutlookScanProgress
  subscan-complete                         NotifyOutlookSubScanComplete
  kick-scan                                KickOffAutomatedScan
  cache-ready                              NotifyNewEmailCacheFileReady
  listen <clientId> <port> <seconds>       register with an own endpoint and print the selections heard
  unregister <clientId>                    UnregisterClientServiceInstance";

        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine(Usage);
                return 2;
            }

            ChannelFactory<IQueryService> factory = new ChannelFactory<IQueryService>("AkinQueryService");
            try
            {
                IQueryService service = factory.CreateChannel();
                Run(service, args[0], args.Skip(1).ToArray());
                ((ICommunicationObject)service).Close();
                return 0;
            }
            catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException || ex is SocketException)
            {
                // Mono reports a program that is not running as a bare SocketException.
                Console.WriteLine("error: " + ex.Message);
                factory.Abort();
                return 1;
            }
        }

        private static void Run(IQueryService service, string command, string[] a)
        {
            switch (command)
            {
                case "search":
                    service.SendSearchQueryToAkinUI(a[0], a.Length > 2 ? int.Parse(a[1]) : 0, a.Length > 2 ? int.Parse(a[2]) : 0);
                    Console.WriteLine("search sent");
                    break;
                case "show":
                    service.ShowAkin();
                    Console.WriteLine("shown");
                    break;
                case "add-email":
                    InfoObjectAkin topic = a.Length > 2 ? service.GetInfoObjectById(uint.Parse(a[1]), uint.Parse(a[2])) : null;
                    Print(service.AddEmailItemToTopic(topic, new EmailItemAkin { CurrentValue = a[0], OutlookEntryId = a.Length > 3 ? a[3] : null }));
                    break;
                case "object":
                    Print(service.GetInfoObjectById(uint.Parse(a[0]), a.Length > 1 ? uint.Parse(a[1]) : 0));
                    break;
                case "item":
                    Print(service.GetAkinItem(a[0] == "-" ? null : a[0], a.Length > 1 ? a[1] : null));
                    break;
                case "topic":
                    Print(service.GetTopicById(uint.Parse(a[0]), uint.Parse(a[1]), 0, false, true));
                    break;
                case "topics":
                    Print(service.GetTopicsFiltered(null, a.Length > 0 && a[0] == "root"));
                    break;
                case "child-topics":
                    Print(service.GetChildTopics(uint.Parse(a[0]), false, a[1]));
                    break;
                case "members":
                    InfoObjectAkin newTopicInst;
                    Print(service.GetAllMembersOfTopic(Get(service, a, 0), false, a.Length > 2 && a[2] == "items", false, out newTopicInst));
                    break;
                case "uncategorized":
                    Print(service.GetNonCategorizedItems());
                    break;
                case "relations":
                    Print(service.GetAllRelationsForObject(uint.Parse(a[0])));
                    break;
                case "first-relation":
                    Print(service.GetFirstRelationForObject(uint.Parse(a[0])));
                    break;
                case "context-relation":
                    Print(service.GetContextRelationForObject(uint.Parse(a[0]), uint.Parse(a[1])));
                    break;
                case "root-topic":
                    Print(service.GetRootTopic(service.GetFirstRelationForObject(uint.Parse(a[0]))));
                    break;
                case "addresses":
                    Print(service.GetAllAddressesForPersonOrOrg(Get(service, a, 0)));
                    break;
                case "email-addresses":
                    Print(service.GetAllEmailAddressesForPersonOrOrg(Get(service, a, 0)));
                    break;
                case "phones":
                    Print(service.GetAllPhoneNumbersForPersonOrOrg(Get(service, a, 0)));
                    break;
                case "find":
                    Print(service.SearchTopicsAndItems(a[0], null, null, false, true, true, true));
                    break;
                case "update":
                    InfoObjectAkin renamed = Get(service, a, 0);
                    renamed.CurrentValue = a[2];
                    Print(service.UpdateInfoObject(renamed, ToDoDeadlineTypes.UnscheduledTodo, true, false, false));
                    break;
                case "associate":
                    Print(service.AssociateObject(Get(service, a, 0), Get(service, a, 2), a.Length > 4 && a[4] == "move", false, false));
                    break;
                case "recent":
                    service.AddRecentObject(Get(service, a, 0));
                    Console.WriteLine("added to recent objects");
                    break;
                case "open":
                    service.OpenItemInAkin(Get(service, a, 0));
                    Console.WriteLine("opened");
                    break;
                case "sticky":
                    service.AddObjectToStickySurfaceAtLocation(Get(service, a, 0), int.Parse(a[2]), int.Parse(a[3]));
                    Console.WriteLine("dropped");
                    break;
                case "clear-drag":
                    service.ClearDragSurface();
                    Console.WriteLine("drag surface cleared");
                    break;
                case "open-item":
                    service.RegisterOpenItem(a[0], Get(service, a, 1));
                    Console.WriteLine("open item registered");
                    break;
                case "close-item":
                    service.UnregisterOpenItem(a[0]);
                    Console.WriteLine("open item removed");
                    break;
                case "next-composite":
                    Print(service.GetNextCompositeDocumentToCreate());
                    break;
                case "scan-mode":
                    Console.WriteLine(service.GetScanReceiveMode());
                    break;
                case "progress":
                    service.NotifyOutlookScanProgress(int.Parse(a[0]), a[1]);
                    Console.WriteLine("progress sent");
                    break;
                case "subscan-complete":
                    service.NotifyOutlookSubScanComplete(new OutlookIndexingResult());
                    Console.WriteLine("sub-scan complete sent");
                    break;
                case "kick-scan":
                    service.KickOffAutomatedScan();
                    Console.WriteLine("automated scan requested");
                    break;
                case "cache-ready":
                    service.NotifyNewEmailCacheFileReady();
                    Console.WriteLine("e-mail cache file reported ready");
                    break;
                case "listen":
                    Listen(service, a[0], int.Parse(a[1]), int.Parse(a[2]));
                    break;
                case "unregister":
                    service.UnregisterClientServiceInstance(a[0]);
                    Console.WriteLine("unregistered");
                    break;
                default:
                    Console.WriteLine(Usage);
                    break;
            }
        }

        /// <summary>
        ///   The object named by the id and context relation id at a[i], a[i + 1], as the program has it.
        /// </summary>
        private static InfoObjectAkin Get(IQueryService service, string[] a, int i)
        {
            return service.GetInfoObjectById(uint.Parse(a[i]), uint.Parse(a[i + 1]));
        }

        /// <summary>
        ///   Hosts this client's own endpoint, registers it, prints what the program sends for the given
        ///   time, then unregisters.
        /// </summary>
        private static void Listen(IQueryService service, string clientId, int port, int seconds)
        {
            string address = "net.tcp://127.0.0.1:" + port + "/AkinClient";
            ServiceHost host = new ServiceHost(new SelectionListener());
            host.AddServiceEndpoint(typeof(ISatelliteClientService), new NetTcpBinding(SecurityMode.None), address);
            host.Open();
            service.RegisterClientServiceInstance(new ClientServiceInstance { ClientId = clientId, EndpointAddress = address });
            Console.WriteLine("registered " + clientId + " at " + address);
            Thread.Sleep(TimeSpan.FromSeconds(seconds));
            service.UnregisterClientServiceInstance(clientId);
            host.Close();
            Console.WriteLine("unregistered " + clientId);
        }

        /// <summary>
        ///   Prints null as "(none)", a collection one element a line, and an object as its type and the
        ///   simple values of its public properties.
        /// </summary>
        private static void Print(object value)
        {
            IEnumerable list = value as IEnumerable;
            if (list != null)
            {
                int count = 0;
                foreach (object element in list)
                {
                    Print(element);
                    count++;
                }
                Console.WriteLine(count + " result(s)");
                return;
            }
            Console.WriteLine(Describe(value));
        }

        internal static string Describe(object value)
        {
            if (value == null)
            {
                return "(none)";
            }

            List<string> parts = new List<string> { value.GetType().Name };
            foreach (PropertyInfo property in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                Type type = property.PropertyType;
                if (property.GetIndexParameters().Length == 0 && (type.IsPrimitive || type.IsEnum || type == typeof(string)))
                {
                    try
                    {
                        parts.Add(property.Name + "=" + property.GetValue(value));
                    }
                    catch (TargetInvocationException)
                    {
                    }
                }
            }
            return string.Join(" ", parts);
        }
    }

    /// <summary>
    ///   This client's own endpoint: prints the item and topic the program reports as selected.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class SelectionListener : ISatelliteClientService
    {
        public void NotifyAkinItemSelection(InfoObjectAkin item)
        {
            Console.WriteLine("selected item: " + Program.Describe(item));
        }

        public void NotifyAkinTopicSelection(InfoObjectAkin topic)
        {
            Console.WriteLine("selected topic: " + Program.Describe(topic));
        }
    }
}
