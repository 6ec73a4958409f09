using Trimble.Remoting;
using Trimble.Remoting.Proxies;
using Trimble.Remoting.Channels;
using Trimble.Remoting.Channels.Messages;
#pragma warning disable 1591

namespace GarlaDor.GarlaDorInternal.RemotingPrivate.Proxies
{
    internal class ICDelegateRemotingProxy : RemotingProxy, GarlaDor.GarlaDorInternal.ICDelegate
    {
        
        public ICDelegateRemotingProxy(RemotingProxySetup setup) : 
                base(setup)
        {
        }
    }

    /// <summary>
    /// Hands the remoting layer a new proxy per setup; nothing is cached or shared between calls.
    /// </summary>
    internal sealed class ICDelegateRemotingProxyFactory : IRemotingProxyFactory
    {
        public object CreateProxy(Trimble.Remoting.Proxies.RemotingProxySetup setup)
        {
            return new ICDelegateRemotingProxy(setup);
        }
    }
}
