/*
 * Creates a new IUIEventsInternalRemotingHost on each CreateProxy call, passing the given setup
 * straight through.
 */
using Brimeto.Remoting.Proxies;

namespace GarlaDor.Drawing.UI.RemotingPrivate.Hosts
{
internal sealed class IUIEventsInternalRemotingHostFactory : IRemotingHostFactory
{

    public IRemotingHost CreateProxy(RemotingHostSetup setup)
    {
        return new IUIEventsInternalRemotingHost(setup);
    }

}
}
