/*
 * Forwards calls made through the ICDelegate interface to a remote object. Each explicit
 * implementation opens an InvokeMemberCommand connection and writes a header carrying the proxy's
 * ObjectId plus a per-member token and signature. It then writes the arguments, each preceded by a
 * format marker, flushes, and reads the reply in a fixed order: header, return value, then any
 * by-ref argument. The reply header writes a token back into the same field that was sent, so each
 * token field is state carried from one call of that member to the next. A by-ref argument is
 * overwritten with the remote side's copy, and the connection is disposed when the method returns
 * or throws.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies;
internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
{
	/// <summary>
	/// The struct goes out as a SimpleStruct: the format marker first, then the value written by
	/// SimpleStructSerializer. On the way back the reply must contain the same marker before the
	/// updated struct is read into arg0. The result is an int here, unlike the ReturnValuesEnum
	/// returned by the section-mark handlers that follow.
	/// </summary>
	int ICDelegate.ExportDetailMarkAttributesHandler(ref dotGrDetailMarkAttributes_t arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		// The token field sent here is overwritten by the reply header further down, so the next
		// call of this member sends whatever token that reply carried. The signature field is only
		// read.
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0104, _signature0104);
		remoteConnection.SerializeControlData(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Serialize(remoteConnection, in arg0);
		// All reads below come after this flush, so the write order above must stay in step with
		// the order in which the remote member's arguments are decoded.
		remoteConnection.Flush();
		// The out argument reassigns the token field. Two calls of the same member sharing this
		// proxy at once would both write to that one field.
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0104);
		// The reply holds the return value before the by-ref struct, so this read has to come
		// first.
		remoteConnection.DeserializeAny(out int result);
		// This checks for the SimpleStruct marker specifically rather than accepting a marker of
		// any kind, mirroring the marker-then-value write of the request.
		remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
		// arg0 is replaced with the remote copy, so fields changed by the remote member reach the
		// caller and the value passed in is no longer held.
		SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
		return result;
	}

	/// <summary>
	/// Same SimpleStruct round trip as ExportDetailMarkAttributesHandler. The declared type of the
	/// out variable, ReturnValuesEnum, decides what DeserializeAny reads for the result.
	/// </summary>
	ReturnValuesEnum ICDelegate.ExportSectionMarkHandler(ref dotGrSectionMark_t arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0105, _signature0105);
		remoteConnection.SerializeControlData(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Serialize(remoteConnection, in arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0105);
		remoteConnection.DeserializeAny(out ReturnValuesEnum result);
		remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
		return result;
	}

	/// <summary>
	/// Identical exchange to ExportSectionMarkHandler, but it uses its own token and signature pair
	/// and its own attributes struct.
	/// </summary>
	ReturnValuesEnum ICDelegate.ExportSectionMarkAttributesHandler(ref dotGrSectionMarkAttributes_t arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0106, _signature0106);
		remoteConnection.SerializeControlData(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Serialize(remoteConnection, in arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0106);
		remoteConnection.DeserializeAny(out ReturnValuesEnum result);
		remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
		return result;
	}

	/// <summary>
	/// Same SimpleStruct round trip for a view command: marker and struct out, then result, checked
	/// marker and the updated struct back.
	/// </summary>
	ReturnValuesEnum ICDelegate.ExportViewCommandHandler(ref dotGrViewCommand_t arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0107, _signature0107);
		remoteConnection.SerializeControlData(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Serialize(remoteConnection, in arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0107);
		remoteConnection.DeserializeAny(out ReturnValuesEnum result);
		remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
		return result;
	}

	/// <summary>
	/// This uses the UnmanagedType format instead of SimpleStruct. The struct is written raw by
	/// SerializeUnmanaged and read back with DeserializeAny, with no separate marker check on the
	/// return leg.
	/// </summary>
	ReturnValuesEnum ICDelegate.ExportPluginQueueHandler(ref dotGrPluginQueue_t arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0108, _signature0108);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		// SerializeUnmanaged takes its value by ref, and the method's own ref parameter binds to
		// it directly.
		remoteConnection.SerializeUnmanaged(ref arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0108);
		remoteConnection.DeserializeAny(out ReturnValuesEnum result);
		// The reply's struct replaces the caller's value after the result has been read, as in the
		// SimpleStruct handlers but without DeserializeSpecialExpected.
		remoteConnection.DeserializeAny(out arg0);
		return result;
	}

	/// <summary>
	/// Same unmanaged round trip as ExportPluginQueueHandler, with the picker command struct and
	/// token pair 0109.
	/// </summary>
	ReturnValuesEnum ICDelegate.ExportPickerCommandHandler(ref dotGrPickerCommand_t arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0109, _signature0109);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0109);
		remoteConnection.DeserializeAny(out ReturnValuesEnum result);
		remoteConnection.DeserializeAny(out arg0);
		return result;
	}

	/// <summary>
	/// Same unmanaged round trip. The custom line types struct is sent, and the remote member's
	/// version of it comes back into arg0.
	/// </summary>
	ReturnValuesEnum ICDelegate.ExportEnumerateCustomLineTypes(ref dotGrCustomLineTypes_t arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0110, _signature0110);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0110);
		remoteConnection.DeserializeAny(out ReturnValuesEnum result);
		remoteConnection.DeserializeAny(out arg0);
		return result;
	}

	/// <summary>
	/// Follows the SimpleStruct pattern of ExportDetailMarkAttributesHandler, with an int result
	/// and the drawing attributes struct updated in place.
	/// </summary>
	int ICDelegate.ExportGetChangedDrawingForUpdatedEvent(ref dotGrDrawingAttributes_t arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0111, _signature0111);
		remoteConnection.SerializeControlData(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Serialize(remoteConnection, in arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0111);
		remoteConnection.DeserializeAny(out int result);
		remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
		return result;
	}

	/// <summary>
	/// A by-value int is sent as UnmanagedType. The ref passed to SerializeUnmanaged binds to the
	/// parameter's local copy, so the caller's variable is untouched and nothing follows the result
	/// in the reply.
	/// </summary>
	int ICDelegate.ExportSetDrawingPlotDateById(int arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0112, _signature0112);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0112);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Only arg0 is by ref, so only arg0 is read back after the result, while arg1 is sent and not
	/// returned. Example: with arg0 = 10 and arg1 = 3, the request carries marker, 10, marker, 3.
	/// The reply carries the result and then a value that replaces 10 in the caller's variable.
	/// </summary>
	int ICDelegate.ExportGetNextModelObjectIdentifier(ref int arg0, int arg1)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0113, _signature0113);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg0);
		// Each argument gets its own format marker, so two ints are written as two marker-value
		// pairs.
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg1);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0113);
		remoteConnection.DeserializeAny(out int result);
		// This read must follow the result read, since the reply lays out the result before the
		// returned arg0.
		remoteConnection.DeserializeAny(out arg0);
		return result;
	}

	/// <summary>
	/// With no arguments the header alone forms the request and is flushed at once. The reply holds
	/// only the header and an int result.
	/// </summary>
	int ICDelegate.ExportDisplayRevisionDialog()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0114, _signature0114);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0114);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Same header-only exchange as ExportDisplayRevisionDialog; only the token and signature
	/// fields differ.
	/// </summary>
	int ICDelegate.ExportDisplayDrawingPropertiesDialog()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0115, _signature0115);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0115);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Header-only request; the int result is the whole answer and is passed through unchanged.
	/// </summary>
	int ICDelegate.ExportArePoursShownInDrawing()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0116, _signature0116);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0116);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	int ICDelegate.ExportDisplayDrawingUdaDialog()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0117, _signature0117);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0117);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Another header-only exchange with nothing but the int result coming back, like the other
	/// argument-free members here.
	/// </summary>
	int ICDelegate.ExportUpdateSelectedDrawings()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0118, _signature0118);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0118);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	int ICDelegate.ExportNumberDrawings()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0119, _signature0119);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0119);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Header-only request using token pair 0120; the reply's token replaces the field just as in
	/// the calls with arguments.
	/// </summary>
	int ICDelegate.ExportUpdateSelectedDrawingMarks()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0120, _signature0120);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0120);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	int ICDelegate.ExportRecreateSelectedDrawings()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0121, _signature0121);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0121);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Header-only exchange; any effect of the call happens on the remote side, and the proxy only
	/// relays its int result.
	/// </summary>
	int ICDelegate.ExportDeleteSelectedDrawings()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0122, _signature0122);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0122);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	int ICDelegate.ExportDisplayDrawingCloningDialog()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0123, _signature0123);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0123);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Header-only exchange, unlike the two snapshot members that follow, which add a string
	/// argument.
	/// </summary>
	int ICDelegate.ExportDisplaySnapshotsDialog()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0124, _signature0124);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0124);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// A string argument is sent with the String format marker followed by SerializeString. It is
	/// passed by value, so nothing beyond the result is read back.
	/// </summary>
	int ICDelegate.ExportDisplaySnapshotDialogByFileName(string arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0125, _signature0125);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0125);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Same string exchange as ExportDisplaySnapshotDialogByFileName, with its own token pair 0126.
	/// </summary>
	int ICDelegate.ExportDisplaySnapshotsDialogByGuid(string arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0126, _signature0126);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0126);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Header-only request with an int result, like the other argument-free members in this file.
	/// </summary>
	int ICDelegate.ExportAddToMasterDrawingCatalog()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0127, _signature0127);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0127);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	int ICDelegate.ExportCopySelectedDrawingsToNewSheet()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0128, _signature0128);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0128);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// A single by-value int is sent. Highlight and unhighlight use separate token fields, 0129 and
	/// 0130, so each carries its own token from call to call.
	/// </summary>
	int ICDelegate.ExportHighlightGridLine(int arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0129, _signature0129);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0129);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	int ICDelegate.ExportUnhighlightGridLine(int arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0130, _signature0130);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0130);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Two by-value ints are sent in parameter order. Example: (5, 7) is written as marker, 5,
	/// marker, 7, and the reply carries only the header and the int result, with neither argument
	/// returned.
	/// </summary>
	int ICDelegate.ExportHighlightPartInView(int arg0, int arg1)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0131, _signature0131);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg0);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg1);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0131);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Mirror of ExportHighlightPartInView with token pair 0132; the argument order on the wire
	/// matches the parameter order.
	/// </summary>
	int ICDelegate.ExportUnhighlightPartInView(int arg0, int arg1)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0132, _signature0132);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg0);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg1);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0132);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Same two-int request as the highlight members, reply limited to the int result.
	/// </summary>
	int ICDelegate.ExportShowAssociativityPinPushed(int arg0, int arg1)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0133, _signature0133);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg0);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg1);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0133);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Counterpart of ExportShowAssociativityPinPushed with its own token pair; neither argument is
	/// read back.
	/// </summary>
	int ICDelegate.ExportShowAssociativityPinUnpushed(int arg0, int arg1)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0134, _signature0134);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg0);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg1);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0134);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Header-only request, as are the two signal members after it.
	/// </summary>
	int ICDelegate.ExportFilterDrawingListByParts()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0135, _signature0135);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0135);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// Header-only exchange; the int result is returned as read from the reply.
	/// </summary>
	int ICDelegate.ExportSignalDrawingSelectionChanged()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0136, _signature0136);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0136);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	int ICDelegate.ExportSignalDocumentManagerClosed()
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0137, _signature0137);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0137);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// The interface reference is written with the Object format through SerializeObject. The
	/// parameter is by value, so any change SerializeObject makes reaches only the local copy, and
	/// no object is read back.
	/// </summary>
	int ICDelegate.ExportSetDocumentManagerController(IDocumentManagerController arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0138, _signature0138);
		remoteConnection.SerializeControlData(FormatSpecifier.Object);
		remoteConnection.SerializeObject(ref arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0138);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}

	/// <summary>
	/// The caller's current reference is sent first. After the result, a reference is read into
	/// arg0, so the caller ends up holding whatever the reply contains rather than the value passed
	/// in.
	/// </summary>
	int ICDelegate.ExportGetDocumentManagerController(ref IDocumentManagerController arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0139, _signature0139);
		remoteConnection.SerializeControlData(FormatSpecifier.Object);
		remoteConnection.SerializeObject(ref arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0139);
		remoteConnection.DeserializeAny(out int result);
		// Called with null as the second argument. The read must come after the result, matching
		// the reply layout.
		remoteConnection.DeserializeAny(out arg0, null);
		return result;
	}

	/// <summary>
	/// Header plus one by-value int. The reply holds only the int result, which is returned without
	/// further checks.
	/// </summary>
	int ICDelegate.ExportTryOpenDrawing(int arg0)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMemberCommand);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0140, _signature0140);
		remoteConnection.SerializeControlData(FormatSpecifier.UnmanagedType);
		remoteConnection.SerializeUnmanaged(ref arg0);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0140);
		remoteConnection.DeserializeAny(out int result);
		return result;
	}
}
