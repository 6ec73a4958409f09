// Stands in for the remoting library's base of the generated proxies: opens commands to the remote object.
using Brimeto.Remoting.Channels;

namespace Brimeto.Remoting.Proxies
{
    /// <summary>Calling side of a remote object served on a channel.</summary>
    public abstract class RemotingProxy
    {
        protected RemotingProxy(RemotingProxySetup setup)
        {
            ChannelName = setup.ChannelName;
            ObjectId = setup.ObjectId;
        }

        internal string ChannelName { get; }

        protected internal int ObjectId { get; }

        /// <summary>Starts a call: write the request, Flush sends it and reads the response.</summary>
        protected IRemoteConnection NewCommand(CommandType commandType = CommandType.Invoke)
        {
            return RemoteConnection.ForCall(ChannelName, commandType);
        }
    }
}
