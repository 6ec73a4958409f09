/*
 * Gives the Brimeto proxy layer a new ICDelegateRemotingHost on each CreateProxy call, built from
 * the setup it passes in.
 */
using Brimeto.Remoting.Proxies;

namespace GarlaDor.Analysis.Remoting.RemotingPrivate.Hosts
{
  // Creates ICDelegateRemotingHost objects.
  //
  internal sealed class ICDelegateRemotingHostFactory : IRemotingHostFactory
  {
    // Interface: Brimeto.Remoting.Proxies.IRemotingHostFactory
    public IRemotingHost CreateProxy( RemotingHostSetup setup )
    {
      return new ICDelegateRemotingHost( setup );
    }
  }
}
