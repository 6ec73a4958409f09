using System;
using System.Threading;
using System.Diagnostics;
using System.Collections;

using DotNetKit;

namespace GarlaDor.Internal
{
    // Interface for accessing methods for a single plug-in.
    abstract class PluginHelper
    {
        /// <summary>
        /// Set only through GetCorrectInstance; Finish dereferences it, so a helper built any other
        /// way throws there.
        /// </summary>
        protected  StructuresPluginDescriptor StructuresPlugin;
        protected  ITsInvoker Invoker;
        protected Thread InputThread;
        public System.EventHandler<EventArgs<Exception>> ErrorHandler { get; set; }

        // Default constructor needed to instantiate this base class.
        internal PluginHelper()
        {

        }

        // Custom contructor to return correct object derived from this PluginHelper base class.
        internal static PluginHelper GetCorrectInstance (StructuresPluginDescriptor structuresPlugin)
        {
            // Stays null when the descriptor's base type is none of the four handled ones; callers
            // in LoadPlugins dereference the result without a check.
            PluginHelper helper = null;

            // Exact type match on BaseType, so a descriptor whose base type derives from one of
            // these classes gets no helper.
            if (structuresPlugin.BaseType == typeof(GarlaDor.Plugins.PluginBase))
            {
                helper = new ModelPluginHelper();
                helper.StructuresPlugin = structuresPlugin;
            }
            else if (structuresPlugin.BaseType == typeof(GarlaDor.Plugins.DrawingPluginBase))
            {
                helper = new DrawingPluginHelper();
                helper.StructuresPlugin = structuresPlugin;
            }
            else if (structuresPlugin.BaseType == typeof(GarlaDor.Plugins.ConnectionBase))
            {
                helper = new ConnectionHelper();
                helper.StructuresPlugin = structuresPlugin;
            }
            else if (structuresPlugin.BaseType == typeof(GarlaDor.Plugins.CustomPartBase))
            {
                helper = new CustomPartHelper();
                helper.StructuresPlugin = structuresPlugin;
            }

            return helper;
        }

        /// <summary>
        /// Only builds the thread; it does not start it. With SeparateThread false nothing is
        /// created and true is returned, so StartInputThread then runs DefineInput inline.
        /// </summary>
        public bool CreateInputThread(bool SeparateThread)
        {
            //  Create the thread.
            if (SeparateThread)
            {
                InputThread = new Thread(new ThreadStart(DefineInput));
                //  Name the thread so that it's easy to identify it in the Visual Studio Debugger.
                if (InputThread != null)
                {
                    InputThread.Name = "InputThread";
                }
                return (InputThread != null);
            }
            else
            {
                  return true;
            }
        }

        /// <summary>
        /// Returns false only when no thread exists and SeparateThread is true. A Thread cannot be
        /// started twice, so calling this again after a started input thread throws.
        /// </summary>
        public bool StartInputThread(bool SeparateThread)
        {
            bool returnValue = false;
            //  Start the thread.
            if (InputThread != null)
            {
                InputThread.Start();
                returnValue = true;
            }
            else
            {
                if (!SeparateThread)
                {
                    DefineInput();
                    returnValue = true;
                }
            }
            return returnValue;
        }

        public ITsInvoker GetInvoker()
        {
            return Invoker;
        }

        public bool Finish()
        {
            return StructuresPlugin.FinishInstance(GetCurrentPlugin());
        }

        /// <summary>
        /// Disposal runs on its own thread so the caller is not blocked while InvokerDisposer waits
        /// for the input thread to stop. Always returns true, even when there is no invoker to
        /// dispose.
        /// </summary>
        public bool Cancel()
        {
            if (GetInvoker() != null)
            {
                InvokerDisposer invokerDisposer = new InvokerDisposer(InputThread, Invoker);
                if (invokerDisposer != null)
                {
                    Thread thread = new Thread(new ThreadStart(invokerDisposer.Run));
                    thread.Name = "CancelThread";                   
                    thread.Start();
                }
            }
            return true;
        }

        // Workaround for missing EventArgs in ExportPlugin interface.
        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {

            // The call is queued for another thread to execute; the returned result is completed
            // there, not here.
            AsyncResult result = new AsyncResult(method, args);

            Synchronize.Enqueue(result);

            return result;
        }

        /// <summary>
        /// Blocks until the queued call has run, then copies the possibly updated first argument
        /// back to the caller, because the struct was boxed into the argument array.
        /// </summary>
        public object EndInvoke(ref dotPluginInput_t pInput, IAsyncResult result)
        {
            //	Cast result as AsyncResult.
            result.AsyncWaitHandle.WaitOne();

            AsyncResult asyncResult = (AsyncResult)result;
            object[] args = (object[])asyncResult.Args;
            pInput = (dotPluginInput_t)args[0];

            return asyncResult.Result;

        }

        public object EndInvoke(ref dotPluginDefinition_t pDefinition, System.IAsyncResult result)
        {
            //	Cast result as AsyncResult.
            result.AsyncWaitHandle.WaitOne();

            AsyncResult asyncResult = (AsyncResult)result;
            object[] args = (object[])asyncResult.Args;
            pDefinition = (dotPluginDefinition_t)args[0];

            return asyncResult.Result;

        }

        /// <summary>
        /// The queued call's result is expected to be a boxed int; 1 means success, any other value
        /// false.
        /// </summary>
        public bool EndInvoke(ref dotPluginClient_t pClient, System.IAsyncResult result)
        {
            //	Cast result as AsyncResult.
            result.AsyncWaitHandle.WaitOne();

            AsyncResult asyncResult = (AsyncResult)result;
            object[] args = (object[])asyncResult.Args;
            pClient = (dotPluginClient_t)args[0];

            return ((int)asyncResult.Result == 1);

        }


        // Delegating abstract class functions to derived classes ModelPluginHelper and DrawingPluginHelper.
        public abstract bool AddPlugin(StructuresPluginDescriptor structuresPlugin);
        public abstract bool SetCurrentPlugin(ITsInvoker Invoker, object currentPlugin);
        public abstract object GetCurrentPlugin();
        public abstract void DefineInput();
        public abstract bool Run();
        protected abstract ArrayList GetInputFromCore();

        //  Helper class for disposing the Invoker must be created because when task was canceled, invoker must be disposed ("killed")
        //  in another thread, to do not block that core thread. This class allows us to wait until input thread has exited before
        //  disposing the invoker.

        public class InvokerDisposer
        {
            /// <summary>
            /// Constructor for the helper class.
            /// </summary>
            /// <param name="thread">The exited thread.</param>
            /// <param name="invoker">The remoting invoker.</param>
            internal InvokerDisposer(Thread thread, ITsInvoker invoker)
            {
                _thread = thread;
                _invoker = invoker;
            }

            /// <summary>
            /// Wait until the thread has exited and after this dispose the invoker.
            /// </summary>
            internal void Run()
            {
                // A null thread means input ran inline or was never started, so the invoker is
                // disposed at once.
                if (_thread != null)
                {
                    // Polls once per second; an input thread that never stops keeps this loop, and
                    // the invoker, alive indefinitely. A thread created but never started is in
                    // Unstarted, not Stopped, so it also never ends the loop.
                    while (_thread.ThreadState != System.Threading.ThreadState.Stopped)
                    {
                        Thread.Sleep(1000);
                    }
                }
                _invoker.Dispose();
            }

            /// <summary>A thread waiting to exit.</summary>
            private Thread _thread;

            /// <summary>The remoting invoker.</summary>
            private ITsInvoker _invoker;
        }

    }
}
