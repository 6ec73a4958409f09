/*
 * Hosts one process-wide remoting service on a generated channel and publishes factories for three
 * interfaces. InitializeSandBox creates it once, and any failure tears it down. Disposing any
 * instance stops the static service that all callers share.
 */
using Brimeto.Remoting;

namespace GarlaDor.GarlaDorInternal
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor.Internal;
    
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("E28C956A-0186-482B-A51D-D108406DA74B")]
    public sealed class Remoter : IDisposable
    {
        internal static readonly string ChannelName = Channels.GenerateUniqueRemotingChannel(typeof(GarlaDorInfo).Assembly.GetName().Name);

        private static RemotingService service;

        public static bool InitializeSandBox()
        {
            try
            {
                // Later calls reuse the existing service without publishing again.
                if (service == null)
                {
                    service = RemotingService.Create(ChannelName, false);
                    service.Publish<ICDelegate>(() => new CDelegate());
                    service.Publish<IEventHandler>(() => new EventHandler());
                    service.Publish<IGarlaDorApplication>(() => new GarlaDorApplication());
                }
            }
            catch (Exception)
            {
                // A failure during Create or Publish clears the service, so the call returns false
                // and the next call starts over.
                DisposeService();
            }

            return service != null;
        }

        public static void DisposeService()
        {
            service?.Dispose();
            // Clearing the field lets InitializeSandBox build a new service.
            service = null;
        }

        public void Dispose()
        {
            DisposeService();
            GC.SuppressFinalize(this);
        }
    }
}
