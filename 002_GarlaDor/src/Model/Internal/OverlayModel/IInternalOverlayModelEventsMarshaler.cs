/*
 * Registers the remoting marshaler for IInternalOverlayModelEvents and links the interface to its
 * host factory and proxy factory, so that calls can cross a remoting connection.
 */
namespace GarlaDor.Model.Internal.OverlayModel
{
    using GarlaDor.Model.Internal.OverlayModel.RemotingPrivate.Hosts;
    using GarlaDor.Model.Internal.OverlayModel.RemotingPrivate.Proxies;

    using Brimeto.Remoting;
    using Brimeto.Remoting.CodeGeneration;

    [RemotingServiceMarshaler(typeof(IInternalOverlayModelEvents))]
    internal class IInternalOverlayModelEventsMarshaler : GeneratedRemotingServiceMarshaler<IInternalOverlayModelEvents, IInternalOverlayModelEventsRemotingHostFactory, IInternalOverlayModelEventsRemotingProxyFactory>
    {
    }
}
