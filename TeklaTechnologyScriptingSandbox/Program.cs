namespace Tekla.Technology.Scripting.Sandbox
{
    using System;
    using System.Diagnostics;
    using System.Threading;

    /// <summary>
    /// The sandbox process: creates the sandbox and hands it to the process that started it.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Arguments: "pid id channel url" - the starting process, the sandbox ID, the channel type and
        /// the URL of the starting process's connector.
        /// </summary>
        private static void Main(string[] args)
        {
            Process parent = Process.GetProcessById(int.Parse(args[0]));
            InvokerChannelType channelType = (InvokerChannelType)Enum.Parse(typeof(InvokerChannelType), args[2]);

            SandboxConnector.RegisterSandbox(channelType, new ProcessSandbox(channelType));

            // Serves the invokers for as long as the starting process lives. Mono does not wait for a
            // process it did not start, so this polls.
            while (!parent.HasExited)
            {
                Thread.Sleep(500);
            }
        }
    }
}
