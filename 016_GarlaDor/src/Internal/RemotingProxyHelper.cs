using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Brimeto.Remoting;

namespace GarlaDor.Internal
{
    /// <summary>
    /// Gives the API its connection to the host application: inside the application the real object
    /// itself, elsewhere a proxy of the object the application publishes on the channel.
    /// </summary>
    public static class RemotingProxyHelper
    {
        private static readonly Dictionary<string, RemotingService> Clients = new Dictionary<string, RemotingService>();
        private static RemotingProxyFactory factory;

        /// <summary>
        /// In a domain that runs a plug-in: the loading domain's factory, which then makes every
        /// instance asked for here.
        /// </summary>
        public static void SetRemotingProxyFactory(RemotingProxyFactory remotingProxyFactory)
        {
            factory = remotingProxyFactory;
        }

        /// <summary>
        /// Inside the application a new T; elsewhere a proxy of the I published on the channel (one
        /// connection per channel). Throws a RemotingException when no one serves the channel.
        /// </summary>
        public static I CreateNewInstance<I, T>(string channelName) where T : MarshalByRefObject, I, new() where I : class
        {
            if (factory != null && !ReferenceEquals(factory, RemotingProxyFactory.Default))
            {
                return factory.CreateNewInstance<I, T>(channelName);
            }
            if (IsTsProcess())
            {
                return new T();
            }

            RemotingService client;
            lock (Clients)
            {
                if (!Clients.TryGetValue(channelName, out client))
                {
                    client = RemotingService.Connect(channelName);
                    Clients[channelName] = client;
                }
            }
            return client.GetProxy<I>();
        }

        /// <summary>
        /// True on a thread that runs a form's message loop: a call from there must keep the loop
        /// running while it waits, so it goes through FormWrapperFunctionality.
        /// </summary>
        public static bool IsFormWrapperRequired()
        {
            return Application.MessageLoop;
        }

        /// <summary>True inside the host application's own process.</summary>
        public static bool IsTsProcess()
        {
            return Process.GetCurrentProcess().ProcessName.Equals("garlador", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>Closes every connection made by CreateNewInstance.</summary>
        public static void DisposeService()
        {
            lock (Clients)
            {
                foreach (RemotingService client in Clients.Values)
                {
                    client.Dispose();
                }
                Clients.Clear();
            }
        }
    }
}
