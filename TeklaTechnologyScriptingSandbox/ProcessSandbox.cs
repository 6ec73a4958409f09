namespace Tekla.Technology.Scripting.Sandbox
{
    using System;
    using System.Security;

    /// <summary>
    /// Creates each invoker in a new domain of this process, reachable through a channel of the given type.
    /// </summary>
    internal sealed class ProcessSandbox : MarshalByRefObject, ISandbox
    {
        private readonly InvokerChannelType _channelType;

        public ProcessSandbox(InvokerChannelType channelType)
        {
            _channelType = channelType;
        }

        public IInvoker CreateRealInvoker(AppDomainSettings settings)
        {
            AppDomain appDomain = AppDomainHelper.CreateAppDomain(
                string.Format("InvokerAppDomain_{0}", IdGenerator.Instance.GetNextId()), settings);
            AppDomainHelper.CreateAppDomainInitializer(appDomain).RegisterChannel(_channelType);

            return AppDomainHelper.CreateRealInvoker(appDomain);
        }

        [SecurityCritical]
        public override object InitializeLifetimeService()
        {
            // Lives as long as the process.
            return null;
        }
    }
}
