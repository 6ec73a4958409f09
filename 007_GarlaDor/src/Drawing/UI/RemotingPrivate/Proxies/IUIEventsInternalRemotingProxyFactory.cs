/*
 * Creates IUIEventsInternalRemotingProxy instances through IRemotingProxyFactory, passing each
 * setup straight to a new proxy with no caching.
 */
using System.Security.Permissions;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using GarlaDor;
using GarlaDor.Datatype;
using GarlaDor.Drawing;
using GarlaDor.Drawing.UI;
namespace GarlaDor.Drawing.UI.RemotingPrivate.Proxies {
    internal sealed class IUIEventsInternalRemotingProxyFactory : IRemotingProxyFactory
          {
        public object CreateProxy(RemotingProxySetup setup) => new IUIEventsInternalRemotingProxy(setup);
    }

}
