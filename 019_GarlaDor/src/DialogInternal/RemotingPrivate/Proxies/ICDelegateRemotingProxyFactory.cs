/*
 * Serves as the IRemotingProxyFactory that turns each proxy setup into an ICDelegateRemotingProxy.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Remoting.Contexts;

namespace GarlaDor.DialogInternal.RemotingPrivate.Proxies
{
    internal sealed class ICDelegateRemotingProxyFactory : Brimeto.Remoting.Proxies.IRemotingProxyFactory
    {
        #region IRemotingProxyFactory Members

        public object CreateProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup)
        {
            // Nothing is cached, so every call returns a new proxy, even with the same setup.
            return new ICDelegateRemotingProxy(setup);
        }

        #endregion
    }
}
