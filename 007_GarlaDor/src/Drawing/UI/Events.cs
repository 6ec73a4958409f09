/*
 * Turns host notifications into .NET events, with each On* method raising exactly one event. Most
 * notifications carry no data. The layout table and layout option callbacks pass on the integer
 * identifiers found in the host's parameters. Register and UnRegister add this instance to, and
 * remove it from, the event handler captured at construction. The eventsRegistered flag keeps
 * those two calls in step, and Dispose and the finalizer both end in UnRegister.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace GarlaDor.Drawing.UI
{
    // Event hub for the drawing editor's user interface notifications; like Drawing.Events it has
    // to be registered with the event handler before the host calls its On* methods.
    [Serializable]
    public sealed class Events : MarshalByRefObject, IUIEvents, IUIEventsInternal, IDisposable
    {
        public delegate void SelectionChangeDelegate();
        public delegate void DrawingEditorOpenedDelegate();
        public delegate void DrawingEditorClosedDelegate();
        public delegate void DrawingLoadedDelegate();
        public delegate void DrawingListSelectionChangedDelegate();
        public delegate void DocumentManagerClosedDelegate();
        public delegate void InterruptedDelegate();
        public delegate void LayoutEditingModeEnteredDelegate();
        public delegate void LayoutEditingModeExitedDelegate();
        /// <summary>
        /// Only the layout delegates take data: an array of the identifiers the host sent, built by
        /// Ids.
        /// </summary>
        public delegate void LayoutTableInsertedDelegate(int[] ids);
        public delegate void LayoutTableModifiedDelegate(int[] ids);
        public delegate void LayoutTableDeletedDelegate(int[] ids);
        public delegate void LayoutTableLayoutModifiedDelegate(int[] ids);
        public delegate void LayoutOptionModifiedDelegate(int[] ids);

        public event SelectionChangeDelegate SelectionChange;
        public event DrawingEditorOpenedDelegate DrawingEditorOpened;
        public event DrawingEditorClosedDelegate DrawingEditorClosed;
        public event DrawingLoadedDelegate DrawingLoaded;
        public event DrawingListSelectionChangedDelegate DrawingListSelectionChanged;
        public event DocumentManagerClosedDelegate DocumentManagerClosed;
        public event InterruptedDelegate Interrupted;
        public event LayoutEditingModeEnteredDelegate LayoutEditingModeEntered;
        public event LayoutEditingModeExitedDelegate LayoutEditingModeExited;
        public event LayoutTableInsertedDelegate LayoutTableInserted;
        public event LayoutTableModifiedDelegate LayoutTableModified;
        public event LayoutTableDeletedDelegate LayoutTableDeleted;
        public event LayoutTableLayoutModifiedDelegate LayoutTableLayoutModified;
        public event LayoutOptionModifiedDelegate LayoutOptionModified;

        private bool eventsRegistered;
        /// <summary>
        /// This is captured once in the constructor, so Register and UnRegister always address the
        /// same handler even if the proxy later returns another.
        /// </summary>
        private readonly DrawingInternal.IEventHandler eventHandler;

        public Events()
        {
            eventHandler = DrawingInternal.EventHandlerProxy.EventHandler;
        }

        /// <summary>
        /// EventName and Parameters are ignored here. Invoking through ?. means a notification with
        /// no subscribers does nothing instead of throwing.
        /// </summary>
        public void OnSelectionChange(string EventName, params object[] Parameters) { SelectionChange?.Invoke(); }
        public void OnDrawingEditorOpen(string EventName, params object[] Parameters) { DrawingEditorOpened?.Invoke(); }
        public void OnDrawingEditorClose(string EventName, params object[] Parameters) { DrawingEditorClosed?.Invoke(); }
        public void OnDrawingLoaded(string EventName, params object[] Parameters) { DrawingLoaded?.Invoke(); }
        public void OnDrawingListSelectionChanged(string EventName, params object[] Parameters) { DrawingListSelectionChanged?.Invoke(); }
        public void OnDocumentManagerClosed(string EventName, params object[] Parameters) { DocumentManagerClosed?.Invoke(); }
        /// <summary>
        /// This is the only callback without the event name and parameter list, so it has a
        /// different signature from the others.
        /// </summary>
        public void OnInterrupted() { Interrupted?.Invoke(); }
        public void OnLayoutEditingModeEntered(string EventName, params object[] Parameters) { LayoutEditingModeEntered?.Invoke(); }
        public void OnLayoutEditingModeExited(string EventName, params object[] Parameters) { LayoutEditingModeExited?.Invoke(); }
        public void OnLayoutTableInserted(string EventName, params object[] Parameters) { LayoutTableInserted?.Invoke(Ids(Parameters)); }
        public void OnLayoutTableModified(string EventName, params object[] Parameters) { LayoutTableModified?.Invoke(Ids(Parameters)); }
        public void OnLayoutTableDeleted(string EventName, params object[] Parameters) { LayoutTableDeleted?.Invoke(Ids(Parameters)); }
        public void OnLayoutTableLayoutModified(string EventName, params object[] Parameters) { LayoutTableLayoutModified?.Invoke(Ids(Parameters)); }
        public void OnLayoutOptionModified(string EventName, params object[] Parameters) { LayoutOptionModified?.Invoke(Ids(Parameters)); }

        // The identifiers the host sends with a layout event, one int each; none when it sends nothing.
        private static int[] Ids(object[] parameters)
        {
            // Elements that are not boxed ints are dropped. For example, parameters {3, "x", 7}
            // give [3, 7], and a null array gives an empty array, so subscribers never receive
            // null.
            return parameters == null ? new int[0] : parameters.OfType<int>().ToArray();
        }

        public override object InitializeLifetimeService()
        {
            // Returning null gives this remoting object an unlimited lease, so the host can keep
            // calling it for as long as it stays registered.
            return null;
        }

        public void Register()
        {
            // A second Register throws instead of adding a duplicate listener. The flag is set
            // only after AddListener returns, so a failed add leaves the instance unregistered and
            // it can try again.
            if (eventsRegistered)
                throw new InvalidOperationException("Events already registered");
            eventHandler.AddListener(this);
            eventsRegistered = true;
        }

        public void UnRegister()
        {
            if (eventsRegistered)
            {
                try
                {
                    // A RemotingIOException from removal is swallowed, and the finally block
                    // clears the flag whatever happens. A later call is therefore a no-op, and
                    // other exceptions still reach the caller.
                    eventHandler.RemoveListener(this);
                }
                catch (Brimeto.Remoting.RemotingIOException) { }
                finally
                {
                    eventsRegistered = false;
                }
            }
        }

        public void Dispose()
        {
            this.UnRegister();
            // The listener is already removed at this point, so the finalizer is suppressed to
            // avoid a second UnRegister.
            GC.SuppressFinalize(this);
        }

        ~Events()
        {
            // This covers instances that were never disposed. Here UnRegister does nothing unless
            // Register succeeded.
            this.UnRegister();
        }
    }
}
