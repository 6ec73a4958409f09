/*
 * Declares remoting marshalers for six service interfaces. Each class has an empty body: the
 * attribute names the interface it handles, and the generic base gets its behavior from three type
 * arguments (the interface, a generated host factory and a generated proxy factory).
 */
using Brimeto.Remoting;
using Brimeto.Remoting.CodeGeneration;
using GarlaDor.Model;
using GarlaDor.ModelInternal.RemotingPrivate.Hosts;
using GarlaDor.ModelInternal.RemotingPrivate.Proxies;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Host and proxy factory types for this and the next three marshalers resolve through the
    /// using directives for GarlaDor.ModelInternal.RemotingPrivate.
    /// </summary>
    [RemotingServiceMarshaler(typeof(ICDelegate))]
    internal class ICDelegateMarshaler : GeneratedRemotingServiceMarshaler<ICDelegate, ICDelegateRemotingHostFactory, ICDelegateRemotingProxyFactory>
    {
    }

    [RemotingServiceMarshaler(typeof(IEventHandler))]
    internal class IEventHandlerMarshaler : GeneratedRemotingServiceMarshaler<IEventHandler, IEventHandlerRemotingHostFactory, IEventHandlerRemotingProxyFactory>
    {
    }

    [RemotingServiceMarshaler(typeof(IGarlaDorApplication))]
    internal class IGarlaDorApplicationMarshaler : GeneratedRemotingServiceMarshaler<IGarlaDorApplication, IGarlaDorApplicationRemotingHostFactory, IGarlaDorApplicationRemotingProxyFactory>
    {
    }

    /// <summary>
    /// ISyncWrapper is the interface that SyncWrapper implements.
    /// </summary>
    [RemotingServiceMarshaler(typeof(ISyncWrapper))]
    internal class ISyncWrapperMarshaler : GeneratedRemotingServiceMarshaler<ISyncWrapper, ISyncWrapperRemotingHostFactory, ISyncWrapperRemotingProxyFactory>
    {
    }
}

namespace GarlaDor.Model
{
    /// <summary>
    /// These factory types are written with full namespaces, since the using directives import only
    /// the ModelInternal remoting namespaces.
    /// </summary>
    [RemotingServiceMarshaler(typeof(IEvents))]
    internal class IEventsMarshaler : GeneratedRemotingServiceMarshaler<IEvents, GarlaDor.Model.RemotingPrivate.Hosts.IEventsRemotingHostFactory, GarlaDor.Model.RemotingPrivate.Proxies.IEventsRemotingProxyFactory>
    {
    }

    [RemotingServiceMarshaler(typeof(IEventsInternal))]
    internal class IEventsInternalMarshaler : GeneratedRemotingServiceMarshaler<IEventsInternal, GarlaDor.Model.RemotingPrivate.Hosts.IEventsInternalRemotingHostFactory, GarlaDor.Model.RemotingPrivate.Proxies.IEventsInternalRemotingProxyFactory>
    {
    }
}
