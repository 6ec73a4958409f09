/*
 * Declares the remoting callback that a listener implements to get an overlay model collection
 * path and its change action.
 */
using Brimeto.Remoting;

namespace GarlaDor.Model.Internal.OverlayModel
{
    [RemotingService(typeof(IInternalOverlayModelEventsMarshaler))]
    internal interface IInternalOverlayModelEvents
    {
        void OnOverlayModelCollectionChangedEvent(string path, OverlayModelCollectionChangesAction action);
    }
}
