namespace Tekla.Technology.Scripting
{
    using System;
    using System.Runtime.Remoting.Channels;
    using System.Security;

    /// <summary>
    /// Initializes an <see cref="AppDomain"/>.
    /// </summary>
    internal sealed class AppDomainInitializer : MarshalByRefObject
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AppDomainInitializer"/> class.
        /// </summary>
        public AppDomainInitializer()
        {
            // Running in the target domain, this constructor triggers the cache's static
            // constructor there, so its resolve handler is registered before user assemblies load.
            AppDomainAssemblyCache.AddAssembly(typeof(AppDomainInitializer).Assembly);
        }

        #endregion

        /// <summary>
        /// Registers a remoting channel of the specified type.
        /// </summary>
        /// <param name="channelType">The channel type.</param>
        [SecuritySafeCritical]
        public void RegisterChannel(InvokerChannelType channelType)
        {
            // The channel is created with the name "RealInvoker" and registered for the whole
            // domain. Registering a second channel with the same name in one domain throws.
            IChannel sandboxConnectorChannel = (IChannel)SandboxConnector.CreateChannel(
                "RealInvoker",
                channelType);

            // The second argument is false, so this channel does not require security.
            ChannelServices.RegisterChannel(sandboxConnectorChannel, false);
        }
    }
}
