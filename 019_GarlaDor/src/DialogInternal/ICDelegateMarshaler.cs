/*
 * Ties ICDelegate to its generated remoting host and proxy factories through the marshaler
 * attribute; this empty class inherits all of its behaviour from
 * GeneratedRemotingServiceMarshaler.
 */
using GarlaDor.DialogInternal.RemotingPrivate.Hosts;
using GarlaDor.DialogInternal.RemotingPrivate.Proxies;
using Brimeto.Remoting;
using Brimeto.Remoting.CodeGeneration;

namespace GarlaDor.DialogInternal
{
    [RemotingServiceMarshaler(typeof(ICDelegate))]
    class ICDelegateMarshaler : GeneratedRemotingServiceMarshaler<ICDelegate, ICDelegateRemotingHostFactory, ICDelegateRemotingProxyFactory>
    {
    }
}
