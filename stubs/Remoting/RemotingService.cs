// Stands in for the remoting library's service: serves published objects on a named local channel and connects to them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Ipc;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies.Impl;
using Brimeto.Remoting.Proxies;

namespace Brimeto.Remoting
{
    /// <summary>
    /// Serves objects on a channel. Published interfaces are found by name by the other side; objects
    /// passed by reference are registered on this process's own service and reached back through it.
    /// </summary>
    public sealed class RemotingService : IDisposable
    {
        private const int ResolveCommand = 0;
        private static readonly object LocalLock = new object();
        private static readonly Dictionary<string, RemotingService> Served = new Dictionary<string, RemotingService>();
        private static readonly Dictionary<string, object> ProxyCache = new Dictionary<string, object>();
        private static RemotingService local;

        private readonly TcpListener listener;
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private readonly Dictionary<string, KeyValuePair<Type, Func<object>>> published = new Dictionary<string, KeyValuePair<Type, Func<object>>>();
        private readonly Dictionary<string, int> publishedIds = new Dictionary<string, int>();
        private readonly Dictionary<int, object> targets = new Dictionary<int, object>();
        private readonly ConditionalWeakTable<object, object> ids = new ConditionalWeakTable<object, object>();
        private int lastId;
        private bool disposed;

        private RemotingService(string channelName, bool serve)
        {
            ChannelName = channelName;
            if (!serve)
            {
                return;
            }
            listener = Channel.Listen(channelName);
            lock (Served)
            {
                Served[channelName] = this;
            }
            new Thread(Accept) { IsBackground = true, Name = "Remoting " + channelName }.Start();
        }

        internal string ChannelName { get; }

        /// <summary>This process's own service, made at first need, that serves objects passed by reference.</summary>
        internal static RemotingService Local
        {
            get
            {
                lock (LocalLock)
                {
                    if (local == null)
                    {
                        local = new RemotingService("callbacks-" + System.Diagnostics.Process.GetCurrentProcess().Id + "-" + Guid.NewGuid().ToString("N"), true);
                        AppDomain.CurrentDomain.ProcessExit += (sender, e) => local.Dispose();
                    }
                    return local;
                }
            }
        }

        /// <summary>
        /// Starts serving the channel; fails when someone serves it already. The flag is not used:
        /// every channel here is reached by this user's processes on this machine.
        /// </summary>
        public static RemotingService Create(string channelName, bool global)
        {
            return new RemotingService(channelName, true);
        }

        /// <summary>Whether someone serves the channel.</summary>
        public static bool Exists(string channelName)
        {
            return Channel.Exists(channelName);
        }

        /// <summary>Connects to the channel as a client; fails when no one serves it.</summary>
        public static RemotingService Connect(string channelName)
        {
            if (!Channel.Exists(channelName))
            {
                throw new RemotingIOException("No one serves channel " + channelName + ".");
            }
            return new RemotingService(channelName, false);
        }

        /// <summary>A proxy of the object published as TService on the channel; the object is made by its factory at the first request.</summary>
        public TService GetProxy<TService>() where TService : class
        {
            using (var c = RemoteConnection.ForCall(ChannelName, (CommandType)ResolveCommand))
            {
                c.Writer.Write(typeof(TService).FullName);
                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out int objectId);
                return (TService)ProxyOf(typeof(TService), ChannelName, objectId);
            }
        }

        /// <summary>Makes TService reachable by name on this channel.</summary>
        public void Publish<TService>(Func<TService> factory) where TService : class
        {
            Marshalers.For(typeof(TService));
            lock (targets)
            {
                published[typeof(TService).FullName] = new KeyValuePair<Type, Func<object>>(typeof(TService), () => factory());
            }
        }

        public void Dispose()
        {
            lock (targets)
            {
                if (disposed)
                {
                    return;
                }
                disposed = true;
            }
            if (listener == null)
            {
                return;
            }
            lock (Served)
            {
                Served.Remove(ChannelName);
            }
            Channel.Close(ChannelName, listener);
            lock (clients)
            {
                clients.ForEach(client => client.Close());
            }
        }

        /// <summary>The id of a local object on this service: a host for serviceType is made at its first registration.</summary>
        internal int Register(object target, Type serviceType)
        {
            lock (targets)
            {
                if (ids.TryGetValue(target, out var known))
                {
                    return (int)known;
                }
                int id = ++lastId;
                targets[id] = serviceType == null ? target : Marshalers.For(serviceType).CreateHost(new RemotingHostSetup(target));
                ids.Add(target, id);
                return id;
            }
        }

        /// <summary>The object behind a reference: the real object when this process serves it, else a proxy (one per remote object).</summary>
        internal static object Resolve(Type serviceType, string channelName, int objectId)
        {
            RemotingService service;
            lock (Served)
            {
                Served.TryGetValue(channelName, out service);
            }
            if (service != null)
            {
                lock (service.targets)
                {
                    if (service.targets.TryGetValue(objectId, out var target))
                    {
                        return target is RemotingHost host ? host.Target : target;
                    }
                }
            }
            return ProxyOf(serviceType, channelName, objectId);
        }

        private static object ProxyOf(Type serviceType, string channelName, int objectId)
        {
            var key = serviceType.AssemblyQualifiedName + "|" + channelName + "|" + objectId;
            lock (ProxyCache)
            {
                if (!ProxyCache.TryGetValue(key, out var proxy))
                {
                    ProxyCache[key] = proxy = Marshalers.For(serviceType).CreateProxy(new RemotingProxySetup(channelName, objectId));
                }
                return proxy;
            }
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                }
                catch (Exception)
                {
                    return;
                }
                lock (clients)
                {
                    clients.Add(client);
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    for (byte[] request; (request = Channel.ReadFrame(stream)) != null;)
                    {
                        Handle(RemoteConnection.ForRequest(stream, request));
                    }
                }
                catch (Exception)
                {
                    // The connection broke or was closed by Dispose: this connection's calls end here.
                }
                lock (clients)
                {
                    clients.Remove(client);
                }
            }
        }

        private void Handle(RemoteConnection c)
        {
            int memberToken = 0;
            try
            {
                var commandType = c.Reader.ReadInt32();
                if (commandType == ResolveCommand)
                {
                    memberToken = ResolvePublished(c.Reader.ReadString());
                    InvokeMemberResponse.SerializeHeader(c, memberToken, null);
                    c.Flush();
                    return;
                }
                InvokeMemberRequest.DeserializeHeader(c, out int objectId, out memberToken, out string signature);
                object target;
                lock (targets)
                {
                    targets.TryGetValue(objectId, out target);
                }
                if (target is RemotingHost host)
                {
                    host.Invoke(c, memberToken, signature);
                }
                else if (target is EventRemotingProxy events)
                {
                    events.InvokeEvent(c, memberToken);
                }
                else
                {
                    throw new RemotingException("Object " + objectId + " is not served on channel " + ChannelName + ".");
                }
            }
            catch (Exception e) when (!c.Responded && !(e is IOException))
            {
                c.Writer.BaseStream.SetLength(0);
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
            }
            if (!c.Responded)
            {
                c.Flush();
            }
        }

        private int ResolvePublished(string serviceName)
        {
            KeyValuePair<Type, Func<object>> factory;
            lock (targets)
            {
                if (publishedIds.TryGetValue(serviceName, out var id))
                {
                    return id;
                }
                if (!published.TryGetValue(serviceName, out factory))
                {
                    throw new RemotingException(serviceName + " is not published on channel " + ChannelName + ".");
                }
            }
            var realObject = factory.Value();
            lock (targets)
            {
                if (!publishedIds.TryGetValue(serviceName, out var id))
                {
                    publishedIds[serviceName] = id = Register(realObject, factory.Key);
                }
                return id;
            }
        }
    }
}
