using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// The model interface published to client processes: every call goes through the wrapper to
    /// the one synchronized implementation, run on the host's synchronization thread.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8946C4AB-F98A-4906-ACD9-DBAF6B63D0A6")]
    internal sealed class CDelegate : CDelegateWrapper
    {
        public CDelegate()
            : base(Singletons.Impl, Singletons.Sync)
        {
        }

        /// <summary>
        /// Every CDelegate shares one implementation and one synchronizer, made on first use.
        /// </summary>
        private static class Singletons
        {
            public static readonly ICDelegate Impl;
            public static readonly SynchronizeInvokeFunctionality Sync;

            static Singletons()
            {
                Impl = new CDelegateSynchronized();
                Sync = new SynchronizeInvokeFunctionality((ISynchronizeInvoke)Impl);
            }
        }
    }
}
