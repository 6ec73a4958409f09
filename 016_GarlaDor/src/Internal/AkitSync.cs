/*
 * Runs delegates on the Tekla AKiT thread. Calls from any other thread are queued through
 * Synchronize and wait for their result. InvokeRequired decides the route: each typed InvokeN
 * override calls the delegate directly when it is already on the AKiT thread. Otherwise it boxes
 * the arguments into an object array and goes through Invoke, which is BeginInvoke followed by
 * EndInvoke. After the queued call, any ref parameters are copied back out of that array.
 */
using System;
using System.Runtime.InteropServices;
using Tekla.Technology.Akit;

namespace GarlaDor.Internal
{
    public class AkitSync : SynchronizeInvokeFunctionality, System.ComponentModel.ISynchronizeInvoke
    {
        // Garlador AKiT synchronization will be always true.
        private bool AKitSynchronization = true;

        public AkitSync()
        {
        }
        
        /// <summary>
        /// True only when synchronization is on and the current thread is not the AKiT thread. The
        /// field is initialised to true and is not reassigned in this class, so the answer depends
        /// on the thread check.
        /// </summary>
        public bool InvokeRequired
        {
            get
            {
                if (!AKitSynchronization) { return false; }

                return !Tekla.Technology.Akit.Synchronize.RunningInAkitThread();
            }
        }

        /// <summary>
        /// Returns as soon as the work item is queued, without waiting for it to run. The caller
        /// must pass the returned object to EndInvoke to get the delegate's result.
        /// </summary>
        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            var result = new AsyncResult(method, args);
            Synchronize.Enqueue(result);
            return result;
        }

        public object EndInvoke(IAsyncResult result)
        {
            // Blocks the calling thread until the queued call signals its wait handle. The using
            // block then disposes the handle, so a given IAsyncResult should be ended only once.
            // The cast below requires a result created by BeginInvoke.
            using (var waitHandle = result.AsyncWaitHandle)
            {
                // wait for thread to finish execution
                waitHandle.WaitOne();
            }
            // wait is completed so lets return
            var asyncResult = (AsyncResult)result;
            return asyncResult.Result;
        }

        /// <summary>
        /// Synchronous form: it queues the call and then blocks until the delegate's return value
        /// is available.
        /// </summary>
        public object Invoke(Delegate method, object[] args)
        {
            var asyncResult = BeginInvoke(method, args);
            return EndInvoke(asyncResult);
        }

        [ComVisible(false)]
        public override TResult Invoke0<TResult>(TargetMethod0<TResult> method)
        {
            var result = default(TResult);
            // When already on the AKiT thread, the delegate is called directly, so nothing is
            // queued.
            if (this.InvokeRequired)
            {
                result = (TResult)this.Invoke(method, null);
            }
            else
            {
                result = method.Invoke();
            }
            return result;
        }

        [ComVisible(false)]
        public override TResult Invoke1r<T0, TResult>(ref T0 p0, TargetMethod1r<T0, TResult> method)
        {
            var result = default(TResult);
            if (this.InvokeRequired)
            {
                // Ref arguments travel in this array. After the queued call, args[0] is copied
                // back into p0, so the caller sees the updated value. For example, a p0 of 5 that
                // the call changes to 6 returns as 6.
                var args = new object[] { p0 };
                result = (TResult)this.Invoke(method, args);
                p0 = (T0)args[0];
            }
            else
            {
                result = method.Invoke(ref p0);
            }
            return result;
        }

        [ComVisible(false)]
        public override TResult Invoke1v<T0, TResult>(T0 p0, TargetMethod1v<T0, TResult> method)
        {
            var result = default(TResult);
            if (this.InvokeRequired)
            {
                var args = new object[] { p0 };
                result = (TResult)this.Invoke(method, args);
            }
            else
            {
                result = method.Invoke(p0);
            }
            return result;
        }

        [ComVisible(false)]
        public override TResult Invoke2rr<T0, T1, TResult>(ref T0 p0, ref T1 p1, TargetMethod2rr<T0, T1, TResult> method)
        {
            var result = default(TResult);
            if (this.InvokeRequired)
            {
                // Both values are boxed in order. Only the ref positions, here both of them, are
                // read back after the call.
                var args = new object[] { p0, p1 };
                result = (TResult)this.Invoke(method, args);
                p0 = (T0)args[0];
                p1 = (T1)args[1];
            }
            else
            {
                result = method.Invoke(ref p0, ref p1);
            }
            return result;
        }

        [ComVisible(false)]
        public override TResult Invoke2rv<T0, T1, TResult>(ref T0 p0, T1 p1, TargetMethod2rv<T0, T1, TResult> method)
        {
            var result = default(TResult);
            if (this.InvokeRequired)
            {
                // Only p0 is passed by ref, so only args[0] is copied back.
                var args = new object[] { p0, p1 };
                result = (TResult)this.Invoke(method, args);
                p0 = (T0)args[0];
            }
            else
            {
                result = method.Invoke(ref p0, p1);
            }
            return result;
        }

        [ComVisible(false)]
        public override TResult Invoke2vr<T0, T1, TResult>(T0 p0, ref T1 p1, TargetMethod2vr<T0, T1, TResult> method)
        {
            var result = default(TResult);
            if (this.InvokeRequired)
            {
                // Here p1 is the ref parameter, so args[1] is copied back and args[0] is ignored.
                var args = new object[] { p0, p1 };
                result = (TResult)this.Invoke(method, args);
                p1 = (T1)args[1];
            }
            else
            {
                result = method.Invoke(p0, ref p1);
            }
            return result;
        }

        [ComVisible(false)]
        public override TResult Invoke2vv<T0, T1, TResult>(T0 p0, T1 p1, TargetMethod2vv<T0, T1, TResult> method)
        {
            var result = default(TResult);
            if (this.InvokeRequired)
            {
                // Neither parameter is passed by ref, so the array is not read after the call.
                var args = new object[] { p0, p1 };
                result = (TResult)this.Invoke(method, args);
            }
            else
            {
                result = method.Invoke(p0, p1);
            }
            return result;
        }
    }
}
