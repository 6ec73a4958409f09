using GarlaDor.Internal;
using GarlaDor.RemotingHelper;

namespace GarlaDor.GarlaDorInternal
{
    /// <summary>
    /// The event handler of this process: the real one inside the application, else a proxy of the
    /// one it publishes; made at first use.
    /// </summary>
    internal static class EventHandlerProxy
    {
        private static readonly GenericDelegateProxy<IEventHandler, EventHandler> proxy =
            new GenericDelegateProxy<IEventHandler, EventHandler>(Remoter.ChannelName, null, AreWeUnitTesting.Value);

        public static IEventHandler EventHandler => proxy.Delegate;
    }
}
