/*
 * Forwards calls on the ICDelegate interface over a remote connection, one request and one reply
 * per call, for the report, NC, attribute file, session log and external reference model members.
 * Every method opens a command with NewCommand and writes an invoke header naming ObjectId plus
 * its own member token and signature. It then writes each argument behind a format marker,
 * flushes, and reads the reply in a fixed order: response header, return value, then the new
 * values of by-ref arguments. Records go through SimpleStructSerializer, unmanaged values through
 * SerializeUnmanaged and strings through SerializeString.
 */
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using GarlaDor.Internal;
using GarlaDor.ModelInternal.RemotingPrivate;
using GarlaDor.ModelInternal;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies {
	internal partial class ICDelegateRemotingProxy :  RemotingProxy, ICDelegate {

		/// <summary>
		/// Sends two records and two coordinate systems and returns the remote int result. All four
		/// by-ref arguments are then replaced by the values the reply carries, so callers see the
		/// returned identifiers and coordinate systems after the call.
		/// </summary>
		int ICDelegate.ExportNumGetObjectsTransformation(ref GarlaDor.Internal.dotIdentifier_t arg0, ref GarlaDor.Internal.dotIdentifier_t arg1, ref GarlaDor.Internal.dotCoordinateSystem_t arg2, ref GarlaDor.Internal.dotCoordinateSystem_t arg3) {
			// The using block disposes the connection on return and also when any serialize or
			// deserialize step throws.
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				// The header must come first, because its member token and signature pair selects
				// which remote member runs on ObjectId; argument data follows directly after it.
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0248, _signature0248);

				// Each argument is preceded by a control marker naming its format; the record
				// marker says the next bytes are a struct written by SimpleStructSerializer.
				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg0);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg1);

				// The coordinate systems go as unmanaged values rather than records, so they get
				// the UnmanagedValue marker and are written by reference without the struct
				// serializer.
				connection.SerializeControlData( FormatSpecifier.UnmanagedValue );
				connection.SerializeUnmanaged(ref arg2);

				connection.SerializeControlData( FormatSpecifier.UnmanagedValue );
				connection.SerializeUnmanaged(ref arg3);

				// Flushing sends the buffered request; the reply is read from the same connection
				// only after this.
				connection.Flush();

				int _ret;

				// The response header is read into the member token field itself, so the token
				// that comes back is what the next call to this member writes in its request
				// header.
				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0248);

				// The return value is read before any by-ref output, since it comes first in the
				// reply.
				connection.DeserializeAny(out _ret);

				// Record outputs are checked for the record marker and then read in the same order
				// the arguments were sent; reading them in another order would misalign the
				// stream.
				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg1);

				// Unmanaged outputs are read with DeserializeAny and no expected-marker check,
				// unlike the record outputs above.
				connection.DeserializeAny(out arg2);

				connection.DeserializeAny(out arg3);

				return _ret;
			}
		}

		/// <summary>
		/// Sends one report record, returns the remote int, and overwrites arg0 with the record
		/// returned in the reply.
		/// </summary>
		int ICDelegate.ExportCreateReport(ref dotCreateReportFromModel_t arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0249, _signature0249);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg0);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0249);

				connection.DeserializeAny(out _ret);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return _ret;
			}
		}

		/// <summary>
		/// Sends only a string, and arg0 is passed by value, so nothing but the int result is read
		/// back.
		/// </summary>
		int ICDelegate.ExportDisplayReport(string arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0250, _signature0250);

				// Strings are preceded by the Null control marker and then written with
				// SerializeString; every string argument in this file uses that same pair.
				connection.SerializeControlData( FormatSpecifier.Null );
				connection.SerializeString(arg0);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0250);

				connection.DeserializeAny(out _ret);

				return _ret;
			}
		}

		/// <summary>
		/// Same wire layout as ExportDisplayReport with its own member token and signature, so only
		/// the header decides which remote member runs.
		/// </summary>
		int ICDelegate.ExportDisplayPrompt(string arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0251, _signature0251);

				connection.SerializeControlData( FormatSpecifier.Null );
				connection.SerializeString(arg0);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0251);

				connection.DeserializeAny(out _ret);

				return _ret;
			}
		}

		/// <summary>
		/// Round-trips one attribute-files record: sends it, reads the int result, then replaces
		/// arg0 with the returned record.
		/// </summary>
		int ICDelegate.ExportGetAttributeFiles(ref dotGetAttributeFiles_t arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0252, _signature0252);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg0);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0252);

				connection.DeserializeAny(out _ret);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return _ret;
			}
		}

		/// <summary>
		/// Same shape and record type as ExportGetAttributeFiles; the two calls differ only in the
		/// member token and signature written in the header.
		/// </summary>
		int ICDelegate.ExportGetAttributeFilesWithPrefix(ref dotGetAttributeFiles_t arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0253, _signature0253);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg0);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0253);

				connection.DeserializeAny(out _ret);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return _ret;
			}
		}

		/// <summary>
		/// Returns a bool instead of an int, read with the same DeserializeAny call; the record in
		/// arg0 is still sent and then replaced with the returned one.
		/// </summary>
		bool ICDelegate.ExportTryGetSubdirectoryFromFileName(ref dotTryGetSubdirectoryFromFileName_t arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0254, _signature0254);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg0);

				connection.Flush();

				bool _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0254);

				connection.DeserializeAny(out _ret);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return _ret;
			}
		}

		/// <summary>
		/// Takes the same record type as ExportTryGetSubdirectoryFromFileName and keeps the same
		/// order: send the record, read the bool result, read the record back.
		/// </summary>
		bool ICDelegate.ExportSetAttributeFileSubdirectory(ref dotTryGetSubdirectoryFromFileName_t arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0255, _signature0255);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg0);

				connection.Flush();

				bool _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0255);

				connection.DeserializeAny(out _ret);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return _ret;
			}
		}

		/// <summary>
		/// Takes no arguments, so the request is only the header, and the reply carries just the
		/// bool result.
		/// </summary>
		bool ICDelegate.ExportClearAttributeFileCache() {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0256, _signature0256);

				// With nothing written after the header, this flush sends the header alone.
				connection.Flush();

				bool _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0256);

				connection.DeserializeAny(out _ret);

				return _ret;
			}
		}

		/// <summary>
		/// Sends one string and returns the int result; no argument is read back.
		/// </summary>
		int ICDelegate.ExportWriteToSessionLog(string arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0257, _signature0257);

				connection.SerializeControlData( FormatSpecifier.Null );
				connection.SerializeString(arg0);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0257);

				connection.DeserializeAny(out _ret);

				return _ret;
			}
		}

		/// <summary>
		/// Same layout as ExportWriteToSessionLog under a different member token and signature.
		/// </summary>
		int ICDelegate.ExportWriteErrorToSessionLog(string arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0258, _signature0258);

				connection.SerializeControlData( FormatSpecifier.Null );
				connection.SerializeString(arg0);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0258);

				connection.DeserializeAny(out _ret);

				return _ret;
			}
		}

		/// <summary>
		/// Sends one NC record, reads the int result, and replaces arg0 with the returned record.
		/// </summary>
		int ICDelegate.ExportCreateNC(ref dotCreateNCFromModel_t arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0259, _signature0259);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg0);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0259);

				connection.DeserializeAny(out _ret);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return _ret;
			}
		}

		/// <summary>
		/// Sends seven records in parameter order, then reads all seven back in that same order
		/// after the int result, so every by-ref argument can come back changed.
		/// </summary>
		int ICDelegate.ExportCreateNCStructure(ref dotCreateNCFromModel_t arg0, ref dotDstvHeader arg1, ref dotDstvContours arg2, ref dotDstvHoles arg3, ref dotDstvMarks arg4, ref dotDstvBentLines arg5, ref dotDstvNumerations arg6) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0260, _signature0260);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg0);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg1);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg2);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg3);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg4);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg5);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg6);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0260);

				connection.DeserializeAny(out _ret);

				// Each of the seven reads below is preceded by its own record marker check, one
				// per argument, in the order the arguments were written.
				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg1);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg2);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg3);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg4);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg5);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg6);

				return _ret;
			}
		}

		/// <summary>
		/// Sends one external reference model record, reads the int result, then replaces arg0 with
		/// the returned record.
		/// </summary>
		int ICDelegate.ImportExternalRefenceModel(ref dotExternalReferenceModel_t arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0261, _signature0261);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg0);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0261);

				connection.DeserializeAny(out _ret);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return _ret;
			}
		}

		/// <summary>
		/// Mixes a by-value string and a by-ref record: both are sent, but only the record is read
		/// back after the int result.
		/// </summary>
		int ICDelegate.GetOverlayModel(string arg0, ref dotExternalReferenceModel_t arg1) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0262, _signature0262);

				connection.SerializeControlData( FormatSpecifier.Null );
				connection.SerializeString(arg0);

				connection.SerializeControlData( FormatSpecifier.Record );
				SimpleStructSerializer.Serialize(connection, arg1);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0262);

				connection.DeserializeAny(out _ret);

				connection.DeserializeSpecialExpected(FormatSpecifier.Record);
				SimpleStructSerializer.Deserialize(connection, out arg1);

				return _ret;
			}
		}

		/// <summary>
		/// Sends the client id as an unmanaged value and reads its new value back after the int
		/// result.
		/// </summary>
		int ICDelegate.GetImportedExternalReferenceModels(ref dotClientId_t arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0263, _signature0263);

				connection.SerializeControlData( FormatSpecifier.UnmanagedValue );
				connection.SerializeUnmanaged(ref arg0);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0263);

				connection.DeserializeAny(out _ret);

				// The client id is read straight back with DeserializeAny, with no expected-marker
				// check before it.
				connection.DeserializeAny(out arg0);

				return _ret;
			}
		}

		/// <summary>
		/// Sends the string only; the reply is read as the int result alone.
		/// </summary>
		int ICDelegate.RemoveExternalReferenceModel(string arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0264, _signature0264);

				connection.SerializeControlData( FormatSpecifier.Null );
				connection.SerializeString(arg0);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0264);

				connection.DeserializeAny(out _ret);

				return _ret;
			}
		}

		/// <summary>
		/// Sends a string and an int. The int is passed by value, so SerializeUnmanaged takes a
		/// reference to the local copy and the caller's variable is never changed.
		/// </summary>
		int ICDelegate.ShowExternalReferenceModel(string arg0, int arg1) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0265, _signature0265);

				connection.SerializeControlData( FormatSpecifier.Null );
				connection.SerializeString(arg0);

				connection.SerializeControlData( FormatSpecifier.UnmanagedValue );
				connection.SerializeUnmanaged(ref arg1);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0265);

				connection.DeserializeAny(out _ret);

				return _ret;
			}
		}

		/// <summary>
		/// Sends only the string and returns the int result.
		/// </summary>
		int ICDelegate.HideExternalReferenceModel(string arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0266, _signature0266);

				connection.SerializeControlData( FormatSpecifier.Null );
				connection.SerializeString(arg0);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0266);

				connection.DeserializeAny(out _ret);

				return _ret;
			}
		}

		/// <summary>
		/// Writes a string and two unmanaged values, but reads back only arg2, the by-ref client
		/// id, after the result; arg1 stays a by-value input.
		/// </summary>
		int ICDelegate.SetExternalReferenceModelObjectVisibilities(string arg0, int arg1, ref dotClientId_t arg2) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0267, _signature0267);

				connection.SerializeControlData( FormatSpecifier.Null );
				connection.SerializeString(arg0);

				connection.SerializeControlData( FormatSpecifier.UnmanagedValue );
				connection.SerializeUnmanaged(ref arg1);

				connection.SerializeControlData( FormatSpecifier.UnmanagedValue );
				connection.SerializeUnmanaged(ref arg2);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0267);

				connection.DeserializeAny(out _ret);

				connection.DeserializeAny(out arg2);

				return _ret;
			}
		}

		/// <summary>
		/// Sends a string and a client id, then reads the result and the returned client id in that
		/// order.
		/// </summary>
		int ICDelegate.SelectObjectsInExternalReferenceModel(string arg0, ref dotClientId_t arg1) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0268, _signature0268);

				connection.SerializeControlData( FormatSpecifier.Null );
				connection.SerializeString(arg0);

				connection.SerializeControlData( FormatSpecifier.UnmanagedValue );
				connection.SerializeUnmanaged(ref arg1);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0268);

				connection.DeserializeAny(out _ret);

				connection.DeserializeAny(out arg1);

				return _ret;
			}
		}

		/// <summary>
		/// Single-string request whose reply is just the int result.
		/// </summary>
		int ICDelegate.ZoomToExternalReferenceModel(string arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0269, _signature0269);

				connection.SerializeControlData( FormatSpecifier.Null );
				connection.SerializeString(arg0);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0269);

				connection.DeserializeAny(out _ret);

				return _ret;
			}
		}

		/// <summary>
		/// Same layout as ShowExternalReferenceModel: a string and an int are sent, and only the
		/// int result comes back.
		/// </summary>
		int ICDelegate.ZoomViewToExternalReferenceModel(string arg0, int arg1) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0270, _signature0270);

				connection.SerializeControlData( FormatSpecifier.Null );
				connection.SerializeString(arg0);

				connection.SerializeControlData( FormatSpecifier.UnmanagedValue );
				connection.SerializeUnmanaged(ref arg1);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0270);

				connection.DeserializeAny(out _ret);

				return _ret;
			}
		}

		/// <summary>
		/// Sends the string and returns the int result; like the other string-only members, it
		/// reads nothing else back.
		/// </summary>
		int ICDelegate.SetSelectedExternalReferenceModel(string arg0) {
			using(IRemoteConnection connection = NewCommand(CommandType.Invoke)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0271, _signature0271);

				connection.SerializeControlData( FormatSpecifier.Null );
				connection.SerializeString(arg0);

				connection.Flush();

				int _ret;

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0271);

				connection.DeserializeAny(out _ret);

				return _ret;
			}
		}
	}
}
