/*
 * Turns the shared id list into drawing objects and delivers drawing events to subscribers.
 * DrawingObjectEnumerator adds constructors for each way of naming the parent (identifiers, a
 * view, a drawing, or a view plus a model identifier) and a typed Current that builds each object
 * only when it is first read. Events registers itself with the shared event handler proxy; the
 * host then calls its On methods, and each one runs the subscribers on a task. DrawingUpdated
 * tasks are chained so that updates are handled in the order they arrive.
 */
using System;

namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// An enumerator that goes through drawing objects.
    /// </summary>
    public sealed class DrawingObjectEnumerator : DrawingEnumeratorBase
    {
        /// <summary>
        /// Copies built from the caller's ids; DrawingIdentifier is handed to GetCorrectInstance
        /// for every item.
        /// </summary>
        private Identifier _FatherIdentifier;
        private Identifier DrawingIdentifier;
        private Type[] _Types;

        /// <summary>
        /// The default filter covers every DrawingObject.
        /// </summary>
        internal DrawingObjectEnumerator(EnumeratorTypeEnum Type, EnumeratorSubTypeEnum SubType, Identifier FatherIdentifier, Identifier DrawingIdentifier)
            : this(Type, SubType, FatherIdentifier, DrawingIdentifier, new Type[] { typeof(DrawingObject) })
        {
        }

        internal DrawingObjectEnumerator(EnumeratorTypeEnum Type, EnumeratorSubTypeEnum SubType, Identifier FatherIdentifier, Identifier DrawingIdentifier, Type[] types)
            : base(Type, SubType, FatherIdentifier, DrawingIdentifier, types)
        {
            if (FatherIdentifier != null)
                this._FatherIdentifier = new Identifier(FatherIdentifier.ID);
            if (DrawingIdentifier != null)
                this.DrawingIdentifier = new Identifier(DrawingIdentifier.ID);
        }

        /// <summary>
        /// FatherView is dereferenced in the initializer, so a null view throws before the body
        /// runs.
        /// </summary>
        internal DrawingObjectEnumerator(EnumeratorTypeEnum Type, EnumeratorSubTypeEnum SubType, ViewBase FatherView)
            : this(Type, SubType, FatherView.Identifier, FatherView.DrawingIdentifier, new Type[] { typeof(DrawingObject) })
        {
        }

        internal DrawingObjectEnumerator(EnumeratorTypeEnum Type, EnumeratorSubTypeEnum SubType, ViewBase FatherView, Type[] types)
            : base(Type, SubType, FatherView.Identifier, FatherView.DrawingIdentifier, types)
        {
            if (FatherView.Identifier != null)
                this._FatherIdentifier = new Identifier(FatherView.Identifier.ID);
            if (FatherView.DrawingIdentifier != null)
                this.DrawingIdentifier = new Identifier(FatherView.DrawingIdentifier.ID);
            this._Types = types;
        }

        /// <summary>
        /// The same identifier is used as both father and drawing. The copies are kept only when it
        /// is valid; otherwise DrawingIdentifier stays null and is passed as null to
        /// GetCorrectInstance.
        /// </summary>
        internal DrawingObjectEnumerator(EnumeratorTypeEnum Type, EnumeratorSubTypeEnum SubType, Identifier FatherDrawingIdentifier)
            : base(Type, SubType, FatherDrawingIdentifier, FatherDrawingIdentifier, new Type[] { typeof(DrawingObject) })
        {
            if (FatherDrawingIdentifier.IsValid())
            {
                this.DrawingIdentifier = new Identifier(FatherDrawingIdentifier.ID);
                this._FatherIdentifier = new Identifier(FatherDrawingIdentifier.ID);
            }
        }

        /// <summary>
        /// This is the only constructor that passes a model identifier; it always enumerates direct
        /// children.
        /// </summary>
        internal DrawingObjectEnumerator(EnumeratorTypeEnum Type, ViewBase FatherView, Identifier ModelIdentifier)
            : base(Type, EnumeratorSubTypeEnum.ALL_CHILDREN, FatherView.Identifier, FatherView.DrawingIdentifier, ModelIdentifier, new Type[] { typeof(DrawingObject) })
        {
            if (FatherView.Identifier != null)
                this._FatherIdentifier = new Identifier(FatherView.Identifier.ID);
            if (FatherView.DrawingIdentifier != null)
                this.DrawingIdentifier = new Identifier(FatherView.DrawingIdentifier.ID);
        }

        /// <summary>
        /// Gets the current drawing object.
        /// </summary>
        public DrawingObject Current
        {
            get
            {
                // An object is built only for an index in range that is not already cached.
                // Outside the range this returns the cached value, which is null after MoveNext or
                // Reset.
                if (CurrentItem >= 0 && CurrentItem < _ObjectIDs.Count && CurrentSelected == null)
                {
                    if (SerializedObjects == null)
                    {
                        // The ArrayList entries are unboxed back to the int id and the object type
                        // stored at the same index.
                        DrawingObject CurrentObject = DrawingObject.GetCorrectInstance(new Identifier((int)_ObjectIDs[CurrentItem]), DrawingIdentifier, (DrawingObject.ObjectTypes)_ObjectTypes[CurrentItem]);
                        // When SelectInstances is false, the instance is returned without a Select
                        // call.
                        if (SelectInstances)
                            CurrentObject.Select();
                        CurrentSelected = CurrentObject;
                    }
                    else
                    {
                        // Snapshot entries line up with _ObjectIDs, and entries for drawings are
                        // null, so Current is null at those positions.
                        CurrentSelected = SerializedObjects[CurrentItem];
                    }
                }
                return CurrentSelected as DrawingObject;
            }
        }

        protected internal override object GetCurrent()
        {
            return Current;
        }
    }

    [Serializable()]
#pragma warning disable CS0618 // Type or member is obsolete
    [ClassInterface(ClassInterfaceType.AutoDual)]
#pragma warning restore CS0618 // Type or member is obsolete
    [GuidAttribute("09787F2F-05AB-41C5-947E-7B3F1EB833A9")]
    public sealed class Events : MarshalByRefObject, IEvents, IDisposable
    {
        #region Delegate definitions
        public delegate void DrawingInsertedDelegate();
        public delegate void DrawingDeletedDelegate();
        public delegate void DrawingStatusChangedDelegate();

        public enum DrawingUpdateTypeEnum
        {
            INSERTED,
            MODIFIED,
            DELETED
        }
        public delegate void DrawingUpdatedDelegate(Drawing drawing, DrawingUpdateTypeEnum type);

        public delegate void DrawingReadyForIssuingChangeDelegate(string drawingGuid, bool isReady);
        #endregion

        #region Event definitions
        public event DrawingInsertedDelegate DrawingInserted;

        public event DrawingDeletedDelegate DrawingDeleted;

        public event DrawingStatusChangedDelegate DrawingStatusChanged;

        public event DrawingStatusChangedDelegate DrawingChanged;

        public event DrawingUpdatedDelegate DrawingUpdated;

        /// <summary>
        /// An event informing that the drawing ready for issuing state has changed.
        /// </summary>
        public event DrawingReadyForIssuingChangeDelegate DrawingReadyForIssuingChange;

        #endregion

        #region private members
        /// <summary>
        /// Guards Register against a second call and makes UnRegister a no-op when nothing is
        /// registered.
        /// </summary>
        private bool eventsRegistered;
        /// <summary>
        /// Taken once in the constructor, so Register and UnRegister use the same handler.
        /// </summary>
        private readonly DrawingInternal.IEventHandler eventHandler;
        #endregion

        #region Properties
        /// <summary>
        /// True while at least one DrawingUpdated subscriber is attached.
        /// </summary>
        public bool HasDrawingUpdatedListeners
        {
            get
            {
                return DrawingUpdated != null;
            }
        }
        #endregion

        #region Event firers. Called from TS procedures
        /// <summary>
        /// The event name and parameters are ignored; only the fact that the event occurred is
        /// passed on.
        /// </summary>
        public void OnDrawingInserted(string EventName, params object[] Parameters)
        {
            if (DrawingInserted != null)
            {
                // The handlers run on a thread-pool thread, so handlers must not
                // expect to run on the caller's thread.
                DrawingInsertedDelegate handler = DrawingInserted;
                // Copying to a local means the task calls the subscriber list as it was at the
                // null check.
                System.Threading.Tasks.Task.Factory.StartNew(() => handler());
            }
        }

        public void OnDrawingDeleted(string EventName, params object[] Parameters)
        {
            if (DrawingDeleted != null)
            {
                DrawingDeletedDelegate handler = DrawingDeleted;
                System.Threading.Tasks.Task.Factory.StartNew(() => handler());
            }
        }

        public void OnDrawingStatusChanged(string EventName, params object[] Parameters)
        {
            if (DrawingStatusChanged != null)
            {
                DrawingStatusChangedDelegate handler = DrawingStatusChanged;
                System.Threading.Tasks.Task.Factory.StartNew(() => handler());
            }
        }

        public void OnDrawingChanged(string eventName, params object[] parameters)
        {
            if (DrawingChanged != null)
            {
                DrawingStatusChangedDelegate handler = DrawingChanged;
                System.Threading.Tasks.Task.Factory.StartNew(() => handler());
            }
        }

        /// <summary>
        /// Tail of the chain of DrawingUpdated tasks; each new event continues from it, so handlers
        /// run one at a time in arrival order.
        /// </summary>
        private System.Threading.Tasks.Task latestDrawingUpdatedEventTask;

        public void OnDrawingUpdated(string eventName, params object[] parameters)
        {
            if (DrawingUpdated != null)
            {
                // Exactly two parameters, a drawing and an update type, are expected; any other
                // count is dropped silently. A first parameter that is not a Drawing arrives as
                // null.
                if (parameters == null || parameters.GetLength(0) != 2)
                {
                    return;
                }

                Drawing drawing = parameters[0] as Drawing;
                DrawingUpdateTypeEnum updateType = (DrawingUpdateTypeEnum)parameters[1];
                if (latestDrawingUpdatedEventTask == null)
                {
                    latestDrawingUpdatedEventTask = System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        DrawingUpdated(drawing, updateType);
                    });
                }
                else
                {
                    // ContinueWith runs the next handler even when the previous one threw.
                    // DrawingUpdated is read when the task runs, not when the event is raised.
                    latestDrawingUpdatedEventTask = latestDrawingUpdatedEventTask.ContinueWith((antecedentTask) =>
                    {
                        DrawingUpdated(drawing, updateType);
                    });
                }
            }
        }

        /// <summary>
        /// Handles the event calls from TS procedures for DrawingReadyForIssuingChange -events.
        /// </summary>
        /// <param name="drawingGuid">The Guid of the drawing.</param>
        /// <param name="isReadyForIssuing"><c>True</c> if the drawing is ready for issuing, otherwise <c>false</c>.</param>
        public void OnDrawingReadyForIssuingChange(string drawingGuid, bool isReadyForIssuing)
        {
            if (DrawingReadyForIssuingChange != null)
            {
                DrawingReadyForIssuingChangeDelegate handler = DrawingReadyForIssuingChange;
                // The guid and flag are captured by the lambda, so they reach the handler
                // unchanged.
                System.Threading.Tasks.Task.Factory.StartNew(() => handler(drawingGuid, isReadyForIssuing));
            }
        }
        #endregion

        #region Functions required for remoting

        /// <summary>
        /// Returning null gives this remoted object no lease, so it is not disconnected while the
        /// events are in use.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        #endregion Functions

        #region Constructor&Destructor

        public Events()
        {
            eventHandler = DrawingInternal.EventHandlerProxy.EventHandler;
        }

        /// <summary>
        /// Registers handler methods to callbacks in the TS procudures (1) for this object
        /// </summary>
        public void Register()
        {
            // Registering twice throws instead of adding the same listener again.
            if (eventsRegistered)
                throw new InvalidOperationException("Events already registered");
            eventHandler.AddListener(this);
            eventsRegistered = true;
        }

        /// <summary>
        /// UnRegisters handler methods to callbacks in the TS procedures (0) for this object
        /// </summary>
        public void UnRegister()
        {
            // A RemotingIOException from RemoveListener is swallowed. The finally block clears the
            // flag for any outcome, so Register can be called again.
            if (eventsRegistered)
            {
                try
                {
                    eventHandler.RemoveListener(this);
                }
                catch (Brimeto.Remoting.RemotingIOException) { }
                finally
                {
                    eventsRegistered = false;
                }
            }
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            this.UnRegister();
            // After an explicit Dispose the finalizer is skipped, since unregistering has already
            // run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unregisters objects that were never disposed.
        /// </summary>
        ~Events()
        {
            this.UnRegister();
        }

        #endregion Constructor&Destructor
    }
}
