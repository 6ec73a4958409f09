/*
 * Builds a new IUIEventsRemotingProxy from each RemotingProxySetup, for the remoting layer's
 * IRemotingProxyFactory.
 */
using Brimeto.Remoting.Proxies;

namespace GarlaDor.Drawing.UI.RemotingPrivate.Proxies
{
  internal sealed class IUIEventsRemotingProxyFactory : IRemotingProxyFactory
  {
    public object CreateProxy(RemotingProxySetup setup)
    {
      return new IUIEventsRemotingProxy(setup);
    }
  }
}
