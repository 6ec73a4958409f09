/*
 * A factory that builds a new delegate remoting host from each setup it receives.
 */
using GarlaDor.DialogInternal.RemotingPrivate.Hosts;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DialogInternal.RemotingPrivate.Hosts
{
	internal sealed class ICDelegateRemotingHostFactory : IRemotingHostFactory
	{
		public IRemotingHost CreateProxy(RemotingHostSetup setup)
		{
			return new ICDelegateRemotingHost(setup);
		}
	}
}
