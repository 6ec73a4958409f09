/*
 * Wraps one process-wide manual-reset event, created unsignaled, so threads can block until Sync
 * is called, either directly or through the cached SyncHandler delegate.
 */
using System.Threading;
using GarlaDor.ModelInternal;

namespace GarlaDor.Internal
{
    internal sealed class Synchronize
    {
        // Synchronization event to use for sync 
        private static readonly ManualResetEvent _syncHandle = new ManualResetEvent(false);
        
       
        public static void Sync()
        {
            _syncHandle.Set();  
        }
        public static void WaitForSynchronization()
        {
            // Once the event is set, this returns at once for every waiter, now or later, until
            // Reset clears it.
            _syncHandle.WaitOne();
        }
        public static void Reset()
        {
            _syncHandle.Reset();
        }

        //declareation and initialization of delegate
        private static readonly SyncHandler _syncCallBack = new SyncHandler(Sync);

        /// <summary>
        /// Returns the same delegate instance on every call.
        /// </summary>
        public static SyncHandler GetSyncCallback()
        {
            return _syncCallBack;
        }
        
    } 
}
