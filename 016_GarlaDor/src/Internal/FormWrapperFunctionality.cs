using System;
using System.ComponentModel;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GarlaDor.Internal
{
    /// <summary>
    /// Runs each call on a worker thread while the calling form's thread keeps handling its
    /// messages, so the form stays responsive and callbacks to it are not blocked.
    /// </summary>
    public class FormWrapperFunctionality : SynchronizeInvokeFunctionality
    {
        public FormWrapperFunctionality() : base(new MessagePumpingInvoke())
        {
        }

        private sealed class MessagePumpingInvoke : ISynchronizeInvoke
        {
            public bool InvokeRequired => true;

            public IAsyncResult BeginInvoke(Delegate method, object[] args)
            {
                return Task.Run(() => method.DynamicInvoke(args));
            }

            public object EndInvoke(IAsyncResult result)
            {
                var task = (Task<object>)result;
                while (!task.Wait(10))
                {
                    Application.DoEvents();
                }
                try
                {
                    return task.Result;
                }
                catch (AggregateException e) when (e.InnerException is TargetInvocationException call)
                {
                    throw call.InnerException;
                }
            }

            public object Invoke(Delegate method, object[] args)
            {
                return EndInvoke(BeginInvoke(method, args));
            }
        }
    }
}
