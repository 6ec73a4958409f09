/*
 * Implements the remoting proxy factory by wrapping each given setup in a new
 * ICDelegateRemotingProxy.
 */
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.PluginsInternal.RemotingPrivate.Proxies {
    internal sealed class ICDelegateRemotingProxyFactory : IRemotingProxyFactory {
        public object CreateProxy(RemotingProxySetup setup) {
            // Each call builds a separate proxy; nothing is cached between calls.
            return new ICDelegateRemotingProxy(setup);
        }
    }
}
