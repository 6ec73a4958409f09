/*
 * Binds IEvents to its generated remoting host and proxy factories through the marshaler attribute
 * and generic base.
 */
using GarlaDor.Drawing.RemotingPrivate.Hosts;
using GarlaDor.Drawing.RemotingPrivate.Proxies;
using Brimeto.Remoting;
using Brimeto.Remoting.CodeGeneration;

namespace GarlaDor.Drawing
{
    [RemotingServiceMarshaler(typeof(IEvents))]
    internal class IEventsMarshaler : GeneratedRemotingServiceMarshaler<IEvents, IEventsRemotingHostFactory, IEventsRemotingProxyFactory> { }
}
