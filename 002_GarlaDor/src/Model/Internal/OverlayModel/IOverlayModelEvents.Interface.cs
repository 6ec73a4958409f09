/*
 * Exposes a public remoting interface with one event for changes to the overlay model collection.
 */
using Brimeto.Remoting;
using Event = GarlaDor.Model.Internal.OverlayModel.OverlayModelEvents;

namespace GarlaDor.Model.Internal.OverlayModel
{
    [RemotingService(typeof(IOverlayModelEventsMarshaler))]
    public interface IOverlayModelEvents
    {
        /// <summary>
        /// The delegate type is resolved through the Event alias to OverlayModelEvents.
        /// </summary>
        event Event.OverlayModelCollectionChangedDelegate OverlayModelCollectionChanged;
    }
}
