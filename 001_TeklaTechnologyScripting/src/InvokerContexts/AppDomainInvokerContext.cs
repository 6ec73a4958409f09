namespace Tekla.Technology.Scripting.InvokerContexts
{
    using System;

    /// <summary>
    /// An invoker in its own domain of this process: disposing unloads the domain.
    /// </summary>
    internal sealed class AppDomainInvokerContext : InvokerContext
    {
        private readonly int _appDomainId;

        public AppDomainInvokerContext(AppDomain appDomain)
        {
            _appDomainId = appDomain.Id;
        }

        public override void Dispose()
        {
            AppDomainHelper.UnloadAppDomain(_appDomainId);
        }
    }
}
