// Stands in for the remoting library's base of the generated marshalers: makes hosts and proxies for one interface.
using System;
using System.Collections.Generic;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Proxies.Impl;

namespace Brimeto.Remoting.CodeGeneration
{
    /// <summary>
    /// Pairs an interface with the generated factories of its host (receiving side) and proxy
    /// (calling side).
    /// </summary>
    public abstract class GeneratedRemotingServiceMarshaler<TService, THostFactory, TProxyFactory> : IServiceMarshaler
        where THostFactory : IRemotingHostFactory, new()
        where TProxyFactory : IRemotingProxyFactory, new()
    {
        private readonly THostFactory hostFactory = new THostFactory();
        private readonly TProxyFactory proxyFactory = new TProxyFactory();

        RemotingHost IServiceMarshaler.CreateHost(RemotingHostSetup setup)
        {
            return (RemotingHost)hostFactory.CreateProxy(setup);
        }

        object IServiceMarshaler.CreateProxy(RemotingProxySetup setup)
        {
            return proxyFactory.CreateProxy(setup);
        }
    }
}
