// Stand-in for the host application's macro kit (Akit): the macro thread, queued calls and the macro form interface.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Tekla.Technology.Akit
{
    /// <summary>A form that the macro recorder follows.</summary>
    public interface IAkitForm
    {
    }

    /// <summary>A call queued for the macro thread; Args holds the boxed arguments after the call.</summary>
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

    /// <summary>The macro thread: queued calls run there one at a time, in order.</summary>
    public static class Synchronize
    {
        private static readonly Queue<AsyncResult> Queue = new Queue<AsyncResult>();
        private static Thread thread;

        public static bool RunningInAkitThread()
        {
            return Thread.CurrentThread == thread;
        }

        /// <summary>Queues the call; the macro thread starts with the first call.</summary>
        public static void Enqueue(AsyncResult result)
        {
            lock (Queue)
            {
                Queue.Enqueue(result);
                if (thread == null)
                {
                    thread = new Thread(Run) { IsBackground = true, Name = "Akit" };
                    thread.Start();
                }
                Monitor.Pulse(Queue);
            }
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
