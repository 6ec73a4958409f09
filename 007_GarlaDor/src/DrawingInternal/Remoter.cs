using System;
using System.Reflection;
using Brimeto.Remoting;
using GarlaDor.Internal;

namespace GarlaDor.DrawingInternal
{
    /// <summary>
    /// Publishes the drawing interface of the host (ICDelegate, IEventHandler) on the drawing
    /// channel, which client processes connect to.
    /// </summary>
    public sealed class Remoter : IDisposable
    {
        /// <summary>
        /// Made from the drawing assembly's name, so client and host agree on the channel.
        /// </summary>
        internal static readonly string ChannelName = Channels.GenerateUniqueRemotingChannel(typeof(Remoter).Assembly.GetName().Name);

        private static RemotingService service;

        /// <summary>
        /// Publishes the services once; a failure leaves none published, so a later call can try
        /// again.
        /// </summary>
        public static bool InitializeSandBox()
        {
            try
            {
                if (service == null)
                {
                    AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainAssemblyResolve;
                    service = RemotingService.Create(ChannelName, false);
                    service.Publish<ICDelegate>(() => new CDelegate());
                    service.Publish<IEventHandler>(() => new EventHandler());
                }
            }
            catch (Exception)
            {
                DisposeService();
            }
            return service != null;
        }

        /// <summary>
        /// Any version of the drawing assembly asked for resolves to the one loaded.
        /// </summary>
        private static Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
        {
            AssemblyName name = new AssemblyName(args.Name);
            if (name.Name == typeof(Remoter).Assembly.GetName().Name)
            {
                return typeof(Remoter).Assembly;
            }
            return null;
        }

        public static void DisposeService()
        {
            service?.Dispose();
            service = null;
        }

        public void Dispose()
        {
            DisposeService();
            GC.SuppressFinalize(this);
        }
    }
}
