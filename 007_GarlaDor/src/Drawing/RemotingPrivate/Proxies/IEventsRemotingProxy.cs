/*
 * Forwards the IEvents interface to a remote object over Brimeto remoting connections, and
 * receives that object's event callbacks in return. Each event accessor and each method pairs a
 * static signature string with a per-instance member-token field. Outgoing calls send the object
 * id, cached token and signature, then read a response header that writes the token back into that
 * field. Incoming callbacks enter through InvokePrivateMemberCore, which routes by token to an
 * OnEvent method that reads the arguments, runs the locally subscribed handler and replies with a
 * header holding the handler's exception or null. The factory at the end builds the proxy from a
 * RemotingProxySetup.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.Drawing.RemotingPrivate.Proxies
{
    internal class IEventsRemotingProxy : EventRemotingProxy, IEvents
    {
        /// <summary>
        /// Handler id shared by the add and remove accessors of DrawingInserted. Its value must
        /// equal the case label in InvokePrivateMemberCore (1), or callbacks for this event fall
        /// through to the base dispatcher.
        /// </summary>
        private static readonly int _eventHandlerId0001 = 1;

        /// <summary>
        /// Add-accessor signature: member name and accessor, delegate type with its parameter list
        /// in brackets, then the declaring interface.
        /// </summary>
        private static readonly string _signature0001 = "DrawingInserted`add;GarlaDor.Drawing.Events+DrawingInsertedDelegate();GarlaDor.Drawing.IEvents";

        private static readonly string _signature0002 = "DrawingInserted`remove;GarlaDor.Drawing.Events+DrawingInsertedDelegate();GarlaDor.Drawing.IEvents";

        /// <summary>
        /// Token for the add call, starting at 0. It is passed by ref, so the base AddEventHandler
        /// can store a new value for later calls.
        /// </summary>
        private int _memberToken0001;

        private int _memberToken0002;

        event Events.DrawingInsertedDelegate IEvents.DrawingInserted
        {
            add
            {
                // The delegate goes to the base class together with the shared handler id.
                // GetEventHandler later looks it up by that id when a callback arrives.
                AddEventHandler(_eventHandlerId0001, value, _signature0001, ref _memberToken0001);
            }
            remove
            {
                // Remove uses the same handler id as add, but its own signature and token field,
                // so the two accessors cache their tokens separately.
                RemoveEventHandler(_eventHandlerId0001, value, _signature0002, ref _memberToken0002);
            }
        }

        /// <summary>
        /// Runs on an incoming callback whose token is 1. The event has no arguments, so nothing is
        /// read before the handler runs. If no handler is found, or it is not a
        /// DrawingInsertedDelegate, the cast gives null, nothing is invoked, and a success header
        /// is still sent.
        /// </summary>
        private void OnEvent_0001(IRemoteConnection c, int memberToken)
        {
            try
            {
                (GetEventHandler(memberToken) as Events.DrawingInsertedDelegate)?.Invoke();
            }
            catch (Exception e)
            {
                // An exception thrown by the handler is serialized back to the caller instead of
                // propagating into the remoting layer.
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                // Returning here keeps the success header below from being written after the error
                // header.
                return;
            }
            // A null exception tells the sender that the handler completed. The cast is needed to
            // choose the Exception overload of SerializeHeader.
            InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
            // The reply is only sent once flushed; without it the sender would not receive the
            // header.
            c.Flush();
        }

        /// <summary>
        /// Handler id 3 for DrawingDeleted, matching case 3 in the dispatcher. The ids go up in odd
        /// steps.
        /// </summary>
        private static readonly int _eventHandlerId0003 = 3;

        private static readonly string _signature0003 = "DrawingDeleted`add;GarlaDor.Drawing.Events+DrawingDeletedDelegate();GarlaDor.Drawing.IEvents";

        private static readonly string _signature0004 = "DrawingDeleted`remove;GarlaDor.Drawing.Events+DrawingDeletedDelegate();GarlaDor.Drawing.IEvents";

        private int _memberToken0003;

        private int _memberToken0004;

        event Events.DrawingDeletedDelegate IEvents.DrawingDeleted
        {
            add
            {
                AddEventHandler(_eventHandlerId0003, value, _signature0003, ref _memberToken0003);
            }
            remove
            {
                RemoveEventHandler(_eventHandlerId0003, value, _signature0004, ref _memberToken0004);
            }
        }

        /// <summary>
        /// Same flow as OnEvent_0001, but for DrawingDeletedDelegate: it takes no arguments and
        /// replies with an exception or a null header.
        /// </summary>
        private void OnEvent_0003(IRemoteConnection c, int memberToken)
        {
            try
            {
                (GetEventHandler(memberToken) as Events.DrawingDeletedDelegate)?.Invoke();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
            c.Flush();
        }

        /// <summary>
        /// Handler id 5 for DrawingStatusChanged, matching case 5.
        /// </summary>
        private static readonly int _eventHandlerId0005 = 5;

        private static readonly string _signature0005 = "DrawingStatusChanged`add;GarlaDor.Drawing.Events+DrawingStatusChangedDelegate();GarlaDor.Drawing.IEvents";

        private static readonly string _signature0006 = "DrawingStatusChanged`remove;GarlaDor.Drawing.Events+DrawingStatusChangedDelegate();GarlaDor.Drawing.IEvents";

        private int _memberToken0005;

        private int _memberToken0006;

        event Events.DrawingStatusChangedDelegate IEvents.DrawingStatusChanged
        {
            add
            {
                AddEventHandler(_eventHandlerId0005, value, _signature0005, ref _memberToken0005);
            }
            remove
            {
                RemoveEventHandler(_eventHandlerId0005, value, _signature0006, ref _memberToken0006);
            }
        }

        /// <summary>
        /// Callback for token 5. It invokes a DrawingStatusChangedDelegate if one is stored, and
        /// always answers with a flushed response header.
        /// </summary>
        private void OnEvent_0005(IRemoteConnection c, int memberToken)
        {
            try
            {
                (GetEventHandler(memberToken) as Events.DrawingStatusChangedDelegate)?.Invoke();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
            c.Flush();
        }

        /// <summary>
        /// Handler id 7 for DrawingChanged, matching case 7.
        /// </summary>
        private static readonly int _eventHandlerId0007 = 7;

        /// <summary>
        /// DrawingChanged is declared with the DrawingStatusChangedDelegate type, so its add and
        /// remove signatures name that delegate.
        /// </summary>
        private static readonly string _signature0007 = "DrawingChanged`add;GarlaDor.Drawing.Events+DrawingStatusChangedDelegate();GarlaDor.Drawing.IEvents";

        private static readonly string _signature0008 = "DrawingChanged`remove;GarlaDor.Drawing.Events+DrawingStatusChangedDelegate();GarlaDor.Drawing.IEvents";

        private int _memberToken0007;

        private int _memberToken0008;

        event Events.DrawingStatusChangedDelegate IEvents.DrawingChanged
        {
            add
            {
                AddEventHandler(_eventHandlerId0007, value, _signature0007, ref _memberToken0007);
            }
            remove
            {
                RemoveEventHandler(_eventHandlerId0007, value, _signature0008, ref _memberToken0008);
            }
        }

        /// <summary>
        /// Callback for token 7. It casts to DrawingStatusChangedDelegate because that is the type
        /// of the DrawingChanged event.
        /// </summary>
        private void OnEvent_0007(IRemoteConnection c, int memberToken)
        {
            try
            {
                (GetEventHandler(memberToken) as Events.DrawingStatusChangedDelegate)?.Invoke();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
            c.Flush();
        }

        /// <summary>
        /// Handler id 9 for DrawingUpdated, the first event whose delegate carries arguments.
        /// </summary>
        private static readonly int _eventHandlerId0009 = 9;

        private static readonly string _signature0009 = "DrawingUpdated`add;GarlaDor.Drawing.Events+DrawingUpdatedDelegate(GarlaDor.Drawing.Drawing,GarlaDor.Drawing.Events+DrawingUpdateTypeEnum);GarlaDor.Drawing.IEvents";

        private static readonly string _signature0010 = "DrawingUpdated`remove;GarlaDor.Drawing.Events+DrawingUpdatedDelegate(GarlaDor.Drawing.Drawing,GarlaDor.Drawing.Events+DrawingUpdateTypeEnum);GarlaDor.Drawing.IEvents";

        private int _memberToken0009;

        private int _memberToken0010;

        event Events.DrawingUpdatedDelegate IEvents.DrawingUpdated
        {
            add
            {
                AddEventHandler(_eventHandlerId0009, value, _signature0009, ref _memberToken0009);
            }
            remove
            {
                RemoveEventHandler(_eventHandlerId0009, value, _signature0010, ref _memberToken0010);
            }
        }

        /// <summary>
        /// Callback for token 9. It reads a Drawing and then an update-type enum, in that order,
        /// which must match the order in which the remote side writes them.
        /// </summary>
        private void OnEvent_0009(IRemoteConnection c, int memberToken)
        {
            // Reading happens before the try, so a failure while deserializing leaves this method
            // without the error response the catch block writes.
            c.DeserializeAny<Drawing>(out Drawing arg, null);
            c.DeserializeAny(out Events.DrawingUpdateTypeEnum arg2);
            try
            {
                (GetEventHandler(memberToken) as Events.DrawingUpdatedDelegate)?.Invoke(arg, arg2);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
            c.Flush();
        }

        /// <summary>
        /// Handler id 11 for DrawingReadyForIssuingChange, whose delegate takes a string and a
        /// bool.
        /// </summary>
        private static readonly int _eventHandlerId0011 = 11;

        private static readonly string _signature0011 = "DrawingReadyForIssuingChange`add;GarlaDor.Drawing.Events+DrawingReadyForIssuingChangeDelegate(System.String,System.Boolean);GarlaDor.Drawing.IEvents";

        private static readonly string _signature0012 = "DrawingReadyForIssuingChange`remove;GarlaDor.Drawing.Events+DrawingReadyForIssuingChangeDelegate(System.String,System.Boolean);GarlaDor.Drawing.IEvents";

        private int _memberToken0011;

        private int _memberToken0012;

        event Events.DrawingReadyForIssuingChangeDelegate IEvents.DrawingReadyForIssuingChange
        {
            add
            {
                AddEventHandler(_eventHandlerId0011, value, _signature0011, ref _memberToken0011);
            }
            remove
            {
                RemoveEventHandler(_eventHandlerId0011, value, _signature0012, ref _memberToken0012);
            }
        }

        /// <summary>
        /// Callback for token 11. It reads the string and the flag, then passes them to the
        /// handler.
        /// </summary>
        private void OnEvent_0011(IRemoteConnection c, int memberToken)
        {
            // A TYPE_CONTROL marker comes before the string, the same way
            // OnDrawingReadyForIssuingChange writes TYPE_CONTROL before its string argument.
            c.DeserializeSpecialExpected(FormatSpecifier.TYPE_CONTROL);
            c.DeserializeString(out var str);
            c.DeserializeAny(out bool arg);
            try
            {
                (GetEventHandler(memberToken) as Events.DrawingReadyForIssuingChangeDelegate)?.Invoke(str, arg);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
            c.Flush();
        }

        /// <summary>
        /// Getter signature: member and accessor, return type, then the declaring interface.
        /// </summary>
        private static string _signature0013 = "HasDrawingUpdatedListeners`get;System.Boolean;GarlaDor.Drawing.IEvents";

        private int _memberToken0013;

        bool IEvents.HasDrawingUpdatedListeners
        {
            get
            {
                using IRemoteConnection remoteConnection = NewCommand(Brimeto.Remoting.Channels.CommandType.INVOCATION);
                // The request header holds the remote object id, the cached token (0 on first use)
                // and the signature.
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0013, _signature0013);
                remoteConnection.Flush();
                // The response header writes a token back into _memberToken0013, which the next
                // call sends.
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0013);
                // The bool result follows the header in the response, so it must be read after
                // DeserializeHeader.
                remoteConnection.DeserializeAny(out bool arg);
                return arg;
            }
        }

        /// <summary>
        /// Signature of OnDrawingInserted: parameter types, return type, declaring interface. The
        /// same pattern is used by the four On* methods that follow.
        /// </summary>
        private static string _signature0014 = "OnDrawingInserted(System.String,System.Object[]);void;GarlaDor.Drawing.IEvents";

        private int _memberToken0014;

        /// <summary>
        /// Sends the string, then the params array, each preceded by its own control marker. A call
        /// with no extra arguments sends an empty array.
        /// </summary>
        void IEvents.OnDrawingInserted(string arg0, params object[] arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand(Brimeto.Remoting.Channels.CommandType.INVOCATION);
            InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0014, _signature0014);
            // The marker tells the reader what kind of value comes next. Here TYPE_CONTROL
            // precedes the string.
            remoteConnection.SerializeControlData(FormatSpecifier.TYPE_CONTROL);
            remoteConnection.SerializeString(arg0);
            // TYPE_META_DATA precedes the object array, which goes out through SerializeObject
            // instead of a typed writer.
            remoteConnection.SerializeControlData(FormatSpecifier.TYPE_META_DATA);
            remoteConnection.SerializeObject(ref arg1);
            remoteConnection.Flush();
            // The method returns void, so only the response header is read. It replaces the cached
            // token.
            InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0014);
        }

        private static string _signature0015 = "OnDrawingDeleted(System.String,System.Object[]);void;GarlaDor.Drawing.IEvents";

        private int _memberToken0015;

        /// <summary>
        /// Same wire layout as OnDrawingInserted, sent under its own signature and token.
        /// </summary>
        void IEvents.OnDrawingDeleted(string arg0, params object[] arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand(Brimeto.Remoting.Channels.CommandType.INVOCATION);
            InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0015, _signature0015);
            remoteConnection.SerializeControlData(FormatSpecifier.TYPE_CONTROL);
            remoteConnection.SerializeString(arg0);
            remoteConnection.SerializeControlData(FormatSpecifier.TYPE_META_DATA);
            remoteConnection.SerializeObject(ref arg1);
            remoteConnection.Flush();
            InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0015);
        }

        private static string _signature0016 = "OnDrawingStatusChanged(System.String,System.Object[]);void;GarlaDor.Drawing.IEvents";

        private int _memberToken0016;

        /// <summary>
        /// Same string-plus-params layout, with token _memberToken0016.
        /// </summary>
        void IEvents.OnDrawingStatusChanged(string arg0, params object[] arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand(Brimeto.Remoting.Channels.CommandType.INVOCATION);
            InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0016, _signature0016);
            remoteConnection.SerializeControlData(FormatSpecifier.TYPE_CONTROL);
            remoteConnection.SerializeString(arg0);
            remoteConnection.SerializeControlData(FormatSpecifier.TYPE_META_DATA);
            remoteConnection.SerializeObject(ref arg1);
            remoteConnection.Flush();
            InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0016);
        }

        private static string _signature0017 = "OnDrawingChanged(System.String,System.Object[]);void;GarlaDor.Drawing.IEvents";

        private int _memberToken0017;

        /// <summary>
        /// Same layout again, using the OnDrawingChanged signature.
        /// </summary>
        void IEvents.OnDrawingChanged(string arg0, params object[] arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand(Brimeto.Remoting.Channels.CommandType.INVOCATION);
            InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0017, _signature0017);
            remoteConnection.SerializeControlData(FormatSpecifier.TYPE_CONTROL);
            remoteConnection.SerializeString(arg0);
            remoteConnection.SerializeControlData(FormatSpecifier.TYPE_META_DATA);
            remoteConnection.SerializeObject(ref arg1);
            remoteConnection.Flush();
            InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0017);
        }

        private static string _signature0018 = "OnDrawingUpdated(System.String,System.Object[]);void;GarlaDor.Drawing.IEvents";

        private int _memberToken0018;

        /// <summary>
        /// Same layout, for OnDrawingUpdated.
        /// </summary>
        void IEvents.OnDrawingUpdated(string arg0, params object[] arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand(Brimeto.Remoting.Channels.CommandType.INVOCATION);
            InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0018, _signature0018);
            remoteConnection.SerializeControlData(FormatSpecifier.TYPE_CONTROL);
            remoteConnection.SerializeString(arg0);
            remoteConnection.SerializeControlData(FormatSpecifier.TYPE_META_DATA);
            remoteConnection.SerializeObject(ref arg1);
            remoteConnection.Flush();
            InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0018);
        }

        private static string _signature0019 = "OnDrawingReadyForIssuingChange(System.String,System.Boolean);void;GarlaDor.Drawing.IEvents";

        private int _memberToken0019;

        /// <summary>
        /// Unlike the params methods, the second argument is a plain bool, so it is written as an
        /// unmanaged value.
        /// </summary>
        void IEvents.OnDrawingReadyForIssuingChange(string arg0, bool arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand(Brimeto.Remoting.Channels.CommandType.INVOCATION);
            InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0019, _signature0019);
            remoteConnection.SerializeControlData(FormatSpecifier.TYPE_CONTROL);
            remoteConnection.SerializeString(arg0);
            // TYPE_UNMANAGED marks the bool. Changing this marker or the write call changes what
            // the remote reader must expect.
            remoteConnection.SerializeControlData(FormatSpecifier.TYPE_UNMANAGED);
            remoteConnection.SerializeUnmanaged(ref arg1);
            remoteConnection.Flush();
            InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0019);
        }

        private static string _signature0020 = "Register();void;GarlaDor.Drawing.IEvents";

        private int _memberToken0020;

        /// <summary>
        /// A call with no arguments: only the header goes out, and only the header is read back.
        /// </summary>
        void IEvents.Register()
        {
            using IRemoteConnection remoteConnection = NewCommand(Brimeto.Remoting.Channels.CommandType.INVOCATION);
            InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0020, _signature0020);
            remoteConnection.Flush();
            InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0020);
        }

        private static string _signature0021 = "UnRegister();void;GarlaDor.Drawing.IEvents";

        private int _memberToken0021;

        /// <summary>
        /// Mirrors Register with its own signature and token.
        /// </summary>
        void IEvents.UnRegister()
        {
            using IRemoteConnection remoteConnection = NewCommand(Brimeto.Remoting.Channels.CommandType.INVOCATION);
            InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0021, _signature0021);
            remoteConnection.Flush();
            InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0021);
        }

        /// <summary>
        /// All connection and object-id state comes from the setup passed to the base class. This
        /// class adds only the token fields.
        /// </summary>
        public IEventsRemotingProxy(RemotingProxySetup setup)
            : base(setup)
        {
        }

        /// <summary>
        /// Routes incoming callbacks by token. The cases are 1, 3, 5, 7, 9 and 11, the event
        /// handler ids above.
        /// </summary>
        protected override void InvokePrivateMemberCore(IRemoteConnection c, int memberToken)
        {
            // Each case passes memberToken on unchanged, so the OnEvent method can use it for
            // GetEventHandler and for the response header.
            switch (memberToken)
            {
                case 1:
                    OnEvent_0001(c, memberToken);
                    break;
                case 3:
                    OnEvent_0003(c, memberToken);
                    break;
                case 5:
                    OnEvent_0005(c, memberToken);
                    break;
                case 7:
                    OnEvent_0007(c, memberToken);
                    break;
                case 9:
                    OnEvent_0009(c, memberToken);
                    break;
                case 11:
                    OnEvent_0011(c, memberToken);
                    break;
                // Any other token, including even numbers, goes to the base class.
                default:
                    base.InvokePrivateMemberCore(c, memberToken);
                    break;
            }
        }
    }

    internal sealed class IEventsRemotingProxyFactory : IRemotingProxyFactory
    {
        /// <summary>
        /// Returns a new proxy on each call, so no token cache is shared between instances.
        /// </summary>
        public object CreateProxy(RemotingProxySetup setup)
        {
            return new IEventsRemotingProxy(setup);
        }
    }
}
