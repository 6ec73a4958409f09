/*
 * Binds IEvents to its generated remoting host and proxy factories through the marshaler
 * attribute.
 */
using GarlaDor.GarlaDorInternal.RemotingPrivate.Hosts;
using GarlaDor.GarlaDorInternal.RemotingPrivate.Proxies;
using Brimeto.Remoting;
using Brimeto.Remoting.CodeGeneration;

namespace GarlaDor.GarlaDorInternal;

[RemotingServiceMarshaler(typeof(IEvents))]
internal class IEventsMarshaler : GeneratedRemotingServiceMarshaler<IEvents, IEventsRemotingHostFactory, IEventsRemotingProxyFactory>
{
}
