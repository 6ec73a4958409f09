using System;
using System.Collections.Concurrent;

namespace GarlaDor.GarlaDorInternal.MateriaClient
{
    /// <summary>
    /// Computed callback manager.
    /// </summary>
    internal class ComputedCallbackHandler : IDisposable
    {
        private bool isDisposed;
        /// <summary>
        /// One handler per graph GUID, shared by every graph this instance is passed to, so native
        /// notifications are routed to listeners by GUID alone.
        /// </summary>
        private ConcurrentDictionary<string, GraphEventHandler> graphEventHandlerCollection = new ConcurrentDictionary<string, GraphEventHandler>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ComputedCallbackHandler"/> class.
        /// </summary>
        public ComputedCallbackHandler()
        {
            // Assigning replaces any delegates NativeAPI held before, so only the most recently
            // constructed handler receives compute notifications.
            NativeAPI.GraphComputeStarted = GraphComputeStartedCallback;
            NativeAPI.GraphComputed = GraphComputedCallback;
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A method to free the resources allocated by this object.
        /// </summary>
        /// <param name="disposing">
        /// true to free the managed and unmanaged resources;
        /// false to free only the unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
            {
                return;
            }

            if (disposing)
            {
                // Cleared only on an explicit Dispose; the finalizer path leaves the native
                // delegates in place.
                NativeAPI.GraphComputed = null;
                NativeAPI.GraphComputeStarted = null;
            }

            isDisposed = true;
        }

        /// <summary>
        /// Gets a event handler for specified graph.
        /// </summary>
        /// <param name="graphGUID">A unique identifier of graph in whose compute events are monitored.</param>
        internal GraphEventHandler this[string graphGUID] => graphEventHandlerCollection.GetOrAdd(graphGUID, _ => new GraphEventHandler());

        /// <summary>
        /// Graph compute callback.
        /// </summary>
        /// <param name="graphGUID">An unique identifier of related graph.</param>
        private void GraphComputedCallback(string graphGUID)
        {
            // GetOrAdd creates and keeps a handler even for a GUID nobody has asked for yet, and
            // entries are never removed, so later subscribers to that GUID share the same handler.
            this[graphGUID].OnGraphComputed(graphGUID);
        }

        /// <summary>
        /// Graph compute started notification.
        /// </summary>
        /// <param name="graphGUID">An unique identifier of related graph.</param>
        private void GraphComputeStartedCallback(string graphGUID)
        {
            this[graphGUID].OnGraphComputeStarted(graphGUID);
        }
    }
}
