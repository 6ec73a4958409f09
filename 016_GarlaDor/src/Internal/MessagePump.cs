/*
 * Runs a busy loop until a task finishes, executing idle callbacks that DotNetKit.Synchronize
 * hands to the installed idle handler. InitializeForHeadless installs the do-nothing noHandler
 * delegate. Pump swaps in Idle, which parks one callback in a lock-guarded field, and its loop
 * runs the parked callbacks. The previous handler is restored in finally when the loop ends.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GarlaDor.Internal
{
    public static class MessagePump
    {
        public static void InitializeForHeadless()
        {
            noHandler = delegate(DotNetKit.Synchronize.IdleHandler callback)
            {
                // headless mode can't do Windows messages. So, do nothing.
            };
            DotNetKit.Synchronize.SetIdleCallbackHandler(noHandler);
        }
 
        public static bool Pump(System.Threading.Tasks.Task task = null)
        {
            DotNetKit.Synchronize.IdleCall existingCallback = null;
            try
            {
                existingCallback = DotNetKit.Synchronize.GetIdleCallbackHandler();
            }
            catch (Exception)
            {
            }
 
            bool isHeadless = true;
            // Callbacks are run only when the handler found was null or noHandler; with any other
            // handler the loop just spins until the task completes or is canceled. Idle is
            // installed only when noHandler was the handler found.
            if (existingCallback == null || existingCallback == noHandler)
            {
                isHeadless = false;
                if (existingCallback != null)
                {
                    DotNetKit.Synchronize.SetIdleCallbackHandler(new DotNetKit.Synchronize.IdleCall(Idle));
                }
            }
 
            try
            {
            if (task != null)
                task.Start();
            while (task == null || (!task.IsCompleted && !task.IsCanceled))
            {
                if (!isHeadless)
                {
                    lock (lockObject)
                    {
                        // Taking the callback and clearing the field under one lock frees the slot
                        // so Idle can park the next callback.
                        DotNetKit.Synchronize.IdleHandler handler = currentHandler;
                        currentHandler = null;
                        if (handler != null)
                        {
                            handler();
                        }
                    }
                }
            }
 
            }
            finally
            {
            if (existingCallback != null)
            {
                DotNetKit.Synchronize.SetIdleCallbackHandler(existingCallback);
            }
            }
 
            return task.IsCompleted;
        }
 
 
        private static void Idle(DotNetKit.Synchronize.IdleHandler handler)
        {
            lock (lockObject)
            {
                // While one callback is parked, any further ones passed to Idle are discarded
                // rather than queued.
                if (currentHandler == null)
                {
                    currentHandler = handler;
                }
            }
        }
 
        private static object lockObject = new object();
        static private DotNetKit.Synchronize.IdleHandler currentHandler = null;
 
        public static DotNetKit.Synchronize.IdleCall noHandler = null;
    }
}
