/*
 * Declares a remoting service for subscribing and unsubscribing listeners to overlay model events
 * by event name, each call returning a bool.
 */
using GarlaDor.Model.Internal.OverlayModel;
using Brimeto.Remoting;

namespace GarlaDor.Model.Internal.OverlayModel
{
    [RemotingService(typeof(IOverlayModelEventHandlerMarshaler))]
    internal interface IOverlayModelEventHandler
    {
        #region Public Methods

        /// <summary>
        /// The listener is typed as IInternalOverlayModelEvents, so its callback carries a path and
        /// an OverlayModelCollectionChangesAction.
        /// </summary>
        bool SubscribeEvent(string eventName, IInternalOverlayModelEvents eventListener);

        bool UnsubscribeEvent(string eventName, IInternalOverlayModelEvents eventListener);

        #endregion
    }
}
