/*
 * Serves remote requests against a local object that implements IUIEventsInternal.
 * InvokeMemberCore routes each incoming member token to one Invoke method, which reads the
 * arguments from the connection, acts on RealObject and writes a response header carrying the same
 * token. Seven events are exposed as add/remove token pairs that share a handler id. The first
 * remote subscription hooks an OnEvent method to the real event, and the last removal unhooks it.
 * Each OnEvent method forwards a raised event to each delegate that GetEventHandlers returns for
 * that id, over its own connection. Tokens 15 to 21 forward plain calls that take a string and an
 * object array.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels.Messages;

namespace GarlaDor.Drawing.UI.RemotingPrivate.Hosts
{
/// <summary>
/// Requests come in through InvokeMemberCore and answers go out through InvokeMemberResponse
/// headers. The methods share RealObject and the handler lists reached through AddEventHandler,
/// RemoveEventHandler and GetEventHandlers, keyed by the ids declared below.
/// </summary>
internal class IUIEventsInternalRemotingHost : RemotingHost
{

    /// <summary>
    /// Entry n-1 describes the member served for token n. The first fourteen entries are event
    /// accessors in add/remove pairs, each giving the event name and accessor, the delegate type
    /// with its parameters, and the interface. The last seven are methods, each giving the name
    /// with its parameter types, the return type and the interface. The order matches the switch in
    /// InvokeMemberCore: for example, token 5 is LayoutTableInserted add, the fifth entry, and
    /// token 17 is OnLayoutTableDeleted, the seventeenth.
    /// </summary>
    protected override string[] Signatures { get; } = new string[] {
        "LayoutEditingModeEntered`add;GarlaDor.Drawing.UI.Events+LayoutEditingModeEnteredDelegate();GarlaDor.Drawing.UI.IUIEventsInternal",
        "LayoutEditingModeEntered`remove;GarlaDor.Drawing.UI.Events+LayoutEditingModeEnteredDelegate();GarlaDor.Drawing.UI.IUIEventsInternal",
        "LayoutEditingModeExited`add;GarlaDor.Drawing.UI.Events+LayoutEditingModeExitedDelegate();GarlaDor.Drawing.UI.IUIEventsInternal",
        "LayoutEditingModeExited`remove;GarlaDor.Drawing.UI.Events+LayoutEditingModeExitedDelegate();GarlaDor.Drawing.UI.IUIEventsInternal",
        "LayoutTableInserted`add;GarlaDor.Drawing.UI.Events+LayoutTableInsertedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal",
        "LayoutTableInserted`remove;GarlaDor.Drawing.UI.Events+LayoutTableInsertedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal",
        "LayoutTableModified`add;GarlaDor.Drawing.UI.Events+LayoutTableModifiedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal",
        "LayoutTableModified`remove;GarlaDor.Drawing.UI.Events+LayoutTableModifiedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal",
        "LayoutTableDeleted`add;GarlaDor.Drawing.UI.Events+LayoutTableDeletedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal",
        "LayoutTableDeleted`remove;GarlaDor.Drawing.UI.Events+LayoutTableDeletedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal",
        "LayoutTableLayoutModified`add;GarlaDor.Drawing.UI.Events+LayoutTableLayoutModifiedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal",
        "LayoutTableLayoutModified`remove;GarlaDor.Drawing.UI.Events+LayoutTableLayoutModifiedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal",
        "LayoutOptionModified`add;GarlaDor.Drawing.UI.Events+LayoutOptionModifiedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal",
        "LayoutOptionModified`remove;GarlaDor.Drawing.UI.Events+LayoutOptionModifiedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal",
        "OnLayoutEditingModeEntered(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEventsInternal",
        "OnLayoutEditingModeExited(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEventsInternal",
        "OnLayoutTableDeleted(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEventsInternal",
        "OnLayoutTableInserted(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEventsInternal",
        "OnLayoutTableModified(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEventsInternal",
        "OnLayoutTableLayoutModified(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEventsInternal",
        "OnLayoutOptionModified(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEventsInternal",
    };

    /// <summary>
    /// Passes setup to RemotingHost unchanged; this class adds no instance fields of its own.
    /// </summary>
    public IUIEventsInternalRemotingHost(RemotingHostSetup setup)
        : base(setup)
    {
    }

    /// <summary>
    /// Handler id for LayoutEditingModeEntered subscribers. It equals the add token 1 and is also
    /// used by the remove token 2, so both requests work on the same handler list.
    /// </summary>
    private static readonly int _eventHandlerId0001 = 1;

    /// <summary>
    /// Handles token 1, a remote subscription to LayoutEditingModeEntered. It reads the remote
    /// delegate and stores it under id 1. Only on the first store does it attach OnEvent_0001 to
    /// the real event, so one local subscription serves every stored remote subscriber.
    /// </summary>
    private void Invoke_0001(IRemoteConnection c, int memberToken)
    {
        // Any exception from reading, storing or subscribing is caught and sent back instead of
        // the success header, so the caller gets one response for the token either way.
        try
        {
            // No RemoteCall marker is read here, unlike tokens 15 to 21, so the request data
            // starts directly with the delegate.
            c.DeserializeAny(out RemotingEventDelegate arg0, null);
            // _first comes from AddEventHandler, and the real event is touched only when it is
            // true. Three remote subscribers therefore still mean a single attachment of
            // OnEvent_0001.
            AddEventHandler(_eventHandlerId0001, arg0, out bool _first);
            if (_first)
                ((IUIEventsInternal)RealObject).LayoutEditingModeEntered += new global::GarlaDor.Drawing.UI.Events.LayoutEditingModeEnteredDelegate(OnEvent_0001);
        }
        catch (Exception exception0)
        {
            // The exception travels back with the token in the header, and returning here skips
            // the success header below.
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        // The success reply carries only the token, since an event accessor has no return value.
        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Handles token 2, the matching removal. It takes the delegate out of list 1 and detaches
    /// OnEvent_0001 from the real event once RemoveEventHandler reports that this was the last one.
    /// </summary>
    private void Invoke_0002(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeAny(out RemotingEventDelegate arg0, null);
            // This uses id 1, not 2, so it looks in the list that Invoke_0001 filled.
            RemoveEventHandler(_eventHandlerId0001, arg0, out bool _last);
            // A new delegate over the same method and target still removes the earlier one,
            // because delegate equality compares target and method.
            if (_last)
                ((IUIEventsInternal)RealObject).LayoutEditingModeEntered -= new global::GarlaDor.Drawing.UI.Events.LayoutEditingModeEnteredDelegate(OnEvent_0001);
            // The delegate read in this request is disposed after the list update; a null value is
            // skipped by the null-conditional call.
            arg0?.Dispose();
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Runs when the real object raises LayoutEditingModeEntered. It sends a call with no payload
    /// to each remote delegate stored under id 1, using one connection per delegate, which the
    /// using block disposes.
    /// </summary>
    private void OnEvent_0001()
    {
        foreach (RemotingEventDelegate arg0 in GetEventHandlers(_eventHandlerId0001))
        {
            // BeginInvocation opens the call and EndInvocation completes it. The flush between
            // them sends what was written, which here is nothing, since the event has no
            // arguments.
            using (IRemoteConnection c = arg0.BeginInvocation())
            {
                c.Flush();
                // An exception from a remote call leaves the loop, so delegates later in the list
                // are not reached for that raise.
                arg0.EndInvocation(c);
            }
        }
    }

    /// <summary>
    /// Handler id for LayoutEditingModeExited, shared by tokens 3 and 4.
    /// </summary>
    private static readonly int _eventHandlerId0003 = 3;

    /// <summary>
    /// Token 3 follows the same subscribe steps as Invoke_0001, for LayoutEditingModeExited and
    /// OnEvent_0003.
    /// </summary>
    private void Invoke_0003(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeAny(out RemotingEventDelegate arg0, null);
            AddEventHandler(_eventHandlerId0003, arg0, out bool _first);
            if (_first)
                ((IUIEventsInternal)RealObject).LayoutEditingModeExited += new global::GarlaDor.Drawing.UI.Events.LayoutEditingModeExitedDelegate(OnEvent_0003);
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Token 4 removes from list 3 and detaches OnEvent_0003 when RemoveEventHandler reports the
    /// last delegate gone.
    /// </summary>
    private void Invoke_0004(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeAny(out RemotingEventDelegate arg0, null);
            RemoveEventHandler(_eventHandlerId0003, arg0, out bool _last);
            if (_last)
                ((IUIEventsInternal)RealObject).LayoutEditingModeExited -= new global::GarlaDor.Drawing.UI.Events.LayoutEditingModeExitedDelegate(OnEvent_0003);
            arg0?.Dispose();
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Forwards LayoutEditingModeExited with no payload, as OnEvent_0001 does.
    /// </summary>
    private void OnEvent_0003()
    {
        foreach (RemotingEventDelegate arg0 in GetEventHandlers(_eventHandlerId0003))
        {
            using (IRemoteConnection c = arg0.BeginInvocation())
            {
                c.Flush();
                arg0.EndInvocation(c);
            }
        }
    }

    /// <summary>
    /// Handler id 5 for LayoutTableInserted, used by tokens 5 and 6. The ids skip even numbers so
    /// that each id equals its add token.
    /// </summary>
    private static readonly int _eventHandlerId0005 = 5;

    /// <summary>
    /// Token 5 subscribes to LayoutTableInserted, whose delegate carries an int array.
    /// </summary>
    private void Invoke_0005(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeAny(out RemotingEventDelegate arg0, null);
            AddEventHandler(_eventHandlerId0005, arg0, out bool _first);
            if (_first)
                ((IUIEventsInternal)RealObject).LayoutTableInserted += new global::GarlaDor.Drawing.UI.Events.LayoutTableInsertedDelegate(OnEvent_0005);
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Token 6 removes from list 5 and detaches OnEvent_0005 after the last removal.
    /// </summary>
    private void Invoke_0006(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeAny(out RemotingEventDelegate arg0, null);
            RemoveEventHandler(_eventHandlerId0005, arg0, out bool _last);
            if (_last)
                ((IUIEventsInternal)RealObject).LayoutTableInserted -= new global::GarlaDor.Drawing.UI.Events.LayoutTableInsertedDelegate(OnEvent_0005);
            arg0?.Dispose();
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Each remote call writes a RemoteEvent format marker and then the int array, so the receiver
    /// reads the marker before the values. With two stored handlers the same array is written
    /// twice, once per connection.
    /// </summary>
    private void OnEvent_0005(int[] arg0)
    {
        foreach (RemotingEventDelegate arg1 in GetEventHandlers(_eventHandlerId0005))
        {
            using (IRemoteConnection c = arg1.BeginInvocation())
            {
                // The value goes into a local because a ref argument needs a variable.
                FormatSpecifier format = FormatSpecifier.RemoteEvent;
                c.SerializeControlData(ref format);
                // No separate count is written here before the array.
                c.SerializeUnmanaged(arg0);
                c.Flush();
                arg1.EndInvocation(c);
            }
        }
    }

    /// <summary>
    /// Handler id 7 for LayoutTableModified, shared by tokens 7 and 8.
    /// </summary>
    private static readonly int _eventHandlerId0007 = 7;

    /// <summary>
    /// Token 7 is the subscribe path for LayoutTableModified, attaching OnEvent_0007 on the first
    /// store.
    /// </summary>
    private void Invoke_0007(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeAny(out RemotingEventDelegate arg0, null);
            AddEventHandler(_eventHandlerId0007, arg0, out bool _first);
            if (_first)
                ((IUIEventsInternal)RealObject).LayoutTableModified += new global::GarlaDor.Drawing.UI.Events.LayoutTableModifiedDelegate(OnEvent_0007);
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Token 8 is the unsubscribe path. OnEvent_0007 stays attached until RemoveEventHandler
    /// reports the last delegate under id 7.
    /// </summary>
    private void Invoke_0008(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeAny(out RemotingEventDelegate arg0, null);
            RemoveEventHandler(_eventHandlerId0007, arg0, out bool _last);
            if (_last)
                ((IUIEventsInternal)RealObject).LayoutTableModified -= new global::GarlaDor.Drawing.UI.Events.LayoutTableModifiedDelegate(OnEvent_0007);
            arg0?.Dispose();
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Forwards LayoutTableModified with the same marker-then-array layout as OnEvent_0005.
    /// </summary>
    private void OnEvent_0007(int[] arg0)
    {
        foreach (RemotingEventDelegate arg1 in GetEventHandlers(_eventHandlerId0007))
        {
            using (IRemoteConnection c = arg1.BeginInvocation())
            {
                FormatSpecifier format = FormatSpecifier.RemoteEvent;
                c.SerializeControlData(ref format);
                c.SerializeUnmanaged(arg0);
                c.Flush();
                arg1.EndInvocation(c);
            }
        }
    }

    /// <summary>
    /// Handler id 9 for LayoutTableDeleted, shared by tokens 9 and 10.
    /// </summary>
    private static readonly int _eventHandlerId0009 = 9;

    /// <summary>
    /// Token 9 is the subscribe path for LayoutTableDeleted, attaching OnEvent_0009 on the first
    /// store.
    /// </summary>
    private void Invoke_0009(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeAny(out RemotingEventDelegate arg0, null);
            AddEventHandler(_eventHandlerId0009, arg0, out bool _first);
            if (_first)
                ((IUIEventsInternal)RealObject).LayoutTableDeleted += new global::GarlaDor.Drawing.UI.Events.LayoutTableDeletedDelegate(OnEvent_0009);
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Token 10 removes from list 9 and detaches OnEvent_0009 after the last removal.
    /// </summary>
    private void Invoke_0010(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeAny(out RemotingEventDelegate arg0, null);
            RemoveEventHandler(_eventHandlerId0009, arg0, out bool _last);
            if (_last)
                ((IUIEventsInternal)RealObject).LayoutTableDeleted -= new global::GarlaDor.Drawing.UI.Events.LayoutTableDeletedDelegate(OnEvent_0009);
            arg0?.Dispose();
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Forwards LayoutTableDeleted as a RemoteEvent marker followed by the int array.
    /// </summary>
    private void OnEvent_0009(int[] arg0)
    {
        foreach (RemotingEventDelegate arg1 in GetEventHandlers(_eventHandlerId0009))
        {
            using (IRemoteConnection c = arg1.BeginInvocation())
            {
                FormatSpecifier format = FormatSpecifier.RemoteEvent;
                c.SerializeControlData(ref format);
                c.SerializeUnmanaged(arg0);
                c.Flush();
                arg1.EndInvocation(c);
            }
        }
    }

    /// <summary>
    /// Handler id 11 for LayoutTableLayoutModified, shared by tokens 11 and 12.
    /// </summary>
    private static readonly int _eventHandlerId0011 = 11;

    /// <summary>
    /// Token 11 is the subscribe path for LayoutTableLayoutModified.
    /// </summary>
    private void Invoke_0011(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeAny(out RemotingEventDelegate arg0, null);
            AddEventHandler(_eventHandlerId0011, arg0, out bool _first);
            if (_first)
                ((IUIEventsInternal)RealObject).LayoutTableLayoutModified += new global::GarlaDor.Drawing.UI.Events.LayoutTableLayoutModifiedDelegate(OnEvent_0011);
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Token 12 removes from list 11 and detaches OnEvent_0011 after the last removal.
    /// </summary>
    private void Invoke_0012(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeAny(out RemotingEventDelegate arg0, null);
            RemoveEventHandler(_eventHandlerId0011, arg0, out bool _last);
            if (_last)
                ((IUIEventsInternal)RealObject).LayoutTableLayoutModified -= new global::GarlaDor.Drawing.UI.Events.LayoutTableLayoutModifiedDelegate(OnEvent_0011);
            arg0?.Dispose();
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Forwards LayoutTableLayoutModified with the marker-then-array layout.
    /// </summary>
    private void OnEvent_0011(int[] arg0)
    {
        foreach (RemotingEventDelegate arg1 in GetEventHandlers(_eventHandlerId0011))
        {
            using (IRemoteConnection c = arg1.BeginInvocation())
            {
                FormatSpecifier format = FormatSpecifier.RemoteEvent;
                c.SerializeControlData(ref format);
                c.SerializeUnmanaged(arg0);
                c.Flush();
                arg1.EndInvocation(c);
            }
        }
    }

    /// <summary>
    /// Handler id 13 for LayoutOptionModified, shared by tokens 13 and 14; it is the last of the
    /// seven ids.
    /// </summary>
    private static readonly int _eventHandlerId0013 = 13;

    /// <summary>
    /// Token 13 is the subscribe path for LayoutOptionModified.
    /// </summary>
    private void Invoke_0013(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeAny(out RemotingEventDelegate arg0, null);
            AddEventHandler(_eventHandlerId0013, arg0, out bool _first);
            if (_first)
                ((IUIEventsInternal)RealObject).LayoutOptionModified += new global::GarlaDor.Drawing.UI.Events.LayoutOptionModifiedDelegate(OnEvent_0013);
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Token 14 removes from list 13 and detaches OnEvent_0013 after the last removal.
    /// </summary>
    private void Invoke_0014(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeAny(out RemotingEventDelegate arg0, null);
            RemoveEventHandler(_eventHandlerId0013, arg0, out bool _last);
            if (_last)
                ((IUIEventsInternal)RealObject).LayoutOptionModified -= new global::GarlaDor.Drawing.UI.Events.LayoutOptionModifiedDelegate(OnEvent_0013);
            arg0?.Dispose();
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Forwards LayoutOptionModified with the marker-then-array layout.
    /// </summary>
    private void OnEvent_0013(int[] arg0)
    {
        foreach (RemotingEventDelegate arg1 in GetEventHandlers(_eventHandlerId0013))
        {
            using (IRemoteConnection c = arg1.BeginInvocation())
            {
                FormatSpecifier format = FormatSpecifier.RemoteEvent;
                c.SerializeControlData(ref format);
                c.SerializeUnmanaged(arg0);
                c.Flush();
                arg1.EndInvocation(c);
            }
        }
    }

    /// <summary>
    /// Token 15 forwards a direct call to OnLayoutEditingModeEntered. The request holds a
    /// RemoteCall marker, then a string, then an object array, and they are read in that order.
    /// </summary>
    private void Invoke_0015(IRemoteConnection c, int memberToken)
    {
        try
        {
            // If this check throws, the string and array are not read and RealObject is not
            // called; the exception goes back in the response instead.
            c.DeserializeSpecialExpected(FormatSpecifier.RemoteCall);
            c.DeserializeString(out string arg0);
            // The array is passed on as read, with no length or content check in this host.
            c.DeserializeAny(out object[] arg1, null);
            ((IUIEventsInternal)RealObject).OnLayoutEditingModeEntered(arg0, arg1);
        }
        catch (Exception exception0)
        {
            // Exceptions thrown by the real method are caught here as well, so the remote caller
            // sees them in the response.
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        // The success reply carries only the token, since the forwarded method returns void.
        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Token 16 reads the same layout and forwards it to OnLayoutEditingModeExited.
    /// </summary>
    private void Invoke_0016(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeSpecialExpected(FormatSpecifier.RemoteCall);
            c.DeserializeString(out string arg0);
            c.DeserializeAny(out object[] arg1, null);
            ((IUIEventsInternal)RealObject).OnLayoutEditingModeExited(arg0, arg1);
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Token 17 forwards to OnLayoutTableDeleted. Tokens 17 and 18 follow the Signatures order,
    /// deleted before inserted, unlike the event ids above.
    /// </summary>
    private void Invoke_0017(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeSpecialExpected(FormatSpecifier.RemoteCall);
            c.DeserializeString(out string arg0);
            c.DeserializeAny(out object[] arg1, null);
            ((IUIEventsInternal)RealObject).OnLayoutTableDeleted(arg0, arg1);
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Token 18 forwards to OnLayoutTableInserted with the same string and array layout.
    /// </summary>
    private void Invoke_0018(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeSpecialExpected(FormatSpecifier.RemoteCall);
            c.DeserializeString(out string arg0);
            c.DeserializeAny(out object[] arg1, null);
            ((IUIEventsInternal)RealObject).OnLayoutTableInserted(arg0, arg1);
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Token 19 forwards to OnLayoutTableModified.
    /// </summary>
    private void Invoke_0019(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeSpecialExpected(FormatSpecifier.RemoteCall);
            c.DeserializeString(out string arg0);
            c.DeserializeAny(out object[] arg1, null);
            ((IUIEventsInternal)RealObject).OnLayoutTableModified(arg0, arg1);
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Token 20 forwards to OnLayoutTableLayoutModified.
    /// </summary>
    private void Invoke_0020(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeSpecialExpected(FormatSpecifier.RemoteCall);
            c.DeserializeString(out string arg0);
            c.DeserializeAny(out object[] arg1, null);
            ((IUIEventsInternal)RealObject).OnLayoutTableLayoutModified(arg0, arg1);
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Token 21, the highest token, forwards to OnLayoutOptionModified.
    /// </summary>
    private void Invoke_0021(IRemoteConnection c, int memberToken)
    {
        try
        {
            c.DeserializeSpecialExpected(FormatSpecifier.RemoteCall);
            c.DeserializeString(out string arg0);
            c.DeserializeAny(out object[] arg1, null);
            ((IUIEventsInternal)RealObject).OnLayoutOptionModified(arg0, arg1);
        }
        catch (Exception exception0)
        {
            InvokeMemberResponse.SerializeHeader(c, memberToken, exception0);
            c.Flush();
            return;
        }

        InvokeMemberResponse.SerializeHeader(c, memberToken);
        c.Flush();
    }

    /// <summary>
    /// Entry point for each request. It picks the Invoke method for the token, and that method then
    /// reads the rest of the request and writes the response.
    /// </summary>
    protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
    {
        // Tokens run from 1 to 21 with no gaps. Odd tokens 1 to 13 subscribe, even tokens 2 to 14
        // unsubscribe, and 15 to 21 are calls.
        switch (memberToken)
        {
        case 1:
            Invoke_0001(c, memberToken);
            break;
        case 2:
            Invoke_0002(c, memberToken);
            break;
        case 3:
            Invoke_0003(c, memberToken);
            break;
        case 4:
            Invoke_0004(c, memberToken);
            break;
        case 5:
            Invoke_0005(c, memberToken);
            break;
        case 6:
            Invoke_0006(c, memberToken);
            break;
        case 7:
            Invoke_0007(c, memberToken);
            break;
        case 8:
            Invoke_0008(c, memberToken);
            break;
        case 9:
            Invoke_0009(c, memberToken);
            break;
        case 10:
            Invoke_0010(c, memberToken);
            break;
        case 11:
            Invoke_0011(c, memberToken);
            break;
        case 12:
            Invoke_0012(c, memberToken);
            break;
        case 13:
            Invoke_0013(c, memberToken);
            break;
        case 14:
            Invoke_0014(c, memberToken);
            break;
        case 15:
            Invoke_0015(c, memberToken);
            break;
        case 16:
            Invoke_0016(c, memberToken);
            break;
        case 17:
            Invoke_0017(c, memberToken);
            break;
        case 18:
            Invoke_0018(c, memberToken);
            break;
        case 19:
            Invoke_0019(c, memberToken);
            break;
        case 20:
            Invoke_0020(c, memberToken);
            break;
        case 21:
            Invoke_0021(c, memberToken);
            break;
        default:
            // An unknown token such as 0 or 22 throws from here without any response header being
            // written on c.
            throw new InvalidOperationException("Target member not found.");
        }
    }

}
}
