using GarlaDor.Internal;
using GarlaDor.RemotingHelper;

namespace GarlaDor.GarlaDorInternal
{
    /// <summary>
    /// Holds the single ICDelegate of this assembly: the host's delegate, wrapped for form threads.
    /// Set AreWeUnitTesting.Value before the first use to start without a connection.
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
