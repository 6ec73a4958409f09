using Brimeto.Remoting;
using GarlaDor.Drawing;
using GarlaDor.Drawing.UI;
using GarlaDor.DrawingInternal.Tools;
namespace GarlaDor.Drawing
{
    /// <summary>
    /// Use this class when connecting to drawing events received from the current drawing
    /// application.<br />You should never create an instance of this class, since you
    /// should not re-raise these events.
    /// </summary>
    [RemotingService(typeof(IEventsMarshaler))]
    public interface IEvents
    {
        /// <summary>Occurs when a drawing is inserted.</summary>
        event Events.DrawingInsertedDelegate DrawingInserted;

        /// <summary>Occurs when a drawing is deleted.</summary>
        event Events.DrawingDeletedDelegate DrawingDeleted;

        /// <summary>Occurs when the status of a drawing is changed.</summary>
        event Events.DrawingStatusChangedDelegate DrawingStatusChanged;

        /// <summary>
        /// Occurs when a drawing is modified (s. <see cref="DrawingModificationType"/> for details). 
        /// Please note that this calback might lead to incorrect results, when timing conditions arise. So, should be used with caution.
        /// </summary>
        event Events.DrawingStatusChangedDelegate DrawingChanged;

        /// <summary>Occurs when all drawings have been updated.</summary>
        event Events.DrawingUpdatedDelegate DrawingUpdated;

        /// <summary>Occurs when drawing's ReadyForIssuing status is changed.</summary>
        event Events.DrawingReadyForIssuingChangeDelegate DrawingReadyForIssuingChange;

        /// <summary>
        /// Lets the sender check for listeners before raising DrawingUpdated.
        /// </summary>
        bool HasDrawingUpdatedListeners { get; }
        /// <summary>
        /// Each On method takes the event name and raw parameters sent by the drawing application.
        /// </summary>
        void OnDrawingInserted(string EventName, params object[] Parameters);
        void OnDrawingDeleted(string EventName, params object[] Parameters);
        void OnDrawingStatusChanged(string EventName, params object[] Parameters);
        /// <summary>
        /// DrawingChanged shares the status-changed delegate type with DrawingStatusChanged.
        /// </summary>
        void OnDrawingChanged(string eventName, params object[] parameters);
        void OnDrawingUpdated(string eventName, params object[] parameters);
        /// <summary>
        /// Unlike the other handlers, this one receives typed values instead of a parameter array.
        /// </summary>
        void OnDrawingReadyForIssuingChange(string drawingGuid, bool isReadyForIssuing);
        /// <summary>
        /// Events are delivered only between Register and UnRegister.
        /// </summary>
        void Register();
        void UnRegister();
    }
}
