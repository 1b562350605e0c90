using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.SatelliteClients
{
    /// <summary>
    ///   Tells the registered satellite clients that named an endpoint of their own of the item and
    ///   topic selected in the program. The calls run off the UI thread; a client that cannot be
    ///   reached is dropped from the registered clients (Mono reports a refused connection as a bare
    ///   SocketException).
    /// </summary>
    public static class SatelliteClientManager
    {
        /// <summary>
        ///   Sends the selected item (null when cleared) to every client with an endpoint.
        /// </summary>
        public static void NotifyClientsOfAkinItemSelection(InfoObjectAkin item)
        {
            NotifyClients(client => client.NotifyAkinItemSelection(item));
        }

        /// <summary>
        ///   Sends the selected topic (null when cleared) to every client with an endpoint.
        /// </summary>
        public static void NotifyClientsOfAkinTopicSelection(InfoObjectAkin topic)
        {
            NotifyClients(client => client.NotifyAkinTopicSelection(topic));
        }

        private static void NotifyClients(Action<ISatelliteClientService> notify)
        {
            Dictionary<string, ClientServiceInstance> registered = AkinWCFService.GetRegisteredClientServiceInstances();
            if (registered == null)
            {
                return;
            }

            List<ClientServiceInstance> clients;
            lock (registered)
            {
                clients = new List<ClientServiceInstance>(registered.Values);
            }

            foreach (ClientServiceInstance client in clients)
            {
                if (!string.IsNullOrEmpty(client.EndpointAddress))
                {
                    Task.Run(() => Notify(registered, client, notify));
                }
            }
        }

        private static void Notify(Dictionary<string, ClientServiceInstance> registered, ClientServiceInstance client, Action<ISatelliteClientService> notify)
        {
            ChannelFactory<ISatelliteClientService> factory = new ChannelFactory<ISatelliteClientService>(new NetTcpBinding(SecurityMode.None), client.EndpointAddress);
            try
            {
                ISatelliteClientService channel = factory.CreateChannel();
                notify(channel);
                ((ICommunicationObject)channel).Close();
                factory.Close();
            }
            catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException || ex is SocketException)
            {
                factory.Abort();
                lock (registered)
                {
                    ClientServiceInstance current;
                    if (registered.TryGetValue(client.ClientId, out current) && current == client)
                    {
                        registered.Remove(client.ClientId);
                    }
                }
                FileOperationsCommon.TraceException(ex, "SatelliteClientManager.Notify", client.ClientId, false, GlobalsAkin.ProductVersion);
            }
        }
    }
}
