using Brimeto.Remoting;

namespace GarlaDor.Drawing.UI
{
    /// <summary>
    /// Use this class to connect to User Interface events received from the current drawing
    /// application.<br />
    /// The reason for a separate class is that only Tekla should be able to create an object of this kind, since
    /// you should not re-raise these events.
    /// </summary>
    [RemotingService(typeof(IUIEventsInternalMarshaler))]
    internal interface IUIEventsInternal
    {
        /// <summary>
        /// This event occurs when the Layout Editor in current Drawing Editor session
        /// opens.
        /// </summary>
        event Events.LayoutEditingModeEnteredDelegate LayoutEditingModeEntered;

        /// <summary>
        /// This event occurs when the Layout Editor in current Drawing Editor session
        /// closes.
        /// </summary>
        event Events.LayoutEditingModeExitedDelegate LayoutEditingModeExited;

        /// <summary>
        /// This event occurs when a <see cref="LayoutTable"/> place holder is added
        /// to the current drawing.
        /// </summary>
        event Events.LayoutTableInsertedDelegate LayoutTableInserted;

        /// <summary>
        /// This event occurs when a <see cref="LayoutTable"/> place holder is modified.
        /// </summary>
        event Events.LayoutTableModifiedDelegate LayoutTableModified;

        /// <summary>
        /// This event occurs when a <see cref="LayoutTable"/> place holder is deleted.
        /// </summary>
        event Events.LayoutTableDeletedDelegate LayoutTableDeleted;

        /// <summary>
        /// This event occurs when one or more TableLayout is inserted.
        /// </summary>
        event Events.LayoutTableLayoutModifiedDelegate LayoutTableLayoutModified;

        /// <summary>
        /// This event occurs when one or more LayoutOption is inserted.
        /// </summary>
        event Events.LayoutOptionModifiedDelegate LayoutOptionModified;

        /// <summary>
        /// Each handler receives the event name and raw parameters sent by the drawing application.
        /// </summary>
        void OnLayoutEditingModeEntered(string EventName, params object[] Parameters);
        void OnLayoutEditingModeExited(string EventName, params object[] Parameters);
        void OnLayoutTableDeleted(string EventName, params object[] Parameters);
        void OnLayoutTableInserted(string EventName, params object[] Parameters);
        void OnLayoutTableModified(string EventName, params object[] Parameters);
        void OnLayoutTableLayoutModified(string EventName, params object[] Parameters);
        /// <summary>
        /// Register and UnRegister are not part of this interface.
        /// </summary>
        void OnLayoutOptionModified(string EventName, params object[] Parameters);
    }
}
