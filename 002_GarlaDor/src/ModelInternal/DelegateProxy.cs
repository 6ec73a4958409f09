/*
 * Keeps one process-wide GenericDelegateProxy through which other code reaches the current
 * ICDelegate, and lets tests swap that delegate in and out. The static constructor builds the
 * proxy on first use of the class, and Initialize replaces it with a new proxy object.
 * CDelegateSetter sets the unit-testing flag from whether a delegate is given and then assigns it.
 * ResetInstance clears the flag and rebuilds the proxy. ScopedCDelegateSetter records the current
 * delegate and puts it back on Dispose. DeactivateInterface swaps in a fake before it disposes the
 * remoting services.
 */
using System;
using DotNetKit;
using GarlaDor.Internal;
using GarlaDor.RemotingHelper;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// To have a static interface for dll side and method invocation.
    /// </summary>
    [Serializable]
    internal static class DelegateProxy
    {
        static DelegateProxy()
        {
            Initialize();
        }
        /// <summary>
        /// Replaced as a whole by each Initialize call, so a delegate assigned to an earlier proxy
        /// object is no longer what Delegate returns.
        /// </summary>
        private static GenericDelegateProxy<ICDelegate, CDelegate> proxy;

        internal static void Initialize()
        {
            // AreWeUnitTesting.Value is read only here, when the proxy is built, so the flag must
            // already hold its final value before Initialize runs.
            proxy = new GenericDelegateProxy<ICDelegate, CDelegate>(
                Remoter.ChannelName,
                (i, wf) => new CDelegateWrapper(i, wf),
                GarlaDor.GarlaDorInternal.AreWeUnitTesting.Value);
        }

        /// <summary>
        /// Reads and writes go through whichever proxy object Initialize created last.
        /// </summary>
        public static ICDelegate Delegate
        {
            get { return proxy.Delegate; }
            internal set { proxy.Delegate = value; }
        }

        /// <summary>
        /// Runs as a native callback: the parameter is unused and the result is always 1.
        /// </summary>
        [Callback("GarlaDor.Model.DeactivateInterface")]
        public static int DeactivateInterface(string Param)
        {
            // The delegate is replaced before either service is disposed, so calls made through
            // Delegate after this point reach a fake built with ReturnDefaultStrategy rather than
            // the remoting service.
            Delegate = new GenericDelegateFake<ReturnDefaultStrategy>();
            Remoter.DisposeService();
            RemotingProxyHelper.DisposeService();
            return 1;
        }
    }

    /// <summary>
    /// Holds test hooks that change the shared DelegateProxy state; because it is static and not
    /// scoped, the caller must undo it with ResetInstance.
    /// </summary>
    [Serializable]
    public static class CDelegateSetter
    {
        /// <summary>
        /// Sets the specified cdelegate for testing.
        /// </summary>
        /// <param name="cdelegate">The cdelegate.</param>
        public static void SetInstanceForUnitTesting(ICDelegate cdelegate)
        {
            // The flag follows nullness: passing null turns unit-testing mode off and also stores
            // null as the delegate.
            GarlaDor.GarlaDorInternal.AreWeUnitTesting.Value = cdelegate != null;
            DelegateProxy.Delegate = cdelegate;
        }

        /// <summary>
        /// Resets the testing instance.
        /// </summary>
        public static void ResetInstance()
        {
            // The flag is cleared first because Initialize reads it when it builds the new proxy.
            GarlaDor.GarlaDorInternal.AreWeUnitTesting.Value = false;
            DelegateProxy.Initialize();
        }
    }

    /// <summary>
    /// Restores on Dispose whatever delegate was current at construction, so nested scopes unwind
    /// correctly only if they are disposed in reverse order.
    /// </summary>
    [Serializable]
    public class ScopedCDelegateSetter : IDisposable
    {
        /// <summary>
        /// Captured before the override is applied and never changed afterwards.
        /// </summary>
        private readonly ICDelegate _previousDelegate;

        /// <summary>
        /// Initializes a new instance of the <see cref="ScopedCDelegateSetter"/> class.
        /// </summary>
        /// <param name="deleg">The delegate.</param>
        public ScopedCDelegateSetter(ICDelegate deleg)
        {
            // This must run before SetInstanceForUnitTesting, which overwrites the value being
            // saved.
            _previousDelegate = DelegateProxy.Delegate;
            CDelegateSetter.SetInstanceForUnitTesting(deleg);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // Restoring goes through the same setter, so the unit-testing flag afterwards is true
            // exactly when the saved delegate is non-null.
            CDelegateSetter.SetInstanceForUnitTesting(_previousDelegate);
        }
    }
}
