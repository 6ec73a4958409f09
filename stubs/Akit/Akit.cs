// Stand-in for the host application's macro kit (Akit): the macro thread, queued calls and the macro form interface.
using System;

namespace Tekla.Technology.Akit
{
    /// <summary>A form that the macro recorder follows.</summary>
    public interface IAkitForm
    {
    }

    /// <summary>A call queued for the macro thread; Args holds the boxed arguments after the call.</summary>
    public class AsyncResult : DotNetKit.AsyncResult
    {
        public AsyncResult(Delegate method, object[] args)
            : base(method, args)
        {
        }
    }

    /// <summary>The macro thread: queued calls run there one at a time, in order.</summary>
    public static class Synchronize
    {
        private static readonly DotNetKit.CallQueue Calls = new DotNetKit.CallQueue("Akit");

        public static bool RunningInAkitThread()
        {
            return Calls.IsCurrentThread;
        }

        /// <summary>Queues the call; the macro thread starts with the first call.</summary>
        public static void Enqueue(AsyncResult result)
        {
            Calls.Enqueue(result);
        }
    }
}
