/*
 * Relays host notifications to .NET events. The host calls each On* method with a positional
 * parameter array. The method casts the entries it needs into the delegate's argument types and
 * hands them to Raise. Raise queues one thread-pool work item per subscriber and returns at once,
 * so handlers run later on pool threads, possibly at the same time and in any order.
 * OnModelUnloadingSync is the only raising path that runs handlers on the caller's thread.
 * Register and UnRegister are guarded by the eventsRegistered flag, and both Dispose and the
 * finalizer go through UnRegister.
 */
using System;
using System.Collections.Generic;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;
using Brimeto.Remoting;

namespace GarlaDor.Model
{
    /// <summary>
    /// Model events of GarlaDor. Add handlers to the events, then call Register to start receiving
    /// them; UnRegister stops. The host calls the On* methods, which raise the events.
    /// </summary>
    public sealed class Events : MarshalByRefObject, IEvents, IEventsInternal, IDisposable
    {
        public delegate void SelectionChangeDelegate();
        public delegate void CommandStatusChangeDelegate(string CommandName, string CommandParameter, bool Status);
        public delegate void TrackEventDelegate(string Category, string EventName, string EventContent);
        public delegate void PointInputChangedDelegate(List<Point> Points);
        public delegate void ModelSaveDelegate();
        public delegate void ModelSaveInfoDelegate(string ModelSaveInfo);
        public delegate void ModelSaveAsDelegate();
        public delegate void ModelLoadDelegate();
        public delegate void ModelLoadInfoDelegate(string ModelLoadInfo);
        public delegate void NumberingDelegate();
        public delegate void ModelChangedDelegate();
        public delegate void ModelObjectNumberedDelegate(List<ModelObject> NumberedObjects);
        public delegate void ModelObjectChangedDelegate(List<ChangeData> Changes);
        public delegate void GarlaDorExitDelegate();
        public delegate void ClashCheckDoneDelegate(int NumberOfClashes);
        public delegate void ClashDetectedDelegate(ClashCheckData Clash);
        public delegate void InterruptedDelegate();
        public delegate void ProjectInfoChangedDelegate();
        public delegate void ViewCameraChangedDelegate(Identifier ViewId);
        public delegate void ClipPlaneChangedDelegate(int ViewId, int ClipPlaneId, ChangeData.ChangeTypeEnum Change);
        public delegate void HiddenObjectsChangedDelegate();
        public delegate void TemporaryStatesChangedDelegate();

        public event SelectionChangeDelegate SelectionChange;
        public event SelectionChangeDelegate AnnotationSelectionChange;
        public event CommandStatusChangeDelegate CommandStatusChange;
        public event TrackEventDelegate TrackEvent;
        public event PointInputChangedDelegate PointInputChanged;
        public event ModelSaveDelegate ModelSave;
        public event ModelSaveInfoDelegate ModelSaveInfo;
        public event ModelSaveAsDelegate ModelSaveAs;
        public event ModelLoadDelegate ModelLoad;
        public event ModelLoadInfoDelegate ModelLoadInfo;
        public event ModelLoadDelegate ModelUnloading;
        public event NumberingDelegate Numbering;
        public event ModelChangedDelegate ModelChanged;
        public event ModelObjectNumberedDelegate ModelObjectNumbered;
        public event ModelObjectChangedDelegate ModelObjectChanged;
        public event GarlaDorExitDelegate GarlaDorExit;
        public event ClashCheckDoneDelegate ClashCheckDone;
        public event ClashDetectedDelegate ClashDetected;
        public event InterruptedDelegate Interrupted;
        public event ProjectInfoChangedDelegate ProjectInfoChanged;
        public event ViewCameraChangedDelegate ViewCameraChanged;
        public event ClipPlaneChangedDelegate ClipPlaneChanged;
        public event HiddenObjectsChangedDelegate HiddenObjectsChanged;
        public event TemporaryStatesChangedDelegate TemporaryStatesChanged;

        /// <summary>
        /// This is taken once from EventHandlerProxy when the object is built; Register and
        /// UnRegister both use this same instance.
        /// </summary>
        private readonly IEventHandler eventHandler;
        /// <summary>
        /// The flag is true between a successful AddListener and the next UnRegister. It makes
        /// repeated Register or UnRegister calls do nothing.
        /// </summary>
        private bool eventsRegistered;

        public Events()
        {
            eventHandler = EventHandlerProxy.EventHandler;
        }

        public override object InitializeLifetimeService()
        {
            // Kept alive as long as the process runs, so an idle listener is not dropped.
            return null;
        }

        /// <summary>
        /// Handlers run asynchronously, so the host is not held up by them.
        /// </summary>
        private static void Raise(Delegate handler, params object[] args)
        {
            // An event with no subscribers is null, so nothing is queued.
            if (handler == null)
            {
                return;
            }
            // The handler passed in is the event's value at the moment of the On* call, so
            // subscribers added later do not get this notification. Each subscriber gets its own
            // work item, so one slow handler does not delay the others.
            foreach (Delegate d in handler.GetInvocationList())
            {
                Delegate target = d;
                // DynamicInvoke checks args against the handler's parameters at run time, on the
                // pool thread. A host parameter of the wrong type therefore fails there, not in
                // the On* call. All subscribers share the same args array and the objects in it.
                System.Threading.ThreadPool.QueueUserWorkItem(state => target.DynamicInvoke(args));
            }
        }

        public void OnSelectionChange(string eventName, params object[] parameters) { Raise(SelectionChange); }
        public void OnAnnotationSelectionChange(string eventName, params object[] parameters) { Raise(AnnotationSelectionChange); }
        /// <summary>
        /// Expects at least three parameters: the command name, its parameter and a bool status.
        /// Fewer throw IndexOutOfRangeException here, on the host's call.
        /// </summary>
        public void OnCommandStatusChange(string eventName, params object[] parameters) { Raise(CommandStatusChange, parameters[0], parameters[1], parameters[2]); }
        /// <summary>
        /// parameters[0] must be a boxed int; it becomes the Identifier the handlers receive.
        /// </summary>
        public void OnViewCameraChangedEvent(string eventName, params object[] parameters) { Raise(ViewCameraChanged, new Identifier((int)parameters[0])); }
        public void OnTrackEvent(string eventName, params object[] parameters) { Raise(TrackEvent, parameters[0], parameters[1], parameters[2]); }

        public void OnPointInputChangedEvent(string eventName, params object[] parameters)
        {
            List<Point> points = new List<Point>();
            // Each element must be a Point. A new Point is made from each one, so handlers get
            // their own list.
            foreach (Point point in (System.Collections.IEnumerable)parameters[0])
            {
                points.Add(new Point(point));
            }
            Raise(PointInputChanged, points);
        }

        public void OnModelSave(string eventName, params object[] parameters) { Raise(ModelSave); }
        public void OnModelSaveInfo(string eventName, params object[] parameters) { Raise(ModelSaveInfo, parameters[0]); }
        public void OnModelSaveAs(string eventName, params object[] parameters) { Raise(ModelSaveAs); }
        public void OnModelLoad(string eventName, params object[] parameters) { Raise(ModelLoad); }
        public void OnModelLoadInfo(string eventName, params object[] parameters) { Raise(ModelLoadInfo, parameters[0]); }
        /// <summary>
        /// This and OnModelUnloadingSync both raise ModelUnloading; this one does not wait for the
        /// handlers.
        /// </summary>
        public void OnModelUnloading(string eventName, params object[] parameters) { Raise(ModelUnloading); }

        /// <summary>
        /// Runs the unloading handlers before returning, so they finish before the model goes.
        /// </summary>
        public void OnModelUnloadingSync(string eventName, params object[] parameters)
        {
            // Runs the subscribers one after another on the host's thread. If one throws, the
            // later ones do not run and the exception reaches the caller.
            ModelUnloading?.Invoke();
        }

        public void OnNumbering(string eventName, params object[] parameters) { Raise(Numbering); }
        public void OnModelObjectNumbered(string eventName, params object[] parameters) { Raise(ModelObjectNumbered, parameters[0]); }

        /// <summary>
        /// The host passes the changed objects with their change and source types in three lists of
        /// the same length.
        /// </summary>
        public void OnModelObjectChanged(string eventName, params object[] parameters)
        {
            List<ModelObject> objects = (List<ModelObject>)parameters[0];
            List<ChangeData.ChangeTypeEnum> types = (List<ChangeData.ChangeTypeEnum>)parameters[1];
            List<ChangeData.ChangeSourceTypeEnum> sources = (List<ChangeData.ChangeSourceTypeEnum>)parameters[2];
            List<ChangeData> changes = new List<ChangeData>();
            // The loop runs over the objects list, and types and sources are read at the same
            // index. For objects [A, B], types [OBJECT_INSERT, OBJECT_DELETE] and sources [LOCAL,
            // REMOTE], handlers get (A, OBJECT_INSERT, LOCAL) and (B, OBJECT_DELETE, REMOTE).
            for (int i = 0; i < objects.Count; i++)
            {
                changes.Add(new ChangeData(objects[i], types[i], sources[i]));
            }
            Raise(ModelObjectChanged, changes);
        }

        /// <summary>
        /// A database commit is reported as ModelChanged.
        /// </summary>
        public void OnDbCommit(string eventName, params object[] parameters) { Raise(ModelChanged); }
        public void OnGarlaDorExit(string eventName, params object[] parameters) { Raise(GarlaDorExit); }
        /// <summary>
        /// parameters[0] must be an int count here, and a ClashCheckData in OnClashDetected.
        /// </summary>
        public void OnClashCheckDone(string eventName, params object[] parameters) { Raise(ClashCheckDone, parameters[0]); }
        public void OnClashDetected(string eventName, params object[] parameters) { Raise(ClashDetected, parameters[0]); }
        public void OnInterrupted() { Raise(Interrupted); }
        public void OnUndoClicked() { }
        public void OnHiddenObjectsChanged() { Raise(HiddenObjectsChanged); }
        public void OnTemporaryStatesChanged() { Raise(TemporaryStatesChanged); }
        /// <summary>
        /// Expects two ints and a ChangeData.ChangeTypeEnum, in the delegate's order.
        /// </summary>
        public void OnClipPlaneChanged(string eventName, params object[] parameters) { Raise(ClipPlaneChanged, parameters[0], parameters[1], parameters[2]); }
        public void OnViewClosed(int viewId) { }
        public void OnProjectInfoChanged(string eventName, params object[] parameters) { Raise(ProjectInfoChanged); }

        public void Register()
        {
            if (!eventsRegistered)
            {
                // This instance is added as a listener only once, however often Register is
                // called.
                eventHandler.AddListener(this);
                eventsRegistered = true;
            }
        }

        public void UnRegister()
        {
            if (eventsRegistered)
            {
                try
                {
                    // A RemotingIOException from RemoveListener is swallowed. Any other exception
                    // propagates, but the finally block still clears the flag, so the next
                    // Register adds the listener again.
                    eventHandler.RemoveListener(this);
                }
                catch (RemotingIOException)
                {
                }
                finally
                {
                    eventsRegistered = false;
                }
            }
        }

        public void Dispose()
        {
            UnRegister();
            // Dispose has already unregistered, so the finalizer is suppressed.
            GC.SuppressFinalize(this);
        }

        ~Events()
        {
            // Runs only if Dispose was not called, and unregisters on the finalizer thread.
            UnRegister();
        }
    }
}
