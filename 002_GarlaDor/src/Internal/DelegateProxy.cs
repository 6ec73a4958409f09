/*
 * Connects once, on first use, to the remote CDelegate at the IPC address built from
 * Remoter.ChannelName, and wraps it in a CDelegateWrapper for all later calls.
 */
using System;
using System.Runtime.Remoting;

namespace GarlaDor.Internal
{
    internal static class DelegateProxy
    {
        private static ICDelegate _Instance;

        static DelegateProxy()
        {
            try
            {
                string ProtocolPrefix = "ipc://";

                string URI = ProtocolPrefix + Remoter.ChannelName;

                ICDelegate Delegate = RemotingProxyHelper.CreateInstance<CDelegate>(URI);

                _Instance = new CDelegateWrapper(Delegate, new FormWrapperFunctionality());
            }
            catch (Exception Exception)
            {
                Console.WriteLine("Connection failed" + Exception);

                // Rethrowing inside a static constructor leaves the type unusable: every later
                // read of Delegate raises TypeInitializationException.
                throw;
            }
        }

        public static ICDelegate Delegate
        {
            get { return _Instance; }
        }
    }
}
