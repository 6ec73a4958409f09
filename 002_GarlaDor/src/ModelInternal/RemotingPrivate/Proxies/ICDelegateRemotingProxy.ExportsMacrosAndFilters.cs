/*
 * Forwards each of these ICDelegate calls to a remote object over a request-response connection
 * and returns the remote side's integer result. Every method follows the same sequence: open a
 * command, write a request header with this proxy's ObjectId and the member's token and signature,
 * write each argument behind a FormatSpecifier marker, flush, then read the response header, the
 * int result, and any ref arguments. Each method has its own _memberTokenNNNN field, which is sent
 * in the request and then replaced by the token read from the response header. The order in which
 * arguments are written and read is the wire contract with the receiving side, so it must not be
 * rearranged.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Tekla.Technology.Serialization;
using GarlaDor;
using GarlaDor.Internal;
using GarlaDor.Model.Internal;
using GarlaDor.ModelInternal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
	internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
	{
		/// <summary>
		/// Both ref arguments make a round trip. arg1 is written with the SimpleStructure marker
		/// and SimpleStructSerializer, while arg2 is written raw under a General marker. On the way
		/// back they are read in the same order, after the int result.
		/// </summary>
		int ICDelegate.GetReferenceModelObjectFaces(int arg0, ref dotIdentifier_t arg1, ref dotClientId_t arg2)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			// The header must come before any argument; the receiver identifies the target object
			// and member from it before reading parameters.
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0298, _signature0298);
			// control is passed by ref, so it is set again before every argument rather than
			// reused. This keeps each marker exactly as intended even if a serialize call were to
			// modify it.
			FormatSpecifier control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeUnmanaged(ref arg0);
			control = FormatSpecifier.SimpleStructure;
			remoteConnection.SerializeControlData(ref control);
			// The in modifier passes the struct to the serializer without copying it for the call.
			// The value sent is the caller's current arg1.
			SimpleStructSerializer.Serialize(remoteConnection, in arg1);
			control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeUnmanaged(ref arg2);
			// Nothing is read until the whole request, header and arguments, has been written and
			// flushed.
			remoteConnection.Flush();
			// The member token field is overwritten with the value from the response. Later calls
			// to this member send that updated token.
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0298);
			remoteConnection.DeserializeAny(out int result);
			// Unlike the DeserializeAny reads, a SimpleStructure value in the response is preceded
			// by a marker that is checked explicitly before the struct is decoded.
			remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStructure);
			SimpleStructSerializer.Deserialize(remoteConnection, out arg1);
			// arg2 was sent under a General marker, so it comes back through DeserializeAny with
			// no explicit marker check.
			remoteConnection.DeserializeAny(out arg2);
			return result;
		}

		/// <summary>
		/// Sends one string under a String marker and reads back only the int result; nothing else
		/// is returned.
		/// </summary>
		int ICDelegate.IsValidProfile(string arg0)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0299, _signature0299);
			FormatSpecifier control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg0);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0299);
			remoteConnection.DeserializeAny(out int result);
			return result;
		}

		/// <summary>
		/// The three arguments go out as String, General and General, in that order. The bool arg2
		/// is sent raw with SerializeUnmanaged, just like the int. Only the result is read back.
		/// </summary>
		int ICDelegate.ImportBuildingHierarchyDataFromReferenceModel(string arg0, int arg1, bool arg2)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0300, _signature0300);
			FormatSpecifier control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg0);
			control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeUnmanaged(ref arg1);
			control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeUnmanaged(ref arg2);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0300);
			remoteConnection.DeserializeAny(out int result);
			return result;
		}

		/// <summary>
		/// Sends two strings, two ref structs and three doubles. Only the result, arg2 and arg3 are
		/// read back, and in that order.
		/// </summary>
		int ICDelegate.ImportSemantic(string arg0, string arg1, ref dotClientId_t arg2, ref dotSemanticConversionSettings_t arg3, double arg4, double arg5, double arg6)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0301, _signature0301);
			FormatSpecifier control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg0);
			control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg1);
			control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			// Here the ref structs are written raw under General markers instead of through
			// SimpleStructSerializer. That is why they are read back with DeserializeAny further
			// down rather than with a marker check.
			remoteConnection.SerializeUnmanaged(ref arg2);
			control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeUnmanaged(ref arg3);
			control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeUnmanaged(ref arg4);
			control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeUnmanaged(ref arg5);
			control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeUnmanaged(ref arg6);
			// The three doubles are only sent; the response holds nothing for them.
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0301);
			remoteConnection.DeserializeAny(out int result);
			// The read order result, arg2, arg3 must match the order the receiver writes its
			// outputs.
			remoteConnection.DeserializeAny(out arg2);
			remoteConnection.DeserializeAny(out arg3);
			return result;
		}

		/// <summary>
		/// Writes five strings, an int, a struct and a callback object, in that order. The response
		/// carries only the result and the updated arg6.
		/// </summary>
		int ICDelegate.ExportModel(string arg0, string arg1, string arg2, string arg3, string arg4, int arg5, ref dotCreateTrimBimFromModel_t arg6, IProgressReportCallback arg7)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0302, _signature0302);
			FormatSpecifier control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg0);
			control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg1);
			control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg2);
			control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg3);
			control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg4);
			control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeUnmanaged(ref arg5);
			control = FormatSpecifier.SimpleStructure;
			remoteConnection.SerializeControlData(ref control);
			SimpleStructSerializer.Serialize(remoteConnection, in arg6);
			// The Reference marker tells the receiver that the next value is an object passed with
			// SerializeObject rather than a copied value.
			control = FormatSpecifier.Reference;
			remoteConnection.SerializeControlData(ref control);
			// arg7 is sent by ref but is not read back after the call, so the caller's reference
			// is left as it was.
			remoteConnection.SerializeObject(ref arg7);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0302);
			remoteConnection.DeserializeAny(out int result);
			// arg6 is the only argument read back. It follows the result and is checked for the
			// SimpleStructure marker first.
			remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStructure);
			SimpleStructSerializer.Deserialize(remoteConnection, out arg6);
			return result;
		}

		/// <summary>
		/// With no arguments, the request is just the header. The response still includes a header
		/// and the int result.
		/// </summary>
		int ICDelegate.ConvertReferenceModels()
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0303, _signature0303);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0303);
			remoteConnection.DeserializeAny(out int result);
			return result;
		}

		/// <summary>
		/// arg0 and arg1 are only sent. arg2 goes out through SimpleStructSerializer and is
		/// replaced by the struct in the response.
		/// </summary>
		int ICDelegate.CreateExportObjectList(string arg0, bool arg1, ref dotExportSelectionInfo_t arg2)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0304, _signature0304);
			FormatSpecifier control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg0);
			control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeUnmanaged(ref arg1);
			control = FormatSpecifier.SimpleStructure;
			remoteConnection.SerializeControlData(ref control);
			SimpleStructSerializer.Serialize(remoteConnection, in arg2);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0304);
			remoteConnection.DeserializeAny(out int result);
			remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStructure);
			SimpleStructSerializer.Deserialize(remoteConnection, out arg2);
			return result;
		}

		/// <summary>
		/// The single struct makes a round trip: it is written under a SimpleStructure marker and
		/// then overwritten with the struct returned after the result.
		/// </summary>
		int ICDelegate.ExportCreateIFC(ref dotCreateIFCFromModel_t arg0)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0305, _signature0305);
			FormatSpecifier control = FormatSpecifier.SimpleStructure;
			remoteConnection.SerializeControlData(ref control);
			SimpleStructSerializer.Serialize(remoteConnection, in arg0);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0305);
			remoteConnection.DeserializeAny(out int result);
			remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStructure);
			SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
			return result;
		}

		/// <summary>
		/// Sends two strings under String markers and reads back only the int result.
		/// </summary>
		int ICDelegate.ConvertIFC4toSemantic(string arg0, string arg1)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0306, _signature0306);
			FormatSpecifier control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg0);
			control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg1);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0306);
			remoteConnection.DeserializeAny(out int result);
			return result;
		}

		/// <summary>
		/// Follows the same single-struct round trip as ExportCreateIFC, using its own token and
		/// signature fields.
		/// </summary>
		int ICDelegate.ExportCreateRevit(ref dotCreateRevitFromModel_t arg0)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0307, _signature0307);
			FormatSpecifier control = FormatSpecifier.SimpleStructure;
			remoteConnection.SerializeControlData(ref control);
			SimpleStructSerializer.Serialize(remoteConnection, in arg0);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0307);
			remoteConnection.DeserializeAny(out int result);
			remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStructure);
			SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
			return result;
		}

		/// <summary>
		/// Another single-struct round trip. The caller's arg0 is replaced by the version the
		/// remote side returns.
		/// </summary>
		int ICDelegate.ExportCreateDgn(ref dotCreateDgnFromModel_t arg0)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0308, _signature0308);
			FormatSpecifier control = FormatSpecifier.SimpleStructure;
			remoteConnection.SerializeControlData(ref control);
			SimpleStructSerializer.Serialize(remoteConnection, in arg0);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0308);
			remoteConnection.DeserializeAny(out int result);
			remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStructure);
			SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
			return result;
		}

		/// <summary>
		/// Another single-struct round trip, using member token and signature 0309.
		/// </summary>
		int ICDelegate.ExportCreateDwg(ref dotCreateDwgFromModel_t arg0)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0309, _signature0309);
			FormatSpecifier control = FormatSpecifier.SimpleStructure;
			remoteConnection.SerializeControlData(ref control);
			SimpleStructSerializer.Serialize(remoteConnection, in arg0);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0309);
			remoteConnection.DeserializeAny(out int result);
			remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStructure);
			SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
			return result;
		}

		/// <summary>
		/// arg0 is passed by value, so it is written with SimpleStructSerializer but never read
		/// back. Only the ref arg1 and the result come back.
		/// </summary>
		int ICDelegate.GetDSTVCoordinateSystem(dotIdentifier_t arg0, ref dotCoordinateSystem_t arg1)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0310, _signature0310);
			FormatSpecifier control = FormatSpecifier.SimpleStructure;
			remoteConnection.SerializeControlData(ref control);
			SimpleStructSerializer.Serialize(remoteConnection, in arg0);
			control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			// arg1 is written raw under a General marker even though it is an output. Its incoming
			// contents are sent and then replaced.
			remoteConnection.SerializeUnmanaged(ref arg1);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0310);
			remoteConnection.DeserializeAny(out int result);
			// Because arg1 was sent under General, it is read with DeserializeAny and not with a
			// SimpleStructure check.
			remoteConnection.DeserializeAny(out arg1);
			return result;
		}

		/// <summary>
		/// Sends one string under a String marker and returns only the int the remote side reports.
		/// </summary>
		int ICDelegate.ExportRunMacro(string arg0)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0311, _signature0311);
			FormatSpecifier control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg0);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0311);
			remoteConnection.DeserializeAny(out int result);
			return result;
		}

		/// <summary>
		/// Header-only request; the result is the only data in the response.
		/// </summary>
		int ICDelegate.IsMacroRunning()
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0312, _signature0312);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0312);
			remoteConnection.DeserializeAny(out int result);
			return result;
		}

		/// <summary>
		/// Single-struct round trip: arg0 is written under a SimpleStructure marker and replaced by
		/// the returned struct.
		/// </summary>
		int ICDelegate.ExportSaveAsWebModel(ref dotSaveAsWebModel_t arg0)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0313, _signature0313);
			FormatSpecifier control = FormatSpecifier.SimpleStructure;
			remoteConnection.SerializeControlData(ref control);
			SimpleStructSerializer.Serialize(remoteConnection, in arg0);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0313);
			remoteConnection.DeserializeAny(out int result);
			remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStructure);
			SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
			return result;
		}

		/// <summary>
		/// Both ints are written under General markers. Only arg1 is read back, after the result,
		/// so arg0 is input only.
		/// </summary>
		int ICDelegate.ExportConvertPartToItem(int arg0, ref int arg1)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0314, _signature0314);
			FormatSpecifier control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeUnmanaged(ref arg0);
			control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeUnmanaged(ref arg1);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0314);
			remoteConnection.DeserializeAny(out int result);
			remoteConnection.DeserializeAny(out arg1);
			return result;
		}

		/// <summary>
		/// The ref string goes out under a String marker and is replaced by the string in the
		/// response.
		/// </summary>
		int ICDelegate.ExportCreateShapeFromGeometry(int arg0, ref string arg1)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0315, _signature0315);
			FormatSpecifier control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeUnmanaged(ref arg0);
			control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg1);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0315);
			remoteConnection.DeserializeAny(out int result);
			// The response string is read only after its String marker is checked, the same way
			// returned structs are handled.
			remoteConnection.DeserializeSpecialExpected(FormatSpecifier.String);
			remoteConnection.DeserializeString(out arg1);
			return result;
		}

		/// <summary>
		/// Single-struct round trip: arg0 is sent and then overwritten with the struct that follows
		/// the result.
		/// </summary>
		int ICDelegate.ExportManipulateObject(ref dotManipulateObject_t arg0)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0316, _signature0316);
			FormatSpecifier control = FormatSpecifier.SimpleStructure;
			remoteConnection.SerializeControlData(ref control);
			SimpleStructSerializer.Serialize(remoteConnection, in arg0);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0316);
			remoteConnection.DeserializeAny(out int result);
			remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStructure);
			SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
			return result;
		}

		/// <summary>
		/// arg0 is sent raw under General and read back with DeserializeAny. The string arg1 is
		/// only sent.
		/// </summary>
		int ICDelegate.ExportObjectsMatchToFilter(ref dotClientId_t arg0, string arg1)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0317, _signature0317);
			FormatSpecifier control = FormatSpecifier.General;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeUnmanaged(ref arg0);
			control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg1);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0317);
			remoteConnection.DeserializeAny(out int result);
			remoteConnection.DeserializeAny(out arg0);
			return result;
		}

		/// <summary>
		/// arg0 uses SimpleStructSerializer in both directions, with a marker check on return. The
		/// string arg1 is input only.
		/// </summary>
		int ICDelegate.ExportObjectMatchesToFilter(ref dotIdentifier_t arg0, string arg1)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0318, _signature0318);
			FormatSpecifier control = FormatSpecifier.SimpleStructure;
			remoteConnection.SerializeControlData(ref control);
			SimpleStructSerializer.Serialize(remoteConnection, in arg0);
			control = FormatSpecifier.String;
			remoteConnection.SerializeControlData(ref control);
			remoteConnection.SerializeString(arg1);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0318);
			remoteConnection.DeserializeAny(out int result);
			remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStructure);
			SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
			return result;
		}

		/// <summary>
		/// Header-only request that returns just the int result.
		/// </summary>
		int ICDelegate.ExportInitFilterCache()
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0319, _signature0319);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0319);
			remoteConnection.DeserializeAny(out int result);
			return result;
		}

		/// <summary>
		/// Same header-only request and response shape as ExportInitFilterCache, using member token
		/// and signature 0320.
		/// </summary>
		int ICDelegate.ExportClearFilterCache()
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0320, _signature0320);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0320);
			remoteConnection.DeserializeAny(out int result);
			return result;
		}

		/// <summary>
		/// Single-struct round trip: arg0 is sent under a SimpleStructure marker and then replaced
		/// by the struct returned after the result.
		/// </summary>
		int ICDelegate.ExportProgressBarOperation(ref dotProgressBar_t arg0)
		{
			using IRemoteConnection remoteConnection = NewCommand(CommandType.RequestResponse);
			InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0321, _signature0321);
			FormatSpecifier control = FormatSpecifier.SimpleStructure;
			remoteConnection.SerializeControlData(ref control);
			SimpleStructSerializer.Serialize(remoteConnection, in arg0);
			remoteConnection.Flush();
			InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0321);
			remoteConnection.DeserializeAny(out int result);
			remoteConnection.DeserializeSpecialExpected(FormatSpecifier.SimpleStructure);
			SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
			return result;
		}
	}
}
