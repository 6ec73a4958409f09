// Stand-in for the host application's managed kit (DotNetKit): the synchronization thread, queued calls and callback entry names.
using System;
using System.Collections.Generic;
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

        internal void Run()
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

    /// <summary>The host's synchronization thread: queued calls run there one at a time, in order.</summary>
    public static class Synchronize
    {
        public delegate void IdleHandler();

        public delegate void IdleCall(IdleHandler handler);

        private static readonly Queue<AsyncResult> Queue = new Queue<AsyncResult>();
        private static Thread thread;
        private static IdleCall idleCallback;

        public static bool RunningInSynchronizationThread()
        {
            return Thread.CurrentThread == thread;
        }

        /// <summary>Queues the call; the synchronization thread starts with the first call.</summary>
        public static void Enqueue(AsyncResult result)
        {
            lock (Queue)
            {
                Queue.Enqueue(result);
                if (thread == null)
                {
                    thread = new Thread(Run) { IsBackground = true, Name = "Synchronization" };
                    thread.Start();
                }
                Monitor.Pulse(Queue);
            }
        }

        public static void SetIdleCallbackHandler(IdleCall callback)
        {
            idleCallback = callback;
        }

        public static IdleCall GetIdleCallbackHandler()
        {
            return idleCallback;
        }

        private static void Run()
        {
            while (true)
            {
                AsyncResult next;
                lock (Queue)
                {
                    while (Queue.Count == 0)
                    {
                        Monitor.Wait(Queue);
                    }
                    next = Queue.Dequeue();
                }
                next.Run();
            }
        }
    }
}
