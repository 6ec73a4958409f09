/*
 * Builds an ISyncWrapperRemotingHost from the given setup when the remoting layer asks this
 * factory for a host.
 */
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts;

internal sealed class ISyncWrapperRemotingHostFactory : IRemotingHostFactory
{
	public IRemotingHost CreateProxy(RemotingHostSetup setup)
	{
		return new ISyncWrapperRemotingHost(setup);
	}
}
