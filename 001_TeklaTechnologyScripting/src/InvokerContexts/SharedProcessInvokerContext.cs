namespace Tekla.Technology.Scripting.InvokerContexts
{
    /// <summary>
    /// An invoker in the shared sandbox process: the process stays for the other invokers.
    /// </summary>
    internal sealed class SharedProcessInvokerContext : InvokerContext
    {
        public SharedProcessInvokerContext(IInvoker invoker, SandboxConnection sandboxConnection)
        {
        }

        public override void Dispose()
        {
        }
    }
}
