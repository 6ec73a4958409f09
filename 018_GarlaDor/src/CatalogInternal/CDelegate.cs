/*
 * Exposes the catalog API to COM through an auto-dual class interface, and every instance is built
 * on one shared implementation. The default constructor passes the static implementation and its
 * synchronizing helper to the CDelegateWrapper base.
 */
using System.Runtime.InteropServices;
using GarlaDor;
using GarlaDor.Model.Internal;

// ReSharper disable once CheckNamespace
namespace GarlaDor.CatalogInternal
{
    /// <summary>
    /// Catalog API interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CDelegate : CDelegateWrapper
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public CDelegate()
            : base(Singletons.Impl,
                   Singletons.Sync)
        { }

        #region Singleton implementation.
        /// <summary>
        /// Singleton implementation.
        /// </summary>
        private static class Singletons
        {
            public static readonly ICDelegate Impl;

            public static readonly Internal.SynchronizeInvokeFunctionality Sync;

            /// <summary>
            /// The static constructor runs once, before either field is first read. Impl must be
            /// created first because Sync wraps it.
            /// </summary>
            static Singletons()
            {
                Impl = new CDelegateSynchronized();

                Sync = new Internal.SynchronizeInvokeFunctionality(Impl as CDelegateSynchronized);
            }
        }
        #endregion
    }
}
