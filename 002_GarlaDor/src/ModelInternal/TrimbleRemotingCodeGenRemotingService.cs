/*
 * Registers remoting marshalers for the two input geometry event interfaces, each pairing its
 * interface with the generated host and proxy factories through generic arguments.
 */
using Brimeto.Remoting;
using Brimeto.Remoting.CodeGeneration;

namespace GarlaDor.ModelInternal
{
    [RemotingServiceMarshaler(typeof(IInputGeometryEvents))]
    internal class IInputGeometryEventsMarshaler :
        GeneratedRemotingServiceMarshaler
        <
            IInputGeometryEvents,
            GarlaDor.ModelInternal.RemotingPrivate.Hosts.IInputGeometryEventsRemotingHostFactory,
            GarlaDor.ModelInternal.RemotingPrivate.Proxies.IInputGeometryEventsRemotingProxyFactory
        >
    {
    }

    /// <summary>
    /// Same pattern for the internal interface that InputGeometry casts events to when reading
    /// ClientID.
    /// </summary>
    [RemotingServiceMarshaler(typeof(IInputGeometryEventsInternal))]
    internal class IInputGeometryEventsInternalMarshaler :
        GeneratedRemotingServiceMarshaler
        <
            IInputGeometryEventsInternal,
            GarlaDor.ModelInternal.RemotingPrivate.Hosts.IInputGeometryEventsInternalRemotingHostFactory,
            GarlaDor.ModelInternal.RemotingPrivate.Proxies.IInputGeometryEventsInternalRemotingProxyFactory
        >
    {
    }
}
