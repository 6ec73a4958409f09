namespace GarlaDor.Internal
{
    using System;
    using System.Collections.Generic;
    using GarlaDor.Model;
    using Tekla.Technology.Akit;

    /// <summary>
    /// Dispatches the event data received remotely to invoke the user's event handlers.
    /// </summary>
    internal sealed class EventHandler : MarshalByRefObject
    {
        /// <summary>
        /// Listeners that will handle the events.
        /// </summary>
        private static List<Events> EventListeners = new List<Events>();

        /// <summary>
        /// Delegate type used for the asynchronous addition and removal of instances.
        /// </summary>
        /// <param name="EventListener">Instance to be added or removed from the distribution list</param>
        /// <returns>1 if successful, else 0</returns>
        private delegate int ListenerDelegate(Events EventListener);

        /// <summary>
        /// Synchronously adds event listener instance to distribution list.
        /// </summary>
        /// <param name="EventListener">Instance to be added to distribution list</param>
        /// <returns>1 if successful, else 0</returns>
        private static int AddListenerSync(Events EventListener)
        {
            int nReturn = 0;
            if (null != EventListener)
            {
                // Duplicates are not checked, so a listener added twice is called twice for each
                // event.
                EventListeners.Add(EventListener);
                nReturn = 1;
            }

            return nReturn;
        }

        /// <summary>
        /// Synchronously removes event listener instance from distribution list.
        /// </summary>
        /// <param name="EventListener">Instance to be removed from distribution list</param>
        /// <returns>Always 1</returns>
        private static int RemoveListenerSync(Events EventListener)
        {
            try
            {
                // Removes only the first matching entry, and a listener that is not in the list is
                // ignored.
                EventListeners.Remove(EventListener);
            }
            catch (Exception)
            {
            }

            return 1;
        }

        /// <summary>
        /// Begins asynchronous invocation to the GarlaDor main thread.
        /// </summary>
        /// <param name="method">Delegate to invoke</param>
        /// <param name="args">Arguments for the delegate</param>
        /// <returns>Reference to object containing information about the callback</returns>
        private static IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            // create a callback object
            var asyncResult = new AsyncResult(method, args);

            // add the method to be called in the queue
            Synchronize.Enqueue(asyncResult);

            // return a reference to the callback to keep track of it
            return asyncResult;
        }

        /// <summary>
        /// Called to end the asynchronous invocation.
        /// Will call WaitOne on the handle whether or not EndInvoke has been called previously,
        /// surpassing the Microsoft restriction.
        /// </summary>
        /// <param name="EventListener">Listener object whose method was called asynchronously earlier</param>
        /// <param name="result">Reference to object containing information about the callback</param>
        /// <returns>Return value of the called method</returns>
        private static object EndInvoke(Events EventListener, IAsyncResult result)
        {
            // wait for the async call to complete, whether or not EndInvoke has been called
            result.AsyncWaitHandle.WaitOne();

            // get data from the completed call
            var asyncResult = (AsyncResult)result;

            object[] args = asyncResult.Args;

            return asyncResult.Result;
        }

        /// <summary>
        /// Adds the event listener instance to the distribution list.
        /// Internally calls AddListenerSync but synchronizes to the GarlaDor main thread.
        /// </summary>
        /// <param name="EventListener">Instance of the event listener to be added</param>
        public void AddListener(Events EventListener)
        {
            // The list is only changed on the main thread; calls from other threads are queued
            // onto it and block until it has run them.
            if (Synchronize.RunningInAkitThread())
            {
                AddListenerSync(EventListener);
            }
            else
            {
                var del = new ListenerDelegate(AddListenerSync);
                IAsyncResult result = BeginInvoke(del, new object[] { EventListener });
                // The result is ignored; waiting here only makes sure the addition has finished
                // before the method returns.
                object returnValue = EndInvoke(EventListener, result);
            }
        }

        /// <summary>
        /// Removes the event listener instance from the distribution list.
        /// Internally calls RemoveListenerSync but synchronizes to the GarlaDor main thread.
        /// </summary>
        /// <param name="EventListener">Instance of the event listener to be removed</param>
        public void RemoveListener(Events EventListener)
        {
            if (Synchronize.RunningInAkitThread())
            {
                RemoveListenerSync(EventListener);
            }
            else
            {
                var del = new ListenerDelegate(RemoveListenerSync);
                IAsyncResult result = BeginInvoke(del, new object[] { EventListener });
                // Blocks the calling thread until the main thread has removed the listener.
                object returnValue = EndInvoke(EventListener, result);
            }
        }

        /// <summary>
        /// Dispatches the data received remotely as events to listeners managed in here.
        /// </summary>
        /// <param name="Param">Name of the event maintained as a string based on the proxy for performance</param>
        /// <returns>Always return 1</returns>
        [Method("GarlaDor.Internal.EventHandler.OnEvent")]
        public static int OnEvent(string Param)
        {
            List<int> removeList = new List<int>();
            ClashCheckData clashData = null;
            if (Param == "OnClashDetected" && EventListeners.Count > 0)
            {
                clashData = new ClashCheckData();
                GetDetectedClash(clashData);
            }

            // Walks backwards so the indices in removeList run from high to low; removing them in
            // that order leaves the lower indices still valid.
            for (int i = EventListeners.Count - 1; i >= 0; i--)
            {
                Events listener = EventListeners[i];
                try
                {
                    // An unknown event name matches no case and does nothing.
                    switch (Param)
                    {
                        case "OnSelectionChange":
                            listener.OnSelectionChange(null, null);
                            break;
                        case "OnModelSave":
                            listener.OnModelSave(null, null);
                            break;
                        case "OnModelLoad":
                            listener.OnModelLoad(null, null);
                            break;
                        case "OnNumbering":
                            listener.OnNumbering(null, null);
                            break;
                        case "OnDbCommit":
                            listener.OnDbCommit(null, null);
                            break;
                        case "OnGarlaDorExit":
                            listener.OnGarlaDorExit(null, null);
                            break;
                        case "OnClashCheckDone":
                            // If the count cannot be fetched, listeners receive 0.
                            int nClashes = 0;
                            // This runs again for each listener, so every listener triggers its
                            // own query.
                            GetNumberOfClashes(ref nClashes);
                            listener.OnClashCheckDone(null, new Object[] { nClashes });
                            break;
                        case "OnClashDetected":
                            // The clash is taken once before the loop, so every listener receives
                            // the same clash. If none is available, the listeners get a
                            // ClashCheckData that was never filled in.
                            listener.OnClashDetected(null, new Object[] { clashData });
                            break;
                    }
                }
                catch (System.Runtime.Remoting.RemotingException)
                {
                    // A listener whose process has gone away is dropped from the list after the
                    // loop.
                    removeList.Add(i);
                }
                catch (Exception)
                {
                    // Any other exception from a listener also drops it, so it receives no further
                    // events.
                    removeList.Add(i);
                }
            }

            foreach (var i in removeList)
            {
                EventListeners.RemoveAt(i);
            }

            return 1;
        }

        /// <summary>
        /// Get next clash in the collection passed by the validator through EndValidation.
        /// </summary>
        /// <param name="ClashData">Transfers the data to this object</param>
        /// <returns>True if successful, else false</returns>
        private static bool GetDetectedClash(ClashCheckData ClashData)
        {
            bool bReturn = false;
            var ClashStruct = new dotClash_t();
            // Treats a result above zero as success and leaves ClashData untouched otherwise.
            if (DelegateProxy.Delegate.ExportGetDetectedClash(ref ClashStruct) > 0)
            {
                ClashData.FromStruct(ClashStruct);
                bReturn = true;
            }

            return bReturn;
        }

        /// <summary>
        /// Get the total number of clashes when validation finished.
        /// </summary>
        /// <param name="nClashes">Transfers the data to this object</param>
        /// <returns>True if successful, else false</returns>
        private static bool GetNumberOfClashes(ref int nClashes)
        {
            bool bReturn = false;
            // nClashes keeps its incoming value when the call does not succeed.
            if (DelegateProxy.Delegate.ExportGetNumberOfClashes(ref nClashes) > 0)
            {
                bReturn = true;
            }

            return bReturn;
        }
    }
}
