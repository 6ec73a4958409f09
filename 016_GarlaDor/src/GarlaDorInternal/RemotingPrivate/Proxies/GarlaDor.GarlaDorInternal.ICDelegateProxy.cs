/*
 * Creates a new ICDelegateRemotingProxy for each setup the remoting layer passes to CreateProxy.
 */
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
#pragma warning disable 1591

namespace GarlaDor.GarlaDorInternal.RemotingPrivate.Proxies
{
    internal sealed class ICDelegateRemotingProxyFactory : IRemotingProxyFactory
    {
        public object CreateProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup)
        {
            return new ICDelegateRemotingProxy(setup);
        }
    }
}
