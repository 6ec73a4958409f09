/*
 * Implements the remoting host factory by building a new ICDelegateRemotingHost from each setup it
 * receives.
 */
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    
    internal sealed class ICDelegateRemotingHostFactory : Brimeto.Remoting.Proxies.IRemotingHostFactory
    {
        public Brimeto.Remoting.Proxies.IRemotingHost CreateProxy(Brimeto.Remoting.Proxies.RemotingHostSetup setup)
        {
            // Nothing is cached, so every call yields a separate host.
            return new ICDelegateRemotingHost(setup);
        }
    }
}
