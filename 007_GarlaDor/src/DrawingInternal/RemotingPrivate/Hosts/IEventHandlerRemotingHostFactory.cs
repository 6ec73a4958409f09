/*
 * Builds an IEventHandlerRemotingHost from the given setup when the remoting layer asks this
 * factory for a host.
 */
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts;

internal sealed class IEventHandlerRemotingHostFactory : IRemotingHostFactory
{
	public IRemotingHost CreateProxy(RemotingHostSetup setup)
	{
		return new IEventHandlerRemotingHost(setup);
	}
}
