/*
 * Forwards the calls of the ICDelegate interface, as implemented here, to a remote object and
 * returns the remote results to the local caller. Every method follows one sequence. It opens a
 * fresh invoke-member command and writes a header naming this proxy's object id and that member's
 * token and signature. It then writes a marker and the single argument in one of three encodings,
 * flushes, and reads the reply in a fixed order: header, return value, then the updated argument
 * for ref parameters. Each reply header overwrites the member-token field used in the request, so
 * the next call to the same member sends whatever token the last reply carried.
 */
namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
	using Brimeto.Remoting;
	using Brimeto.Remoting.Channels;
	using Brimeto.Remoting.Channels.Messages;
	using Brimeto.Remoting.Proxies;

	internal partial class ICDelegateRemotingProxy: RemotingProxy, ICDelegate
	{
		/// <summary>
		/// Forwards a ref struct in the SpecialByRef encoding. The struct goes out through
		/// SimpleStructSerializer, and the remote side's copy comes back through the same
		/// serializer to replace the caller's value. The caller therefore sees any changes the
		/// remote member made, alongside the returned ReturnValuesEnum.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportTextFileAttributesHandler(ref dotGrTextFileAttributes_t arg0)
		{
			// Each call opens its own command connection, and the using block disposes it even
			// when a write or read throws. No connection state carries over from one call to the
			// next.
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				// The object id selects the remote instance. The member token and signature pair
				// is what distinguishes this member from the other members of the interface.
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0051, _signature0051);
				FormatSpecifier specifier = FormatSpecifier.SpecialByRef;
				// The marker is written ahead of the argument, and the reply repeats it before the
				// returned struct. The marker and the encoding used for arg0 must agree.
				connection.SerializeControlData(ref specifier);
				SimpleStructSerializer.Serialize(connection, arg0);
				// The whole request, meaning header, marker and argument, is written before this
				// flush, and no part of the reply is read until after it.
				connection.Flush();

				// Passing the field as out means the reply header replaces the stored token for
				// this member. The replacement takes effect on the next
				// ExportTextFileAttributesHandler call.
				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0051);
				ReturnValuesEnum ret;
				// The reply carries the return value before the updated argument. Reading them in
				// the opposite order would misinterpret the stream.
				connection.DeserializeAny(out ret);
				// Consumes the SpecialByRef marker that sits between the return value and the
				// struct, so the deserializer below starts at the struct data.
				connection.DeserializeSpecialExpected(FormatSpecifier.SpecialByRef);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// Same SpecialByRef round trip as the text-file attributes handler, with its own token and
		/// signature pair. The dotGrLink_t passed in is replaced by the struct read from the reply.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportLinkHandler(ref dotGrLink_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0052, _signature0052);
				FormatSpecifier specifier = FormatSpecifier.SpecialByRef;
				connection.SerializeControlData(ref specifier);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0052);
				ReturnValuesEnum ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeSpecialExpected(FormatSpecifier.SpecialByRef);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// SpecialByRef round trip for link attributes. It returns ReturnValuesEnum, and arg0 is
		/// overwritten with the reply's copy.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportLinkAttributesHandler(ref dotGrLinkAttributes_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0053, _signature0053);
				FormatSpecifier specifier = FormatSpecifier.SpecialByRef;
				connection.SerializeControlData(ref specifier);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0053);
				ReturnValuesEnum ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeSpecialExpected(FormatSpecifier.SpecialByRef);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// Uses the ReferenceType encoding instead of the struct serializer. The argument goes out
		/// through SerializeObject with no separate marker on the reply, and it is read back with
		/// DeserializeAny after the int result.
		/// </summary>
		int ICDelegate.ExportGridHandler(ref dotGrGrid_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0054, _signature0054);
				FormatSpecifier specifier = FormatSpecifier.ReferenceType;
				// The ReferenceType marker announces that arg0 follows as an object written by
				// SerializeObject, not as a SimpleStructSerializer payload.
				connection.SerializeControlData(ref specifier);
				connection.SerializeObject(ref arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0054);
				int ret;
				connection.DeserializeAny(out ret);
				// Replaces the caller's grid with the value read from the reply. The reply has no
				// SpecialByRef marker here, so no marker check comes before this read.
				connection.DeserializeAny(out arg0, null);
				return ret;
			}
		}

		/// <summary>
		/// Despite sharing the grid family with the method above, this method sends its attributes
		/// struct in the SpecialByRef encoding and returns an int. The two grid methods therefore
		/// differ in both the wire encoding and the result type.
		/// </summary>
		int ICDelegate.ExportGridAttributesHandler(ref dotGrGridAttributes_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0055, _signature0055);
				FormatSpecifier specifier = FormatSpecifier.SpecialByRef;
				connection.SerializeControlData(ref specifier);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0055);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeSpecialExpected(FormatSpecifier.SpecialByRef);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// ReferenceType round trip for a grid line, the same shape as ExportGridHandler but with
		/// token 0056.
		/// </summary>
		int ICDelegate.ExportGridLineHandler(ref dotGrGridLine_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0056, _signature0056);
				FormatSpecifier specifier = FormatSpecifier.ReferenceType;
				connection.SerializeControlData(ref specifier);
				connection.SerializeObject(ref arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0056);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeAny(out arg0, null);
				return ret;
			}
		}

		/// <summary>
		/// SpecialByRef round trip for grid line attributes, mirroring ExportGridAttributesHandler
		/// with token 0057.
		/// </summary>
		int ICDelegate.ExportGridLineAttributesHandler(ref dotGrGridLineAttributes_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0057, _signature0057);
				FormatSpecifier specifier = FormatSpecifier.SpecialByRef;
				connection.SerializeControlData(ref specifier);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0057);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeSpecialExpected(FormatSpecifier.SpecialByRef);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// Takes the drawing attributes struct, not a handler struct, and uses the SpecialByRef
		/// encoding with a ReturnValuesEnum result.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportDrawingHandler(ref dotGrDrawingAttributes_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0058, _signature0058);
				FormatSpecifier specifier = FormatSpecifier.SpecialByRef;
				connection.SerializeControlData(ref specifier);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0058);
				ReturnValuesEnum ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeSpecialExpected(FormatSpecifier.SpecialByRef);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// Uses the SpecialByValue encoding. arg0 is written raw with SerializeUnmanaged, and the
		/// reply returns it through DeserializeAny with neither a marker check nor the struct
		/// serializer.
		/// </summary>
		int ICDelegate.ExportDrawingHandlerHandler(ref dotGrDrawingHandler_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0059, _signature0059);
				FormatSpecifier specifier = FormatSpecifier.SpecialByValue;
				connection.SerializeControlData(ref specifier);
				// SerializeUnmanaged takes the struct by ref but only writes it. The caller's
				// value changes only at the DeserializeAny below.
				connection.SerializeUnmanaged(ref arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0059);
				int ret;
				connection.DeserializeAny(out ret);
				// Overwrites the caller's handler struct with the copy from the reply, read
				// directly after the int result.
				connection.DeserializeAny(out arg0);
				return ret;
			}
		}

		/// <summary>
		/// The only method here whose argument is not ref. The client id is sent once, and nothing
		/// is read back except the int result.
		/// </summary>
		int ICDelegate.ExportGetIdsForDrawingsNeedingNumbering(dotClientId_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0060, _signature0060);
				FormatSpecifier specifier = FormatSpecifier.SpecialByValue;
				connection.SerializeControlData(ref specifier);
				// The ref on this call refers to the local copy of arg0, so nothing the serializer
				// could do here reaches the caller's variable.
				connection.SerializeUnmanaged(ref arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0060);
				int ret;
				// The reply is read only up to the return value. The reply header and the result
				// are the only values consumed before the connection is disposed.
				connection.DeserializeAny(out ret);
				return ret;
			}
		}

		/// <summary>
		/// SpecialByRef round trip for the layout handler struct with token 0061. The int result
		/// and the updated struct both come from the one reply.
		/// </summary>
		int ICDelegate.ExportLayoutHandler(ref dotGrLayoutHandler_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0061, _signature0061);
				FormatSpecifier specifier = FormatSpecifier.SpecialByRef;
				connection.SerializeControlData(ref specifier);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0061);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeSpecialExpected(FormatSpecifier.SpecialByRef);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// SpecialByRef round trip, token 0062. The reply order is result, marker, struct, as in
		/// the other struct-serializer methods.
		/// </summary>
		int ICDelegate.ExportMarkLearningHandler(ref dotGrMarkLearningHandler_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0062, _signature0062);
				FormatSpecifier specifier = FormatSpecifier.SpecialByRef;
				connection.SerializeControlData(ref specifier);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0062);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeSpecialExpected(FormatSpecifier.SpecialByRef);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// SpecialByRef round trip for the mark listing handler, token 0063.
		/// </summary>
		int ICDelegate.ExportMarkListingHandler(ref dotGrMarkListingHandler_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0063, _signature0063);
				FormatSpecifier specifier = FormatSpecifier.SpecialByRef;
				connection.SerializeControlData(ref specifier);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0063);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeSpecialExpected(FormatSpecifier.SpecialByRef);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// ReferenceType round trip for the operation handler, token 0064. The returned object
		/// replaces arg0 after the int result has been read.
		/// </summary>
		int ICDelegate.ExportOperationHandler(ref dotGrOperationHandler_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0064, _signature0064);
				FormatSpecifier specifier = FormatSpecifier.ReferenceType;
				connection.SerializeControlData(ref specifier);
				connection.SerializeObject(ref arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0064);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeAny(out arg0, null);
				return ret;
			}
		}

		/// <summary>
		/// SpecialByValue round trip, token 0065, the same shape as ExportDrawingHandlerHandler.
		/// The struct is written unmanaged and read back with DeserializeAny.
		/// </summary>
		int ICDelegate.ExportAssociativityHandler(ref dotGrAssociativityHandler_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0065, _signature0065);
				FormatSpecifier specifier = FormatSpecifier.SpecialByValue;
				connection.SerializeControlData(ref specifier);
				connection.SerializeUnmanaged(ref arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0065);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeAny(out arg0);
				return ret;
			}
		}

		/// <summary>
		/// SpecialByRef round trip for the cloning handler, token 0066.
		/// </summary>
		int ICDelegate.ExportCloningHandler(ref dotGrCloningHandler_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0066, _signature0066);
				FormatSpecifier specifier = FormatSpecifier.SpecialByRef;
				connection.SerializeControlData(ref specifier);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0066);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeSpecialExpected(FormatSpecifier.SpecialByRef);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// SpecialByRef round trip for print-drawing data, token 0067, with an int result.
		/// </summary>
		int ICDelegate.ExportPrintDrawingHandler(ref dotGrPrintDrawing_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0067, _signature0067);
				FormatSpecifier specifier = FormatSpecifier.SpecialByRef;
				connection.SerializeControlData(ref specifier);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0067);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeSpecialExpected(FormatSpecifier.SpecialByRef);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// Shares the dotGrUserProperty_t type with the model-database variant below. Only token
		/// 0068 and its signature route this call to a different remote member.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportUserPropertyHandler(ref dotGrUserProperty_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0068, _signature0068);
				FormatSpecifier specifier = FormatSpecifier.SpecialByRef;
				connection.SerializeControlData(ref specifier);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0068);
				ReturnValuesEnum ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeSpecialExpected(FormatSpecifier.SpecialByRef);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// Same argument type and encoding as ExportUserPropertyHandler. Token 0069 and its
		/// signature are what make the remote side run a separate member.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportModelDatabaseUserPropertyHandler(ref dotGrUserProperty_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0069, _signature0069);
				FormatSpecifier specifier = FormatSpecifier.SpecialByRef;
				connection.SerializeControlData(ref specifier);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0069);
				ReturnValuesEnum ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeSpecialExpected(FormatSpecifier.SpecialByRef);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// ReferenceType round trip for a straight dimension, token 0070.
		/// </summary>
		int ICDelegate.ExportStraightDimensionHandler(ref dotGrStraightDimension_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0070, _signature0070);
				FormatSpecifier specifier = FormatSpecifier.ReferenceType;
				connection.SerializeControlData(ref specifier);
				connection.SerializeObject(ref arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0070);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeAny(out arg0, null);
				return ret;
			}
		}

		/// <summary>
		/// ReferenceType round trip for a straight dimension set, token 0071. The set object read
		/// from the reply replaces the caller's reference.
		/// </summary>
		int ICDelegate.ExportStraightDimensionSetHandler(ref dotGrStraightDimensionSet_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0071, _signature0071);
				FormatSpecifier specifier = FormatSpecifier.ReferenceType;
				connection.SerializeControlData(ref specifier);
				connection.SerializeObject(ref arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0071);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeAny(out arg0, null);
				return ret;
			}
		}

		/// <summary>
		/// Sends a generic drawing object struct in the SpecialByRef encoding, token 0072, although
		/// the neighbouring straight-dimension-set methods use ReferenceType. The struct is
		/// returned after the int result, behind the marker.
		/// </summary>
		int ICDelegate.ExportStraightDimensionSetExcludePartsAccordingToFilter(ref dotGrDrawingObject_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0072, _signature0072);
				FormatSpecifier specifier = FormatSpecifier.SpecialByRef;
				connection.SerializeControlData(ref specifier);
				SimpleStructSerializer.Serialize(connection, arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0072);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeSpecialExpected(FormatSpecifier.SpecialByRef);
				SimpleStructSerializer.Deserialize(connection, out arg0);
				return ret;
			}
		}

		/// <summary>
		/// The attributes for a straight dimension set travel in the ReferenceType encoding, unlike
		/// the grid and link attribute structs above. Changing it to SpecialByRef would also change
		/// the reply format this method reads.
		/// </summary>
		int ICDelegate.ExportStraightDimensionSetAttributesHandler(ref dotGrStraightDimensionSetAttributes_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0073, _signature0073);
				FormatSpecifier specifier = FormatSpecifier.ReferenceType;
				connection.SerializeControlData(ref specifier);
				connection.SerializeObject(ref arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0073);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeAny(out arg0, null);
				return ret;
			}
		}

		/// <summary>
		/// ReferenceType round trip for angle dimension attributes, token 0074.
		/// </summary>
		int ICDelegate.ExportAngleDimensionAttributesHandler(ref dotGrAngleDimensionAttributes_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0074, _signature0074);
				FormatSpecifier specifier = FormatSpecifier.ReferenceType;
				connection.SerializeControlData(ref specifier);
				connection.SerializeObject(ref arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0074);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeAny(out arg0, null);
				return ret;
			}
		}

		/// <summary>
		/// ReferenceType round trip for an angle dimension, token 0075.
		/// </summary>
		int ICDelegate.ExportAngleDimensionHandler(ref dotGrAngleDimension_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0075, _signature0075);
				FormatSpecifier specifier = FormatSpecifier.ReferenceType;
				connection.SerializeControlData(ref specifier);
				connection.SerializeObject(ref arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0075);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeAny(out arg0, null);
				return ret;
			}
		}

		/// <summary>
		/// ReferenceType round trip for radius dimension attributes, token 0076.
		/// </summary>
		int ICDelegate.ExportRadiusDimensionAttributesHandler(ref dotGrRadiusDimensionAttributes_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0076, _signature0076);
				FormatSpecifier specifier = FormatSpecifier.ReferenceType;
				connection.SerializeControlData(ref specifier);
				connection.SerializeObject(ref arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0076);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeAny(out arg0, null);
				return ret;
			}
		}

		/// <summary>
		/// ReferenceType round trip for a radius dimension, token 0077.
		/// </summary>
		int ICDelegate.ExportRadiusDimensionHandler(ref dotGrRadiusDimension_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0077, _signature0077);
				FormatSpecifier specifier = FormatSpecifier.ReferenceType;
				connection.SerializeControlData(ref specifier);
				connection.SerializeObject(ref arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0077);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeAny(out arg0, null);
				return ret;
			}
		}

		/// <summary>
		/// ReferenceType round trip for a radial curved dimension, token 0078. As in each method
		/// here, the reply header updates this member's stored token before the int result and the
		/// returned object are read.
		/// </summary>
		int ICDelegate.ExportCurvedDimensionRadialHandler(ref dotGrCurvedDimensionRadial_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
			{
				InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0078, _signature0078);
				FormatSpecifier specifier = FormatSpecifier.ReferenceType;
				connection.SerializeControlData(ref specifier);
				connection.SerializeObject(ref arg0);
				connection.Flush();

				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0078);
				int ret;
				connection.DeserializeAny(out ret);
				connection.DeserializeAny(out arg0, null);
				return ret;
			}
		}
	}
}
