/*
 * Exposes GarlaDor.Model event interfaces over Brimeto remoting: two factories build proxy objects
 * from a RemotingProxySetup, and the internal proxy forwards event subscriptions to the remote
 * side and runs local handlers when events arrive. Subscribing or unsubscribing passes a handler
 * id, the delegate and an add or remove signature string to the base class. When an event arrives,
 * InvokePrivateMemberCore picks a method by member token. Each of the three event methods runs its
 * handler and then writes a response header, carrying any exception, before flushing the
 * connection.
 */
using System;
using GarlaDor.Model;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.Model.RemotingPrivate.Proxies
{
/// <summary>
/// Builds an IEventsRemotingProxy, not the IEventsInternalRemotingProxy below, which has its own
/// factory at the end.
/// </summary>
internal sealed class IEventsRemotingProxyFactory : Brimeto.Remoting.Proxies.IRemotingProxyFactory
{
    public object CreateProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup)
    {
        return new IEventsRemotingProxy(setup);
    }
}

internal class IEventsInternalRemotingProxy : Brimeto.Remoting.Proxies.EventRemotingProxy, GarlaDor.Model.IEventsInternal
{
    /// <summary>
    /// Id 1 keys both the subscription and the token that InvokePrivateMemberCore maps to
    /// OnEvent_0001, so changing it means changing that case label as well.
    /// </summary>
    private static readonly int _eventHandlerId0001 = 1;
    private static readonly string _signature0001 = "AnnotationSelectionChange`add;GarlaDor.Model.Events+SelectionChangeDelegate();GarlaDor.Model.IEventsInternal";
    private static readonly string _signature0002 = "AnnotationSelectionChange`remove;GarlaDor.Model.Events+SelectionChangeDelegate();GarlaDor.Model.IEventsInternal";
    /// <summary>
    /// Add and remove each have their own token field, passed by ref so whatever value the base
    /// call stores there stays for later calls.
    /// </summary>
    private int _memberToken0001 = 0;
    private int _memberToken0002 = 0;
    
    public IEventsInternalRemotingProxy(global::Brimeto.Remoting.Proxies.RemotingProxySetup setup) : base(setup) {
    }

    event GarlaDor.Model.Events.SelectionChangeDelegate GarlaDor.Model.IEventsInternal.AnnotationSelectionChange {
        add { AddEventHandler(_eventHandlerId0001, value, _signature0001, ref _memberToken0001); }
        remove { RemoveEventHandler(_eventHandlerId0001, value, _signature0002, ref _memberToken0002); }
    }

    /// <summary>
    /// Runs the subscribed SelectionChangeDelegate, if there is one. If nothing is registered, or
    /// the delegate is another type, the as-cast gives null and no handler runs, yet a success
    /// header is still sent.
    /// </summary>
    private void OnEvent_0001(global::Brimeto.Remoting.IRemoteConnection c, int memberToken) {
        try {
            GarlaDor.Model.Events.SelectionChangeDelegate handler = GetEventHandler(memberToken) as GarlaDor.Model.Events.SelectionChangeDelegate;
            if (handler != null) handler();

        } catch (System.Exception ex) {
            // An exception from the handler goes back to the caller in the response header instead
            // of escaping. The early return keeps the success header below from also being
            // written.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
            c.Flush();
            return;
        }
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
        c.Flush();
    }
    private static readonly int _eventHandlerId0003 = 3;
    private static readonly string _signature0003 = "HiddenObjectsChanged`add;GarlaDor.Model.Events+HiddenObjectsChangedDelegate();GarlaDor.Model.IEventsInternal";
    private static readonly string _signature0004 = "HiddenObjectsChanged`remove;GarlaDor.Model.Events+HiddenObjectsChangedDelegate();GarlaDor.Model.IEventsInternal";
    private int _memberToken0003 = 0;
    private int _memberToken0004 = 0;

    /// <summary>
    /// Same add and remove scheme as AnnotationSelectionChange, keyed by id 3.
    /// </summary>
    event GarlaDor.Model.Events.HiddenObjectsChangedDelegate GarlaDor.Model.IEventsInternal.HiddenObjectsChanged {
        add { AddEventHandler(_eventHandlerId0003, value, _signature0003, ref _memberToken0003); }
        remove { RemoveEventHandler(_eventHandlerId0003, value, _signature0004, ref _memberToken0004); }
    }

    /// <summary>
    /// Same pattern as OnEvent_0001 for HiddenObjectsChanged: a missing handler still gets a
    /// success reply.
    /// </summary>
    private void OnEvent_0003(global::Brimeto.Remoting.IRemoteConnection c, int memberToken) {
        try {
            GarlaDor.Model.Events.HiddenObjectsChangedDelegate handler = GetEventHandler(memberToken) as GarlaDor.Model.Events.HiddenObjectsChangedDelegate;
            if (handler != null) handler();

        } catch (System.Exception ex) {
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
            c.Flush();
            return;
        }
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
        c.Flush();
    }
    private static readonly int _eventHandlerId0005 = 5;
    private static readonly string _signature0005 = "TemporaryStatesChanged`add;GarlaDor.Model.Events+TemporaryStatesChangedDelegate();GarlaDor.Model.IEventsInternal";
    private static readonly string _signature0006 = "TemporaryStatesChanged`remove;GarlaDor.Model.Events+TemporaryStatesChangedDelegate();GarlaDor.Model.IEventsInternal";
    private int _memberToken0005 = 0;
    private int _memberToken0006 = 0;

    event GarlaDor.Model.Events.TemporaryStatesChangedDelegate GarlaDor.Model.IEventsInternal.TemporaryStatesChanged {
        add { AddEventHandler(_eventHandlerId0005, value, _signature0005, ref _memberToken0005); }
        remove { RemoveEventHandler(_eventHandlerId0005, value, _signature0006, ref _memberToken0006); }
    }

    /// <summary>
    /// Same pattern for TemporaryStatesChanged, reached through token 5.
    /// </summary>
    private void OnEvent_0005(global::Brimeto.Remoting.IRemoteConnection c, int memberToken) {
        try {
            GarlaDor.Model.Events.TemporaryStatesChangedDelegate handler = GetEventHandler(memberToken) as GarlaDor.Model.Events.TemporaryStatesChangedDelegate;
            if (handler != null) handler();

        } catch (System.Exception ex) {
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
            c.Flush();
            return;
        }
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
        c.Flush();
    }    
    /// <summary>
    /// Cases 1, 3 and 5 must match the three _eventHandlerId fields. Any other token falls through
    /// to the base proxy's own handling.
    /// </summary>
    protected override void InvokePrivateMemberCore(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
        switch (memberToken) {
            case 1: OnEvent_0001(c, memberToken); break;
            case 3: OnEvent_0003(c, memberToken); break;
            case 5: OnEvent_0005(c, memberToken); break;
            default: base.InvokePrivateMemberCore(c, memberToken); break;
        }
    }
}

/// <summary>
/// Creates the internal proxy and is the counterpart of IEventsRemotingProxyFactory above.
/// </summary>
internal sealed class IEventsInternalRemotingProxyFactory : Brimeto.Remoting.Proxies.IRemotingProxyFactory
{
    public object CreateProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup)
    {
        return new IEventsInternalRemotingProxy(setup);
    }
}
}
