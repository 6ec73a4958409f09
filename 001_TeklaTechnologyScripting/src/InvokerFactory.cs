/*
 * Builds IInvoker instances that run reflection calls in one of three places: the current default
 * AppDomain, a newly created AppDomain, or a sandbox process reached over an IPC or TCP remoting
 * channel. Overloads that take an application base and private paths turn them into
 * AppDomainSettings and delegate to the settings overloads. Each remote variant wraps its invoker
 * in an InvokerProxy. The proxy's Dispose releases the invoker, then its lease sponsor, then the
 * context that owns the domain or process connection.
 */
using System;

namespace Tekla.Technology.Scripting
{
    public static class InvokerFactory
    {
        public static IInvoker CreateDefaultAppDomainInvoker()
        {
            // Only this default-domain path returns a bare RealInvoker with no proxy, so there is
            // no context to release and no lease to sponsor.
            if (!AppDomain.CurrentDomain.IsDefaultAppDomain())
            {
                throw new InvalidOperationException("Current AppDomain should be the default AppDomain.");
            }

            return new RealInvoker();
        }
        public static IInvoker CreateAppDomainInvoker(string applicationBase, string[] privatePaths)
        {
            return CreateAppDomainInvoker(AppDomainSettings.Create(applicationBase, privatePaths));
        }

        public static IInvoker CreateAppDomainInvoker(AppDomainSettings settings)
        {
            // Each created domain gets a distinct name from the shared counter; for example, id 3
            // gives InvokerAppDomain_3.
            return CreateAppDomainInvoker(string.Format("InvokerAppDomain_{0}", IdGenerator.Instance.GetNextId()),
                settings);
        }

        public static IInvoker CreateProcessInvoker(
            InvokerChannelType channelType, string applicationBase, string[] privatePaths)
        {
            var settings = AppDomainSettings.Create(applicationBase, privatePaths);
            return CreateProcessInvoker(channelType, settings);
        }

        public static IInvoker CreateProcessInvoker(
            InvokerChannelType channelType, AppDomainSettings settings)
        {
            var sandboxConnection = SandboxConnector.GetSandboxProcess(channelType);
            var invoker = sandboxConnection.Sandbox.CreateRealInvoker(settings);
            var context = new InvokerContexts.SingleProcessInvokerContext(invoker, sandboxConnection);
            return new InvokerProxy(invoker, context);
        }

        public static IInvoker CreateSharedProcessInvoker(
            InvokerChannelType channelType, string applicationBase, string[] privatePaths)
        {
            var settings = AppDomainSettings.Create(applicationBase, privatePaths);
            return CreateSharedProcessInvoker(channelType, settings);
        }

        public static IInvoker CreateSharedProcessInvoker(
            InvokerChannelType channelType, AppDomainSettings settings)
        {
            // Unlike CreateProcessInvoker, this may reuse one live sandbox process per channel
            // type, so several invokers can share it.
            var sandboxConnection = SandboxConnector.GetSharedSandboxProcess(channelType);
            var invoker = sandboxConnection.Sandbox.CreateRealInvoker(settings);
            var context = new InvokerContexts.SharedProcessInvokerContext(invoker, sandboxConnection);
            return new InvokerProxy(invoker, context);
        }

        private static IInvoker CreateAppDomainInvoker(string domainName, AppDomainSettings settings)
        {
            var appDomain = AppDomainHelper.CreateAppDomain(domainName, settings);
            // Load required assemblies and adds assembly reference resolution routine.
            AppDomainHelper.CreateAppDomainInitializer(appDomain);
            var context = new InvokerContexts.AppDomainInvokerContext(appDomain);
            return new InvokerProxy(AppDomainHelper.CreateRealInvoker(appDomain), context);
        }
    }
}
