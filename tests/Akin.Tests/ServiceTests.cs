using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Configuration;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.ProcessManagement;
using DorneRix.Akin.WCFAkinService;
using DorneRix.Akin.WCFSharedContracts;
using Xunit;
using static DorneRix.Akin.Tests.TestWindows;

namespace DorneRix.Akin.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void ClientCall_ReachesTheRunningProgram_AndTheServiceClosesAtExit()
        {
            AppStart.Run(form =>
            {
                DragSurfaces.CurrentDragSurfaceMouseIsOver = form.Controls.Find("panelResults", true).Single().Controls.OfType<TopicsItemsSplitPanelControl>().First().ItemsControl;
                Call(service => service.ClearDragSurface());
                Assert.Null(DragSurfaces.CurrentDragSurfaceMouseIsOver);

                form.Visible = false;
                Call(service => service.ShowAkin());
                Assert.True(form.Visible);

                Assert.Empty(AkinWCFService.GetRegisteredOpenItems());
                Call(service => service.RegisterOpenItem("Web.doc", service.GetInfoObjectById(8, 8)));
                Assert.Equal("Web", AkinWCFService.GetRegisteredOpenItems().Single().CurrentValue);
                Call(service => service.UnregisterOpenItem("Web.doc"));
                Assert.Empty(AkinWCFService.GetRegisteredOpenItems());

                AkinWCFService.EnqueueCompositeDocumentToCreate(new List<InfoObjectAkin>());
                Assert.NotNull(Call(service => service.GetNextCompositeDocumentToCreate()));
                Assert.Null(Call(service => service.GetNextCompositeDocumentToCreate()));
            }, "/NOSCAN");

            Assert.Null(AkinWCFService.Host);
            Assert.Null(AkinWCFService.QryService);
        }

        [Fact]
        public void StickyDropFromAClient_OpensASurfaceOfTheWindowsThread_ShowingTheItem()
        {
            AppStart.Run(form =>
            {
                DragSurfaces.CurrentDragSurfaceMouseIsOver = null;
                Call(service => service.AddObjectToStickySurfaceAtLocation(service.GetInfoObjectById(8, 8), 300, 300));
                StickySurfaceForm sticky = Application.OpenForms.OfType<StickySurfaceForm>().Single();
                Assert.False(sticky.InvokeRequired);
                Assert.True(sticky.Visible);
                Assert.Equal("Web", Find<ItemsListControl>(sticky, "playlistItems").lstItems.Items.Cast<ListViewItem>().Single().Text);
                sticky.Close();
            }, "/NOSCAN");
        }

        [Fact]
        public void ClientAddsAnEmailToATopic_AndFindsItAmongTheTopicsMembers()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                AddAkinItemResult result = Call(service => service.AddEmailItemToTopic(service.GetTopicById(4, 4, 0, false, true),
                                                                                       new EmailItemAkin { CurrentValue = "Q3 plan", OutlookEntryId = "ENTRY-1" }));
                Assert.True(result.Success);
                Assert.Equal("E-mail", result.CurrentSelectedTopic.CurrentValue);

                InfoObjectAkin newTopicInst;
                ICollection<InfoObjectAkin> members = Call(service => service.GetAllMembersOfTopic(service.GetTopicById(4, 4, 0, false, true), false, true, false, out newTopicInst));
                InfoObjectAkin email = members.Single();
                Assert.True(email is EmailItemAkin);
                Assert.Equal(@"E-mail\Q3 plan", email.ContextPath);
                Assert.Equal(email.InfoObjectId, Call(service => service.GetAkinItem(null, "ENTRY-1")).InfoObjectId);

                // With no topic given and none selected in the window, the e-mail is not stored.
                form.SetSelectedTopic(null);
                result = Call(service => service.AddEmailItemToTopic(null, new EmailItemAkin { CurrentValue = "Lost" }));
                Assert.False(result.Success);
                Assert.Contains("no topic currently selected", result.Message);
            }, "/NOSCAN");
        }

        [Fact]
        public void RegisteredClient_HearsOfTheSelectedTopic_AndAnUnreachableOneIsDropped()
        {
            AppStart.Run(form =>
            {
                string address = "net.tcp://127.0.0.1:" + FreePort() + "/TestClient";
                SelectionRecorder recorder = new SelectionRecorder();
                ServiceHost clientHost = new ServiceHost(recorder);
                clientHost.AddServiceEndpoint(typeof(ISatelliteClientService), new NetTcpBinding(SecurityMode.None), address);
                clientHost.Open();

                Call(service => service.RegisterClientServiceInstance(new ClientServiceInstance { ClientId = "editor", EndpointAddress = address }));
                Call(service => service.RegisterClientServiceInstance(new ClientServiceInstance { ClientId = "gone", EndpointAddress = "net.tcp://127.0.0.1:" + FreePort() + "/Gone" }));
                Assert.Equal(new[] { "editor", "gone" }, AkinWCFService.GetRegisteredClientServiceInstances().Keys.OrderBy(k => k).ToArray());

                form.SetSelectedTopic(null);
                Assert.True(WaitFor(() => recorder.TopicNotified.WaitOne(0), 30000), "notified");
                Assert.True(WaitFor(() => !AkinWCFService.GetRegisteredClientServiceInstances().ContainsKey("gone"), 30000), "dropped");
                Assert.True(AkinWCFService.GetRegisteredClientServiceInstances().ContainsKey("editor"));

                Call(service => service.UnregisterClientServiceInstance("editor"));
                Assert.Empty(AkinWCFService.GetRegisteredClientServiceInstances());
                clientHost.Close();
            }, "/NOSCAN");
        }

        [Fact]
        public void CancelWCFOperations_RefusesPushesUntilANewScanSynchronizer_AndReturnsThePass()
        {
            QueryService service = new QueryService(false);
            int handled = 0;
            service.AppOperationHandlerAddNewEmailForIndexing += email => ++handled > 0;
            ProcessSynchronizer synchronizer = new ProcessSynchronizer();
            service.ScanProcessSynchronizer = synchronizer;
            synchronizer.PassToPartner();

            Assert.True(service.AddNewEmailForIndexing(null));
            service.CancelWCFOperations();
            Assert.False(service.AddNewEmailForIndexing(null));
            Assert.Equal(1, handled);
            Assert.Equal(ProcessSyncType.OwnPass, synchronizer.ProcessSyncType);
            Assert.True(synchronizer.WaitForPass(TimeSpan.Zero));

            service.ScanProcessSynchronizer = new ProcessSynchronizer();
            Assert.True(service.AddNewEmailForIndexing(null));
            Assert.Equal(2, handled);
        }

        [Fact]
        public void SubScanComplete_GivesThePassBack_AndExitDropsClientsItemsAndQueue()
        {
            QueryService service = new QueryService(false);
            ProcessSynchronizer synchronizer = new ProcessSynchronizer();
            service.ScanProcessSynchronizer = synchronizer;
            synchronizer.PassToPartner();
            Assert.False(synchronizer.WaitForPass(TimeSpan.Zero));

            service.NotifyOutlookSubScanComplete(null);
            Assert.Equal(ProcessSyncType.OwnPass, synchronizer.ProcessSyncType);

            service.RegisterClientServiceInstance(new ClientServiceInstance { ClientId = "mail" });
            service.RegisterOpenItem("doc", null);
            service.CreateCompositeDocQueue.Enqueue(new List<InfoObjectAkin>());
            service.ApplicationExitHandler(null, null);
            Assert.Empty(service.RegisteredClientServiceInstances);
            Assert.Empty(service.RegisteredOpenItems);
            Assert.Null(service.GetNextCompositeDocumentToCreate());
        }

        /// <summary>
        ///   Calls the running program's service through a channel on its configured endpoint, off the
        ///   UI thread, while the UI thread keeps pumping.
        /// </summary>
        private static T Call<T>(Func<IQueryService, T> call)
        {
            ServiceEndpointElement endpoint = ((ServicesSection)ConfigurationManager.GetSection("system.serviceModel/services")).Services[0].Endpoints[0];
            NetTcpBinding binding = new NetTcpBinding(endpoint.BindingConfiguration) { OpenTimeout = TimeSpan.FromSeconds(10), SendTimeout = TimeSpan.FromSeconds(10) };
            Task<T> task = Task.Run(() =>
            {
                // Under Mono a connection now and then gets no answer: a call that timed out is made once more.
                for (int attempt = 1; ; attempt++)
                {
                    ChannelFactory<IQueryService> factory = new ChannelFactory<IQueryService>(binding, new EndpointAddress(endpoint.Address));
                    try
                    {
                        return call(factory.CreateChannel());
                    }
                    catch (TimeoutException) when (attempt < 2)
                    {
                    }
                    finally
                    {
                        factory.Abort();
                    }
                }
            });
            Assert.True(WaitFor(() => task.IsCompleted, 30000));
            return task.Result;
        }

        private static void Call(Action<IQueryService> call)
        {
            Call(service =>
            {
                call(service);
                return true;
            });
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        private class SelectionRecorder : ISatelliteClientService
        {
            public readonly ManualResetEvent TopicNotified = new ManualResetEvent(false);

            public void NotifyAkinItemSelection(InfoObjectAkin item)
            {
            }

            public void NotifyAkinTopicSelection(InfoObjectAkin topic)
            {
                TopicNotified.Set();
            }
        }
    }
}
