/*
 * Registers the generated host and proxy factories as ICDelegate's remoting marshaler, which the
 * attribute below announces to the remoting library.
 */
using Brimeto.Remoting;
using Brimeto.Remoting.CodeGeneration;
using GarlaDor.PluginsInternal.RemotingPrivate.Hosts;
using GarlaDor.PluginsInternal.RemotingPrivate.Proxies;

namespace GarlaDor.PluginsInternal
{
    [RemotingServiceMarshaler(typeof(ICDelegate))]
    internal class ICDelegateMarshaler : GeneratedRemotingServiceMarshaler<ICDelegate, ICDelegateRemotingHostFactory, ICDelegateRemotingProxyFactory>
    {
    }
}
