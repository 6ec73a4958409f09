/*
 * Receives event names as strings from native code in OnEvent and sends them on to registered
 * IEvents listeners. Pointer-input events go only to the UI listener registered for the active
 * client id. For events that carry data, OnEvent first fetches the payload through
 * DelegateProxy.Delegate export calls and then dispatches it. Listeners, named subscriptions and
 * UI listeners are held in static collections that every instance shares. Locking EventListeners
 * guards the listener list and the subscriptions, and locking UIEventListeners guards the UI
 * listeners. A listener that fails with a RemotingException is removed together with its
 * subscriptions. Model-object commits are read one at a time and delivered in batches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DotNetKit;
using GarlaDor.Internal;
using GarlaDor.Model;
using static GarlaDor.Model.ChangeData;
using GarlaDor.RemotingHelper;
using Brimeto.Remoting;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// The instance methods only forward to private helpers that work on static fields, so every
    /// instance reads and changes the same listeners.
    /// </summary>
    [Serializable]
    internal sealed class EventHandler : MarshalByRefObject, IEventHandler
    {

        /// <summary>
        /// When getting commit data from Teklas API, this value represents object type EntityType.NUMBER in C++
        /// </summary>
        private const int OBJECT_NUMBERED = 4;
        /// <summary>
        /// For performance reasons we split big lists of model objects made in commit to smaller lists consisting of MAX_0BJECT_COUNT_IN_LIST number of model objects
        /// </summary>
        private const int MAX_0BJECT_COUNT_IN_LIST = 999;

        /// <summary>
        /// Dispatch walks this list from the end, so the most recently added listener is called
        /// first. Its lock also guards EventSubscribers and the selection throttle.
        /// </summary>
        private static List<GarlaDor.Model.IEvents> EventListeners = new List<GarlaDor.Model.IEvents>();

        /// <summary>
        /// Maps an event name to its subscribers. In this class only the key "ViewCameraChanged" is
        /// ever read, by OnViewCameraChangedEvent, and those subscribers need not also be in
        /// EventListeners.
        /// </summary>
        private static Dictionary<string, List<GarlaDor.Model.IEvents>> EventSubscribers = new Dictionary<string, List<IEvents>>();

        /// <summary>
        /// Holds at most one listener per client id; adding a second listener for an id that is
        /// already present is ignored.
        /// </summary>
        private static Dictionary<dotClientId_t, IInputGeometryEvents> UIEventListeners = new Dictionary<dotClientId_t, IInputGeometryEvents>();
        
        /// <summary>
        /// Set once when the type initializes, then changed only by SetActiveClientIDForUIEvent.
        /// OnUIEvent delivers only to the listener stored under this id.
        /// </summary>
        private static dotClientId_t activeUIClientID = dotClientId_t.GetClientId();

        /// <summary>
        /// Created lazily inside OnEvent while the EventListeners lock is held; only
        /// OnSelectionChange goes through it.
        /// </summary>
        private static EventThrottle selectionChangedEventThrottle;
        public void AddListener(GarlaDor.Model.IEvents eventListener)
        {
            this.AddListenerSync(eventListener);
        }

        public void AddUIListener(dotClientId_t ClientID, IInputGeometryEvents eventListener)
        {
            this.AddUIListenerSync(ClientID, eventListener);
        }

        public void RemoveListener(GarlaDor.Model.IEvents eventListener)
        {
            this.RemoveListenerSync(eventListener);
        }

        public void RemoveUIListener(dotClientId_t ClientID, IInputGeometryEvents eventListener)
        {
            this.RemoveUIListenerSync(ClientID, eventListener);
        }

        /// <summary>
        /// Returns false only for a null listener or an empty name. Subscribing the same listener
        /// twice to "ViewCameraChanged" leaves one entry, traces the second attempt and returns
        /// true both times.
        /// </summary>
        public bool SubscribeEvent(string eventName, GarlaDor.Model.IEvents eventListener)
        {
            if (eventListener == null || String.IsNullOrEmpty(eventName))
            {
                return false;
            }

            lock (EventListeners)
            {
                List<GarlaDor.Model.IEvents> eventList;

                if (EventSubscribers.TryGetValue(eventName, out eventList))
                {
                    if (!eventList.Contains(eventListener))
                    {
                        eventList.Add(eventListener);
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine(eventName + " already subscribed by " + eventListener.GetHashCode().ToString());
                    }
                }
                else
                {
                    List<GarlaDor.Model.IEvents> eventListenerlist = new List<IEvents> { eventListener };
                    // The first subscriber for a name creates that name's list.
                    EventSubscribers[eventName] = eventListenerlist;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true even when the listener was not subscribed. Removing the last subscriber
        /// also removes the key, so a later TryGetValue for that name fails.
        /// </summary>
        public bool UnsubscribeEvent(string eventName, GarlaDor.Model.IEvents eventListener)
        {
            if (eventListener == null || String.IsNullOrEmpty(eventName))
            {
                return false;
            }

            lock (EventListeners)
            {
                List<GarlaDor.Model.IEvents> eventList;
                if (EventSubscribers.TryGetValue(eventName, out eventList))
                {
                    eventList.Remove(eventListener);
                    if (eventList.Count == 0)
                    {
                        EventSubscribers.Remove(eventName);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Changed without a lock; the new id applies from the next pointer-input event onward.
        /// </summary>
        public static void SetActiveClientIDForUIEvent(dotClientId_t clientID)
        {
            activeUIClientID = clientID;
        }

        /// <summary>
        /// Called from C++ dll when an event occurs
        /// </summary>
        [Callback("GarlaDor.ModelInternal.EventHandler.OnEvent")]
        public static int OnEvent(string param)
        {
            lock (EventListeners)
            {
                if (selectionChangedEventThrottle == null)
                {
                    selectionChangedEventThrottle = new EventThrottle();
                }
                // Exact names are matched first, and prefixed names such as clip-plane and view
                // events fall through to the default branch.
                switch (param)
                {
                    case "OnPointInputChangedEvent":
                        // Runs with the EventListeners lock already held and then takes the
                        // UIEventListeners lock, so the locks are taken in that order.
                        return OnUIEvent(param);
                    case "OnModelObjectChanged":
                        OnModelObjectChanged(param);
                        return 1;
                    case "OnClashDetected":
                        // This is null when the export call reports no clash, and in that case
                        // nothing is dispatched.
                        ClashCheckData clashEventData = GetDetectedClash();
                        if(clashEventData != null)
                        {
                            DispatchEvent((e) => e.OnClashDetected(null, new object[] { clashEventData }));
                        }
                        return 1;
                    case "OnTrackEvent":
                        string category;
                        string eventName;
                        string eventContent;
                        // The success result is ignored, so if the export fails, listeners receive
                        // three empty strings.
                        GetTrackEvent(out category, out eventName, out eventContent);
                        DispatchEvent((e) => e.OnTrackEvent(null, new object[] { category, eventName, eventContent }));
                        return 1;
                    case "OnCommandStatusChange":
                        string TSCommand;
                        string TSCommandParam;
                        bool Status;
                        // As with track events, a failed export still dispatches, carrying empty
                        // strings and false.
                        GetCommandStatus(out TSCommand, out TSCommandParam, out Status);
                        DispatchEvent((e) => e.OnCommandStatusChange(null, new object[] { TSCommand, TSCommandParam, Status }));
                        return 1;
                    case "OnSelectionChange":
                        // The dispatch is handed to the throttle instead of running here; the
                        // event carries no payload.
                        selectionChangedEventThrottle.ThrottledCall(() =>
                            DispatchEvent((eventListener) => eventListener.OnSelectionChange(null, null)));
                        return 1;
                    case "OnClashCheckDone":
                        // If the export call leaves the value unchanged, listeners receive 0.
                        int nClashes = GetNumberOfClashes();
                        DispatchEvent((e) => e.OnClashCheckDone(null, new object[] { nClashes }));
                        return 1;
                    default:
                        // The expected form is "OnClipPlaneChanged;view;plane;operation". For
                        // example, "OnClipPlaneChanged;3;1;2" gives view 3, plane 1 and operation
                        // 2 cast to ChangeTypeEnum.
                        if (param.StartsWith("OnClipPlaneChanged"))
                        {
                            return OnClipPlaneChanged(param.Split(';'));
                        }
                        else if (param.StartsWith("OnView"))
                        {
                            return OnViewEvents(param);
                        }
                        // The inner switch runs once for each listener, so an unknown name is
                        // traced once per listener, not at all when there are no listeners, and
                        // still returns 1.
                        DispatchEvent(eventListener =>
                        {
                            switch (param)
                            {
                                #region Save events
                                case "OnAnnotationSelectionChange":
                                    eventListener.OnAnnotationSelectionChange(null, null);
                                    break;
                                // Every save variant calls both OnModelSave and OnModelSaveInfo
                                // with the exact event name, so listeners can tell the variants
                                // apart.
                                case "OnModelSave":
                                case "OnModelSaveNewModel":
                                case "OnModelSaveAutoSave":
                                case "OnModelSaveUserSave":
                                case "OnModelSaveDbUpdate":
                                case "OnModelSaveNewModelSavePrevious":
                                case "OnModelSaveCloseModel":
                                case "OnModelSaveJoinSharingSavePrevious":
                                case "OnModelSaveChangeModelSavePrevious":
                                case "OnModelSaveMultiUserCloseModel":
                                case "OnModelSaveImportModel":
                                case "OnModelSaveDrawingEdit":
                                case "OnModelSaveReadInCommit":
                                case "OnModelSaveStartSharing":
                                case "OnModelSaveWriteOutPrepare":
                                case "OnModelSaveBeforeNumbering":
                                case "OnModelSaveWriteOutCommit":
                                case "OnModelSaveReadInStarting":
                                case "OnModelSaveExcludeFromSharing":
                                case "OnModelSaveFixGaps":
                                case "OnModelSaveNumbering":
                                case "OnModelSaveMultiUserSave":
                                case "OnModelSaveBackup":
                                    eventListener.OnModelSave(null, null);
                                    eventListener.OnModelSaveInfo(null, new object[] { param });
                                    break;
                                case "OnModelSaveAs":
                                    eventListener.OnModelSaveAs(null, null);
                                    break;
                                #endregion

                                #region Load events
                                // Load variants follow the same two-call pattern as save, passing
                                // the exact name to OnModelLoadInfo.
                                case "OnModelLoadImportPostProcessing":
                                case "OnModelLoadReadInCommit":
                                case "OnModelLoadStartSharingCommit":
                                case "OnModelLoadExcludeFromSharing":
                                case "OnModelLoadSave_as":
                                case "OnModelLoadMultiUserSave":
                                case "OnModelLoadOpen":
                                    eventListener.OnModelLoad(null, null);
                                    eventListener.OnModelLoadInfo(null, new object[] { param });
                                    break;
                                // Both the unloading callback and its synchronous counterpart are
                                // invoked, one after the other.
                                case "OnModelUnloading":
                                    eventListener.OnModelUnloading(null, null);
                                    eventListener.OnModelUnloadingSync(null, null);
                                    break;
                                #endregion

                                #region Misc
                                case "OnNumbering":
                                    eventListener.OnNumbering(null, null);
                                    break;

                                case "OnDbCommit":
                                    eventListener.OnDbCommit(null, null);
                                    break;

                                case "OnGarlaDorExit":
                                    eventListener.OnGarlaDorExit(null, null);
                                    break;

                                case "OnInterrupted":
                                    eventListener.OnInterrupted();
                                    break;
                                case "OnUndoClicked":
                                    eventListener.OnUndoClicked();
                                    break;
                                case "OnProjectInfoChanged":
                                    eventListener.OnProjectInfoChanged(null, null);
                                    break;
                                case "OnHiddenObjectsChanged":
                                    eventListener.OnHiddenObjectsChanged();
                                    break;
                                case "OnTemporaryStatesChanged":
                                    eventListener.OnTemporaryStatesChanged();
                                    break;
                                default: //Ignore
                                    System.Diagnostics.Trace.WriteLine("Unsupported event " + param);
                                    return;
                                    #endregion
                            }
                        });
                        return 1;
                }

            }
        }

        /// <summary>
        /// Does nothing when no listener is stored under activeUIClientID, and always returns 1.
        /// </summary>
        private static int OnUIEvent(string param)
        {
            lock (UIEventListeners)
            {
                IInputGeometryEvents eventListener;

                if (UIEventListeners.TryGetValue(activeUIClientID, out eventListener))
                {
                    try
                    {
                        switch (param)
                        {
                            case "OnPointInputChangedEvent":
                                // The point list is filled through the ref argument of the export
                                // call.
                                List<ContourPoint> pointList = GetPointInputChangedEvent();
                                eventListener.OnPointInputChangedEvent(null, new object[] { pointList });
                                break;
                            default: //Ignore
                                System.Diagnostics.Trace.WriteLine("Unsupported UI event " + param);
                                break;
                        }

                    }
                    catch (Brimeto.Remoting.RemotingException rex)
                    {
                        // Any failure removes the active client's listener, so that client
                        // receives no further pointer events until it registers again.
                        UIEventListeners.Remove(activeUIClientID);
                        System.Diagnostics.Trace.WriteLine(rex.ToString());
                    }
                    catch (Exception ex)
                    {
                        UIEventListeners.Remove(activeUIClientID);
                        System.Diagnostics.Trace.WriteLine(ex.ToString());
                    }
                }
            }

            return 1;
        }

        /// <summary>
        /// Taking the lock again is reentrant, because OnEvent on the same thread already holds it.
        /// The lists passed in belong to the caller, which clears them after this returns.
        /// changedObjects, commitTypes and commitSourceTypes line up index by index.
        /// </summary>
        private static void OnModelObjectChangedEvent(string param, List<ModelObject> changedObjects, List<ModelObject> numberedObjects, List<GarlaDor.Model.ChangeData.ChangeTypeEnum> commitTypes, List<GarlaDor.Model.ChangeData.ChangeSourceTypeEnum> commitSourceTypes)
        {
            // Make sure no new event handlers are added/deleted while iterating through the list and sending events.
            lock (EventListeners)
            {
                DispatchEvent((e) =>
                {
                    switch (param)
                    {
                        case "OnModelObjectChanged":
                            // A batch with both lists empty sends nothing. Otherwise each listener
                            // gets its numbered objects before its changed objects.
                            if (numberedObjects.Count > 0 || changedObjects.Count > 0)
                            {
                                if (numberedObjects.Count > 0)
                                {
                                    e.OnModelObjectNumbered(null, new object[] { numberedObjects });
                                }
                                if (changedObjects.Count > 0)
                                {
                                    e.OnModelObjectChanged(null, new object[] { changedObjects, commitTypes, commitSourceTypes });
                                }
                            }
                            break;
                        default: //Ignore
                            System.Diagnostics.Trace.WriteLine("Unsupported event " + param);
                            break;
                    }
                });
            }
        }

        /// <summary>
        /// View related events are handled in this function.
        /// </summary>
        private static int OnViewEvents(string param)
        {
            if (param == "OnViewCameraChangedEvent")
            {
                OnViewCameraChangedEvent();
                return 1;
            }

            string[] parameters = param.Split(';');

            int viewId;

            if (parameters.Length == 2 && int.TryParse(parameters[1], out viewId))
            {
                switch (parameters[0])
                {
                    case "OnViewClosed":
                        DispatchEvent((e) => e.OnViewClosed(viewId));
                        break;
                    default:
                        System.Diagnostics.Trace.TraceError("Unsupported event " + param);
                        break;
                }
            }
            else
            {
                System.Diagnostics.Trace.TraceError("Unsupported event " + param);
                return 0;
            }
            return 1;
        }

        private static ClashCheckData GetDetectedClash()
        {
            dotClash_t data = new dotClash_t();
            // A result above zero means a clash was copied into the struct.
            if (DelegateProxy.Delegate.ExportGetDetectedClash(ref data) > 0)
            {
                ClashCheckData ccd = new ClashCheckData();
                ccd.FromStruct(data);
                return ccd;
            }
            return null;
        }

        private static int GetNumberOfClashes()
        {
            int nClashes = 0;

            DelegateProxy.Delegate.ExportGetNumberOfClashes(ref nClashes);

            return nClashes;
        }

        private static int GetViewIdForCameraChangedEvent()
        {
            // If the export call does not write a value, the view id stays 0.
            int viewId = 0;

            DelegateProxy.Delegate.ExportGetViewIdFromCameraChangedEvent(ref viewId);

            return viewId;
        }

        /// <summary>
        ///  Get point input contour points
        /// </summary>
        private static List<ContourPoint> GetPointInputChangedEvent()
        {
            List<ContourPoint> pointList = new List<ContourPoint>();

            DelegateProxy.Delegate.ExportGetPointInputChangedEvent(ref pointList);

            return pointList;
        }

        /// <summary>
        /// The out values are preset so that callers that ignore the result still get empty strings
        /// and false.
        /// </summary>
        private static bool GetCommandStatus(out string tSCommand, out string tSCommandParam, out bool status)
        {
            tSCommand = string.Empty;
            tSCommandParam = string.Empty;
            status = false;

            return DelegateProxy.Delegate.ExportGetCommandStatus(ref tSCommand, ref tSCommandParam, ref status) > 0;
        }

        private static bool GetTrackEvent(out string category, out string eventName, out string eventContent)
        {
            category = string.Empty;
            eventName = string.Empty;
            eventContent = string.Empty;

            return DelegateProxy.Delegate.ExportGetTrackEvent(ref category, ref eventName, ref eventContent) > 0;
        }

        /// <summary>
        /// Each true result yields one commit entry, and OnModelObjectChanged keeps calling until
        /// it gets false. A failed export or an exception while building the object both return
        /// false, which ends the draining loop.
        /// </summary>
        private static bool GetCommitData(out ModelObject obj, out int commitType, out int commitSourceType)
        {
            obj = null;
            commitType = 0;
            commitSourceType = 0;

            bool returnValue = false;
            dotIdentifier_t identifier = new dotIdentifier_t();
            int type = 0;
            int runtimeType = 0;


            if (DelegateProxy.Delegate.ExportGetCommitData(ref identifier, ref type, ref runtimeType, ref commitType, ref commitSourceType) > 0)
            {
                try
                {
                    // A new Model and Identifier are created for every commit entry.
                    GarlaDor.Model.Model model = new GarlaDor.Model.Model();
                    Identifier identifctr = new Identifier();
                    identifier.FromStruct(identifctr);
                    // The raw type code from the export call is cast to ModelObjectEnum without
                    // range checking.
                    obj = ModelObjectFactory.GetCorrectInstance(model, identifctr, (GarlaDor.Model.ModelObject.ModelObjectEnum)type, runtimeType);
                    returnValue = true;
                }
                catch
                {
                    returnValue = false;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Always returns 1: when the part count, the name or any number is wrong, nothing is
        /// dispatched and nothing is traced.
        /// </summary>
        private static int OnClipPlaneChanged(string[] parameters)
        {
            if (parameters.Count() == 4 && parameters[0] == "OnClipPlaneChanged")
            {
                int viewId;
                int clipPlaneId;
                int operation;

                if (int.TryParse(parameters[1], out viewId) && int.TryParse(parameters[2], out clipPlaneId) && int.TryParse(parameters[3], out operation))
                {
                    DispatchEvent(e => e.OnClipPlaneChanged(null, new object[] { viewId, clipPlaneId, (ChangeTypeEnum)operation }));
                }
            }
            return 1;
        }

        /// <summary>
        /// The indexes arrive in descending order from the backward loop in DispatchEvent, so
        /// removing them in order keeps the rest valid. With dead indexes 5 and 2, index 5 is
        /// removed first and index 2 still points at the right listener. Each dead listener also
        /// loses its named subscriptions.
        /// </summary>
        private static void RemoveEventListeners(List<int> deadEventListeners)
        {
            foreach (int i in deadEventListeners)
            {
                RemoveSubscribers(EventListeners[i]);
                EventListeners.RemoveAt(i);
            }
        }

        /// <summary>
        /// Notifies only the "ViewCameraChanged" subscribers, fetches the view id once for all of
        /// them, and drops any subscriber that throws from that list only. Unlike DispatchEvent,
        /// any exception type counts as a failure here.
        /// </summary>
        private static void OnViewCameraChangedEvent()
        {
            List<GarlaDor.Model.IEvents> listenersViewCameraChanged;
            if (EventSubscribers.TryGetValue("ViewCameraChanged", out listenersViewCameraChanged) && listenersViewCameraChanged != null && listenersViewCameraChanged.Count > 0)
            {
                var deadEventListeners = new List<int>();

                int viewId = GetViewIdForCameraChangedEvent();

                // Running backward makes the collected indexes descending, which the removal loop
                // below relies on.
                for (int i = listenersViewCameraChanged.Count - 1; i >= 0; --i)
                {
                    try
                    {
                        listenersViewCameraChanged[i].OnViewCameraChangedEvent(null, new object[] { viewId });
                    }
                    catch (Brimeto.Remoting.RemotingException ex)
                    {
                        System.Diagnostics.Trace.WriteLine(ex.ToString());
                        deadEventListeners.Add(i);
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(ex.ToString());
                        deadEventListeners.Add(i);
                    }
                }

                foreach (int i in deadEventListeners)
                {
                    listenersViewCameraChanged.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Reads commit entries until GetCommitData returns false. A batch is flushed as soon as
        /// either list passes 999 entries, so 2500 changed objects go out as 1000, 1000 and then
        /// 500. The final flush always runs, even when it is empty. An exception stops the
        /// processing and is only traced.
        /// </summary>
        private static void OnModelObjectChanged(string param)
        {
            try
            {
                List<ModelObject> changedObjects = new List<ModelObject>();
                List<ChangeTypeEnum> commitTypes = new List<ChangeTypeEnum>();
                List<ChangeSourceTypeEnum> commitSourceTypes = new List<ChangeSourceTypeEnum>();
                List<ModelObject> numberedObjects = new List<ModelObject>();
                ModelObject obj;
                int commitType;
                int commitSourceType;
                while (GetCommitData(out obj, out commitType, out commitSourceType))
                {
                    // Numbered entries record no commit type or source, which keeps the three
                    // changed-object lists the same length.
                    if (commitType == OBJECT_NUMBERED)
                    {
                        numberedObjects.Add(obj);
                    }
                    else
                    {
                        changedObjects.Add(obj);
                        commitTypes.Add((ChangeTypeEnum)commitType);
                        commitSourceTypes.Add((ChangeSourceTypeEnum)commitSourceType);
                    }
                    // Split wide modelobject commits to smaller lists for better performance
                    if (numberedObjects.Count > MAX_0BJECT_COUNT_IN_LIST || changedObjects.Count > MAX_0BJECT_COUNT_IN_LIST)
                    {
                        // RunSynchronously returns only after the dispatch has finished, so
                        // clearing the lists afterwards cannot overlap with listeners still
                        // reading them.
                        System.Threading.Tasks.Task eventTask = new System.Threading.Tasks.Task(() =>
                        {
                            OnModelObjectChangedEvent(param, changedObjects, numberedObjects, commitTypes, commitSourceTypes);
                        });
                        eventTask.RunSynchronously(); // Task is run synchronously for correct order of commits. ( ignore R# warning about Task.Run() for sync)
                        // The same list instances are reused for the next batch.
                        changedObjects.Clear();
                        numberedObjects.Clear();
                        commitTypes.Clear();
                        commitSourceTypes.Clear();
                    }
                }
                System.Threading.Tasks.Task taskt = new System.Threading.Tasks.Task(() =>
                {
                    OnModelObjectChangedEvent(param, changedObjects, numberedObjects, commitTypes, commitSourceTypes);
                });
                taskt.RunSynchronously(); // Task is run synchronously for correct order of commits. ( ignore R# warning about Task.Run() for sync)
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Calls every listener even when earlier ones throw. Only a RemotingException marks a
        /// listener as dead; any other exception is traced and the listener stays registered.
        /// Direct calls from OnEvent and OnModelObjectChangedEvent already hold the EventListeners
        /// lock.
        /// </summary>
        private static void DispatchEvent(Action<IEvents> action)
        {
            var deadEventListeners = new List<int>();
            for (var i = EventListeners.Count - 1; i >= 0; --i)
            {
                try
                {
                    var eventListener = EventListeners[i];
                    action.Invoke(eventListener);
                }
                catch (Exception ex)
                {
                    if (ex is RemotingException)
                    {
                        deadEventListeners.Add(i);
                    }
                    System.Diagnostics.Trace.TraceWarning(ex.ToString());
                }
            }

            // Removal happens after the loop so that indexes do not shift while the loop is still
            // running.
            RemoveEventListeners(deadEventListeners);
        }

        /// <summary>
        /// A null listener is ignored. There is no duplicate check, so a listener added twice
        /// appears twice and receives each event twice.
        /// </summary>
        private void AddListenerSync(GarlaDor.Model.IEvents eventListener)
        {
            if (eventListener != null)
            {
                lock (EventListeners)
                {
                    EventListeners.Add(eventListener); // This should not be added again.
                }
            }
        }

        /// <summary>
        /// The existing entry wins: a new listener for an id that is already present is dropped
        /// until RemoveUIListener clears that id.
        /// </summary>
        private void AddUIListenerSync(dotClientId_t clientID, IInputGeometryEvents eventListener)
        {
            if (eventListener != null)
            {
                lock (UIEventListeners)
                {
                    if (!UIEventListeners.ContainsKey(clientID))
                    {
                        UIEventListeners.Add(clientID, eventListener); 
                    }
                }
            }
        }

        /// <summary>
        /// Compares by reference and removes the listener from every named list. Lists left empty
        /// stay in the dictionary, unlike after UnsubscribeEvent. Callers hold the EventListeners
        /// lock.
        /// </summary>
        private static void RemoveSubscribers(GarlaDor.Model.IEvents eventListener)
        {
            foreach (KeyValuePair<string, List<IEvents>> lst in EventSubscribers)
            {
                lst.Value.RemoveAll(item => item == eventListener);
            }
        }

        /// <summary>
        /// List.Remove takes out only the first occurrence, while RemoveSubscribers removes every
        /// subscription. A listener added twice therefore stays in EventListeners once.
        /// </summary>
        private void RemoveListenerSync(GarlaDor.Model.IEvents eventListener)
        {
            try
            {
                lock (EventListeners)
                {
                    EventListeners.Remove(eventListener);
                    RemoveSubscribers(eventListener);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Removes whatever is stored under the client id; the listener argument is never compared.
        /// </summary>
        private void RemoveUIListenerSync(dotClientId_t clientID, IInputGeometryEvents eventListener)
        {
            try
            {
                lock (UIEventListeners)
                {
                    if (UIEventListeners.ContainsKey(clientID))
                    {
                        UIEventListeners.Remove(clientID);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }
    }
}
