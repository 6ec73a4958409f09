/*
 * Carries overlay-model collection-change notifications from a single static dispatcher out to
 * subscribed listener objects. An OverlayModelEvents object subscribes itself under the name
 * "OnOverlayModelCollectionChanged" when a delegate is added. It does this through
 * OverlayModelEventHandlerProxy.EventHandler, which is either the remoting instance or a wrapper
 * around it. OverlayModelEventHandler keeps the subscribers in a static name-to-list dictionary,
 * and every access to it is serialised on one lock. The static OnEvent callback receives one
 * semicolon-separated string, parses it, and notifies each listener for that name. Any listener
 * that throws is removed afterwards.
 */
namespace GarlaDor.Model.Internal.OverlayModel
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Brimeto.Remoting;
    using DotNetKit;
    using GarlaDor.Internal;
    using GarlaDor.ModelInternal;

    /// <summary>
    /// Ties IOverlayModelEvents to the host and proxy factory types given as type arguments; the
    /// class adds no members of its own.
    /// </summary>
    [RemotingServiceMarshaler(typeof(IOverlayModelEvents))]
    class IOverlayModelEventsMarshaler :
        Brimeto.Remoting.CodeGeneration.GeneratedRemotingServiceMarshaler
        <
            IOverlayModelEvents,
            RemotingPrivate.Hosts.IOverlayModelEventsRemotingHostFactory,
            RemotingPrivate.Proxies.IOverlayModelEventsRemotingProxyFactory
        >
    {
    }

    [Serializable]
    internal class OverlayModelEventHandler : MarshalByRefObject, IOverlayModelEventHandler
    {
        /// <summary>
        /// Used here only as the lock object, which guards every read and write of
        /// EventSubscribers, including the dispatch in OnEvent.
        /// </summary>
        private static List<IInternalOverlayModelEvents> EventListeners = new List<IInternalOverlayModelEvents>();
        /// <summary>
        /// UnsubscribeEvent drops a key once its list empties, but pruning failed listeners during
        /// dispatch can leave an empty list in place, which the Count check there tolerates.
        /// </summary>
        private static Dictionary<string, List<IInternalOverlayModelEvents>> EventSubscribers = new Dictionary<string, List<IInternalOverlayModelEvents>>();

        public bool SubscribeEvent(string eventName, IInternalOverlayModelEvents eventListener)
        {
            // A null listener or an empty name returns false with no state change; every other
            // call returns true, including a duplicate, which is only traced.
            if (null == eventListener || string.IsNullOrEmpty(eventName)) return false;
            lock (EventListeners)
            {
                List<IInternalOverlayModelEvents> list;
                if (EventSubscribers.TryGetValue(eventName, out list))
                {
                    // Contains uses the listener's equality, so subscribing the same listener
                    // twice keeps one entry and one notification per event.
                    if (!list.Contains(eventListener)) list.Add(eventListener);
                    else Trace.WriteLine($"{eventName} already subscribed by {eventListener.GetHashCode()}");
                }
                else
                {
                    list = new List<IInternalOverlayModelEvents> { eventListener };
                    EventSubscribers[eventName] = list;
                }
            }

            return true;
        }

        public bool UnsubscribeEvent(string eventName, IInternalOverlayModelEvents eventListener)
        {
            // Names or listeners that were never subscribed are simply ignored, yet the result is
            // still true.
            if (null == eventListener || string.IsNullOrEmpty(eventName)) return false;
            lock (EventListeners)
            {
                List<IInternalOverlayModelEvents> list;
                if (EventSubscribers.TryGetValue(eventName, out list))
                {
                    list.Remove(eventListener);
                    // Removing the emptied list lets a later subscribe under this name start a
                    // fresh one.
                    if(0 == list.Count)
                    {
                        EventSubscribers.Remove(eventName);
                    }
                }
            }

            return true;
        }

        [Callback("GarlaDor.Model.Internal.OverlayModel.OverlayModelEventHandler.OnEvent")]
        public static int OnEvent(string param)
        {
            // Holding the same lock as subscribe and unsubscribe keeps the listener list from
            // changing while it is walked and pruned below.
            lock (EventListeners)
            {
                // Only this event name is recognised; any other string is ignored, and 1 is
                // returned on every path.
                if (param.StartsWith("OnOverlayModelCollectionChanged"))
                {
                    OnOverlayModelCollectionChanged(param);
                }
            }

            return 1;
        }

        private static void OnOverlayModelCollectionChanged(string param)
        {
            var parameters = param.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // Exactly three fields are needed: "OnOverlayModelCollectionChanged;a/b;X" passes,
            // while "OnOverlayModelCollectionChanged;;X" shrinks to two fields under
            // RemoveEmptyEntries and a path containing ';' splits into more than three, so both
            // are dropped silently.
            if (3 == parameters.Length && parameters[0] == "OnOverlayModelCollectionChanged")
            {
                var path = parameters[1];
                // Enum.Parse accepts a member name or a numeric string and throws
                // ArgumentException on anything else, before any listener is called.
                var actionParameter = (OverlayModelCollectionChangesAction)Enum.Parse(typeof(OverlayModelCollectionChangesAction), parameters[2]);
                if (string.IsNullOrEmpty(path)) return;

                List<int> exceptionIndexes = new List<int>();
                List<IInternalOverlayModelEvents> eventListeners;
                if (EventSubscribers.TryGetValue(parameters[0], out eventListeners) && null != eventListeners && eventListeners.Count > 0)
                {
                    // Walking from the end records failing indexes in descending order, e.g.
                    // failures at 4 and 1 give [4, 1], so each RemoveAt below leaves the
                    // still-pending smaller indexes pointing at the right listeners.
                    for (int i = eventListeners.Count - 1; i >= 0; i--)
                    {
                        try
                        {
                            eventListeners[i].OnOverlayModelCollectionChangedEvent(path, actionParameter);
                        }
                        catch (RemotingException e)
                        {
                            Trace.WriteLine(e.ToString());
                            exceptionIndexes.Add(i);
                        }
                        catch (Exception e)
                        {
                            Trace.WriteLine(e.ToString());
                            exceptionIndexes.Add(i);
                        }
                    }

                    // Deal with the exceptions raised - i.e. a connection error. We need to remove any event handlers
                    // otherwise the next time we invoke the callback with a new, valid event handler we'll get a load 
                    // of exceptions again and it'll slow down everything exponentially
                    foreach (int exceptionIndex in exceptionIndexes)
                    {
                        // This edits the list stored in the dictionary in place, under the lock
                        // taken in OnEvent.
                        eventListeners.RemoveAt(exceptionIndex);
                    }
                }
            }
        }
    }

    [Serializable]
    internal static class OverlayModelEventHandlerProxy
    {
        /// <summary>
        /// Both fields are set once, in the static constructor below.
        /// </summary>
        private static readonly IOverlayModelEventHandler _Instance;
        private static readonly IOverlayModelEventHandler _FormWrapperInstance;

        static OverlayModelEventHandlerProxy()
        {
            try
            {
                _Instance = RemotingProxyHelper.CreateNewInstance<IOverlayModelEventHandler, OverlayModelEventHandler>(Remoter.ChannelName);
                // The wrapper routes calls to the same underlying instance through
                // FormWrapperFunctionality, so both fields reach one handler.
                _FormWrapperInstance = new OverlayModelEventHandlerWrapper(_Instance, new FormWrapperFunctionality());
            }
            catch (Exception e)
            {
                // The exception is rethrown after logging, so type initialisation fails and every
                // later use of this class throws TypeInitializationException.
                Console.WriteLine("Connection failed" + e);
                throw;
            }
        }

        /// <summary>
        /// IsFormWrapperRequired is checked on every read rather than once.
        /// </summary>
        public static IOverlayModelEventHandler EventHandler
        {
            get
            {
                // For form wrapper, use the wrapper class for our proxy. For all other platforms, just use the standard
                // remoting helper
                return (RemotingProxyHelper.IsFormWrapperRequired() == true)
                    ? _FormWrapperInstance
                    : _Instance;
            }
        }
    }

    [Serializable]
    internal class OverlayModelEventHandlerWrapper : MarshalByRefObject, IOverlayModelEventHandler
    {
        protected IOverlayModelEventHandler Instance;
        protected WrapperFunctionalityBase Functionality;
        /// <summary>
        /// Built lazily on the first call and reused afterwards; each delegate captures Instance.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vv<String, IInternalOverlayModelEvents, Boolean> _subscribeEvent;
        private WrapperFunctionalityBase.TargetMethod2vv<String, IInternalOverlayModelEvents, Boolean> _unsubscribeEvent;

        public OverlayModelEventHandlerWrapper(IOverlayModelEventHandler Instance, WrapperFunctionalityBase wrapperFunctionalityBase)
        {
            this.Instance = Instance;
            Functionality = wrapperFunctionalityBase;
        }
        public System.Boolean SubscribeEvent(System.String eventName, IInternalOverlayModelEvents eventListener)
        {
            if (_subscribeEvent == null)
                _subscribeEvent = delegate (string name, IInternalOverlayModelEvents listener)
                {
                    // The inner result is passed back, so a name or listener that the handler
                    // rejects yields false.
                    return Instance.SubscribeEvent(name, listener);
                };
            // Invoke2vv is given the arguments and the delegate to run, and its return value
            // becomes the result.
            return Functionality.Invoke2vv(eventName, eventListener, _subscribeEvent);
        }

        public System.Boolean UnsubscribeEvent(System.String eventName, IInternalOverlayModelEvents eventListener)
        {
            if (_unsubscribeEvent == null)
                _unsubscribeEvent = delegate (string name, IInternalOverlayModelEvents listener)
                {
                    Instance.UnsubscribeEvent(name, listener);
                    return true;
                };
            // Unlike SubscribeEvent, Invoke2vv's result is discarded here and true is returned
            // regardless.
            Functionality.Invoke2vv(eventName, eventListener, _unsubscribeEvent);
            return true;
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("40AB0B47-197B-48ce-A7C7-A5AF9DD32C20")]
    [Serializable]
    public class OverlayModelEvents : MarshalByRefObject, IOverlayModelEvents, IInternalOverlayModelEvents
    {
        public delegate void OverlayModelCollectionChangedDelegate(string path, OverlayModelCollectionChangesAction action);

        private OverlayModelCollectionChangedDelegate overlayModelCollectionChangedHandler;

        public event OverlayModelCollectionChangedDelegate OverlayModelCollectionChanged
        {
            add
            {
                // Each add subscribes again; the handler keeps one entry per listener, so a second
                // delegate only triggers a duplicate trace there.
                this.overlayModelCollectionChangedHandler += value;
                OverlayModelEventHandlerProxy.EventHandler.SubscribeEvent("OnOverlayModelCollectionChanged", this);
            }
            remove
            {
                this.overlayModelCollectionChangedHandler -= value;
                // The subscription ends only when the last delegate goes: add A, add B, remove A
                // still leaves B receiving notifications.
                if (null == this.overlayModelCollectionChangedHandler)
                    OverlayModelEventHandlerProxy.EventHandler.UnsubscribeEvent("OnOverlayModelCollectionChanged", this);
            }
        }

        public void OnOverlayModelCollectionChangedEvent(string path, OverlayModelCollectionChangesAction action)
        {
            // Copying to a local means a remove on another thread between the null check and the
            // call cannot cause a null dereference.
            var concurrentHandler = this.overlayModelCollectionChangedHandler;
            concurrentHandler?.Invoke(path, action);
        }
    }
}
