/*
 * Declares a remotable service that adds and removes listeners, with one overload for UI events
 * and one for general events.
 */
using HandlerType = System.Int32;
using ReturnValues = System.Int32;

using GarlaDor.Drawing;
using GarlaDor.Drawing.UI;
using Brimeto.Remoting;

namespace GarlaDor.DrawingInternal
{
    [RemotingService(typeof(IEventHandlerMarshaler))]
    public interface IEventHandler
    {
        void AddListener(IUIEvents EventListener);
        void AddListener(IEvents EventListener);

        void RemoveListener(IUIEvents EventListener);
        void RemoveListener(IEvents EventListener);
    }
}
