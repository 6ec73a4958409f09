using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Brimeto.Remoting;
using GarlaDor.Internal;

namespace GarlaDor.DialogInternal
{
    /// <summary>
    /// Publishes the dialog interface of the host (ICDelegate) on the dialog channel, which
    /// client processes connect to.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class Remoter : IDisposable
    {
        /// <summary>
        /// Made from the dialog assembly's name, so client and host agree on the channel.
        /// </summary>
        internal static readonly string ChannelName = Channels.GenerateUniqueRemotingChannel(typeof(Remoter).Assembly.GetName().Name);

        private static RemotingService service;

        /// <summary>
        /// Publishes the service once; a failure leaves none published, so a later call can try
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
                }
            }
            catch (Exception)
            {
                DisposeService();
            }
            return service != null;
        }

        /// <summary>
        /// Any version of the dialog assembly asked for resolves to the one loaded.
        /// </summary>
        private static Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (new AssemblyName(args.Name).Name == typeof(Remoter).Assembly.GetName().Name)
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
