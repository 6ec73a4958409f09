using Trimble.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    
    internal sealed class ICDelegateRemotingHostFactory : Trimble.Remoting.Proxies.IRemotingHostFactory
    {
        /// <summary>
        /// Every call returns a new host built from the given setup; nothing is cached.
        /// </summary>
        public Trimble.Remoting.Proxies.IRemotingHost CreateProxy(Trimble.Remoting.Proxies.RemotingHostSetup setup)
        {
            return new ICDelegateRemotingHost(setup);
        }
    }
}
