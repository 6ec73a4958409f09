/*
 * Lets one thread block until another thread signals it, through a shared manual-reset event that
 * the waiting side resets after waking.
 */
using System.Threading;

namespace GarlaDor.DialogInternal
{
    internal static class Synchronize
    {
        private static readonly ManualResetEvent syncHandle = new ManualResetEvent(false);

        public static void Sync()
        {
            Synchronize.syncHandle.Set();
        }

        public static void WaitForSynchronization()
        {
            Synchronize.syncHandle.WaitOne();
            // Resetting re-arms the event so the next wait blocks, but a Sync landing between
            // WaitOne and Reset is cleared.
            Synchronize.syncHandle.Reset();
        }
    }
}
