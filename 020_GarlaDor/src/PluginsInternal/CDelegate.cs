using System.ComponentModel;
using System.Runtime.InteropServices;

namespace GarlaDor.PluginsInternal
{
    /// <summary>
    /// The plug-in interface published to client processes: every call goes through the wrapper
    /// to the one synchronized implementation, run on the host's synchronization thread.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5C1E2A7B-3D4F-4E8A-9B6C-0D1E2F3A4B5C")]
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
