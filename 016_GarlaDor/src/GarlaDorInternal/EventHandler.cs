/*
 * Keeps one process-wide list of IEvents listeners, which callers add and remove through any
 * EventHandler instance, and delivers named events to every listener through the static OnEvent
 * callback. Each read or change of the shared list happens under a lock on the list itself.
 * OnEvent calls each listener for a recognised event name, removes any listener whose call throws,
 * and then returns 1.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using DotNetKit;
using Brimeto.Remoting;

namespace GarlaDor.GarlaDorInternal
{
    sealed class EventHandler : MarshalByRefObject, IEventHandler
    {
        /// <summary>
        /// Static, so every EventHandler instance shares the same listeners.
        /// </summary>
        private static readonly List<IEvents> EventListeners = new List<IEvents>();

        private delegate bool ListenerDelegate(IEvents EventListener);

        private static void AddListenerSync(IEvents EventListener)
        {
            // Null is silently ignored, so this path never adds a null entry. Duplicates are kept,
            // so a listener added twice is notified twice.
            if (EventListener == null)
                return;

            lock (EventListeners)
                EventListeners.Add(EventListener);
        }

        private static bool RemoveListenerSync(IEvents EventListener)
        {
            try
            {
                lock (EventListeners)
                    EventListeners.Remove(EventListener);
            }
            catch (Exception)
            {
            }
            // Returns true whether or not the listener was in the list, because the result of
            // Remove is discarded.
            return true;
        }

        public void AddListener(IEvents EventListener) { AddListenerSync(EventListener); }

        public bool RemoveListener(IEvents EventListener)
        {
            return RemoveListenerSync(EventListener);
        }

        [Callback("GarlaDor.GarlaDorInternal.EventHandler.OnEvent")]
        public static int OnEvent(string Param)
        {
            lock (EventListeners)
            {
                List<int> deadListeners = new List<int>();

                // Iterate backwards so that the collected indices are in descending order and can be removed safely afterwards.
                for (int i = EventListeners.Count - 1; i >= 0; --i)
                {
                    IEvents cont = EventListeners[i];
                    try
                    {
                        // An unrecognised name notifies nobody and removes no listener.
                        switch (Param)
                        {
                            case "OnGarlaDorExit":
                                cont.OnGarlaDorExit(null, null);
                                break;
                            case "OnModuleManagerUpdate":
                                cont.OnModuleManagerUpdate();
                                break;
                        }
                    }
                    catch (RemotingException e)
                    {
                        //Lost connection to the client, they probably exitted without a proper closedown, so don't let this stop the system
                        Trace.WriteLine(e.ToString());
                        deadListeners.Add(i);
                    }
                    catch (Exception e)
                    {
                        // Log and remove the listener because it doesn't function.
                        Trace.WriteLine(e.ToString());
                        deadListeners.Add(i);
                    }
                }

                // Indices are in descending order, e.g. [3, 1]: removing 3 first leaves index 1
                // still pointing at the right listener.
                foreach (int i in deadListeners)
                {
                    EventListeners.RemoveAt(i);
                }
            }

            // Returns 1 even when listeners failed and were removed.
            return 1;
        }
    }
}
