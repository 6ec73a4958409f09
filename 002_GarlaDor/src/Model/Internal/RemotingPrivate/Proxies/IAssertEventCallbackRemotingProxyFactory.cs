/*
 * Builds IAssertEventCallbackRemotingProxy instances from a setup, for use as the caller side of
 * this interface.
 */
namespace GarlaDor.Model.Internal.RemotingPrivate.Proxies
{
    using Brimeto.Remoting;
    using Brimeto.Remoting.Proxies;

    internal sealed class IAssertEventCallbackRemotingProxyFactory : IRemotingProxyFactory
    {
        public object CreateProxy(RemotingProxySetup setup)
        {
            return new IAssertEventCallbackRemotingProxy(setup);
        }
    }
}
