/*
 * Forwards calls made through the ICDelegate interface to a remote object, one remote invoke
 * command per method. Each method opens an Invoke command and writes a header naming this proxy's
 * ObjectId with that method's member token and signature. It then writes its arguments, each
 * behind a format marker, flushes, and reads the reply. The reply is read as a header, then the
 * return value, then new values for every ref argument in the order they were sent. The member
 * token fields are shared state: each reply header overwrites the token that the next call of the
 * same method will send.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
	internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
	{
		/// <summary>
		/// Sends a component struct, two object lists and a flag. It receives the return value plus
		/// replacements for the struct and both lists; the flag goes one way only because it is
		/// passed by value.
		/// </summary>
		bool ICDelegate.ExportComponentGetAppliedAttributes(ref dotBaseComponent_t arg0, ref System.Collections.Generic.List<System.Object> arg1, ref System.Collections.Generic.List<System.Object> arg2, bool arg3)
		{
			// The using block disposes the connection on every exit, including a throw during
			// writing or reading. Ref arguments are assigned as they are read, so a throw part-way
			// through the reply can leave earlier ref arguments already replaced.
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				// The header names the remote target by ObjectId and the member by token and
				// signature. The token written here is whatever the previous reply for this member
				// stored.
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0070, _signature0070);

				// Each argument is preceded by a marker that names its encoding. Simple structs go
				// through SimpleStructSerializer, lists and other collections through
				// SerializeObject, and primitives and some structs through SerializeUnmanaged.
				// Reordering these writes or changing a marker puts the stream out of step with
				// what the remote side reads.
				conn.SerializeControlData(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Serialize(conn, arg0);
				conn.SerializeControlData(FormatSpecifier.BeginObject);
				conn.SerializeObject(ref arg1);
				conn.SerializeControlData(FormatSpecifier.BeginObject);
				conn.SerializeObject(ref arg2);
				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg3);
				// Flush marks the end of the request: everything written before it is the whole
				// request, and reading the reply starts only after it.
				conn.Flush();

				// Reading the reply header overwrites _memberToken0070, so the token sent by the
				// next request for this member comes from the reply.
				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0070);
				bool returnValue;
				// The return value comes first in the reply, ahead of every ref argument.
				conn.DeserializeAny(out returnValue);
				// Simple structs in the reply have their BeginSimpleStruct marker consumed by
				// DeserializeSpecialExpected before decoding. The lists and primitives are read
				// with DeserializeAny and have no such explicit marker step.
				conn.DeserializeSpecialExpected(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Deserialize(conn, out arg0);
				// arg1 and arg2 are assigned whatever list instances the reply yields, which
				// replaces the caller's references instead of filling the lists the caller passed
				// in.
				conn.DeserializeAny(out arg1);
				conn.DeserializeAny(out arg2);

				return returnValue;
			}
		}

		/// <summary>
		/// Has the same wire layout as the attribute getter above, with its own token and
		/// signature. The struct, two lists and a by-value flag go out; the return value, struct
		/// and both lists come back.
		/// </summary>
		bool ICDelegate.ExportComponentSetAppliedAttributes(ref dotBaseComponent_t arg0, ref System.Collections.Generic.List<System.Object> arg1, ref System.Collections.Generic.List<System.Object> arg2, bool arg3)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0071, _signature0071);

				conn.SerializeControlData(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Serialize(conn, arg0);
				conn.SerializeControlData(FormatSpecifier.BeginObject);
				conn.SerializeObject(ref arg1);
				conn.SerializeControlData(FormatSpecifier.BeginObject);
				conn.SerializeObject(ref arg2);
				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg3);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0071);
				bool returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeSpecialExpected(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Deserialize(conn, out arg0);
				conn.DeserializeAny(out arg1);
				conn.DeserializeAny(out arg2);

				return returnValue;
			}
		}

		/// <summary>
		/// Sends a component struct and a list of strings, and gets back the return value, the
		/// struct and a replacement string list.
		/// </summary>
		bool ICDelegate.ExportComponentDeleteAttributes(ref dotBaseComponent_t arg0, ref System.Collections.Generic.List<System.String> arg1)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0072, _signature0072);

				conn.SerializeControlData(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Serialize(conn, arg0);
				conn.SerializeControlData(FormatSpecifier.BeginObject);
				conn.SerializeObject(ref arg1);
				conn.Flush();

				// As in the methods above, the header read stores the token from the reply in
				// _memberToken0072 before the body is read.
				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0072);
				bool returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeSpecialExpected(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Deserialize(conn, out arg0);
				conn.DeserializeAny(out arg1);

				return returnValue;
			}
		}

		/// <summary>
		/// Unlike the component methods, the polymesh structs here are written with BeginUnmanaged
		/// and SerializeUnmanaged. They are read back with DeserializeAny, with no simple-struct
		/// marker step.
		/// </summary>
		bool ICDelegate.ExportValidatePolymesh(System.Int32 arg0, ref dotPolymesh_t arg1, ref dotPolymeshValidateInvalidInfo_t arg2)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0073, _signature0073);

				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				// arg0 is passed by value, so it is sent but never read back; only arg1 and arg2
				// are replaced from the reply.
				conn.SerializeUnmanaged(ref arg0);
				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg1);
				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg2);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0073);
				bool returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeAny(out arg1);
				conn.DeserializeAny(out arg2);

				return returnValue;
			}
		}

		/// <summary>
		/// Both polymesh arguments travel in both directions. For example, the request carries
		/// header, arg0, arg1; the reply carries header, return value, new arg0, new arg1, and they
		/// are assigned in that order.
		/// </summary>
		bool ICDelegate.ExportGetSolidBrep(ref dotPolymesh_t arg0, ref dotPolymesh_t arg1)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0074, _signature0074);

				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg0);
				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg1);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0074);
				bool returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeAny(out arg0);
				conn.DeserializeAny(out arg1);

				return returnValue;
			}
		}

		/// <summary>
		/// Round-trips a single polymesh object struct and returns the integer from the reply.
		/// </summary>
		int ICDelegate.ExportCreatePourBreak(ref dotPolymeshObject_t arg0)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0075, _signature0075);

				conn.SerializeControlData(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Serialize(conn, arg0);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0075);
				int returnValue;
				conn.DeserializeAny(out returnValue);
				// The marker is consumed before SimpleStructSerializer decodes the struct that
				// replaces arg0, the same pattern as the attribute methods.
				conn.DeserializeSpecialExpected(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Deserialize(conn, out arg0);

				return returnValue;
			}
		}

		/// <summary>
		/// The integer arg0 goes out first as an unmanaged value, then the struct. Only the struct
		/// comes back, after the return value.
		/// </summary>
		int ICDelegate.ExportSplitPart(System.Int32 arg0, ref dotPolymeshObject_t arg1)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0076, _signature0076);

				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg0);
				conn.SerializeControlData(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Serialize(conn, arg1);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0076);
				int returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeSpecialExpected(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Deserialize(conn, out arg1);

				return returnValue;
			}
		}

		/// <summary>
		/// arg0 is input only. arg1 is sent with its current value and then overwritten by the
		/// value in the reply, so after the call the caller holds the remote side's value in arg1.
		/// </summary>
		int ICDelegate.ExportGetFatherComponent(System.Int32 arg0, ref System.Int32 arg1)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0077, _signature0077);

				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg0);
				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg1);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0077);
				int returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeAny(out arg1);

				return returnValue;
			}
		}

		/// <summary>
		/// The three integers are input only. The three points are sent as unmanaged values and
		/// read back as arg3, arg4, arg5 after the return value.
		/// </summary>
		int ICDelegate.ExportGetPolybeamCoordinateSystem(System.Int32 arg0, System.Int32 arg1, System.Int32 arg2, ref GarlaDor.Internal.dotPoint_t arg3, ref GarlaDor.Internal.dotPoint_t arg4, ref GarlaDor.Internal.dotPoint_t arg5)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0078, _signature0078);

				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg0);
				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg1);
				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg2);
				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg3);
				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg4);
				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg5);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0078);
				int returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeAny(out arg3);
				conn.DeserializeAny(out arg4);
				conn.DeserializeAny(out arg5);

				return returnValue;
			}
		}

		/// <summary>
		/// Both lists are sent and then replaced from the reply, arg0 before arg1.
		/// </summary>
		int ICDelegate.ExportCalculateContourPolygon(ref System.Collections.Generic.List<dotContourPoint_t> arg0, ref System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t> arg1)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0079, _signature0079);

				conn.SerializeControlData(FormatSpecifier.BeginObject);
				conn.SerializeObject(ref arg0);
				conn.SerializeControlData(FormatSpecifier.BeginObject);
				conn.SerializeObject(ref arg1);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0079);
				int returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeAny(out arg0);
				conn.DeserializeAny(out arg1);

				return returnValue;
			}
		}

		/// <summary>
		/// Round-trips a part line struct: it is sent behind a simple-struct marker, and after the
		/// return value the struct from the reply replaces arg0.
		/// </summary>
		int ICDelegate.ExportGetPartLine(ref dotPartLine_t arg0)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0080, _signature0080);

				conn.SerializeControlData(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Serialize(conn, arg0);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0080);
				int returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeSpecialExpected(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Deserialize(conn, out arg0);

				return returnValue;
			}
		}

		/// <summary>
		/// Same single-struct round trip as ExportGetPartLine, with a part struct and member token
		/// 0081.
		/// </summary>
		int ICDelegate.ExportSelectPartWithGeometryTree(ref dotPart_t arg0)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0081, _signature0081);

				conn.SerializeControlData(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Serialize(conn, arg0);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0081);
				int returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeSpecialExpected(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Deserialize(conn, out arg0);

				return returnValue;
			}
		}

		/// <summary>
		/// Sends the part struct followed by a contour point list. The reply gives the return
		/// value, then the struct behind its marker, then the list.
		/// </summary>
		int ICDelegate.ExportSelectPart(ref dotPart_t arg0, ref System.Collections.Generic.List<dotContourPoint_t> arg1)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0082, _signature0082);

				conn.SerializeControlData(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Serialize(conn, arg0);
				conn.SerializeControlData(FormatSpecifier.BeginObject);
				conn.SerializeObject(ref arg1);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0082);
				int returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeSpecialExpected(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Deserialize(conn, out arg0);
				conn.DeserializeAny(out arg1);

				return returnValue;
			}
		}

		/// <summary>
		/// The nested list of polycurve point lists goes through SerializeObject as one object. The
		/// integer arg2 is a ref value, so unlike the by-value flags earlier it is read back after
		/// the list.
		/// </summary>
		int ICDelegate.ExportSelectLoftedPlate(ref dotPart_t arg0, ref System.Collections.Generic.List<System.Collections.Generic.List<dotPolycurvePoint_t>> arg1, ref System.Int32 arg2)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0083, _signature0083);

				conn.SerializeControlData(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Serialize(conn, arg0);
				conn.SerializeControlData(FormatSpecifier.BeginObject);
				conn.SerializeObject(ref arg1);
				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg2);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0083);
				int returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeSpecialExpected(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Deserialize(conn, out arg0);
				conn.DeserializeAny(out arg1);
				conn.DeserializeAny(out arg2);

				return returnValue;
			}
		}

		/// <summary>
		/// Round-trips one profile struct. ExportParseProfile below has the same layout and differs
		/// only in token and signature.
		/// </summary>
		int ICDelegate.ExportFormatProfile(ref dotProfile_t arg0)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0084, _signature0084);

				conn.SerializeControlData(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Serialize(conn, arg0);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0084);
				int returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeSpecialExpected(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Deserialize(conn, out arg0);

				return returnValue;
			}
		}

		/// <summary>
		/// Uses _memberToken0085 and _signature0085. Because it shares its layout with
		/// ExportFormatProfile, only these two fields tell the two remote members apart in the
		/// request.
		/// </summary>
		int ICDelegate.ExportParseProfile(ref dotProfile_t arg0)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0085, _signature0085);

				conn.SerializeControlData(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Serialize(conn, arg0);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0085);
				int returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeSpecialExpected(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Deserialize(conn, out arg0);

				return returnValue;
			}
		}

		/// <summary>
		/// This is the longest round trip here. Two doubles, a bolt group struct, two double lists
		/// and a non-generic ArrayList are sent, and all six are read back after the return value
		/// in the same order.
		/// </summary>
		int ICDelegate.ExportSelectBoltGroup(ref System.Double arg0, ref System.Double arg1, ref dotBoltGroup_t arg2, ref System.Collections.Generic.List<System.Double> arg3, ref System.Collections.Generic.List<System.Double> arg4, ref System.Collections.ArrayList arg5)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0086, _signature0086);

				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg0);
				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg1);
				conn.SerializeControlData(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Serialize(conn, arg2);
				conn.SerializeControlData(FormatSpecifier.BeginObject);
				conn.SerializeObject(ref arg3);
				conn.SerializeControlData(FormatSpecifier.BeginObject);
				conn.SerializeObject(ref arg4);
				conn.SerializeControlData(FormatSpecifier.BeginObject);
				conn.SerializeObject(ref arg5);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0086);
				int returnValue;
				conn.DeserializeAny(out returnValue);
				conn.DeserializeAny(out arg0);
				conn.DeserializeAny(out arg1);
				// Only the struct in the middle of the reply has its marker consumed explicitly;
				// the doubles before it and the collections after it are read with DeserializeAny.
				conn.DeserializeSpecialExpected(FormatSpecifier.BeginSimpleStruct);
				SimpleStructSerializer.Deserialize(conn, out arg2);
				conn.DeserializeAny(out arg3);
				conn.DeserializeAny(out arg4);
				conn.DeserializeAny(out arg5);

				return returnValue;
			}
		}

		/// <summary>
		/// The dictionary is passed by value and the reply yields only the return value, so nothing
		/// from the response is read back into arg1 here.
		/// </summary>
		int ICDelegate.ExportGetBoltedPartsHoleElevations(System.Int32 arg0, System.Collections.Generic.Dictionary<System.Int32, System.Tuple<System.Double, System.Double>> arg1)
		{
			using (IRemoteConnection conn = NewCommand(CommandType.Invoke))
			{
				InvokeMemberRequest.SerializeHeader(conn,
					this.ObjectId, _memberToken0087, _signature0087);

				conn.SerializeControlData(FormatSpecifier.BeginUnmanaged);
				conn.SerializeUnmanaged(ref arg0);
				conn.SerializeControlData(FormatSpecifier.BeginObject);
				// SerializeObject takes arg1 by ref, but that only reaches this method's
				// parameter, not the caller's variable.
				conn.SerializeObject(ref arg1);
				conn.Flush();

				InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0087);
				int returnValue;
				conn.DeserializeAny(out returnValue);

				return returnValue;
			}
		}
	}
}
