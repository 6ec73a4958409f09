// Stands in for the remoting library's setups and factory interfaces that the generated hosts and proxies are built with.
namespace Brimeto.Remoting.Proxies
{
    /// <summary>What a host is built with: the real object whose members it calls.</summary>
    public sealed class RemotingHostSetup
    {
        internal RemotingHostSetup(object realObject)
        {
            RealObject = realObject;
        }

        internal object RealObject { get; }
    }

    /// <summary>What a proxy is built with: the channel that serves the remote object and its id there.</summary>
    public sealed class RemotingProxySetup
    {
        internal RemotingProxySetup(string channelName, int objectId)
        {
            ChannelName = channelName;
            ObjectId = objectId;
        }

        internal string ChannelName { get; }

        internal int ObjectId { get; }
    }

    /// <summary>The receiving side of one remote object.</summary>
    public interface IRemotingHost
    {
    }

    public interface IRemotingHostFactory
    {
        IRemotingHost CreateProxy(RemotingHostSetup setup);
    }

    public interface IRemotingProxyFactory
    {
        object CreateProxy(RemotingProxySetup setup);
    }
}
