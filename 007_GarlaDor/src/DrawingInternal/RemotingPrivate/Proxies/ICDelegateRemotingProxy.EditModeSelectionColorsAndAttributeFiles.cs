/*
 * Forwards each of these ICDelegate members to a remote object by writing an InvokeMember command
 * on a fresh connection and reading the reply. Every method follows one sequence: open the
 * command, write the request header with the object id, the member's numbered token and its
 * signature, write each argument behind a format tag, flush, read the response header back into
 * the same token field, then read the result. Members with a ref string also read that string back
 * after the result, so the caller's variable is replaced by the value in the reply. The numbered
 * token fields are the only state carried from one call to the next, one per member.
 */
namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies {
    using System;
    using DotNetKit;
    using GarlaDor.Datatype;
    using GarlaDor.DrawingInternal;
    using GarlaDor.DrawingInternal.RemotingPrivate;
    using GarlaDor.Filtering;
    using Brimeto.Remoting;
    using Brimeto.Remoting.Channels;
    using Brimeto.Remoting.Channels.Messages;
    using Brimeto.Remoting.Formatters;
    using Brimeto.Remoting.Proxies;
    
    
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate {
        
        /// <summary>
        /// Takes no arguments, so only the header goes out before the flush; the int result is the
        /// first and only value read after the response header.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportGetNumberOfNonUpToDateObjectsAndPours() {
            // The using block disposes the connection when the method returns or when a read
            // throws, so a failed exchange still releases it.
            using (IRemoteConnection _connection = base.NewCommand(CommandType.InvokeMember)) {
                // ObjectId names the target object, and _memberToken0141 with _signature0141 name
                // the member; each member here has its own numbered pair, so copying a method
                // means renumbering both fields.
                InvokeMemberRequest.SerializeHeader(_connection, base.ObjectId, this._memberToken0141, _signature0141);
                _connection.Flush();
                // The response header writes a token into _memberToken0141, which the next call to
                // this member sends in its request header; it is read before the result because it
                // comes first in the reply.
                InvokeMemberResponse.DeserializeHeader(_connection, out this._memberToken0141);
                int _ret;
                _connection.DeserializeAny(out _ret);
                return _ret;
            }
        }
        
        /// <summary>
        /// Same exchange as the count query above, but the value read after the header is
        /// deserialized straight into an EditMode instead of an int.
        /// </summary>
        EditMode GarlaDor.DrawingInternal.ICDelegate.ExportGetEditMode() {
            using (IRemoteConnection _connection = base.NewCommand(CommandType.InvokeMember)) {
                // Uses the 0142 pair; the token field it rewrites below belongs to this member
                // alone.
                InvokeMemberRequest.SerializeHeader(_connection, base.ObjectId, this._memberToken0142, _signature0142);
                _connection.Flush();
                InvokeMemberResponse.DeserializeHeader(_connection, out this._memberToken0142);
                EditMode _ret;
                _connection.DeserializeAny(out _ret);
                return _ret;
            }
        }
        
        /// <summary>
        /// Sends seven arguments and returns an int; arg6 travels both ways, going out as the
        /// caller's current string and coming back as a replacement.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportGetDrawingExportFileName(int arg0, string arg1, string arg2, bool arg3, bool arg4, bool arg5, ref string arg6) {
            using (IRemoteConnection _connection = base.NewCommand(CommandType.InvokeMember)) {
                InvokeMemberRequest.SerializeHeader(_connection, base.ObjectId, this._memberToken0143, _signature0143);
                // Arguments carry no names on the wire, only a format tag followed by the value,
                // so their position in this sequence is what identifies each one; int and bool
                // values use the Primitive tag, strings the String tag.
                FormatSpecifier _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg0);
                _format = FormatSpecifier.String;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeString(arg1);
                _format = FormatSpecifier.String;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeString(arg2);
                _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg3);
                _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg4);
                _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg5);
                _format = FormatSpecifier.String;
                _connection.SerializeControlData(ref _format);
                // arg6 is written with its incoming value even though it is also an output, so the
                // request includes what the caller passed.
                _connection.SerializeString(arg6);
                _connection.Flush();
                InvokeMemberResponse.DeserializeHeader(_connection, out this._memberToken0143);
                int _ret;
                _connection.DeserializeAny(out _ret);
                // After the int result the reply must continue with a String-tagged value, and
                // that value overwrites arg6, so the caller's arg6 is always replaced once the
                // call returns normally.
                _connection.DeserializeSpecialExpected(FormatSpecifier.String);
                _connection.DeserializeString(out arg6);
                return _ret;
            }
        }
        
        /// <summary>
        /// Same wire layout as ExportGetDrawingExportFileName except that the fourth argument is an
        /// int instead of a bool, still under the Primitive tag; it keeps its own 0144 token and
        /// signature fields rather than sharing the 0143 pair.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportGetDrawingExportFileNameExt(int arg0, string arg1, string arg2, int arg3, bool arg4, bool arg5, ref string arg6) {
            using (IRemoteConnection _connection = base.NewCommand(CommandType.InvokeMember)) {
                InvokeMemberRequest.SerializeHeader(_connection, base.ObjectId, this._memberToken0144, _signature0144);
                FormatSpecifier _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg0);
                _format = FormatSpecifier.String;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeString(arg1);
                _format = FormatSpecifier.String;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeString(arg2);
                _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg3);
                _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg4);
                _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg5);
                _format = FormatSpecifier.String;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeString(arg6);
                _connection.Flush();
                // Token update, int result and arg6 read-back follow in the same order as in the
                // version without the Ext suffix.
                InvokeMemberResponse.DeserializeHeader(_connection, out this._memberToken0144);
                int _ret;
                _connection.DeserializeAny(out _ret);
                _connection.DeserializeSpecialExpected(FormatSpecifier.String);
                _connection.DeserializeString(out arg6);
                return _ret;
            }
        }
        
        /// <summary>
        /// Sends only the header and returns the single int found after the response header.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportSelectPartsByDrawings() {
            using (IRemoteConnection _connection = base.NewCommand(CommandType.InvokeMember)) {
                InvokeMemberRequest.SerializeHeader(_connection, base.ObjectId, this._memberToken0145, _signature0145);
                _connection.Flush();
                InvokeMemberResponse.DeserializeHeader(_connection, out this._memberToken0145);
                int _ret;
                _connection.DeserializeAny(out _ret);
                return _ret;
            }
        }
        
        /// <summary>
        /// The dotClientId_t goes through SerializeUnmanaged under the Primitive tag just as the
        /// bool arguments do, and is sent before the two flags in parameter order.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportGetDrawingsBySelectedParts(dotClientId_t arg0, bool arg1, bool arg2) {
            using (IRemoteConnection _connection = base.NewCommand(CommandType.InvokeMember)) {
                InvokeMemberRequest.SerializeHeader(_connection, base.ObjectId, this._memberToken0146, _signature0146);
                FormatSpecifier _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg0);
                _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg1);
                _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg2);
                _connection.Flush();
                InvokeMemberResponse.DeserializeHeader(_connection, out this._memberToken0146);
                int _ret;
                _connection.DeserializeAny(out _ret);
                return _ret;
            }
        }
        
        /// <summary>
        /// Writes four Primitive-tagged values in order: the int, then the three bytes. A call with
        /// (3, 255, 128, 0) puts tag and 3, tag and 255, tag and 128, then tag and 0 on the
        /// connection before the flush.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportSetColorRgb(int arg0, byte arg1, byte arg2, byte arg3) {
            using (IRemoteConnection _connection = base.NewCommand(CommandType.InvokeMember)) {
                InvokeMemberRequest.SerializeHeader(_connection, base.ObjectId, this._memberToken0147, _signature0147);
                FormatSpecifier _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg0);
                _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg1);
                _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg2);
                _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg3);
                _connection.Flush();
                InvokeMemberResponse.DeserializeHeader(_connection, out this._memberToken0147);
                int _ret;
                _connection.DeserializeAny(out _ret);
                return _ret;
            }
        }
        
        /// <summary>
        /// Two Primitive-tagged ints go out, arg0 first and arg1 second, and one int comes back.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportSetPenWidth(int arg0, int arg1) {
            using (IRemoteConnection _connection = base.NewCommand(CommandType.InvokeMember)) {
                InvokeMemberRequest.SerializeHeader(_connection, base.ObjectId, this._memberToken0148, _signature0148);
                FormatSpecifier _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg0);
                _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg1);
                _connection.Flush();
                InvokeMemberResponse.DeserializeHeader(_connection, out this._memberToken0148);
                int _ret;
                _connection.DeserializeAny(out _ret);
                return _ret;
            }
        }
        
        /// <summary>
        /// Header-only request; the reply holds one int after the response header.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportRefreshColorMode() {
            using (IRemoteConnection _connection = base.NewCommand(CommandType.InvokeMember)) {
                InvokeMemberRequest.SerializeHeader(_connection, base.ObjectId, this._memberToken0149, _signature0149);
                _connection.Flush();
                InvokeMemberResponse.DeserializeHeader(_connection, out this._memberToken0149);
                int _ret;
                _connection.DeserializeAny(out _ret);
                return _ret;
            }
        }
        
        /// <summary>
        /// The only argument is a ref string, so the request carries just that String-tagged value;
        /// the reply gives the bool result first, then a String-tagged value that replaces arg0.
        /// </summary>
        bool GarlaDor.DrawingInternal.ICDelegate.ExportGetDrawingReadyForIssuingChangeEvent(ref string arg0) {
            using (IRemoteConnection _connection = base.NewCommand(CommandType.InvokeMember)) {
                InvokeMemberRequest.SerializeHeader(_connection, base.ObjectId, this._memberToken0150, _signature0150);
                FormatSpecifier _format = FormatSpecifier.String;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeString(arg0);
                _connection.Flush();
                InvokeMemberResponse.DeserializeHeader(_connection, out this._memberToken0150);
                bool _ret;
                _connection.DeserializeAny(out _ret);
                // The read-back mirrors the send, a String tag step and then the string, and arg0
                // is assigned only after the bool has been read.
                _connection.DeserializeSpecialExpected(FormatSpecifier.String);
                _connection.DeserializeString(out arg0);
                return _ret;
            }
        }
        
        /// <summary>
        /// Both strings are sent as input only; unlike the ref members, nothing after the bool is
        /// read, so neither argument changes for the caller.
        /// </summary>
        bool GarlaDor.DrawingInternal.ICDelegate.LoadAttributeFileNameToDialogAndApply(string arg0, string arg1) {
            using (IRemoteConnection _connection = base.NewCommand(CommandType.InvokeMember)) {
                InvokeMemberRequest.SerializeHeader(_connection, base.ObjectId, this._memberToken0151, _signature0151);
                FormatSpecifier _format = FormatSpecifier.String;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeString(arg0);
                _format = FormatSpecifier.String;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeString(arg1);
                _connection.Flush();
                InvokeMemberResponse.DeserializeHeader(_connection, out this._memberToken0151);
                bool _ret;
                _connection.DeserializeAny(out _ret);
                return _ret;
            }
        }
        
        /// <summary>
        /// Same request layout as LoadAttributeFileNameToDialogAndApply, two String-tagged values
        /// then a bool reply; the only difference on the wire is the 0152 token and signature pair
        /// in the header.
        /// </summary>
        bool GarlaDor.DrawingInternal.ICDelegate.LoadAttributeFileNameToDialogAndModify(string arg0, string arg1) {
            using (IRemoteConnection _connection = base.NewCommand(CommandType.InvokeMember)) {
                InvokeMemberRequest.SerializeHeader(_connection, base.ObjectId, this._memberToken0152, _signature0152);
                FormatSpecifier _format = FormatSpecifier.String;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeString(arg0);
                _format = FormatSpecifier.String;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeString(arg1);
                _connection.Flush();
                InvokeMemberResponse.DeserializeHeader(_connection, out this._memberToken0152);
                bool _ret;
                _connection.DeserializeAny(out _ret);
                return _ret;
            }
        }
        
        /// <summary>
        /// Sends one dotClientId_t under the Primitive tag and returns the int reply; nothing else
        /// is read back.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportGetAllColorPaletteFiles(dotClientId_t arg0) {
            using (IRemoteConnection _connection = base.NewCommand(CommandType.InvokeMember)) {
                InvokeMemberRequest.SerializeHeader(_connection, base.ObjectId, this._memberToken0153, _signature0153);
                FormatSpecifier _format = FormatSpecifier.Primitive;
                _connection.SerializeControlData(ref _format);
                _connection.SerializeUnmanaged(ref arg0);
                // Flush ends the request; here, as in every member in this file, the response
                // header is read only after it.
                _connection.Flush();
                InvokeMemberResponse.DeserializeHeader(_connection, out this._memberToken0153);
                int _ret;
                _connection.DeserializeAny(out _ret);
                return _ret;
            }
        }
    }
}
