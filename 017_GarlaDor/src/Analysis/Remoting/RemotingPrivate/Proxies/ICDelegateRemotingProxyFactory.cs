/*
 * Implements the remoting proxy factory interface by wrapping each supplied setup in an
 * ICDelegateRemotingProxy.
 */
using System.Runtime.CompilerServices;
using GarlaDor.Analysis;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Proxies.Emit;

namespace GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies
{
	internal sealed class ICDelegateRemotingProxyFactory : IRemotingProxyFactory
	{
		public object CreateProxy(RemotingProxySetup setup)
		{
			// Nothing is cached, so every call returns a distinct proxy, even for the same setup.
			return new ICDelegateRemotingProxy(setup);
		}
	}
}
