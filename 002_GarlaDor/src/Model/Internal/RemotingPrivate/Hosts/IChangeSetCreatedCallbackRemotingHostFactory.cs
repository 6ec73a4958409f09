/*
 * Builds IChangeSetCreatedCallbackRemotingHost instances from a setup, for use as the host side of
 * this interface.
 */
namespace GarlaDor.Model.Internal.RemotingPrivate.Hosts
{
    using Brimeto.Remoting;
    using Brimeto.Remoting.Proxies;

    internal sealed class IChangeSetCreatedCallbackRemotingHostFactory : IRemotingHostFactory
    {
        public IRemotingHost CreateProxy(RemotingHostSetup setup)
        {
            return new IChangeSetCreatedCallbackRemotingHost(setup);
        }
    }
}
