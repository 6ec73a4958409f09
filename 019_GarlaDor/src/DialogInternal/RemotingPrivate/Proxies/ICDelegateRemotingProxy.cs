/*
 * Turns each call on the dialog delegate interface into one request and response over a remoting
 * connection taken from the base proxy. Every method opens its own InvokeMember command and writes
 * a header carrying the proxy's object id, a per-member token and a signature string. It then
 * writes each argument behind a format tag, flushes, and reads back a response header, the return
 * value and then any ref arguments in parameter order. The 32 token fields are the only instance
 * state that changes: each is sent with its member's request and overwritten from that member's
 * response header. A nested static helper writes and reads the five struct argument types field by
 * field, with a leading version number that is checked on the way back.
 */
namespace GarlaDor.DialogInternal.RemotingPrivate.Proxies {
	using System;

	/// <summary>
	/// Every interface member is implemented explicitly, so these calls are reachable only through
	/// an ICDelegate reference, never on the proxy type itself. NewCommand and ObjectId come from
	/// the RemotingProxy base, and each method uses them in the same fixed sequence.
	/// </summary>
	internal class ICDelegateRemotingProxy : Brimeto.Remoting.Proxies.RemotingProxy, GarlaDor.DialogInternal.ICDelegate {
		/// <summary>
		/// Token fields are numbered to match both the method that uses them and the signature
		/// string it sends: the Nth method uses _memberTokenN with _signatureN. The constructor
		/// does not set them, so a member's first call sends the field's initial value. Each later
		/// call sends whatever the previous response header for that same member wrote back.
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
		private int _memberToken0022;
		private int _memberToken0023;
		private int _memberToken0024;
		private int _memberToken0025;
		private int _memberToken0026;
		private int _memberToken0027;
		private int _memberToken0028;
		private int _memberToken0029;
		private int _memberToken0030;
		private int _memberToken0031;
		private int _memberToken0032;

		/// <summary>
		/// The setup object goes straight to the base class; nothing of this class is set here, and
		/// the token fields keep their initial values until their first response.
		/// </summary>
		public ICDelegateRemotingProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup) : 
				base(setup) {
		}

		/// <summary>
		/// Request: header, String arg0, SimpleUnmanaged arg1; response: header, then the int
		/// result and nothing else, because neither argument is passed by ref. Arguments go out in
		/// declaration order, so the receiving side must read the string before the handle.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportAddExternalWindow(string arg0, System.IntPtr arg1) {
			// NewCommand gives a connection scoped to this one call. The using block disposes it
			// whether the method returns or a read below throws, so no connection outlives the
			// call that opened it.
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				// The object id selects the remote object, and the token and signature identify
				// the member. The numbered pair passed here must be the one belonging to this
				// method, or the request names a different member.
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0001, _signature0001);
				// Each argument is preceded by a control tag naming its format, and the tag must
				// agree with the write that follows: String before SerializeString,
				// SimpleUnmanaged before SerializeUnmanaged, StructFormatted before a struct,
				// Object before SerializeObject.
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				// SerializeUnmanaged takes its value by ref, so the parameter's local copy is
				// passed. The caller's variable is not affected because arg1 is a by-value
				// parameter.
				conn.SerializeUnmanaged(ref arg1);
				// The whole argument list is written before Flush and nothing is read until after
				// it. Moving a write below this line, or a read above it, breaks the
				// request/response order every method relies on.
				conn.Flush();
				// The response header is read into the same token field that went out in the
				// request, so the next call of this member sends the value returned here.
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0001);
				int ret;
				// The result is the first item after the response header. It is read with
				// DeserializeAny and no tag check, unlike the strings and structs that follow it
				// in other methods.
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// Same wire layout as ExportAddExternalWindow (string, handle, int result); only the token
		/// and signature pair 0002 tells the two requests apart.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportRemoveExternalWindow(string arg0, System.IntPtr arg1) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0002, _signature0002);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				conn.SerializeUnmanaged(ref arg1);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0002);
				int ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// Request: header and one String; response: header and int. No argument is read back.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportRegisterDialog(string arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0003, _signature0003);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0003);
				int ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// Ref string round trip: the caller's current arg0 is sent, and after the int result the
		/// response must carry a String-tagged value, which replaces arg0. If any read throws, the
		/// caller's string is left as it was, because the replacement is the last step.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportGetModelPath(ref string arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0004, _signature0004);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0004);
				int ret;
				conn.DeserializeAny(out ret);
				// DeserializeSpecialExpected checks that the next item is tagged String before
				// DeserializeString reads it. The ref value always follows the result, so swapping
				// these reads with the one for ret would misread the stream.
				conn.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
				conn.DeserializeString(out arg0);
				return ret;
			}
		}

		/// <summary>
		/// The whole attribute definition goes out through SimpleStructSerializer behind a
		/// StructFormatted tag. A struct of the same type comes back after the int result and
		/// overwrites the caller's arg0.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportAddAttribute(ref GarlaDor.DialogInternal.dotdiaAttributeDefinition_t arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0005, _signature0005);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				// Passing with in hands the struct to the serializer by read-only reference. The
				// serializer writes the version number first and then the struct's fields in its
				// own fixed order.
				SimpleStructSerializer.Serialize(conn, in arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0005);
				int ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				// If the version at the head of the returned struct differs from the expected one,
				// InvalidOperationException is thrown before any field is assigned. In that case
				// the caller's arg0 keeps its old content and the already read ret is discarded.
				SimpleStructSerializer.Deserialize(conn, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// Same layout as ExportRegisterDialog: one String in, int out, nothing read back.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportStoreAppliedValues(string arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0006, _signature0006);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0006);
				int ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// No arguments: the request is the header alone, flushed immediately, and the response
		/// holds only the header and the int result.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportGetCB() {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0007, _signature0007);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0007);
				int ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// Same header-only request and int-only response as ExportGetCB, under pair 0008.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportModifyCB() {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0008, _signature0008);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0008);
				int ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// Both strings are sent, String arg0 then String arg1, but only arg1 is read back. Trace:
		/// request is header, String, String; response is header, int, String, and that last String
		/// replaces arg1.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportFindAttributeFile(string arg0, ref string arg1) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0009, _signature0009);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg1);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0009);
				int ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
				conn.DeserializeString(out arg1);
				return ret;
			}
		}

		/// <summary>
		/// One String in, int out; the dialog name is not returned.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportSetActiveDialog(string arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0010, _signature0010);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0010);
				int ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// The int goes out tagged SimpleUnmanaged. The ref in SerializeUnmanaged applies only to
		/// the parameter's local copy, so the caller's value is not touched.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportSetDialogToggles(int arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0011, _signature0011);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				conn.SerializeUnmanaged(ref arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0011);
				int ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// String arg0 goes out first, then the attribute value struct. After the int result only
		/// the struct is read back into the caller's arg1; the string is not.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportSetDialogValue(string arg0, ref GarlaDor.DialogInternal.dotdiaAttributeValue_t arg1) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0012, _signature0012);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				SimpleStructSerializer.Serialize(conn, in arg1);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0012);
				int ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				SimpleStructSerializer.Deserialize(conn, out arg1);
				return ret;
			}
		}

		/// <summary>
		/// The wire layout is identical to ExportSetDialogValue; only pair 0013 differs. The
		/// caller's current struct content is sent as well, and it is then replaced in full by the
		/// struct in the response.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportGetDialogValue(string arg0, ref GarlaDor.DialogInternal.dotdiaAttributeValue_t arg1) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0013, _signature0013);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				SimpleStructSerializer.Serialize(conn, in arg1);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0013);
				int ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				SimpleStructSerializer.Deserialize(conn, out arg1);
				return ret;
			}
		}

		/// <summary>
		/// The enum is written as a SimpleUnmanaged value with no extra conversion; only the int
		/// result comes back.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportGetUnitDecimals(GarlaDor.Dialog.dotdiaUnitTypes_e arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0014, _signature0014);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				conn.SerializeUnmanaged(ref arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0014);
				int ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// Struct round trip for the six-field unit operation. Whatever the response holds,
		/// including a changed Value, string or Decimals, overwrites the caller's arg0 after the
		/// int result.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportUnitOperation(ref GarlaDor.DialogInternal.dotUnitOperation_t arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0015, _signature0015);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				SimpleStructSerializer.Serialize(conn, in arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0015);
				int ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				SimpleStructSerializer.Deserialize(conn, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// The caller's current settings are sent, and the response struct (two unit types and
		/// Language) replaces them after the result is read.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportGetSettings(ref GarlaDor.DialogInternal.dotdiaSettings_t arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0016, _signature0016);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				SimpleStructSerializer.Serialize(conn, in arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0016);
				int ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				SimpleStructSerializer.Deserialize(conn, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// Same ref-string pattern as ExportGetModelPath: the current arg0 goes out, and the String
		/// after the result replaces it.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportGetActiveDialog(ref string arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0017, _signature0017);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0017);
				int ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
				conn.DeserializeString(out arg0);
				return ret;
			}
		}

		/// <summary>
		/// Ref string round trip like ExportGetActiveDialog, under pair 0018.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportGetAttributeFileName(ref string arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0018, _signature0018);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0018);
				int ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
				conn.DeserializeString(out arg0);
				return ret;
			}
		}

		/// <summary>
		/// Same layout as ExportSetDialogValue: String, then the attribute value struct. Only the
		/// struct is written back to the caller.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportAddAttributeToStack(string arg0, ref GarlaDor.DialogInternal.dotdiaAttributeValue_t arg1) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0019, _signature0019);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				SimpleStructSerializer.Serialize(conn, in arg1);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0019);
				int ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				SimpleStructSerializer.Deserialize(conn, out arg1);
				return ret;
			}
		}

		/// <summary>
		/// The profile struct carries a single string after the version. It is sent and then
		/// overwritten by the profile in the response.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportConvertFromCurrentUnits(ref GarlaDor.DialogInternal.dotdiaProfile_t arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0020, _signature0020);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				SimpleStructSerializer.Serialize(conn, in arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0020);
				int ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				SimpleStructSerializer.Deserialize(conn, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// Mirror of ExportConvertFromCurrentUnits with the same wire layout; only pair 0021
		/// distinguishes which conversion is requested.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportConvertToCurrentUnits(ref GarlaDor.DialogInternal.dotdiaProfile_t arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0021, _signature0021);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				SimpleStructSerializer.Serialize(conn, in arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0021);
				int ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StructFormatted);
				SimpleStructSerializer.Deserialize(conn, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// The form argument is tagged Object and written with SerializeObject. After the result it
		/// is read back with the generic DeserializeAny, without a preceding
		/// DeserializeSpecialExpected, and the caller's reference is replaced by what that read
		/// yields.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportAddAkitForm(ref Tekla.Technology.Akit.IAkitForm arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0022, _signature0022);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
				conn.SerializeObject(ref arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0022);
				int ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeAny<Tekla.Technology.Akit.IAkitForm>(out arg0);
				return ret;
			}
		}

		/// <summary>
		/// Same object round trip as ExportAddAkitForm, under pair 0023.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportRemoveAkitForm(ref Tekla.Technology.Akit.IAkitForm arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0023, _signature0023);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
				conn.SerializeObject(ref arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0023);
				int ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeAny<Tekla.Technology.Akit.IAkitForm>(out arg0);
				return ret;
			}
		}

		/// <summary>
		/// The ref int is sent as SimpleUnmanaged. After the result a second DeserializeAny
		/// replaces the caller's arg0, so the response carries two items: result, then value.
		/// </summary>
		int GarlaDor.DialogInternal.ICDelegate.ExportGetMainFrameHandle(ref int arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0024, _signature0024);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				conn.SerializeUnmanaged(ref arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0024);
				int ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeAny(out arg0);
				return ret;
			}
		}

		/// <summary>
		/// The bool result is read the same way as the int results elsewhere. Both strings are sent
		/// in order, and nothing is read back besides the result.
		/// </summary>
		bool GarlaDor.DialogInternal.ICDelegate.LoadAttributeFileNameToDialogAndApply(string arg0, string arg1) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0025, _signature0025);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg1);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0025);
				bool ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// Same layout as LoadAttributeFileNameToDialogAndApply, under pair 0026.
		/// </summary>
		bool GarlaDor.DialogInternal.ICDelegate.LoadAttributeFileNameToDialogAndModify(string arg0, string arg1) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0026, _signature0026);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg1);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0026);
				bool ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// One String in, bool out.
		/// </summary>
		bool GarlaDor.DialogInternal.ICDelegate.DisplayHtmlHelpTopic(string arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0027, _signature0027);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0027);
				bool ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// The callback argument is written as an Object. Unlike the form methods it is passed by
		/// value, so no object is read back, only the bool result.
		/// </summary>
		bool GarlaDor.DialogInternal.ICDelegate.RegisterObjectDialogAttributeCallback(GarlaDor.DialogInternal.RebarAttibuteCallback_t arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0028, _signature0028);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
				conn.SerializeObject(ref arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0028);
				bool ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// Same Object-argument layout as RegisterObjectDialogAttributeCallback, with a different
		/// callback type and pair 0029.
		/// </summary>
		bool GarlaDor.DialogInternal.ICDelegate.RegisterShapeObjectDialogAttributeCallback(GarlaDor.DialogInternal.ShapeAttibuteCallback_t arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0029, _signature0029);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
				conn.SerializeObject(ref arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0029);
				bool ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// Same Object-argument layout, under pair 0030.
		/// </summary>
		bool GarlaDor.DialogInternal.ICDelegate.RegisterProfileObjectDialogAttributeCallback(GarlaDor.DialogInternal.ProfileAttributeCallback_t arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0030, _signature0030);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
				conn.SerializeObject(ref arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0030);
				bool ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// The argument order here is handle then String, the reverse of ExportAddExternalWindow.
		/// The tags follow the same order, so each tag still sits directly before its own value.
		/// </summary>
		bool GarlaDor.DialogInternal.ICDelegate.ProcessValueChangedEvent(System.IntPtr arg0, string arg1) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0031, _signature0031);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				conn.SerializeUnmanaged(ref arg0);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				conn.SerializeString(arg1);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0031);
				bool ret;
				conn.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// The ref handle is sent, and after the bool result it is replaced by the value read with
		/// DeserializeAny, so the caller sees whatever handle the response carries.
		/// </summary>
		bool GarlaDor.DialogInternal.ICDelegate.FreeDialogOwnerHandle(ref System.IntPtr arg0) {
			using (Brimeto.Remoting.IRemoteConnection conn = this.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember)) {
				Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, this.ObjectId, _memberToken0032, _signature0032);
				conn.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				conn.SerializeUnmanaged(ref arg0);
				conn.Flush();
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0032);
				bool ret;
				conn.DeserializeAny(out ret);
				conn.DeserializeAny(out arg0);
				return ret;
			}
		}

		/// <summary>
		/// Each signature is a semicolon-separated text: the member name with its parameter types
		/// (ref marked), then the return type, then the declaring interface. It is sent unchanged
		/// in the matching method's request header. Editing a member of the interface leaves these
		/// strings as they are unless they are changed too.
		/// </summary>
		private static string _signature0001 = "ExportAddExternalWindow(System.String,System.IntPtr);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0002 = "ExportRemoveExternalWindow(System.String,System.IntPtr);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0003 = "ExportRegisterDialog(System.String);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0004 = "ExportGetModelPath(ref System.String);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0005 = "ExportAddAttribute(ref GarlaDor.DialogInternal.dotdiaAttributeDefinition_t);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0006 = "ExportStoreAppliedValues(System.String);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0007 = "ExportGetCB();System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0008 = "ExportModifyCB();System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0009 = "ExportFindAttributeFile(System.String,ref System.String);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0010 = "ExportSetActiveDialog(System.String);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0011 = "ExportSetDialogToggles(System.Int32);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0012 = "ExportSetDialogValue(System.String,ref GarlaDor.DialogInternal.dotdiaAttributeValue_t);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0013 = "ExportGetDialogValue(System.String,ref GarlaDor.DialogInternal.dotdiaAttributeValue_t);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0014 = "ExportGetUnitDecimals(GarlaDor.Dialog.dotdiaUnitTypes_e);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0015 = "ExportUnitOperation(ref GarlaDor.DialogInternal.dotUnitOperation_t);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0016 = "ExportGetSettings(ref GarlaDor.DialogInternal.dotdiaSettings_t);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0017 = "ExportGetActiveDialog(ref System.String);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0018 = "ExportGetAttributeFileName(ref System.String);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0019 = "ExportAddAttributeToStack(System.String,ref GarlaDor.DialogInternal.dotdiaAttributeValue_t);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0020 = "ExportConvertFromCurrentUnits(ref GarlaDor.DialogInternal.dotdiaProfile_t);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0021 = "ExportConvertToCurrentUnits(ref GarlaDor.DialogInternal.dotdiaProfile_t);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0022 = "ExportAddAkitForm(ref Tekla.Technology.Akit.IAkitForm);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0023 = "ExportRemoveAkitForm(ref Tekla.Technology.Akit.IAkitForm);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0024 = "ExportGetMainFrameHandle(ref System.Int32);System.Int32;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0025 = "LoadAttributeFileNameToDialogAndApply(System.String,System.String);System.Boolean;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0026 = "LoadAttributeFileNameToDialogAndModify(System.String,System.String);System.Boolean;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0027 = "DisplayHtmlHelpTopic(System.String);System.Boolean;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0028 = "RegisterObjectDialogAttributeCallback(GarlaDor.DialogInternal.RebarAttibuteCallback_t);System.Boolean;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0029 = "RegisterShapeObjectDialogAttributeCallback(GarlaDor.DialogInternal.ShapeAttibuteCallback_t);System.Boolean;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0030 = "RegisterProfileObjectDialogAttributeCallback(GarlaDor.DialogInternal.ProfileAttributeCallback_t);System.Boolean;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0031 = "ProcessValueChangedEvent(System.IntPtr,System.String);System.Boolean;GarlaDor.DialogInternal.ICDelegate";
		private static string _signature0032 = "FreeDialogOwnerHandle(ref System.IntPtr);System.Boolean;GarlaDor.DialogInternal.ICDelegate";

		/// <summary>
		/// One Serialize/Deserialize overload pair per struct type, picked by the compile-time type
		/// of the argument. Each Serialize writes the version number and then the fields, every one
		/// behind its own tag. The matching Deserialize reads them in the same order: strings after
		/// a String tag check, other fields with DeserializeAny and no tag check. Adding a field
		/// means adding it at the same position in both methods.
		/// </summary>
		private static class SimpleStructSerializer {

			/// <summary>
			/// Reads the version, then three strings (dialogName, name, toggleName), then valueType
			/// and fieldType. This is the order the Serialize below writes.
			/// </summary>
			public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DialogInternal.dotdiaAttributeDefinition_t value) {
				c.DeserializeAny(out int version__);
				// The version is checked before any field is assigned. A mismatch therefore throws
				// while the caller's storage, reached through the out and ref chain, is still
				// unchanged.
				if (version__ != ApiVersion) {
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version__, ApiVersion));
				}
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
				c.DeserializeString(out value.dialogName);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
				c.DeserializeString(out value.name);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
				c.DeserializeString(out value.toggleName);
				c.DeserializeAny(out value.valueType);
				c.DeserializeAny(out value.fieldType);
			}

			/// <summary>
			/// Writes the version first and then the same five fields in the same order that
			/// Deserialize reads them.
			/// </summary>
			public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DialogInternal.dotdiaAttributeDefinition_t value) {
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				// ApiVersion is passed by ref because SerializeUnmanaged takes a reference.
				// Serialize writes this same static field and Deserialize compares against it, so
				// every struct type uses one number.
				c.SerializeUnmanaged(ref ApiVersion);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				c.SerializeString(value.dialogName);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				c.SerializeString(value.name);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				c.SerializeString(value.toggleName);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				// The in modifier passes the field by read-only reference, so the serializer
				// cannot alter the caller's struct.
				c.SerializeUnmanaged(in value.valueType);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				c.SerializeUnmanaged(in value.fieldType);
			}

			/// <summary>
			/// Reads dialogName, type, intValue, doubleValue and stringValue in that order. All
			/// five are always present: the type field does not choose which value is sent.
			/// </summary>
			public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DialogInternal.dotdiaAttributeValue_t value) {
				c.DeserializeAny(out int version__);
				if (version__ != ApiVersion) {
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version__, ApiVersion));
				}
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
				c.DeserializeString(out value.dialogName);
				c.DeserializeAny(out value.type);
				c.DeserializeAny(out value.intValue);
				c.DeserializeAny(out value.doubleValue);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
				c.DeserializeString(out value.stringValue);
			}

			/// <summary>
			/// Writes every value field whatever type holds, so a String-only value still carries
			/// its int and double fields on the wire.
			/// </summary>
			public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DialogInternal.dotdiaAttributeValue_t value) {
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				c.SerializeUnmanaged(ref ApiVersion);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				c.SerializeString(value.dialogName);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				c.SerializeUnmanaged(in value.type);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				c.SerializeUnmanaged(in value.intValue);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				c.SerializeUnmanaged(in value.doubleValue);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				c.SerializeString(value.stringValue);
			}

			/// <summary>
			/// Reads the version and then the single profile string.
			/// </summary>
			public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DialogInternal.dotdiaProfile_t value) {
				c.DeserializeAny(out int version__);
				if (version__ != ApiVersion) {
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version__, ApiVersion));
				}
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
				c.DeserializeString(out value.aProfileString);
			}

			/// <summary>
			/// Writes the version and the one string field; the shortest struct layout in this
			/// helper.
			/// </summary>
			public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DialogInternal.dotdiaProfile_t value) {
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				c.SerializeUnmanaged(ref ApiVersion);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				c.SerializeString(value.aProfileString);
			}

			/// <summary>
			/// Reads the two unit type fields as plain values and then the Language string behind a
			/// String tag check.
			/// </summary>
			public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DialogInternal.dotdiaSettings_t value) {
				c.DeserializeAny(out int version__);
				if (version__ != ApiVersion) {
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version__, ApiVersion));
				}
				c.DeserializeAny(out value.DistanceUnitType);
				c.DeserializeAny(out value.AngleUnitType);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
				c.DeserializeString(out value.Language);
			}

			/// <summary>
			/// Writes DistanceUnitType, AngleUnitType and Language after the version, mirroring
			/// Deserialize above.
			/// </summary>
			public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DialogInternal.dotdiaSettings_t value) {
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				c.SerializeUnmanaged(ref ApiVersion);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				c.SerializeUnmanaged(in value.DistanceUnitType);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				c.SerializeUnmanaged(in value.AngleUnitType);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				c.SerializeString(value.Language);
			}

			/// <summary>
			/// Reads six fields: Operation, UnitType and Value, then the two strings aStringValue
			/// and aLabel, then Decimals last. Moving Decimals ahead of the strings would shift
			/// every later read.
			/// </summary>
			public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DialogInternal.dotUnitOperation_t value) {
				c.DeserializeAny(out int version__);
				if (version__ != ApiVersion) {
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version__, ApiVersion));
				}
				c.DeserializeAny(out value.Operation);
				c.DeserializeAny(out value.UnitType);
				c.DeserializeAny(out value.Value);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
				c.DeserializeString(out value.aStringValue);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
				c.DeserializeString(out value.aLabel);
				c.DeserializeAny(out value.Decimals);
			}

			/// <summary>
			/// Writes the six unit operation fields in the order Deserialize reads them, each
			/// behind its own tag.
			/// </summary>
			public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DialogInternal.dotUnitOperation_t value) {
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				c.SerializeUnmanaged(ref ApiVersion);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				c.SerializeUnmanaged(in value.Operation);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				c.SerializeUnmanaged(in value.UnitType);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				c.SerializeUnmanaged(in value.Value);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				c.SerializeString(value.aStringValue);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
				c.SerializeString(value.aLabel);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.SimpleUnmanaged);
				c.SerializeUnmanaged(in value.Decimals);
			}
			/// <summary>
			/// One static version number shared by every overload. It is both the prefix written in
			/// each struct and the value each returned struct must carry, so changing it affects
			/// all five struct types at once.
			/// </summary>
			private static int ApiVersion;
		}
	}
}
