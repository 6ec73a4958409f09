namespace Tekla.Technology.Scripting.InvokerContexts
{
    /// <summary>
    /// An invoker in a sandbox process of its own: disposing ends the process.
    /// </summary>
    internal sealed class SingleProcessInvokerContext : InvokerContext
    {
        private readonly SandboxConnection _sandboxConnection;

        public SingleProcessInvokerContext(IInvoker invoker, SandboxConnection sandboxConnection)
        {
            _sandboxConnection = sandboxConnection;
        }

        public override void Dispose()
        {
            _sandboxConnection.Dispose();
        }
    }
}
