/*
 * Carries the IUIEvents contract across a remoting connection in both directions. Each event's add
 * and remove accessors pass the base class a numeric handler id, a signature string and a
 * per-accessor token field. InvokePrivateMemberCore maps incoming odd tokens 1 to 13 to the
 * OnEvent methods, and hands any other token to the base. Each OnEvent method runs the stored
 * local handler and always writes one response header. The On*, Register and UnRegister methods go
 * outward: each opens an InvokeMember command, writes a header and any arguments, flushes, then
 * reads the reply header back into its own token field.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;

namespace GarlaDor.Drawing.UI.RemotingPrivate.Proxies
{
  /// <summary>
  /// Proxy for IUIEvents on the far side of a Brimeto.Remoting link. Event subscriptions are
  /// forwarded to the remote object, and the remote object's event raises come back through
  /// InvokePrivateMemberCore to the local handlers.
  /// </summary>
  internal class IUIEventsRemotingProxy : EventRemotingProxy, IUIEvents
  {
    /// <summary>
    /// The proxy keeps no connection state of its own. Every member token field starts at zero and
    /// is changed only by the base calls that receive it by ref.
    /// </summary>
    public IUIEventsRemotingProxy(RemotingProxySetup setup) : base(setup)
    {
    }

    event Events.SelectionChangeDelegate IUIEvents.SelectionChange
    {
      add
      {
        // Add and remove use different signature and token pairs (0001 and 0002), so each accessor
        // keeps its own token. The token goes by ref, so any value the base writes back stays on
        // this instance for later subscriptions.
        base.AddEventHandler(_eventHandlerId0001, value, _signature0001, ref _memberToken0001);
      }
      remove
      {
        base.RemoveEventHandler(_eventHandlerId0001, value, _signature0002, ref _memberToken0002);
      }
    }

    /// <summary>
    /// The memberToken here is the dispatch value 1, the same number as _eventHandlerId0001, so
    /// GetEventHandler finds the delegate stored by the add accessor. If no handler is stored, or
    /// it is of another delegate type, the `as` cast gives null and the call is skipped, but a
    /// success reply is still sent.
    /// </summary>
    private void OnEvent_0001(IRemoteConnection c, int memberToken)
    {
      try
      {
        ((this.GetEventHandler(memberToken)) as Events.SelectionChangeDelegate)?.Invoke();
      }
      catch (Exception ex)
      {
        // A handler exception is not rethrown locally; it goes into the response header so the
        // remote caller receives it instead.
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        // Returning here keeps the success header below from being written after the error header,
        // so exactly one reply goes out per event.
        return;
      }
      // A null exception marks success. Flush is needed so the remote side, which waits for this
      // reply, actually receives it.
      InvokeMemberResponse.SerializeHeader(c, memberToken, null);
      c.Flush();
    }

    event Events.DrawingEditorOpenedDelegate IUIEvents.DrawingEditorOpened
    {
      add
      {
        // Same pattern as SelectionChange, with handler id 3 and the 0003/0004 token pair.
        base.AddEventHandler(_eventHandlerId0003, value, _signature0003, ref _memberToken0003);
      }
      remove
      {
        base.RemoveEventHandler(_eventHandlerId0003, value, _signature0004, ref _memberToken0004);
      }
    }

    /// <summary>
    /// Same invoke-and-reply sequence as OnEvent_0001, reached through dispatch value 3.
    /// </summary>
    private void OnEvent_0003(IRemoteConnection c, int memberToken)
    {
      try
      {
        ((this.GetEventHandler(memberToken)) as Events.DrawingEditorOpenedDelegate)?.Invoke();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken, null);
      c.Flush();
    }

    event Events.DrawingEditorClosedDelegate IUIEvents.DrawingEditorClosed
    {
      add
      {
        // Handler id 5 here must match case 5 in InvokePrivateMemberCore, or raised events will
        // not reach this handler.
        base.AddEventHandler(_eventHandlerId0005, value, _signature0005, ref _memberToken0005);
      }
      remove
      {
        base.RemoveEventHandler(_eventHandlerId0005, value, _signature0006, ref _memberToken0006);
      }
    }

    /// <summary>
    /// Reached through dispatch value 5; a thrown handler exception is returned in the reply
    /// header.
    /// </summary>
    private void OnEvent_0005(IRemoteConnection c, int memberToken)
    {
      try
      {
        ((this.GetEventHandler(memberToken)) as Events.DrawingEditorClosedDelegate)?.Invoke();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken, null);
      c.Flush();
    }

    event Events.DrawingLoadedDelegate IUIEvents.DrawingLoaded
    {
      add
      {
        // Handler id 7; the add and remove accessors keep separate tokens in 0007 and 0008.
        base.AddEventHandler(_eventHandlerId0007, value, _signature0007, ref _memberToken0007);
      }
      remove
      {
        base.RemoveEventHandler(_eventHandlerId0007, value, _signature0008, ref _memberToken0008);
      }
    }

    /// <summary>
    /// Reached through dispatch value 7, for example when the remote object raises DrawingLoaded.
    /// </summary>
    private void OnEvent_0007(IRemoteConnection c, int memberToken)
    {
      try
      {
        ((this.GetEventHandler(memberToken)) as Events.DrawingLoadedDelegate)?.Invoke();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken, null);
      c.Flush();
    }

    event Events.DrawingListSelectionChangedDelegate IUIEvents.DrawingListSelectionChanged
    {
      add
      {
        // Handler id 9, paired with case 9 in the dispatch switch.
        base.AddEventHandler(_eventHandlerId0009, value, _signature0009, ref _memberToken0009);
      }
      remove
      {
        base.RemoveEventHandler(_eventHandlerId0009, value, _signature0010, ref _memberToken0010);
      }
    }

    /// <summary>
    /// Reached through dispatch value 9; exactly one response header is sent, as in OnEvent_0001.
    /// </summary>
    private void OnEvent_0009(IRemoteConnection c, int memberToken)
    {
      try
      {
        ((this.GetEventHandler(memberToken)) as Events.DrawingListSelectionChangedDelegate)?.Invoke();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken, null);
      c.Flush();
    }

    event Events.DocumentManagerClosedDelegate IUIEvents.DocumentManagerClosed
    {
      add
      {
        // Handler id 11, paired with case 11 in the dispatch switch.
        base.AddEventHandler(_eventHandlerId0011, value, _signature0011, ref _memberToken0011);
      }
      remove
      {
        base.RemoveEventHandler(_eventHandlerId0011, value, _signature0012, ref _memberToken0012);
      }
    }

    /// <summary>
    /// Reached through dispatch value 11.
    /// </summary>
    private void OnEvent_0011(IRemoteConnection c, int memberToken)
    {
      try
      {
        ((this.GetEventHandler(memberToken)) as Events.DocumentManagerClosedDelegate)?.Invoke();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken, null);
      c.Flush();
    }

    event Events.InterruptedDelegate IUIEvents.Interrupted
    {
      add
      {
        // Handler id 13, the highest case in the dispatch switch.
        base.AddEventHandler(_eventHandlerId0013, value, _signature0013, ref _memberToken0013);
      }
      remove
      {
        base.RemoveEventHandler(_eventHandlerId0013, value, _signature0014, ref _memberToken0014);
      }
    }

    /// <summary>
    /// Reached through dispatch value 13; the delegate takes no arguments, so nothing beyond the
    /// token is read from the connection.
    /// </summary>
    private void OnEvent_0013(IRemoteConnection c, int memberToken)
    {
      try
      {
        ((this.GetEventHandler(memberToken)) as Events.InterruptedDelegate)?.Invoke();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken, null);
      c.Flush();
    }

    void IUIEvents.OnSelectionChange(string arg0, object[] arg1)
    {
      // The using block disposes the command after the reply header is read, including when
      // serialization or deserialization throws.
      using (var connection = base.NewCommand(CommandType.InvokeMember))
      {
        // The header identifies the target by the proxy's ObjectId, along with the cached token
        // and the signature string that names this method.
        InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0015, _signature0015);
        // Each argument is written after a format marker, in the order the signature lists them: a
        // String marker before arg0, then an Object marker before arg1. Changing the parameter
        // order means changing both the signature and this sequence.
        FormatSpecifier formatSpecifier = FormatSpecifier.String;
        connection.SerializeControlData(ref formatSpecifier);
        connection.SerializeString(arg0);
        formatSpecifier = FormatSpecifier.Object;
        connection.SerializeControlData(ref formatSpecifier);
        // SerializeObject takes the array by ref, so arg1 is passed as a ref local here instead of
        // as a value.
        connection.SerializeObject(ref arg1);
        // The request must be flushed before the reply is read, or the call waits for a response
        // to a message that was never sent.
        connection.Flush();
        // The reply header overwrites _memberToken0015, so the next call to this method sends
        // whatever value the remote side returned.
        InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0015);
      }
    }

    void IUIEvents.OnDrawingEditorOpen(string arg0, object[] arg1)
    {
      using (var connection = base.NewCommand(CommandType.InvokeMember))
      {
        // Same request layout as OnSelectionChange: a header, a String-marked arg0, an
        // Object-marked arg1, then the reply header read into _memberToken0016.
        InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0016, _signature0016);
        FormatSpecifier formatSpecifier = FormatSpecifier.String;
        connection.SerializeControlData(ref formatSpecifier);
        connection.SerializeString(arg0);
        formatSpecifier = FormatSpecifier.Object;
        connection.SerializeControlData(ref formatSpecifier);
        connection.SerializeObject(ref arg1);
        connection.Flush();
        InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0016);
      }
    }

    void IUIEvents.OnDrawingEditorClose(string arg0, object[] arg1)
    {
      using (var connection = base.NewCommand(CommandType.InvokeMember))
      {
        // Same layout as OnSelectionChange, using the 0017 signature and token.
        InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0017, _signature0017);
        FormatSpecifier formatSpecifier = FormatSpecifier.String;
        connection.SerializeControlData(ref formatSpecifier);
        connection.SerializeString(arg0);
        formatSpecifier = FormatSpecifier.Object;
        connection.SerializeControlData(ref formatSpecifier);
        connection.SerializeObject(ref arg1);
        connection.Flush();
        InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0017);
      }
    }

    void IUIEvents.OnDrawingLoaded(string arg0, object[] arg1)
    {
      using (var connection = base.NewCommand(CommandType.InvokeMember))
      {
        // Same layout as OnSelectionChange, using the 0018 signature and token.
        InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0018, _signature0018);
        FormatSpecifier formatSpecifier = FormatSpecifier.String;
        connection.SerializeControlData(ref formatSpecifier);
        connection.SerializeString(arg0);
        formatSpecifier = FormatSpecifier.Object;
        connection.SerializeControlData(ref formatSpecifier);
        connection.SerializeObject(ref arg1);
        connection.Flush();
        InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0018);
      }
    }

    void IUIEvents.OnDrawingListSelectionChanged(string arg0, object[] arg1)
    {
      using (var connection = base.NewCommand(CommandType.InvokeMember))
      {
        // Same layout as OnSelectionChange, using the 0019 signature and token.
        InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0019, _signature0019);
        FormatSpecifier formatSpecifier = FormatSpecifier.String;
        connection.SerializeControlData(ref formatSpecifier);
        connection.SerializeString(arg0);
        formatSpecifier = FormatSpecifier.Object;
        connection.SerializeControlData(ref formatSpecifier);
        connection.SerializeObject(ref arg1);
        connection.Flush();
        InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0019);
      }
    }

    void IUIEvents.OnDocumentManagerClosed(string arg0, object[] arg1)
    {
      using (var connection = base.NewCommand(CommandType.InvokeMember))
      {
        // Same layout as OnSelectionChange, using the 0020 signature and token.
        InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0020, _signature0020);
        FormatSpecifier formatSpecifier = FormatSpecifier.String;
        connection.SerializeControlData(ref formatSpecifier);
        connection.SerializeString(arg0);
        formatSpecifier = FormatSpecifier.Object;
        connection.SerializeControlData(ref formatSpecifier);
        connection.SerializeObject(ref arg1);
        connection.Flush();
        InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0020);
      }
    }

    void IUIEvents.OnInterrupted()
    {
      using (var connection = base.NewCommand(CommandType.InvokeMember))
      {
        // With no parameters the request is only the header, and the signature lists an empty
        // argument list to match.
        InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0021, _signature0021);
        connection.Flush();
        InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0021);
      }
    }

    void IUIEvents.Register()
    {
      using (var connection = base.NewCommand(CommandType.InvokeMember))
      {
        // A header-only call like OnInterrupted, with its own token field 0022.
        InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0022, _signature0022);
        connection.Flush();
        InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0022);
      }
    }

    void IUIEvents.UnRegister()
    {
      using (var connection = base.NewCommand(CommandType.InvokeMember))
      {
        // A header-only call like Register, with its own token field 0023.
        InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0023, _signature0023);
        connection.Flush();
        InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0023);
      }
    }

    protected override void InvokePrivateMemberCore(IRemoteConnection c, int memberToken)
    {
      // Case values equal the _eventHandlerId constants. For example, token 7 runs OnEvent_0007,
      // which casts the handler to DrawingLoadedDelegate and invokes it.
      switch (memberToken)
      {
      case 1:
        this.OnEvent_0001(c, memberToken);
        break;
      case 3:
        this.OnEvent_0003(c, memberToken);
        break;
      case 5:
        this.OnEvent_0005(c, memberToken);
        break;
      case 7:
        this.OnEvent_0007(c, memberToken);
        break;
      case 9:
        this.OnEvent_0009(c, memberToken);
        break;
      case 11:
        this.OnEvent_0011(c, memberToken);
        break;
      case 13:
        this.OnEvent_0013(c, memberToken);
        break;
      default:
        // Tokens with no matching case, including the even numbers, are handed to the base
        // implementation.
        base.InvokePrivateMemberCore(c, memberToken);
        break;
      }
    }

    /// <summary>
    /// This id is used both as the AddEventHandler key and as case 1 in InvokePrivateMemberCore, so
    /// the two must stay in sync.
    /// </summary>
    private static readonly int _eventHandlerId0001 = 1;

    /// <summary>
    /// Event signatures use the form name`accessor;delegate type with its parameter list;declaring
    /// interface, separated by semicolons.
    /// </summary>
    private static readonly string _signature0001 = "SelectionChange`add;GarlaDor.Drawing.UI.Events+SelectionChangeDelegate();GarlaDor.Drawing.UI.IUIEvents";

    private static readonly string _signature0002 = "SelectionChange`remove;GarlaDor.Drawing.UI.Events+SelectionChangeDelegate();GarlaDor.Drawing.UI.IUIEvents";

    /// <summary>
    /// Per-instance token fields, one for each accessor, written through the ref parameters of
    /// AddEventHandler and RemoveEventHandler.
    /// </summary>
    private int _memberToken0001;

    private int _memberToken0002;

    private static readonly int _eventHandlerId0003 = 3;

    private static readonly string _signature0003 = "DrawingEditorOpened`add;GarlaDor.Drawing.UI.Events+DrawingEditorOpenedDelegate();GarlaDor.Drawing.UI.IUIEvents";

    private static readonly string _signature0004 = "DrawingEditorOpened`remove;GarlaDor.Drawing.UI.Events+DrawingEditorOpenedDelegate();GarlaDor.Drawing.UI.IUIEvents";

    private int _memberToken0003;

    private int _memberToken0004;

    private static readonly int _eventHandlerId0005 = 5;

    private static readonly string _signature0005 = "DrawingEditorClosed`add;GarlaDor.Drawing.UI.Events+DrawingEditorClosedDelegate();GarlaDor.Drawing.UI.IUIEvents";

    private static readonly string _signature0006 = "DrawingEditorClosed`remove;GarlaDor.Drawing.UI.Events+DrawingEditorClosedDelegate();GarlaDor.Drawing.UI.IUIEvents";

    private int _memberToken0005;

    private int _memberToken0006;

    private static readonly int _eventHandlerId0007 = 7;

    private static readonly string _signature0007 = "DrawingLoaded`add;GarlaDor.Drawing.UI.Events+DrawingLoadedDelegate();GarlaDor.Drawing.UI.IUIEvents";

    private static readonly string _signature0008 = "DrawingLoaded`remove;GarlaDor.Drawing.UI.Events+DrawingLoadedDelegate();GarlaDor.Drawing.UI.IUIEvents";

    private int _memberToken0007;

    private int _memberToken0008;

    private static readonly int _eventHandlerId0009 = 9;

    private static readonly string _signature0009 = "DrawingListSelectionChanged`add;GarlaDor.Drawing.UI.Events+DrawingListSelectionChangedDelegate();GarlaDor.Drawing.UI.IUIEvents";

    private static readonly string _signature0010 = "DrawingListSelectionChanged`remove;GarlaDor.Drawing.UI.Events+DrawingListSelectionChangedDelegate();GarlaDor.Drawing.UI.IUIEvents";

    private int _memberToken0009;

    private int _memberToken0010;

    private static readonly int _eventHandlerId0011 = 11;

    private static readonly string _signature0011 = "DocumentManagerClosed`add;GarlaDor.Drawing.UI.Events+DocumentManagerClosedDelegate();GarlaDor.Drawing.UI.IUIEvents";

    private static readonly string _signature0012 = "DocumentManagerClosed`remove;GarlaDor.Drawing.UI.Events+DocumentManagerClosedDelegate();GarlaDor.Drawing.UI.IUIEvents";

    private int _memberToken0011;

    private int _memberToken0012;

    private static readonly int _eventHandlerId0013 = 13;

    private static readonly string _signature0013 = "Interrupted`add;GarlaDor.Drawing.UI.Events+InterruptedDelegate();GarlaDor.Drawing.UI.IUIEvents";

    private static readonly string _signature0014 = "Interrupted`remove;GarlaDor.Drawing.UI.Events+InterruptedDelegate();GarlaDor.Drawing.UI.IUIEvents";

    private int _memberToken0013;

    private int _memberToken0014;

    /// <summary>
    /// Method signatures use the form name(parameter types);return type;declaring interface. The
    /// parameter list must match the order in which the method serializes its arguments.
    /// </summary>
    private static string _signature0015 = "OnSelectionChange(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEvents";

    /// <summary>
    /// Sent in each OnSelectionChange request header and replaced by the value read from that
    /// call's reply header.
    /// </summary>
    private int _memberToken0015;

    private static string _signature0016 = "OnDrawingEditorOpen(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEvents";

    private int _memberToken0016;

    private static string _signature0017 = "OnDrawingEditorClose(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEvents";

    private int _memberToken0017;

    private static string _signature0018 = "OnDrawingLoaded(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEvents";

    private int _memberToken0018;

    private static string _signature0019 = "OnDrawingListSelectionChanged(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEvents";

    private int _memberToken0019;

    private static string _signature0020 = "OnDocumentManagerClosed(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEvents";

    private int _memberToken0020;

    private static string _signature0021 = "OnInterrupted();void;GarlaDor.Drawing.UI.IUIEvents";

    private int _memberToken0021;

    private static string _signature0022 = "Register();void;GarlaDor.Drawing.UI.IUIEvents";

    private int _memberToken0022;

    private static string _signature0023 = "UnRegister();void;GarlaDor.Drawing.UI.IUIEvents";

    private int _memberToken0023;
  }
}
