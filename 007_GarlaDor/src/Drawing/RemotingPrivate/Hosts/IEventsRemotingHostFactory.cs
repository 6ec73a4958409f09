/*
 * Supplies a new IEventsRemotingHost for each setup passed in.
 */
using Brimeto.Remoting.Proxies;

namespace GarlaDor.Drawing.RemotingPrivate.Hosts
{
	internal sealed class IEventsRemotingHostFactory : IRemotingHostFactory
	{
		public IRemotingHost CreateProxy(RemotingHostSetup setup)
		{
			return new IEventsRemotingHost(setup);
		}
	}
}
