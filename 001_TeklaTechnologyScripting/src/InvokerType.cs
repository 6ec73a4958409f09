namespace Tekla.Technology.Scripting
{
    /// <summary>
    /// Where an <see cref="Invoker"/> runs code.
    /// </summary>
    public enum InvokerType
    {
        /// <summary>In a new application domain of this process.</summary>
        AppDomain,

        /// <summary>In a sandbox process.</summary>
        Process,
    }
}
