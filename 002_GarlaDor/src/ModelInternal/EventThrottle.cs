using System;
using System.Threading;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Runs only the last of calls that come in quick succession: a call runs once no newer one
    /// has come for the throttle interval.
    /// </summary>
    internal sealed class EventThrottle
    {
        private const int IntervalMilliseconds = 100;

        private readonly object gate = new object();
        private readonly Timer timer;
        private Action pending;

        public EventThrottle()
        {
            timer = new Timer(state => RunPending(), null, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>Replaces any waiting call with this one and restarts the interval.</summary>
        public void ThrottledCall(Action action)
        {
            lock (gate)
            {
                pending = action;
                timer.Change(IntervalMilliseconds, Timeout.Infinite);
            }
        }

        private void RunPending()
        {
            Action action;
            lock (gate)
            {
                action = pending;
                pending = null;
            }
            action?.Invoke();
        }
    }
}
