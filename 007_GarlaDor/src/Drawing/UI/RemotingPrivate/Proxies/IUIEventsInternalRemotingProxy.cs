using System;
using System.Security.Permissions;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using GarlaDor;
using GarlaDor.Datatype;
using GarlaDor.Drawing;
using GarlaDor.Drawing.UI;
namespace GarlaDor.Drawing.UI.RemotingPrivate.Proxies {
    /// <summary>
    /// Each event has an odd handler id and two signatures, one for add and one for remove. The
    /// even numbers in between serve only as suffixes for signatures and token fields, never as
    /// handler ids.
    /// </summary>
    internal class IUIEventsInternalRemotingProxy : EventRemotingProxy
    , IUIEventsInternal
          {
        /// <summary>
        /// Handler ids go to AddEventHandler and RemoveEventHandler and also appear as literal case
        /// labels in InvokePrivateMemberCore. Changing a value here without changing its case sends
        /// incoming calls for that event to the base class.
        /// </summary>
        private static readonly int    _eventHandlerId0001   = 1;
        /// <summary>
        /// Signature text has the form member`accessor;delegate type(parameter types);declaring
        /// interface. This one is the add accessor of LayoutEditingModeEntered, whose delegate
        /// takes no parameters; the remove signature below differs only in the accessor part.
        /// </summary>
        private static readonly string _signature0001        = "LayoutEditingModeEntered`add;GarlaDor.Drawing.UI.Events+LayoutEditingModeEnteredDelegate();GarlaDor.Drawing.UI.IUIEventsInternal";
        private static readonly string _signature0002        = "LayoutEditingModeEntered`remove;GarlaDor.Drawing.UI.Events+LayoutEditingModeEnteredDelegate();GarlaDor.Drawing.UI.IUIEventsInternal";
        private static readonly int    _eventHandlerId0003   = 3;
        private static readonly string _signature0003        = "LayoutEditingModeExited`add;GarlaDor.Drawing.UI.Events+LayoutEditingModeExitedDelegate();GarlaDor.Drawing.UI.IUIEventsInternal";
        private static readonly string _signature0004        = "LayoutEditingModeExited`remove;GarlaDor.Drawing.UI.Events+LayoutEditingModeExitedDelegate();GarlaDor.Drawing.UI.IUIEventsInternal";
        private static readonly int    _eventHandlerId0005   = 5;
        /// <summary>
        /// The events from LayoutTableInserted onward carry an int array, recorded here as
        /// System.Int32[]. OnEvent_0005 through OnEvent_0013 read that array from the connection
        /// before invoking the handler.
        /// </summary>
        private static readonly string _signature0005        = "LayoutTableInserted`add;GarlaDor.Drawing.UI.Events+LayoutTableInsertedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal";
        private static readonly string _signature0006        = "LayoutTableInserted`remove;GarlaDor.Drawing.UI.Events+LayoutTableInsertedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal";
        private static readonly int    _eventHandlerId0007   = 7;
        private static readonly string _signature0007        = "LayoutTableModified`add;GarlaDor.Drawing.UI.Events+LayoutTableModifiedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal";
        private static readonly string _signature0008        = "LayoutTableModified`remove;GarlaDor.Drawing.UI.Events+LayoutTableModifiedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal";
        private static readonly int    _eventHandlerId0009   = 9;
        private static readonly string _signature0009        = "LayoutTableDeleted`add;GarlaDor.Drawing.UI.Events+LayoutTableDeletedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal";
        private static readonly string _signature0010        = "LayoutTableDeleted`remove;GarlaDor.Drawing.UI.Events+LayoutTableDeletedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal";
        private static readonly int    _eventHandlerId0011   = 11;
        private static readonly string _signature0011        = "LayoutTableLayoutModified`add;GarlaDor.Drawing.UI.Events+LayoutTableLayoutModifiedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal";
        private static readonly string _signature0012        = "LayoutTableLayoutModified`remove;GarlaDor.Drawing.UI.Events+LayoutTableLayoutModifiedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal";
        private static readonly int    _eventHandlerId0013   = 13;
        private static readonly string _signature0013        = "LayoutOptionModified`add;GarlaDor.Drawing.UI.Events+LayoutOptionModifiedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal";
        private static readonly string _signature0014        = "LayoutOptionModified`remove;GarlaDor.Drawing.UI.Events+LayoutOptionModifiedDelegate(System.Int32[]);GarlaDor.Drawing.UI.IUIEventsInternal";
        /// <summary>
        /// Signatures for outgoing calls use the form name(parameter types);return type;interface.
        /// The parameter list matches the string and object array that each On* method writes, in
        /// that order.
        /// </summary>
        private static string _signature0015 = "OnLayoutEditingModeEntered(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEventsInternal";
        private static string _signature0016 = "OnLayoutEditingModeExited(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEventsInternal";
        private static string _signature0017 = "OnLayoutTableDeleted(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEventsInternal";
        private static string _signature0018 = "OnLayoutTableInserted(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEventsInternal";
        private static string _signature0019 = "OnLayoutTableModified(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEventsInternal";
        private static string _signature0020 = "OnLayoutTableLayoutModified(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEventsInternal";
        private static string _signature0021 = "OnLayoutOptionModified(System.String,System.Object[]);void;GarlaDor.Drawing.UI.IUIEventsInternal";
        /// <summary>
        /// Member tokens start at 0 and hold per-instance state between calls. They are either
        /// passed by reference to the base add and remove calls or overwritten from each response
        /// header. The add and remove accessors of one event use separate fields.
        /// </summary>
        private int _memberToken0001;
        private int _memberToken0002;
        private int _memberToken0003;
        private int _memberToken0004;
        private int _memberToken0005;
        private int _memberToken0006;
        private int _memberToken0007;
        private int _memberToken0008;
        private int _memberToken0009;
        private int _memberToken0010;
        private int _memberToken0011;
        private int _memberToken0012;
        private int _memberToken0013;
        private int _memberToken0014;
        private int _memberToken0015;
        private int _memberToken0016;
        private int _memberToken0017;
        private int _memberToken0018;
        private int _memberToken0019;
        private int _memberToken0020;
        private int _memberToken0021;
        /// <summary>
        /// The setup object goes unchanged to the base, which supplies ObjectId, NewCommand and the
        /// handler lookup used below.
        /// </summary>
        public IUIEventsInternalRemotingProxy(RemotingProxySetup setup) : base(setup) {
        }
        /// <summary>
        /// This is an explicit interface implementation, so the event is reachable only through an
        /// IUIEventsInternal reference. Both accessors key on handler id 1; add passes signature
        /// and token 0001, and remove passes 0002.
        /// </summary>
        event GarlaDor.Drawing.UI.Events.LayoutEditingModeEnteredDelegate IUIEventsInternal.LayoutEditingModeEntered {
            add {
                this.AddEventHandler(_eventHandlerId0001, value, _signature0001, ref _memberToken0001);
            }
            remove {
                this.RemoveEventHandler(_eventHandlerId0001, value, _signature0002, ref _memberToken0002);
            }
        }
        /// <summary>
        /// Runs when a LayoutEditingModeEntered call arrives and invokes the stored delegate found
        /// by memberToken. If no handler is stored, or one of another delegate type, the cast
        /// yields null: nothing runs, but a success header is still sent. An exception from the
        /// handler is written into the response header instead, and the early return prevents a
        /// second header after it.
        /// </summary>
        private void OnEvent_0001(IRemoteConnection c, int memberToken) {
            try {
                (this.GetEventHandler(memberToken) as GarlaDor.Drawing.UI.Events.LayoutEditingModeEnteredDelegate)?.Invoke();
            }
            catch (Exception ex) {
                // The exception travels back in the response header, so the handler's failure is
                // reported on the connection rather than thrown from this method.
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // Null in the exception slot writes the normal completion header. It is sent whether
            // or not a handler actually ran.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        event GarlaDor.Drawing.UI.Events.LayoutEditingModeExitedDelegate IUIEventsInternal.LayoutEditingModeExited {
            add {
                this.AddEventHandler(_eventHandlerId0003, value, _signature0003, ref _memberToken0003);
            }
            remove {
                this.RemoveEventHandler(_eventHandlerId0003, value, _signature0004, ref _memberToken0004);
            }
        }
        /// <summary>
        /// Follows the same pattern as OnEvent_0001, for LayoutEditingModeExited, with no arguments
        /// to read.
        /// </summary>
        private void OnEvent_0003(IRemoteConnection c, int memberToken) {
            try {
                (this.GetEventHandler(memberToken) as GarlaDor.Drawing.UI.Events.LayoutEditingModeExitedDelegate)?.Invoke();
            }
            catch (Exception ex) {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        event GarlaDor.Drawing.UI.Events.LayoutTableInsertedDelegate IUIEventsInternal.LayoutTableInserted {
            add {
                this.AddEventHandler(_eventHandlerId0005, value, _signature0005, ref _memberToken0005);
            }
            remove {
                this.RemoveEventHandler(_eventHandlerId0005, value, _signature0006, ref _memberToken0006);
            }
        }
        /// <summary>
        /// Handles LayoutTableInserted by reading the int array sent with the call and handing it
        /// to the local delegate.
        /// </summary>
        private void OnEvent_0005(IRemoteConnection c, int memberToken) {
            // The array is read before the try block, so it is consumed from the connection even
            // when no handler is attached. A failure while reading is not caught here, and this
            // method then writes no response header.
            c.DeserializeAny(out int[] ids);
            try {
                (this.GetEventHandler(memberToken) as GarlaDor.Drawing.UI.Events.LayoutTableInsertedDelegate)?.Invoke(ids);
            }
            catch (Exception ex) {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        event GarlaDor.Drawing.UI.Events.LayoutTableModifiedDelegate IUIEventsInternal.LayoutTableModified {
            add {
                this.AddEventHandler(_eventHandlerId0007, value, _signature0007, ref _memberToken0007);
            }
            remove {
                this.RemoveEventHandler(_eventHandlerId0007, value, _signature0008, ref _memberToken0008);
            }
        }
        /// <summary>
        /// Handles LayoutTableModified in the same way as OnEvent_0005: it reads the id array
        /// first, then invokes the handler and reports the outcome.
        /// </summary>
        private void OnEvent_0007(IRemoteConnection c, int memberToken) {
            c.DeserializeAny(out int[] ids);
            try {
                (this.GetEventHandler(memberToken) as GarlaDor.Drawing.UI.Events.LayoutTableModifiedDelegate)?.Invoke(ids);
            }
            catch (Exception ex) {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        event GarlaDor.Drawing.UI.Events.LayoutTableDeletedDelegate IUIEventsInternal.LayoutTableDeleted {
            add {
                this.AddEventHandler(_eventHandlerId0009, value, _signature0009, ref _memberToken0009);
            }
            remove {
                this.RemoveEventHandler(_eventHandlerId0009, value, _signature0010, ref _memberToken0010);
            }
        }
        /// <summary>
        /// Handles LayoutTableDeleted with the same read, invoke and respond sequence as
        /// OnEvent_0005.
        /// </summary>
        private void OnEvent_0009(IRemoteConnection c, int memberToken) {
            c.DeserializeAny(out int[] ids);
            try {
                (this.GetEventHandler(memberToken) as GarlaDor.Drawing.UI.Events.LayoutTableDeletedDelegate)?.Invoke(ids);
            }
            catch (Exception ex) {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        event GarlaDor.Drawing.UI.Events.LayoutTableLayoutModifiedDelegate IUIEventsInternal.LayoutTableLayoutModified {
            add {
                this.AddEventHandler(_eventHandlerId0011, value, _signature0011, ref _memberToken0011);
            }
            remove {
                this.RemoveEventHandler(_eventHandlerId0011, value, _signature0012, ref _memberToken0012);
            }
        }
        /// <summary>
        /// Handles LayoutTableLayoutModified with the same read, invoke and respond sequence as
        /// OnEvent_0005.
        /// </summary>
        private void OnEvent_0011(IRemoteConnection c, int memberToken) {
            c.DeserializeAny(out int[] ids);
            try {
                (this.GetEventHandler(memberToken) as GarlaDor.Drawing.UI.Events.LayoutTableLayoutModifiedDelegate)?.Invoke(ids);
            }
            catch (Exception ex) {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        event GarlaDor.Drawing.UI.Events.LayoutOptionModifiedDelegate IUIEventsInternal.LayoutOptionModified {
            add {
                this.AddEventHandler(_eventHandlerId0013, value, _signature0013, ref _memberToken0013);
            }
            remove {
                this.RemoveEventHandler(_eventHandlerId0013, value, _signature0014, ref _memberToken0014);
            }
        }
        /// <summary>
        /// Handles LayoutOptionModified with the same read, invoke and respond sequence as
        /// OnEvent_0005.
        /// </summary>
        private void OnEvent_0013(IRemoteConnection c, int memberToken) {
            c.DeserializeAny(out int[] ids);
            try {
                (this.GetEventHandler(memberToken) as GarlaDor.Drawing.UI.Events.LayoutOptionModifiedDelegate)?.Invoke(ids);
            }
            catch (Exception ex) {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }
        /// <summary>
        /// Sends the call to the remote object and then reads its response header on the same
        /// connection. The request header names the target by ObjectId, the cached token and the
        /// signature. Each argument is preceded by a format control value: String for entryGuid and
        /// Exact for args. The using block disposes the connection even if a step throws.
        /// </summary>
        void IUIEventsInternal.OnLayoutEditingModeEntered(string entryGuid, object[] args) {
            using (IRemoteConnection c = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Member | Brimeto.Remoting.Channels.CommandType.Response)) {
                // On the first call _memberToken0015 still holds 0. The response header read below
                // overwrites it, so later calls send the returned token instead.
                InvokeMemberRequest.SerializeHeader(c, base.ObjectId, _memberToken0015, _signature0015);
                IRemoteConnection stringConnection = c;
                FormatSpecifier format = FormatSpecifier.String;
                // The arguments are written entryGuid first, then args, which follows the
                // parameter order recorded in _signature0015.
                stringConnection.SerializeControlData(ref format);
                c.SerializeString(entryGuid);
                IRemoteConnection argsConnection = c;
                format = FormatSpecifier.Exact;
                argsConnection.SerializeControlData(ref format);
                c.SerializeObject<object[]>(ref args);
                // Flush pushes the whole request out before the response header is read back from
                // the same connection.
                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0015);
            }
        }
        /// <summary>
        /// Uses the same request sequence as OnLayoutEditingModeEntered, with signature and token
        /// field 0016.
        /// </summary>
        void IUIEventsInternal.OnLayoutEditingModeExited(string entryGuid, object[] args) {
            using (IRemoteConnection c = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Member | Brimeto.Remoting.Channels.CommandType.Response)) {
                InvokeMemberRequest.SerializeHeader(c, base.ObjectId, _memberToken0016, _signature0016);
                IRemoteConnection stringConnection = c;
                FormatSpecifier format = FormatSpecifier.String;
                stringConnection.SerializeControlData(ref format);
                c.SerializeString(entryGuid);
                IRemoteConnection argsConnection = c;
                format = FormatSpecifier.Exact;
                argsConnection.SerializeControlData(ref format);
                c.SerializeObject<object[]>(ref args);
                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0016);
            }
        }
        /// <summary>
        /// Uses the same request sequence as OnLayoutEditingModeEntered, with signature and token
        /// field 0017.
        /// </summary>
        void IUIEventsInternal.OnLayoutTableDeleted(string entryGuid, object[] args) {
            using (IRemoteConnection c = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Member | Brimeto.Remoting.Channels.CommandType.Response)) {
                InvokeMemberRequest.SerializeHeader(c, base.ObjectId, _memberToken0017, _signature0017);
                IRemoteConnection stringConnection = c;
                FormatSpecifier format = FormatSpecifier.String;
                stringConnection.SerializeControlData(ref format);
                c.SerializeString(entryGuid);
                IRemoteConnection argsConnection = c;
                format = FormatSpecifier.Exact;
                argsConnection.SerializeControlData(ref format);
                c.SerializeObject<object[]>(ref args);
                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0017);
            }
        }
        /// <summary>
        /// Uses the same request sequence as OnLayoutEditingModeEntered, with signature and token
        /// field 0018.
        /// </summary>
        void IUIEventsInternal.OnLayoutTableInserted(string entryGuid, object[] args) {
            using (IRemoteConnection c = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Member | Brimeto.Remoting.Channels.CommandType.Response)) {
                InvokeMemberRequest.SerializeHeader(c, base.ObjectId, _memberToken0018, _signature0018);
                IRemoteConnection stringConnection = c;
                FormatSpecifier format = FormatSpecifier.String;
                stringConnection.SerializeControlData(ref format);
                c.SerializeString(entryGuid);
                IRemoteConnection argsConnection = c;
                format = FormatSpecifier.Exact;
                argsConnection.SerializeControlData(ref format);
                c.SerializeObject<object[]>(ref args);
                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0018);
            }
        }
        /// <summary>
        /// Uses the same request sequence as OnLayoutEditingModeEntered, with signature and token
        /// field 0019.
        /// </summary>
        void IUIEventsInternal.OnLayoutTableModified(string entryGuid, object[] args) {
            using (IRemoteConnection c = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Member | Brimeto.Remoting.Channels.CommandType.Response)) {
                InvokeMemberRequest.SerializeHeader(c, base.ObjectId, _memberToken0019, _signature0019);
                IRemoteConnection stringConnection = c;
                FormatSpecifier format = FormatSpecifier.String;
                stringConnection.SerializeControlData(ref format);
                c.SerializeString(entryGuid);
                IRemoteConnection argsConnection = c;
                format = FormatSpecifier.Exact;
                argsConnection.SerializeControlData(ref format);
                c.SerializeObject<object[]>(ref args);
                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0019);
            }
        }
        /// <summary>
        /// Uses the same request sequence as OnLayoutEditingModeEntered, with signature and token
        /// field 0020.
        /// </summary>
        void IUIEventsInternal.OnLayoutTableLayoutModified(string entryGuid, object[] args) {
            using (IRemoteConnection c = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Member | Brimeto.Remoting.Channels.CommandType.Response)) {
                InvokeMemberRequest.SerializeHeader(c, base.ObjectId, _memberToken0020, _signature0020);
                IRemoteConnection stringConnection = c;
                FormatSpecifier format = FormatSpecifier.String;
                stringConnection.SerializeControlData(ref format);
                c.SerializeString(entryGuid);
                IRemoteConnection argsConnection = c;
                format = FormatSpecifier.Exact;
                argsConnection.SerializeControlData(ref format);
                c.SerializeObject<object[]>(ref args);
                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0020);
            }
        }
        /// <summary>
        /// Uses the same request sequence as OnLayoutEditingModeEntered, with signature and token
        /// field 0021.
        /// </summary>
        void IUIEventsInternal.OnLayoutOptionModified(string entryGuid, object[] args) {
            using (IRemoteConnection c = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Member | Brimeto.Remoting.Channels.CommandType.Response)) {
                InvokeMemberRequest.SerializeHeader(c, base.ObjectId, _memberToken0021, _signature0021);
                IRemoteConnection stringConnection = c;
                FormatSpecifier format = FormatSpecifier.String;
                stringConnection.SerializeControlData(ref format);
                c.SerializeString(entryGuid);
                IRemoteConnection argsConnection = c;
                format = FormatSpecifier.Exact;
                argsConnection.SerializeControlData(ref format);
                c.SerializeObject<object[]>(ref args);
                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out _memberToken0021);
            }
        }
        /// <summary>
        /// Routes an incoming call to its OnEvent_ method by member token. The case labels 1 to 13
        /// are the odd _eventHandlerId values, and every other token, including the even ones, goes
        /// to the base implementation. For example, token 7 reaches OnEvent_0007, while token 8
        /// falls to the default case.
        /// </summary>
        protected override void InvokePrivateMemberCore(IRemoteConnection c, int memberToken) {
            switch (memberToken) {
                case 1: {
                    this.OnEvent_0001(c, memberToken);
                    break;
                }
                case 3: {
                    this.OnEvent_0003(c, memberToken);
                    break;
                }
                case 5: {
                    this.OnEvent_0005(c, memberToken);
                    break;
                }
                case 7: {
                    this.OnEvent_0007(c, memberToken);
                    break;
                }
                case 9: {
                    this.OnEvent_0009(c, memberToken);
                    break;
                }
                case 11: {
                    this.OnEvent_0011(c, memberToken);
                    break;
                }
                case 13: {
                    this.OnEvent_0013(c, memberToken);
                    break;
                }
                default: {
                    base.InvokePrivateMemberCore(c, memberToken);
                    break;
                }
            }
        }
    }
}
