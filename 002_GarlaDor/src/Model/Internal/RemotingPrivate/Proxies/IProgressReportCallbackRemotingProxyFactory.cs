/*
 * Builds IProgressReportCallbackRemotingProxy instances from a setup, for use as the caller side
 * of this interface.
 */
namespace GarlaDor.Model.Internal.RemotingPrivate.Proxies
{
    using Brimeto.Remoting;
    using Brimeto.Remoting.Proxies;

    internal sealed class IProgressReportCallbackRemotingProxyFactory : IRemotingProxyFactory
    {
        public object CreateProxy(RemotingProxySetup setup)
        {
            return new IProgressReportCallbackRemotingProxy(setup);
        }
    }
}
