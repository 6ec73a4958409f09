using System.ComponentModel;
using System.Runtime.InteropServices;

namespace GarlaDor.DialogInternal
{
    /// <summary>
    /// The dialog interface published to client processes: every call goes through the wrapper
    /// to the one synchronized implementation, run on the host's synchronization thread.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    internal sealed class CDelegate : CDelegateWrapper
    {
        public CDelegate()
            : base(Singletons.Impl, Singletons.Sync)
        {
        }

        private static class Singletons
        {
            public static readonly ICDelegate Impl;
            public static readonly GarlaDor.Internal.SynchronizeInvokeFunctionality Sync;

            static Singletons()
            {
                Impl = new CDelegateSynchronized();
                Sync = new GarlaDor.Internal.SynchronizeInvokeFunctionality((ISynchronizeInvoke)Impl);
            }
        }
    }
}
