// Stand-in for the host application's managed kit (DotNetKit): the synchronization thread, queued calls and callback entry names.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;

namespace DotNetKit
{
    /// <summary>Names the entry under which the host calls a static method.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class CallbackAttribute : Attribute
    {
        public CallbackAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>A call queued for the synchronization thread; Args holds the boxed arguments after the call.</summary>
    public class AsyncResult : IAsyncResult
    {
        private readonly Delegate method;
        private readonly ManualResetEvent done = new ManualResetEvent(false);
        private object result;
        private Exception exception;

        public AsyncResult(Delegate method, object[] args)
        {
            this.method = method;
            Args = args;
        }

        public object[] Args { get; }

        /// <summary>The call's return value; an exception thrown by the call is thrown here.</summary>
        public object Result
        {
            get
            {
                if (exception != null)
                {
                    throw exception;
                }
                return result;
            }
        }

        public object AsyncState => null;

        public WaitHandle AsyncWaitHandle => done;

        public bool CompletedSynchronously => false;

        public bool IsCompleted { get; private set; }

        public void Run()
        {
            try
            {
                result = method.DynamicInvoke(Args);
            }
            catch (TargetInvocationException e)
            {
                exception = e.InnerException;
            }
            catch (Exception e)
            {
                exception = e;
            }
            IsCompleted = true;
            done.Set();
        }
    }

    /// <summary>A thread that runs queued calls one at a time, in order; it starts with the first call.</summary>
    public sealed class CallQueue
    {
        private readonly Queue<AsyncResult> queue = new Queue<AsyncResult>();
        private readonly string name;
        private Thread thread;

        public CallQueue(string name)
        {
            this.name = name;
        }

        public bool IsCurrentThread => Thread.CurrentThread == thread;

        public void Enqueue(AsyncResult result)
        {
            lock (queue)
            {
                queue.Enqueue(result);
                if (thread == null)
                {
                    thread = new Thread(Run) { IsBackground = true, Name = name };
                    thread.Start();
                }
                Monitor.Pulse(queue);
            }
        }

        private void Run()
        {
            while (true)
            {
                AsyncResult next;
                lock (queue)
                {
                    while (queue.Count == 0)
                    {
                        Monitor.Wait(queue);
                    }
                    next = queue.Dequeue();
                }
                next.Run();
            }
        }
    }

    /// <summary>The host's synchronization thread: queued calls run there one at a time, in order.</summary>
    public static class Synchronize
    {
        public delegate void IdleHandler();

        public delegate void IdleCall(IdleHandler handler);

        private static readonly CallQueue Calls = new CallQueue("Synchronization");
        private static IdleCall idleCallback;

        public static bool RunningInSynchronizationThread()
        {
            return Calls.IsCurrentThread;
        }

        /// <summary>Queues the call; the synchronization thread starts with the first call.</summary>
        public static void Enqueue(AsyncResult result)
        {
            Calls.Enqueue(result);
        }

        public static void SetIdleCallbackHandler(IdleCall callback)
        {
            idleCallback = callback;
        }

        public static IdleCall GetIdleCallbackHandler()
        {
            return idleCallback;
        }
    }

    /// <summary>Runs calls on the synchronization thread; the API's host-side delegates derive from it.</summary>
    public class SynchronizeInvoke : ISynchronizeInvoke
    {
        /// <summary>Off the synchronization thread, calls are queued to it.</summary>
        public bool InvokeRequired => !Synchronize.RunningInSynchronizationThread();

        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            var result = new AsyncResult(method, args);
            Synchronize.Enqueue(result);
            return result;
        }

        /// <summary>Waits until the synchronization thread has run the call.</summary>
        public object EndInvoke(IAsyncResult result)
        {
            result.AsyncWaitHandle.WaitOne();
            return ((AsyncResult)result).Result;
        }

        public object Invoke(Delegate method, object[] args)
        {
            return EndInvoke(BeginInvoke(method, args));
        }
    }
}
