using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Brimeto.Remoting;
using GarlaDor.Internal;
using GarlaDor.Model.Internal.OverlayModel;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Publishes the model interface of the host (ICDelegate, IEventHandler,
    /// IOverlayModelEventHandler) on the model channel, which client processes connect to.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("DC454234-B208-4864-8D14-9507BA8A9685")]
    public sealed class Remoter : IDisposable
    {
        /// <summary>
        /// Made from the model assembly's name, so client and host agree on the channel.
        /// </summary>
        internal static readonly string ChannelName = Channels.GenerateUniqueRemotingChannel(typeof(GarlaDor.Model.Model).Assembly.GetName().Name);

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
                    service.Publish<IOverlayModelEventHandler>(() => new OverlayModelEventHandler());
                }
            }
            catch (Exception)
            {
                DisposeService();
            }
            return service != null;
        }

        /// <summary>
        /// Any version of the model assembly asked for resolves to the one loaded.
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
