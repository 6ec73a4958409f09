/*
 * Registers one marshaler per remoted interface through the RemotingServiceMarshaler attribute,
 * tying ICDelegate, IEventHandler and IGarlaDorApplication each to its generated host and proxy
 * factories. The classes have empty bodies, so all behaviour comes from
 * GeneratedRemotingServiceMarshaler.
 */
using Brimeto.Remoting;
using Brimeto.Remoting.CodeGeneration;
using GarlaDor.GarlaDorInternal.RemotingPrivate.Hosts;
using GarlaDor.GarlaDorInternal.RemotingPrivate.Proxies;

namespace GarlaDor.GarlaDorInternal
{
    /// <summary>
    /// Pairs ICDelegate with its generated host and proxy factories.
    /// </summary>
    [RemotingServiceMarshaler(typeof(ICDelegate))]
    internal class ICDelegateMarshaler : GeneratedRemotingServiceMarshaler<ICDelegate, ICDelegateRemotingHostFactory, ICDelegateRemotingProxyFactory>
    {
    }

    /// <summary>
    /// The attribute's type and the first generic argument name the same interface and must stay in
    /// step.
    /// </summary>
    [RemotingServiceMarshaler(typeof(IEventHandler))]
    internal class IEventHandlerMarshaler : GeneratedRemotingServiceMarshaler<IEventHandler, IEventHandlerRemotingHostFactory, IEventHandlerRemotingProxyFactory>
    {
    }

    /// <summary>
    /// Covers the interface that GarlaDorApplication implements and GarlaDorApplicationProxy
    /// reaches.
    /// </summary>
    [RemotingServiceMarshaler(typeof(IGarlaDorApplication))]
    internal class IGarlaDorApplicationMarshaler : GeneratedRemotingServiceMarshaler<IGarlaDorApplication, IGarlaDorApplicationRemotingHostFactory, IGarlaDorApplicationRemotingProxyFactory>
    {
    }
}
