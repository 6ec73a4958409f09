/*
 * Forwards a set of ICDelegate select, modify and query calls to a remote object by marshalling
 * their arguments over a Brimeto remoting connection. Every method makes the same round trip. It
 * opens a function command and writes a request header naming ObjectId with that member's token
 * and signature. It writes each argument after a format marker and flushes, then reads the
 * response header, the int result and the new values of the ref arguments in the order they were
 * sent. The response header writes back into each member's token field, so the token a method
 * sends comes from its previous response. Compiler warning 1591, about public members without XML
 * documentation, is switched off for the file.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using System.Runtime.CompilerServices;
	
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

using PrivateIremote = Brimeto.Remoting.IRemoteConnection;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies {
	internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate {
		/// <summary>
		/// Sends one dotTaskDependency_t and replaces the caller's copy with the struct read back
		/// after the call; the remote int result is returned as is.
		/// </summary>
		int ICDelegate.ExportSelectTaskDependency(ref dotTaskDependency_t arg0) {
			// The using block disposes the connection on every exit, so Dispose still runs when a
			// serializer or a response check throws partway through.
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				// The header ties the request to this proxy's ObjectId and to this member through
				// its token and signature pair; each method uses its own numbered pair.
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0111), (_signature0111));
				// Each value is written after a control marker naming its format, and the reply is
				// read back in the same order, so adding or reordering arguments changes both
				// halves of the method.
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				// Reading starts only after Flush, so the whole request is handed to the
				// connection before any response data is expected.
				connection.Flush();

				// The out parameter stores the token from the response header into the field,
				// replacing the value sent in this request.
				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0111);
				
				int result;
				// The int result is read before any ref argument, because the values follow the
				// same order the request wrote them in.
				connection.DeserializeAny(out result);
				// The SimpleStruct marker is checked before the struct body is read, so a reply
				// with a different format at this point fails here instead of being read as struct
				// data.
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Same round trip as the task dependency export, carrying one dotTaskWorktype_t with the
		/// next token and signature pair.
		/// </summary>
		int ICDelegate.ExportSelectTaskWorktype(ref dotTaskWorktype_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0112), (_signature0112));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0112);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Sends two structs, common attributes then class attributes, each with its own marker,
		/// and reads both back in that order after the result.
		/// </summary>
		int ICDelegate.ExportSelectLoad(ref dotLoadCommonAttributes_t arg0, ref dotLoadClassAttributes_t arg1) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0113), (_signature0113));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg1);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0113);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				// arg0 is read back first, matching its write order; swapping these two reads
				// would fill each struct with the other's bytes.
				SimpleStructSerializer.Deserialize(connection, out arg0);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg1);

				return result;
			}
		}

		/// <summary>
		/// Round trip for a single dotLoadGroup_t: written as a simple struct, then replaced by the
		/// returned struct.
		/// </summary>
		int ICDelegate.ExportSelectLoadGroup(ref dotLoadGroup_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0114), (_signature0114));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0114);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Round trip for a single dotAssembly_t, returning the remote int result.
		/// </summary>
		int ICDelegate.ExportSelectAssembly(ref dotAssembly_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0115), (_signature0115));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0115);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Round trip for one dotBaseComponent_t, following the same single-struct pattern.
		/// </summary>
		int ICDelegate.ExportSelectComponent(ref dotBaseComponent_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0116), (_signature0116));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0116);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Round trip for one dotPourObject_t, replacing the caller's struct with the returned one.
		/// </summary>
		int ICDelegate.ExportSelectPourObject(ref dotPourObject_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0117), (_signature0117));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0117);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Sends a dotPolymeshObject_t under the select-pour-break member; the modify variant below
		/// takes the same struct type and differs only in its token and signature pair.
		/// </summary>
		int ICDelegate.ExportSelectPourBreak(ref dotPolymeshObject_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0118), (_signature0118));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0118);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Round trip for one dotPourUnit_t.
		/// </summary>
		int ICDelegate.ExportSelectPourUnit(ref dotPourUnit_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0119), (_signature0119));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0119);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Sends a dotPolymeshObject_t under the modify-pour-break member and reads back the
		/// updated struct.
		/// </summary>
		int ICDelegate.ExportModifyPourBreak(ref dotPolymeshObject_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0120), (_signature0120));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0120);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Sends a part struct plus a list of contour points; both come back by ref after the
		/// result.
		/// </summary>
		int ICDelegate.ExportModifyPart(ref dotPart_t arg0, ref List<dotContourPoint_t> arg1) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0121), (_signature0121));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				// The list goes as an object under the Class marker, unlike the struct, which
				// SimpleStructSerializer writes field by field.
				connection.SerializeControlData(FormatSpecifier.Class);
				connection.SerializeObject(ref arg1);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0121);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				// The list is read back through DeserializeAny with no separate marker check, so
				// arg1 is reassigned to whatever list the reply carries.
				connection.DeserializeAny(out arg1);

				return result;
			}
		}

		/// <summary>
		/// Sends a part, a nested list of polycurve point lists and an int, in that order; only the
		/// part and the nested list are read back.
		/// </summary>
		int ICDelegate.ExportModifyLoftedPlate(ref dotPart_t arg0, ref List<List<dotPolycurvePoint_t>> arg1, int arg2) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0122), (_signature0122));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.SerializeControlData(FormatSpecifier.Class);
				connection.SerializeObject(ref arg1);
				// arg2 is passed by value, so it is written as an Unmanaged value and never read
				// back; the reply holds only the result, arg0 and arg1.
				connection.SerializeControlData(FormatSpecifier.Unmanaged);
				connection.SerializeUnmanaged(ref arg2);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0122);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				connection.DeserializeAny(out arg1);

				return result;
			}
		}

		/// <summary>
		/// Round trip for a single dotPart_t, with no point list attached.
		/// </summary>
		int ICDelegate.ExportModifyPartWithGeometryTree(ref dotPart_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0123), (_signature0123));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0123);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Sends two doubles, then a bolt group struct and two lists of doubles; the doubles are by
		/// value and are not read back.
		/// </summary>
		int ICDelegate.ExportModifyBoltGroup(double arg0, double arg1, ref dotBoltGroup_t arg2, ref List<double> arg3, ref List<double> arg4) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0124), (_signature0124));
				// Both doubles are written before the struct, so the request order is arg0, arg1,
				// arg2, arg3, arg4, matching the parameter list.
				connection.SerializeControlData(FormatSpecifier.Unmanaged);
				connection.SerializeUnmanaged(ref arg0);
				connection.SerializeControlData(FormatSpecifier.Unmanaged);
				connection.SerializeUnmanaged(ref arg1);
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg2);
				connection.SerializeControlData(FormatSpecifier.Class);
				connection.SerializeObject(ref arg3);
				connection.SerializeControlData(FormatSpecifier.Class);
				connection.SerializeObject(ref arg4);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0124);
				
				int result;
				// After the result, the reply supplies arg2, arg3 and arg4 in that order; arg0 and
				// arg1 have no slot in the response.
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg2);
				connection.DeserializeAny(out arg3);
				connection.DeserializeAny(out arg4);

				return result;
			}
		}

		/// <summary>
		/// Round trip for one dotBooleanPart_t.
		/// </summary>
		int ICDelegate.ExportModifyBooleanPart(ref dotBooleanPart_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0125), (_signature0125));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0125);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Sends a dotUseTql_t with the same marshalling as the export calls and replaces the
		/// caller's struct with the one read back, returning the remote int.
		/// </summary>
		int ICDelegate.RunTqlQuery(ref dotUseTql_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0126), (_signature0126));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0126);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Round trip for one dotFittingOrCutPlane_t.
		/// </summary>
		int ICDelegate.ExportModifyFittingOrCutPlane(ref dotFittingOrCutPlane_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0127), (_signature0127));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0127);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Round trip for one dotEdgeChamfer_t.
		/// </summary>
		int ICDelegate.ExportModifyEdgeChamfer(ref dotEdgeChamfer_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0128), (_signature0128));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0128);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Same layout as the part-with-contour call: a surface treatment struct plus a contour
		/// point list, both returned by ref.
		/// </summary>
		int ICDelegate.ExportModifySurfaceTreatment(ref dotSurfaceTreatment_t arg0, ref List<dotContourPoint_t> arg1) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0129), (_signature0129));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.SerializeControlData(FormatSpecifier.Class);
				connection.SerializeObject(ref arg1);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0129);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				// The contour list is read last, after the struct, mirroring the request order.
				connection.DeserializeAny(out arg1);

				return result;
			}
		}

		/// <summary>
		/// Round trip for one dotWeld_t.
		/// </summary>
		int ICDelegate.ExportModifyWeld(ref dotWeld_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0130), (_signature0130));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0130);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Round trip for one dotSingleRebar_t.
		/// </summary>
		int ICDelegate.ExportModifySingleRebar(ref dotSingleRebar_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0131), (_signature0131));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0131);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Round trip for one dotRebarGroup_t.
		/// </summary>
		int ICDelegate.ExportModifyRebarGroup(ref dotRebarGroup_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0132), (_signature0132));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0132);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Round trip for one dotRebarMesh_t, the last member in this part of the class, using the
		/// next token and signature pair after the rebar group call.
		/// </summary>
		int ICDelegate.ExportModifyRebarMesh(ref dotRebarMesh_t arg0) {
			using (PrivateIremote connection = NewCommand(CommandType.Function)) {
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, (_memberToken0133), (_signature0133));
				connection.SerializeControlData(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0133);
				
				int result;
				connection.DeserializeAny(out result);
				connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(connection, out arg0);

				return result;
			}
		}
	}
}
