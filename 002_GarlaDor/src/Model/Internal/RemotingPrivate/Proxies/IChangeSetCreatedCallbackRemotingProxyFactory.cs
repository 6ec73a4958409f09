namespace GarlaDor.Model.Internal.RemotingPrivate.Proxies
{
    using Trimble.Remoting;
    using Trimble.Remoting.Proxies;

    /// <summary>
    /// Creates one change-set proxy for each setup.
    /// </summary>
    internal sealed class IChangeSetCreatedCallbackRemotingProxyFactory : IRemotingProxyFactory
    {
        public object CreateProxy(RemotingProxySetup setup)
        {
            return new IChangeSetCreatedCallbackRemotingProxy(setup);
        }
    }
}
