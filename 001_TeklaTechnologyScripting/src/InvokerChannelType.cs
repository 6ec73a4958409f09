namespace Tekla.Technology.Scripting
{
    /// <summary>
    /// Remoting channel used to talk to a sandbox process.
    /// </summary>
    public enum InvokerChannelType
    {
        /// <summary>Any channel; taken as <see cref="Ipc"/>.</summary>
        Any,

        /// <summary>Inter-process channel.</summary>
        Ipc,

        /// <summary>TCP channel on this machine.</summary>
        Tcp,
    }
}
