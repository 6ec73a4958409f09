/*
 * Creates, on first use in each AppDomain, a remoting instance of EventHandler over Remoter's
 * channel and a wrapper around it. It then returns one of the two, depending on what
 * RemotingProxyHelper reports. EventHandlerWrapper implements IEventHandler by passing each call,
 * together with a cached delegate that forwards to the wrapped handler, to a
 * WrapperFunctionalityBase invoker. A connection failure is written to the console and rethrown
 * from the static constructor. That makes the type unusable: every later access throws
 * TypeInitializationException.
 */
using System;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.RemotingHelper;

namespace GarlaDor.ModelInternal
{
    [Serializable]
    internal static class EventHandlerProxy
    {
        static EventHandlerProxy()
        {
            try
            {
                // The plain instance is created first because the wrapper needs it as its target.
                _Instance = RemotingProxyHelper.CreateNewInstance<IEventHandler, EventHandler>(Remoter.ChannelName);
                _FormWrapperInstance = new EventHandlerWrapper(_Instance, new FormWrapperFunctionality());
            }
            catch (Exception exception) // catch anything: not being able to connect to remoting server must be considered failure point here
            {
                // Rethrowing keeps the failure visible to the first caller rather than leaving the
                // instance fields null.
                Console.WriteLine("Connection failed" + exception);
                throw;
            }
        }

        private static readonly IEventHandler _Instance;
        private static readonly IEventHandler _FormWrapperInstance;

        /// <summary>
        /// Checked on every get, so the choice between the two fixed instances can change from one
        /// call to the next.
        /// </summary>
        public static IEventHandler EventHandler
        {
            get
            {
                if (RemotingProxyHelper.IsFormWrapperRequired())
                {
                    return _FormWrapperInstance;
                }
                return _Instance;
            }
        }
    }

    /// <summary>
    /// Wrapper class for IEventHandler
    /// </summary>
    [Serializable]
    public class EventHandlerWrapper : MarshalByRefObject, IEventHandler
    {
        /// <summary>
        /// This is the handler that every cached delegate forwards to; the invoker in Functionality
        /// decides how each call reaches it.
        /// </summary>
        protected IEventHandler Instance;
        protected WrapperFunctionalityBase Functionality;

        public EventHandlerWrapper(IEventHandler Instance,
            WrapperFunctionalityBase Functionality)
        {
            this.Instance = Instance;
            this.Functionality = Functionality;
        }

        #region Implementation of IEventHandler

        /// <summary>
        /// Each delegate is built on the first call and cached per wrapper instance; it returns
        /// true only to fit the delegate's bool result.
        /// </summary>
        WrapperFunctionalityBase.TargetMethod1v<IEvents, bool> _addListener;
        public virtual void AddListener(IEvents EventListener)
        {
            if (_addListener == null)
            {
                _addListener = delegate(IEvents listener)
                {
                    Instance.AddListener(listener);
                    return true;
                };
            }
            // The invoker receives the argument together with the cached delegate, and its result
            // is discarded.
            Functionality.Invoke1v(EventListener, _addListener);
        }

        WrapperFunctionalityBase.TargetMethod1v<IEvents, bool> _removeListener;
        public virtual void RemoveListener(IEvents EventListener)
        {
            if (_removeListener == null)
            {
                _removeListener = delegate(IEvents listener)
                {
                    Instance.RemoveListener(listener);
                    return true;
                };
            }
            Functionality.Invoke1v(EventListener, _removeListener);
        }

        WrapperFunctionalityBase.TargetMethod2vv<dotClientId_t, IInputGeometryEvents, bool> _addUIListener;
        public virtual void AddUIListener(dotClientId_t ClientID, IInputGeometryEvents EventListener)
        {
            if (_addUIListener == null)
            {
                // Despite their names, the two parameters carry the client id and the UI listener,
                // in that order.
                _addUIListener = delegate (dotClientId_t listener, IInputGeometryEvents method)
                {
                    Instance.AddUIListener(listener, method);
                    return true;
                };
            }
            Functionality.Invoke2vv(ClientID, EventListener, _addUIListener);
        }
        
        WrapperFunctionalityBase.TargetMethod2vv<dotClientId_t, IInputGeometryEvents, bool> _removeUIListener;
        public virtual void RemoveUIListener(dotClientId_t ClientID, IInputGeometryEvents EventListener)
        {
            if (_removeUIListener == null)
            {
                _removeUIListener = delegate (dotClientId_t listener, IInputGeometryEvents method)
                {
                    Instance.RemoveUIListener(listener, method);
                    return true;
                };
            }
            Functionality.Invoke2vv(ClientID, EventListener, _removeUIListener);
        }

        /// <summary>
        /// Unlike the other delegates, this one returns the inner result instead of a fixed true.
        /// </summary>
        WrapperFunctionalityBase.TargetMethod2vv<string, IEvents, bool> _subscribeEvent;
        public virtual bool SubscribeEvent(string eventName, IEvents eventListener)
        {
            if (_subscribeEvent == null)
            {
                _subscribeEvent = delegate (string name, IEvents listener)
                {
                    return Instance.SubscribeEvent(name, listener);
                };
            }
            // The inner result is passed back, so a name or listener that the handler rejects
            // yields false.
            return Functionality.Invoke2vv(eventName, eventListener, _subscribeEvent);
        }

        WrapperFunctionalityBase.TargetMethod2vv<string, IEvents, bool> _unsubscribeEvent;
        public virtual bool UnsubscribeEvent(string eventName, IEvents eventListener)
        {
            if (_unsubscribeEvent == null)
            {
                // The inner result is thrown away here, and true is returned in its place.
                _unsubscribeEvent = delegate (string name, IEvents listener)
                {
                    Instance.UnsubscribeEvent(name, listener);
                    return true;
                };
            }
            // This always returns true whatever the inner handler reports.
            Functionality.Invoke2vv(eventName, eventListener, _unsubscribeEvent);
            return true;
        }

        #endregion
    }
}
