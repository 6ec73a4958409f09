namespace GarlaDor.Internal
{
    using System;
    using System.Runtime.Remoting;
    using dotNET;

    /// <summary>
    /// Singleton proxy for the remoting class which handles received events.
    /// </summary>
    internal static class EventHandlerProxy
    {
        /// <summary>
        /// The local proxy instance.
        /// </summary>
        private static EventHandler _Instance;

        /// <summary>
        /// Initializes static members of the EventHandlerProxy class.
        /// Creates the proxy instance and connects to it.
        /// </summary>
        static EventHandlerProxy()
        {
            try
            {
                // Builds the IPC endpoint from the remoting channel name, so both processes have
                // to use the same Remoter.ChannelName.
                string uri = "ipc://" + Remoter.ChannelName;
                _Instance = RemotingProxyHelper.CreateInstance<EventHandler>(uri);
            }
            catch (Exception e)
            {
                Console.WriteLine("Connection failed" + e);
                // Rethrows so the static constructor fails; every later use of this class then
                // throws TypeInitializationException instead of handing out a null proxy.
                throw;                
            }
        }

        /// <summary>
        /// Gets the proxy instance.
        /// </summary>
        public static EventHandler EventHandler
        {
            get
            {
                return _Instance;
            }
        }
    }
}
