using System;
using System.Runtime.InteropServices;
using Brimeto.Remoting;
using GarlaDor.Model.UI;
using GarlaDor.Geometry3d;
using GarlaDor.Model.History;


namespace GarlaDor.Model
{
    [RemotingService(typeof(IEventsMarshaler))]
    public interface IEvents
    {
        /// <summary>
        /// Event is called when selection changes. 
        /// If user selects multiple objects then delegate is called once with multiple objects in selection.
        /// </summary>
        event Events.SelectionChangeDelegate SelectionChange;
        /// <summary>
        /// Event is called when command status changes.
        /// </summary>
        event Events.CommandStatusChangeDelegate CommandStatusChange;
        /// <summary>
        /// Event is called in singleselection mode when clicking on model canvas
        /// </summary>
        event Events.TrackEventDelegate TrackEvent;
        /// <summary>
        /// Event is called when point input changes.
        /// </summary>
        event Events.PointInputChangedDelegate PointInputChanged;
        /// <summary>
        /// Event is called before model is saved.
        /// Model may be saved by user or GarlaDor automatically.
        /// </summary>
        event Events.ModelSaveDelegate ModelSave;
        /// <summary>
        /// Event is called when model save is completed.
        /// </summary>
        event Events.ModelSaveInfoDelegate ModelSaveInfo;
        /// <summary>
        /// Event is called before model is saved with new name.
        /// </summary>
        event Events.ModelSaveAsDelegate ModelSaveAs;
        /// <summary>
        /// Event is called before model is loaded
        /// </summary>
        event Events.ModelLoadDelegate ModelLoad;
        /// <summary>
        /// Event is called when model load is completed
        /// </summary>
        event Events.ModelLoadInfoDelegate ModelLoadInfo;
        /// <summary>
        /// Event is called before model is unloaded
        /// </summary>
        event Events.ModelLoadDelegate ModelUnloading;
        /// <summary>
        /// Event is called when numbering is done to objects which have 
        /// Lock dependent POS Numbers property set.
        /// </summary>
        event Events.NumberingDelegate Numbering;
        /// <summary>
        /// Event is called when model is changed.
        /// </summary>
        event Events.ModelChangedDelegate ModelChanged;
        /// <summary>
        /// Event is called when object is numbered.
        /// </summary>
        event Events.ModelObjectNumberedDelegate ModelObjectNumbered;
        /// <summary>
        /// Event is called after commit of db.
        /// </summary>
        event Events.ModelObjectChangedDelegate ModelObjectChanged;
        /// <summary>
        /// Event called when GarlaDor exiting.
        /// </summary>
        event Events.GarlaDorExitDelegate GarlaDorExit;
        /// <summary>
        /// Event called when GarlaDor clash checking is done 
        /// </summary>
        event Events.ClashCheckDoneDelegate ClashCheckDone;
        /// <summary>
        /// Event is called when GarlaDor clash checker find clashes 
        /// </summary>
        event Events.ClashDetectedDelegate ClashDetected;
        /// <summary>
        /// Event is called when command is interrupted.
        /// </summary>
        event Events.InterruptedDelegate Interrupted;
        /// <summary>
        /// Event is called when project info is changed in Project properties/Department properties dialog.
        /// </summary>
        event Events.ProjectInfoChangedDelegate ProjectInfoChanged;
        /// <summary>
        /// Event is called when view camera data is changed
        /// </summary>
        event Events.ViewCameraChangedDelegate ViewCameraChanged;

        /// <summary>
        /// Event is called when clip plane is changed
        /// </summary>
        event Events.ClipPlaneChangedDelegate ClipPlaneChanged;

        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when SelectionChange Event delegate is invoked.
        /// </summary>
        /// <param name="eventName">"OnSelectionChange"</param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnSelectionChange(string eventName, params object[] parameters);

        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when SelectionChange Event delegate is invoked.
        /// </summary>
        /// <param name="eventName">"OnSelectionChange"</param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnAnnotationSelectionChange(string eventName, params object[] parameters);

        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when CommandStatusChange Event delegate is invoked.
        /// </summary>
        /// <param name="eventName">"OnCommandStatusChange"</param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnCommandStatusChange(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ViewCameraChanged Delegate is invoked.
        /// </summary>
        /// <param name="eventName">"OnViewCameraChangeEvent"</param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnViewCameraChangedEvent(string eventName, params object[] parameters);

        /// <summary>
        /// Event is called when tracking direction is changed in model view.
        /// </summary>
        /// <param name="eventName">"OnPointInputChange"</param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnTrackEvent(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when PointInputChanged Event delegate is invoked.
        /// </summary>
        /// <param name="eventName">"OnPointInputChange"</param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnPointInputChangedEvent(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ModelSave Event delegate is invoked.
        /// </summary>
        /// <param name="eventName">"OnModelSave"</param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnModelSave(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ModelSaveInfo Event delegate is invoked.
        /// </summary>
        /// <param name="eventName">"OnModelSaveInfo"</param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnModelSaveInfo(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ModelSaveAs Event delegate is invoked.
        /// </summary>
        /// <param name="eventName">"OnModelSaveAs"</param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnModelSaveAs(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ModelLoad Event delegate is invoked.
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnModelLoad(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ModelLoadInfo Event delegate is invoked.
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnModelLoadInfo(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ModelUnloading Event delegate is invoked.
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnModelUnloading(string eventName, params object[] parameters);

        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ModelUnloading Event delegate is invoked.
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnModelUnloadingSync(string eventName, params object[] parameters);
        
       /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when Numbering Event delegate is invoked.
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnNumbering(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ModelObjectNumbered Event delegate is invoked.
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnModelObjectNumbered(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ModelObjectChanged Event delegate is invoked.
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnModelObjectChanged(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ModelObjectChanged Event delegate is invoked.
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnDbCommit(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when TeklaStructureExit Event delegate is invoked.
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnGarlaDorExit(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ClashCheckDone Event delegate is invoked.
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnClashCheckDone(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ClashCheckDone Event delegate is invoked.
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnClashDetected(string eventName, params object[] parameters);
        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when Interrupted Event delegate is invoked.
        /// </summary>
        void OnInterrupted();
        /// <summary>
        /// Method notifies that an event occured (e.g. Undo was clicked by the user). MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when UndoClicked Event delegate is invoked.
        /// </summary>
        void OnUndoClicked();

        /// <summary>
        /// Method notifies that the current set of hidden objects has changed.
        /// </summary>
        void OnHiddenObjectsChanged();

        /// <summary>
        /// Method notifies that a set of temporarily depicted states has changed.
        /// </summary>
        void OnTemporaryStatesChanged();

        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ClipPlaneChanged Event delegate is invoked.
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="parameters">You should pass null argument as first parameter. This will be filled with correct args when event is invoked.</param>
        void OnClipPlaneChanged(string eventName, params object[] parameters);

        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ViewCameraChange Event delegate is invoked.
        /// </summary>
        /// <param name="viewId"></param>
        void OnViewClosed(int viewId);

        /// <summary>
        /// Method notifies that an event occured. MarshalByRecfObjects arguments types are replaced with string object handles.
        /// Pass null arguments to this event, they get filled with correct values when ProjectInfoChanged Event delegate is invoked. 
        /// </summary>
        /// <param name="eventName"></param>        
        void OnProjectInfoChanged(string eventName, params object[] parameters);

        /// <summary>
        /// Registers event instance
        /// </summary>
        void Register();

        /// <summary>
        /// Unregisters event instance
        /// </summary>
        void UnRegister();
    }

    /// <summary>
    /// Internal counterpart of IEvents, with its own marshaler, IEventsInternalMarshaler. This
    /// interface is not visible outside the assembly, even though the matching notifier methods
    /// (OnAnnotationSelectionChange, OnHiddenObjectsChanged, OnTemporaryStatesChanged) are public
    /// on IEvents. AnnotationSelectionChange reuses SelectionChangeDelegate, the same delegate as
    /// SelectionChange, so annotation and object selection handlers share one signature. The two
    /// are told apart only by which event the handler is attached to.
    /// </summary>
    [RemotingService(typeof(IEventsInternalMarshaler))]
    interface IEventsInternal
    {
        /// <summary>
        /// Event is called when user selects an annotation in model. If user selects multiple annotations delegate is called once with multiple objects in selection
        /// </summary>
        event Events.SelectionChangeDelegate AnnotationSelectionChange;

        /// <summary>
        /// Fires, when current set of hidden objects changes.
        /// Note: Does not account for hiding of objects by hiding categories.
        /// </summary>
        event Events.HiddenObjectsChangedDelegate HiddenObjectsChanged;

        /// <summary>
        /// Fires, when some set of temporarily depicted states changes
        /// </summary>
        event Events.TemporaryStatesChangedDelegate TemporaryStatesChanged;
    }

    /// <summary>
    /// Node of a geometry structure that visitors walk and callers can copy. The Guid attribute
    /// fixes the COM identity of this interface, and changing it breaks any COM client bound to the
    /// current value.
    /// </summary>
    [Guid("E9EFE8A3-1BB8-4E9C-B6E1-B3006F283863")]
    public interface IGeometryNode
    {
        /// <summary>
        /// Gets whether node is changed automatically when the input object is modified rather than
        /// only updated when user explicitly orders an update
        /// </summary>
        bool IsAutomatic { get; }
        /// <summary>
        /// Visitor entry point. Callers hand an IGeometryNodeVisitor to the node instead of testing
        /// node types themselves.
        /// </summary>
        void AcceptVisitor(IGeometryNodeVisitor visitor);
        /// <summary>
        /// Returns the copy typed as IGeometryNode, so callers only see the interface. How deep the
        /// copy goes is left to each implementation.
        /// </summary>
        IGeometryNode Clone();
    }
}
