/*
 * Passes sandbox registration to static SandboxConnector; MarshalByRefObject lets another
 * application domain call it through a proxy.
 */
namespace Tekla.Technology.Scripting
{
    using System;

    internal sealed class SandboxConnectorUtil : MarshalByRefObject
    {
        public void RegisterSandbox(InvokerChannelType sandboxChannelType, ISandbox sandbox)
        {
            SandboxConnector.RegisterSandbox(sandboxChannelType, sandbox);
        }
    }
}
