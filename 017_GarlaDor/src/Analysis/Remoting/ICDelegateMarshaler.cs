/*
 * The attribute registers this as ICDelegate's marshaler; the generic base, given generated host
 * and proxy factories, supplies all behavior.
 */
using Brimeto.Remoting;
using GarlaDor.Analysis.Remoting.RemotingPrivate.Hosts;
using GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies;

namespace GarlaDor.Analysis.Remoting
{
    [RemotingServiceMarshaler(typeof(ICDelegate))]
    internal class ICDelegateMarshaler : Brimeto.Remoting.CodeGeneration.GeneratedRemotingServiceMarshaler<ICDelegate, ICDelegateRemotingHostFactory, ICDelegateRemotingProxyFactory> { }
}
