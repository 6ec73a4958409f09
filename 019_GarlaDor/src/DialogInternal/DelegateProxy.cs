using GarlaDor.Internal;
using GarlaDor.RemotingHelper;

namespace GarlaDor.DialogInternal
{
    /// <summary>
    /// Holds the single ICDelegate of the dialog assembly: inside the host the real object,
    /// elsewhere a proxy of the one the host publishes on the dialog channel. Set
    /// AreWeUnitTesting.Value (CDelegateSetter does) before the first use to start without a connection.
    /// </summary>
    internal static class DelegateProxy
    {
        private static readonly GenericDelegateProxy<ICDelegate, CDelegate> proxy =
            new GenericDelegateProxy<ICDelegate, CDelegate>(Remoter.ChannelName, (i, wf) => new CDelegateWrapper(i, wf), AreWeUnitTesting.Value);

        public static ICDelegate Delegate
        {
            get { return proxy.Delegate; }
            internal set { proxy.Delegate = value; }
        }
    }
}
