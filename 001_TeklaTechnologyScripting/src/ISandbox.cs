namespace Tekla.Technology.Scripting
{
    /// <summary>
    /// Sandbox living in a separate process; it creates invokers there.
    /// </summary>
    public interface ISandbox
    {
        /// <summary>
        /// Creates an invoker in a new domain of the sandbox process with the given settings.
        /// </summary>
        IInvoker CreateRealInvoker(AppDomainSettings settings);
    }
}
