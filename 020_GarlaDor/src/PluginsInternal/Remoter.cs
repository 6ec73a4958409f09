/*
 * Keeps one process-wide remoting service in a static field, which publishes an ICDelegate factory
 * on a channel named from the plugin base assembly. InitializeSandBox creates it on demand, and
 * both dispose paths clear it so that a later call can create it again.
 */
using System;
using Brimeto.Remoting;

namespace GarlaDor.PluginsInternal
{
    [System.Runtime.InteropServices.Guid("7EB12694-D94A-436C-80AA-BB0102980467")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class Remoter : IDisposable
    {
        internal static readonly string ChannelName =
            Internal.Channels.GenerateUniqueRemotingChannel(typeof(Plugins.PluginBase).Assembly.GetName().Name);

        private static RemotingService service;

        public static bool InitializeSandBox()
        {
            try
            {
                // Repeat calls reuse the live service, so Publish runs once per service.
                if (service == null)
                {
                    service = RemotingService.Create(ChannelName, false);
                    service.Publish<ICDelegate>(() => new CDelegate());
                }
            }
            catch (Exception)
            {
                // A failed Create or Publish leaves no half-built service, and the method then
                // returns false.
                DisposeService();
            }

            return service != null;
        }

        public static bool GetConnectionStatus()
        {
            bool status = false;

            try
            {
                // Any exception while reading the proxy counts as disconnected.
                if (DelegateProxy.Delegate != null)
                {
                    status = true;
                }
            }
            catch (Exception)
            {
                status = false;
            }

            return status;
        }

        public static void DisposeService()
        {
            service?.Dispose();
            service = null;
        }

        public void Dispose()
        {
            // Disposing any instance tears down the shared static service for every caller.
            DisposeService();
            GC.SuppressFinalize(this);
        }
    }
}
