/*
 * Creates an ICDelegateRemotingHost from the setup whenever the remoting layer asks for a host.
 */
using Brimeto.Remoting.Proxies;

namespace GarlaDor.PluginsInternal.RemotingPrivate.Hosts
{
  internal sealed class ICDelegateRemotingHostFactory : IRemotingHostFactory
  {
    public IRemotingHost CreateProxy(RemotingHostSetup setup)
    {
      return (IRemotingHost) new ICDelegateRemotingHost(setup);
    }
  }
}
