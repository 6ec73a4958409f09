namespace Tekla.Technology.Scripting.InvokerContexts
{
    using System;

    /// <summary>
    /// Holds what an invoker runs in, and releases it when the invoker is disposed.
    /// </summary>
    internal abstract class InvokerContext : IDisposable
    {
        public abstract void Dispose();
    }
}
