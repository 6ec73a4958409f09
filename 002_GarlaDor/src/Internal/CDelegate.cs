/*
 * Exposes one object to remote callers, and it runs its calls in the process that hosts it. Each
 * CDelegate hands its base class the same shared ICDelegate implementation and synchronizer, and
 * its two overrides forward straight to that implementation. All instances therefore work on one
 * shared state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;

using System.Windows.Forms;

using Tekla.Technology.Akit;
using GarlaDor.Geometry3d;

namespace GarlaDor.Internal
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8946C4AB-F98A-4906-ACD9-DBAF6B63D0A6")]
    internal sealed class CDelegate: CDelegateWrapper
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CDelegate()
            : base(Singletons.Impl, Singletons.Sync)
        {
        }

        #region CDelegateWrapper overrides

        /// <summary>
        /// ExportUIObjectPick
        /// </summary>
        public override int ExportUIObjectPick(ref dotUIPicker_t pPicker)
        {
            return Singletons.Impl.ExportUIObjectPick(ref pPicker);
        }

        /// <summary>
        /// ExportDasStartCommand
        /// </summary>
        public override int ExportDasStartCommand(string CommandName, string Parameter)
        {
            return Singletons.Impl.ExportDasStartCommand(CommandName, Parameter);
        }
        #endregion

        /// <summary>
        /// Both fields are built once, on the first use of Singletons, and Sync wraps the very
        /// object held in Impl. The cast requires CDelegateSynchronized to implement
        /// ISynchronizeInvoke, otherwise the type initializer fails.
        /// </summary>
        private static class Singletons
        {
            public static readonly ICDelegate Impl;
            public static readonly SynchronizeInvokeFunctionality Sync;
            
            static Singletons()
            {
                Impl = new CDelegateSynchronized();
                Sync = new SynchronizeInvokeFunctionality((ISynchronizeInvoke)(Impl as CDelegateSynchronized));
            }
        }
    }
}
