/*
 * Remoting service contract, marshaled through IUIEventsMarshaler, for user interface
 * notifications. It covers selection changes, drawing editor opening and closing, drawing loading,
 * drawing list selection changes, document manager closing and interruption. Each event has a
 * matching On method that receives an event name and a parameter array, and Register and
 * UnRegister complete the contract.
 */
using GarlaDor.Drawing;
using Brimeto.Remoting;

namespace GarlaDor.Drawing.UI
{
    [RemotingService(typeof(IUIEventsMarshaler))]
    public interface IUIEvents
    {
        event Events.SelectionChangeDelegate SelectionChange;
        event Events.DrawingEditorOpenedDelegate DrawingEditorOpened;
        event Events.DrawingEditorClosedDelegate DrawingEditorClosed;
        event Events.DrawingLoadedDelegate DrawingLoaded;
        event Events.DrawingListSelectionChangedDelegate DrawingListSelectionChanged;
        event Events.DocumentManagerClosedDelegate DocumentManagerClosed;
        event Events.InterruptedDelegate Interrupted;
        void OnSelectionChange(string EventName, params object[] Parameters);
        void OnDrawingEditorOpen(string EventName, params object[] Parameters);
        void OnDrawingEditorClose(string EventName, params object[] Parameters);
        void OnDrawingLoaded(string EventName, params object[] Parameters);
        void OnDrawingListSelectionChanged(string EventName, params object[] Parameters);
        void OnDocumentManagerClosed(string EventName, params object[] Parameters);
        /// <summary>
        /// Unlike the other raisers, OnInterrupted takes no event name or parameters.
        /// </summary>
        void OnInterrupted();
        void Register();
        void UnRegister();
    }
}
