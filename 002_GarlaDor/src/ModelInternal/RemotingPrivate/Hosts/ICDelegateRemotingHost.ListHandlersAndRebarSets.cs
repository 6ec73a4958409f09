/*
 * Runs the host side of remote calls on an ICDelegate. Each Invoke method reads its arguments from
 * the connection in a fixed order and calls the matching method on RealObject, passing the
 * arguments by ref. It then writes a response header, the int result and every by-ref argument
 * back in that same order, and flushes. A failure while reading or during the call is caught and
 * sent as an exception header with no payload. The methods share only the connection and
 * RealObject, so the only order that matters is the byte order on the wire, which both ends must
 * agree on.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts;

internal partial class ICDelegateRemotingHost : RemotingHost
{
	/// <summary>
	/// Takes one dotnetIntList_t argument, passes it to ImportIntListHandler by ref, and returns
	/// the int result followed by the list as it stands after the call.
	/// </summary>
	private void Invoke_0392(IRemoteConnection c, int memberToken)
	{
		// value2 is both input and output: it is filled from the wire and then updated in place by
		// the ref call, so the write-back sends what the callee left in it.
		dotnetIntList_t value2;
		int value;
		try
		{
			// Checks for the StructArray marker before the struct body is read, so marker and
			// payload are consumed as a pair; any exception here lands in the catch below.
			c.DeserializeSpecialExpected(FormatSpecifier.StructArray);
			SimpleStructSerializer.Deserialize(c, out value2);
			// RealObject is cast to ICDelegate on every call, so an object that does not implement
			// it fails here and is reported through the catch.
			value = ((ICDelegate)RealObject).ImportIntListHandler(ref value2);
		}
		catch (Exception e)
		{
			// On failure the header carries the exception and nothing else is written, so the peer
			// gets no result and no argument back for this token.
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			// Flush is needed on the error path as well; returning without it could leave the
			// exception header buffered and unsent.
			c.Flush();
			return;
		}
		// The success header holds only the token. What follows is the payload, with each item
		// preceded by its own format marker.
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		// The int return value goes first, tagged Unmanaged. The by-ref argument follows it, so a
		// reader takes the result before the list.
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		// The list is written back with the same StructArray format it was read in. Anything
		// thrown from here on is outside the try and is not turned into an error response.
		format = FormatSpecifier.StructArray;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, in value2);
		c.Flush();
	}

	/// <summary>
	/// Same round trip as Invoke_0392, but for a dotnetDoubleList_t passed to
	/// ExportDoubleListHandler; only the list type and target method differ.
	/// </summary>
	private void Invoke_0393(IRemoteConnection c, int memberToken)
	{
		dotnetDoubleList_t value2;
		int value;
		try
		{
			// The marker check applies to double lists exactly as to int lists, because all the
			// list structs travel as StructArray.
			c.DeserializeSpecialExpected(FormatSpecifier.StructArray);
			SimpleStructSerializer.Deserialize(c, out value2);
			value = ((ICDelegate)RealObject).ExportDoubleListHandler(ref value2);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		format = FormatSpecifier.StructArray;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, in value2);
		c.Flush();
	}

	/// <summary>
	/// Double-list import counterpart of Invoke_0393, using the same read, call and write order,
	/// with the list sent back after the result.
	/// </summary>
	private void Invoke_0394(IRemoteConnection c, int memberToken)
	{
		dotnetDoubleList_t value2;
		int value;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.StructArray);
			SimpleStructSerializer.Deserialize(c, out value2);
			value = ((ICDelegate)RealObject).ImportDoubleListHandler(ref value2);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		format = FormatSpecifier.StructArray;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, in value2);
		c.Flush();
	}

	/// <summary>
	/// Sends a dotnetStringList_t to ExportStringListHandler. Even though the list holds strings,
	/// it is moved through SimpleStructSerializer as a StructArray rather than as a String item.
	/// </summary>
	private void Invoke_0395(IRemoteConnection c, int memberToken)
	{
		dotnetStringList_t value2;
		int value;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.StructArray);
			SimpleStructSerializer.Deserialize(c, out value2);
			value = ((ICDelegate)RealObject).ExportStringListHandler(ref value2);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		format = FormatSpecifier.StructArray;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, in value2);
		c.Flush();
	}

	/// <summary>
	/// String-list import counterpart of Invoke_0395. The layout is the same: marker, struct, call,
	/// then result and list in reply.
	/// </summary>
	private void Invoke_0396(IRemoteConnection c, int memberToken)
	{
		dotnetStringList_t value2;
		int value;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.StructArray);
			SimpleStructSerializer.Deserialize(c, out value2);
			value = ((ICDelegate)RealObject).ImportStringListHandler(ref value2);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		format = FormatSpecifier.StructArray;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, in value2);
		c.Flush();
	}

	/// <summary>
	/// Path-list export: reads a dotnetPathList_t, calls ExportPathListHandler, and returns the int
	/// result followed by the possibly changed list.
	/// </summary>
	private void Invoke_0397(IRemoteConnection c, int memberToken)
	{
		dotnetPathList_t value2;
		int value;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.StructArray);
			SimpleStructSerializer.Deserialize(c, out value2);
			value = ((ICDelegate)RealObject).ExportPathListHandler(ref value2);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		format = FormatSpecifier.StructArray;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, in value2);
		c.Flush();
	}

	/// <summary>
	/// Path-list import counterpart of Invoke_0397, with the identical wire order.
	/// </summary>
	private void Invoke_0398(IRemoteConnection c, int memberToken)
	{
		dotnetPathList_t value2;
		int value;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.StructArray);
			SimpleStructSerializer.Deserialize(c, out value2);
			value = ((ICDelegate)RealObject).ImportPathListHandler(ref value2);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		format = FormatSpecifier.StructArray;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, in value2);
		c.Flush();
	}

	/// <summary>
	/// Point-list export through ExportPointListHandler. It follows the struct-list pattern:
	/// StructArray in, then Unmanaged result and StructArray list out.
	/// </summary>
	private void Invoke_0399(IRemoteConnection c, int memberToken)
	{
		dotnetPointList_t value2;
		int value;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.StructArray);
			SimpleStructSerializer.Deserialize(c, out value2);
			value = ((ICDelegate)RealObject).ExportPointListHandler(ref value2);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		format = FormatSpecifier.StructArray;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, in value2);
		c.Flush();
	}

	/// <summary>
	/// Point-list import counterpart of Invoke_0399.
	/// </summary>
	private void Invoke_0400(IRemoteConnection c, int memberToken)
	{
		dotnetPointList_t value2;
		int value;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.StructArray);
			SimpleStructSerializer.Deserialize(c, out value2);
			value = ((ICDelegate)RealObject).ImportPointListHandler(ref value2);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		format = FormatSpecifier.StructArray;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, in value2);
		c.Flush();
	}

	/// <summary>
	/// Edge-list export through ExportEdgeListHandler, using the same single-struct round trip as
	/// the other list handlers.
	/// </summary>
	private void Invoke_0401(IRemoteConnection c, int memberToken)
	{
		dotnetEdgeList_t value2;
		int value;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.StructArray);
			SimpleStructSerializer.Deserialize(c, out value2);
			value = ((ICDelegate)RealObject).ExportEdgeListHandler(ref value2);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		format = FormatSpecifier.StructArray;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, in value2);
		c.Flush();
	}

	/// <summary>
	/// Edge-list import counterpart of Invoke_0401, and the last of the single-list handlers.
	/// </summary>
	private void Invoke_0402(IRemoteConnection c, int memberToken)
	{
		dotnetEdgeList_t value2;
		int value;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.StructArray);
			SimpleStructSerializer.Deserialize(c, out value2);
			value = ((ICDelegate)RealObject).ImportEdgeListHandler(ref value2);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		format = FormatSpecifier.StructArray;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, in value2);
		c.Flush();
	}

	/// <summary>
	/// Takes one string, passes it to ExportGetModificationStampGuid by ref, and returns the int
	/// result followed by the string as the callee left it.
	/// </summary>
	private void Invoke_0403(IRemoteConnection c, int memberToken)
	{
		string value2;
		int value;
		try
		{
			// Here the expected marker is String rather than StructArray, and DeserializeString
			// reads the value in place of SimpleStructSerializer.
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value2);
			value = ((ICDelegate)RealObject).ExportGetModificationStampGuid(ref value2);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		// The string is written back with the String marker, mirroring how it was read, so the
		// reply has the same shape as the request plus the leading int.
		format = FormatSpecifier.String;
		c.SerializeControlData(ref format);
		c.SerializeString(value2);
		c.Flush();
	}

	/// <summary>
	/// Same string round trip as Invoke_0403, but the call goes to ExportGetWriteOutStampGuid.
	/// </summary>
	private void Invoke_0404(IRemoteConnection c, int memberToken)
	{
		string value2;
		int value;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value2);
			value = ((ICDelegate)RealObject).ExportGetWriteOutStampGuid(ref value2);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		format = FormatSpecifier.String;
		c.SerializeControlData(ref format);
		c.SerializeString(value2);
		c.Flush();
	}

	/// <summary>
	/// Reads a dotRebarSet_t and five typed lists, passes all six to ExportCreateRebarSet by ref,
	/// and sends the result plus all six values back.
	/// </summary>
	private void Invoke_0405(IRemoteConnection c, int memberToken)
	{
		dotRebarSet_t value2;
		List<dotLegFace_t> value3;
		List<dotGuideline_t> value4;
		List<dotContourPoint_t> value5;
		List<dotSpacingZone_t> value6;
		List<dotSpacingElement_t> value7;
		int value;
		try
		{
			// All six arguments are read with DeserializeAny in the order of the callee's
			// parameters, and this handler makes no separate DeserializeSpecialExpected call.
			// Reordering these lines would pair wire data with the wrong type.
			c.DeserializeAny<dotRebarSet_t>(out value2);
			c.DeserializeAny<List<dotLegFace_t>>(out value3);
			c.DeserializeAny<List<dotGuideline_t>>(out value4);
			c.DeserializeAny<List<dotContourPoint_t>>(out value5);
			c.DeserializeAny<List<dotSpacingZone_t>>(out value6);
			c.DeserializeAny<List<dotSpacingElement_t>>(out value7);
			// Each argument is a ref, so the callee may replace any of the six locals, including
			// the lists. The reply sends the locals as they are after the call.
			value = ((ICDelegate)RealObject).ExportCreateRebarSet(ref value2, ref value3, ref value4, ref value5, ref value6, ref value7);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		// Every argument after the result is tagged Serialized and written with SerializeObject,
		// so the reply lists six items in the same order they were read.
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value2);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value3);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value4);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value5);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value6);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value7);
		c.Flush();
	}

	/// <summary>
	/// Same six-argument layout as Invoke_0405, with the call made to ExportModifyRebarSet. Request
	/// and reply orders match those of the create handler.
	/// </summary>
	private void Invoke_0406(IRemoteConnection c, int memberToken)
	{
		dotRebarSet_t value2;
		List<dotLegFace_t> value3;
		List<dotGuideline_t> value4;
		List<dotContourPoint_t> value5;
		List<dotSpacingZone_t> value6;
		List<dotSpacingElement_t> value7;
		int value;
		try
		{
			// The read order is the same as in Invoke_0405: set, leg faces, guidelines, contour
			// points, spacing zones, spacing elements.
			c.DeserializeAny<dotRebarSet_t>(out value2);
			c.DeserializeAny<List<dotLegFace_t>>(out value3);
			c.DeserializeAny<List<dotGuideline_t>>(out value4);
			c.DeserializeAny<List<dotContourPoint_t>>(out value5);
			c.DeserializeAny<List<dotSpacingZone_t>>(out value6);
			c.DeserializeAny<List<dotSpacingElement_t>>(out value7);
			value = ((ICDelegate)RealObject).ExportModifyRebarSet(ref value2, ref value3, ref value4, ref value5, ref value6, ref value7);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value2);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value3);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value4);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value5);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value6);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value7);
		c.Flush();
	}

	/// <summary>
	/// Same six-argument layout again, for ExportSelectRebarSet, so the peer can use one encoding
	/// for create, modify and select.
	/// </summary>
	private void Invoke_0407(IRemoteConnection c, int memberToken)
	{
		dotRebarSet_t value2;
		List<dotLegFace_t> value3;
		List<dotGuideline_t> value4;
		List<dotContourPoint_t> value5;
		List<dotSpacingZone_t> value6;
		List<dotSpacingElement_t> value7;
		int value;
		try
		{
			// Because the arguments are refs, select can return data through any of the six
			// values, and all of them are sent back below.
			c.DeserializeAny<dotRebarSet_t>(out value2);
			c.DeserializeAny<List<dotLegFace_t>>(out value3);
			c.DeserializeAny<List<dotGuideline_t>>(out value4);
			c.DeserializeAny<List<dotContourPoint_t>>(out value5);
			c.DeserializeAny<List<dotSpacingZone_t>>(out value6);
			c.DeserializeAny<List<dotSpacingElement_t>>(out value7);
			value = ((ICDelegate)RealObject).ExportSelectRebarSet(ref value2, ref value3, ref value4, ref value5, ref value6, ref value7);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value2);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value3);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value4);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value5);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value6);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value7);
		c.Flush();
	}

	/// <summary>
	/// Mixes two encodings: a dotRebarSetAddition_t struct read as a StructArray, then two lists
	/// read with DeserializeAny, all passed to ExportCreateRebarSetAddition.
	/// </summary>
	private void Invoke_0408(IRemoteConnection c, int memberToken)
	{
		dotRebarSetAddition_t value2;
		List<dotLegFace_t> value3;
		List<dotContourPoint_t> value4;
		int value;
		try
		{
			// Only the struct argument gets the explicit marker check. The two lists after it are
			// read with DeserializeAny, as in the rebar set handlers.
			c.DeserializeSpecialExpected(FormatSpecifier.StructArray);
			SimpleStructSerializer.Deserialize(c, out value2);
			c.DeserializeAny<List<dotLegFace_t>>(out value3);
			c.DeserializeAny<List<dotContourPoint_t>>(out value4);
			value = ((ICDelegate)RealObject).ExportCreateRebarSetAddition(ref value2, ref value3, ref value4);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken);
		FormatSpecifier format = FormatSpecifier.Unmanaged;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref value);
		// The reply mirrors the mixed request: the int result, then the struct as a StructArray,
		// then each list tagged Serialized in the order they were read.
		format = FormatSpecifier.StructArray;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, in value2);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value3);
		format = FormatSpecifier.Serialized;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref value4);
		c.Flush();
	}
}
