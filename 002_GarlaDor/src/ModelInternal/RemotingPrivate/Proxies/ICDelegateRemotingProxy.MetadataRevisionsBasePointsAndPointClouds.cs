/*
 * Forwards each ICDelegate call to a remote object as one request and response exchange. Every
 * method follows the same order: open an InvokeMember command, write a header naming the target by
 * base.ObjectId and the member by its token and signature fields, write each argument behind a
 * FormatSpecifier tag, flush, then read the response header, the result and any by-ref arguments
 * back. The remote side must read and write values in exactly this order, so argument order on the
 * wire must stay fixed. Each method reads its token back from the response header into the same
 * field, so later calls to that member send the token the remote side last returned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using GarlaDor.Datatype;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies;
internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
{
	/// <summary>
	/// Sends text_object_id and the current text_MetadataKeys value, and returns the remote int
	/// result. The dotClientId_t read back after the result overwrites the caller's
	/// text_MetadataKeys, so the value passed in is only request input.
	/// </summary>
	int ICDelegate.ExportGetShapeAllMetadataKeys(string text_object_id, ref dotClientId_t text_MetadataKeys)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		// Each method uses its own token and signature pair, here _memberToken0158 and
		// _signature0158, to choose the remote member. Copying a method and leaving the old pair
		// in place would invoke the wrong member.
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0158, _signature0158);
		// The tag and its value are written as a pair, with the tag first, and the receiver reads
		// them in the same order. Dropping a tag, or writing arguments out of parameter order,
		// would shift every value that follows.
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(text_object_id);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref text_MetadataKeys);
		// Nothing is read from the response until the whole request has been flushed.
		remoteConnection.Flush();
		// The out argument writes the token from the response into the shared field, so the next
		// call to this member sends that value rather than the one used now.
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0158);
		// The result is always read before any by-ref values, matching the order in which the
		// remote side writes them.
		remoteConnection.DeserializeAny<int>(out int result);
		remoteConnection.DeserializeAny<dotClientId_t>(out text_MetadataKeys);
		return result;
	}

	/// <summary>
	/// Only the two strings are sent and only a bool comes back, so no argument is changed.
	/// </summary>
	bool ICDelegate.ExportDeleteMetadata(string text_object, string text_key)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0159, _signature0159);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(text_object);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(text_key);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0159);
		remoteConnection.DeserializeAny<bool>(out bool result);
		return result;
	}

	/// <summary>
	/// The list goes out in Object format through SerializeObject, unlike the unmanaged id and the
	/// string, and the response reassigns p_List. Callers should use the list in p_List after the
	/// call and not a reference they held before it.
	/// </summary>
	bool ICDelegate.ExportGetHandlePoints(dotClientId_t id_of_object, string cs_name, ref List<Point> p_List)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0160, _signature0160);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref id_of_object);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(cs_name);
		remoteConnection.SerializeControlData(FormatSpecifier.Object);
		remoteConnection.SerializeObject(ref p_List);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0160);
		remoteConnection.DeserializeAny<bool>(out bool result);
		// The extra null argument is passed as it stands to DeserializeAny; the returned list is
		// what p_List refers to afterwards.
		remoteConnection.DeserializeAny<List<Point>>(out p_List, null);
		return result;
	}

	/// <summary>
	/// id_of_object is passed by ref, so the id the remote side returns replaces the caller's value
	/// even though only a bool result is reported.
	/// </summary>
	bool ICDelegate.ExportSetHandlePoints(ref dotClientId_t id_of_object, string cs_name)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0161, _signature0161);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref id_of_object);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(cs_name);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0161);
		remoteConnection.DeserializeAny<bool>(out bool result);
		remoteConnection.DeserializeAny<dotClientId_t>(out id_of_object);
		return result;
	}

	/// <summary>
	/// The reference model struct makes a full round trip: it is sent as input and then overwritten
	/// by the struct in the response.
	/// </summary>
	int ICDelegate.ExportRefreshReferenceFile(ref dotReferenceModel_t p_ReferenceFile)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0162, _signature0162);
		remoteConnection.SerializeControlData(FormatSpecifier.Struct);
		// Struct arguments use SimpleStructSerializer, passed with in so the struct is not copied
		// for the call, while plain values use SerializeUnmanaged.
		SimpleStructSerializer.Serialize(remoteConnection, in p_ReferenceFile);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0162);
		remoteConnection.DeserializeAny<int>(out int result);
		// Struct values are read in two steps: this call checks for the Struct tag, then the body
		// is deserialized. This mirrors the tag-then-body order used when writing.
		remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Struct);
		SimpleStructSerializer.Deserialize(remoteConnection, out p_ReferenceFile);
		return result;
	}

	/// <summary>
	/// Both by-ref arguments come back in the order they were sent: the struct first, then the
	/// dotClientId_t. Reading them in a different order would misread the response.
	/// </summary>
	int ICDelegate.ExportGetReferenceModelRevisionIds(ref dotReferenceModel_t p_ReferenceFile, ref dotClientId_t p_ArrayOfLongs)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0163, _signature0163);
		remoteConnection.SerializeControlData(FormatSpecifier.Struct);
		SimpleStructSerializer.Serialize(remoteConnection, in p_ReferenceFile);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref p_ArrayOfLongs);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0163);
		remoteConnection.DeserializeAny<int>(out int result);
		remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Struct);
		SimpleStructSerializer.Deserialize(remoteConnection, out p_ReferenceFile);
		remoteConnection.DeserializeAny<dotClientId_t>(out p_ArrayOfLongs);
		return result;
	}

	/// <summary>
	/// For example, a call with 7 and 3 writes Unmanaged 7, Unmanaged 3, then Struct and the
	/// current p_RevisionInfo. The response carries the int result followed by the struct that
	/// replaces p_RevisionInfo.
	/// </summary>
	int ICDelegate.ExportSelectReferenceModelRevision(int Reference_Model_Id, int Revision_Id, ref dotReferenceModelRevision_t p_RevisionInfo)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0164, _signature0164);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref Reference_Model_Id);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref Revision_Id);
		remoteConnection.SerializeControlData(FormatSpecifier.Struct);
		SimpleStructSerializer.Serialize(remoteConnection, in p_RevisionInfo);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0164);
		remoteConnection.DeserializeAny<int>(out int result);
		remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Struct);
		SimpleStructSerializer.Deserialize(remoteConnection, out p_RevisionInfo);
		return result;
	}

	/// <summary>
	/// Both ids are plain ints that are sent only, and only the int result returns. Reference_Id
	/// must stay ahead of Revision_Id on the wire, because swapping them would deliver each value
	/// as the other parameter.
	/// </summary>
	int ICDelegate.ExportRemoveReferenceModelRevision(int Reference_Id, int Revision_Id)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0165, _signature0165);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref Reference_Id);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref Revision_Id);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0165);
		remoteConnection.DeserializeAny<int>(out int result);
		return result;
	}

	/// <summary>
	/// Same wire layout as the revision removal above; only _memberToken0166 and _signature0166
	/// select a different remote member.
	/// </summary>
	int ICDelegate.ExportSetAsCurrentRevision(int Reference_Model_Id, int Revision_Id)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0166, _signature0166);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref Reference_Model_Id);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref Revision_Id);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0166);
		remoteConnection.DeserializeAny<int>(out int result);
		return result;
	}

	/// <summary>
	/// The single dotClientId_t is both sent and replaced by the value read after the result.
	/// </summary>
	int ICDelegate.ExportGetBasePoints(ref dotClientId_t p_IdArray)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0167, _signature0167);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref p_IdArray);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0167);
		remoteConnection.DeserializeAny<int>(out int result);
		remoteConnection.DeserializeAny<dotClientId_t>(out p_IdArray);
		return result;
	}

	/// <summary>
	/// The name is sent as input only, while p_PointData is sent and then overwritten with the
	/// struct from the response.
	/// </summary>
	int ICDelegate.ExportSelectBasePoint(string BasePointName, ref dotBasePointData_t p_PointData)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0168, _signature0168);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(BasePointName);
		remoteConnection.SerializeControlData(FormatSpecifier.Struct);
		SimpleStructSerializer.Serialize(remoteConnection, in p_PointData);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0168);
		remoteConnection.DeserializeAny<int>(out int result);
		remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Struct);
		SimpleStructSerializer.Deserialize(remoteConnection, out p_PointData);
		return result;
	}

	/// <summary>
	/// Create, modify and delete below share this exact layout, one struct each way. Only the token
	/// and signature pair decides which remote member runs.
	/// </summary>
	int ICDelegate.ExportCreateBasePoint(ref dotBasePointData_t p_PointData)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0169, _signature0169);
		remoteConnection.SerializeControlData(FormatSpecifier.Struct);
		SimpleStructSerializer.Serialize(remoteConnection, in p_PointData);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0169);
		remoteConnection.DeserializeAny<int>(out int result);
		remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Struct);
		SimpleStructSerializer.Deserialize(remoteConnection, out p_PointData);
		return result;
	}

	/// <summary>
	/// As with create, the caller's p_PointData is replaced by the struct returned from the remote
	/// side.
	/// </summary>
	int ICDelegate.ExportModifyBasePoint(ref dotBasePointData_t p_PointData)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0170, _signature0170);
		remoteConnection.SerializeControlData(FormatSpecifier.Struct);
		SimpleStructSerializer.Serialize(remoteConnection, in p_PointData);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0170);
		remoteConnection.DeserializeAny<int>(out int result);
		remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Struct);
		SimpleStructSerializer.Deserialize(remoteConnection, out p_PointData);
		return result;
	}

	/// <summary>
	/// Even this call reads a struct back, so p_PointData holds the remote side's returned data
	/// afterwards, not what the caller passed.
	/// </summary>
	int ICDelegate.ExportDeleteBasePoint(ref dotBasePointData_t p_PointData)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0171, _signature0171);
		remoteConnection.SerializeControlData(FormatSpecifier.Struct);
		SimpleStructSerializer.Serialize(remoteConnection, in p_PointData);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0171);
		remoteConnection.DeserializeAny<int>(out int result);
		remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Struct);
		SimpleStructSerializer.Deserialize(remoteConnection, out p_PointData);
		return result;
	}

	/// <summary>
	/// The name goes out first, then the point as an unmanaged value, and the returned dotPoint_t
	/// replaces p_Point.
	/// </summary>
	int ICDelegate.ExportConvertToBasePoint(string BasePointName, ref dotPoint_t p_Point)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0172, _signature0172);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(BasePointName);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref p_Point);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0172);
		remoteConnection.DeserializeAny<int>(out int result);
		remoteConnection.DeserializeAny<dotPoint_t>(out p_Point);
		return result;
	}

	/// <summary>
	/// Same layout as ExportConvertToBasePoint; only _memberToken0173 and _signature0173
	/// distinguish the two on the wire.
	/// </summary>
	int ICDelegate.ExportConvertFromBasePoint(string BasePointName, ref dotPoint_t p_Point)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0173, _signature0173);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(BasePointName);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref p_Point);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0173);
		remoteConnection.DeserializeAny<int>(out int result);
		remoteConnection.DeserializeAny<dotPoint_t>(out p_Point);
		return result;
	}

	/// <summary>
	/// The string and int are both input only; the int result is the only value returned.
	/// </summary>
	int ICDelegate.ExportSetAsCurrentBasePoint(string BasePointName, int Point_Id)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0174, _signature0174);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(BasePointName);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref Point_Id);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0174);
		remoteConnection.DeserializeAny<int>(out int result);
		return result;
	}

	/// <summary>
	/// p_PointCloud is sent and then overwritten by the struct that follows the result in the
	/// response.
	/// </summary>
	int ICDelegate.ExportAttachPointCloud(ref dotPointCloud_t p_PointCloud)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0175, _signature0175);
		remoteConnection.SerializeControlData(FormatSpecifier.Struct);
		SimpleStructSerializer.Serialize(remoteConnection, in p_PointCloud);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0175);
		remoteConnection.DeserializeAny<int>(out int result);
		remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Struct);
		SimpleStructSerializer.Deserialize(remoteConnection, out p_PointCloud);
		return result;
	}

	/// <summary>
	/// Sends only the name and returns the int result; no argument is changed.
	/// </summary>
	int ICDelegate.ExportDetachPointCloud(string PointCloud_Name)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0176, _signature0176);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(PointCloud_Name);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0176);
		remoteConnection.DeserializeAny<int>(out int result);
		return result;
	}

	/// <summary>
	/// Same layout as ExportGetBasePoints: a single dotClientId_t sent and then replaced from the
	/// response.
	/// </summary>
	int ICDelegate.ExportGetPointClouds(ref dotClientId_t p_ArrayOfIds)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0177, _signature0177);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref p_ArrayOfIds);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0177);
		remoteConnection.DeserializeAny<int>(out int result);
		remoteConnection.DeserializeAny<dotClientId_t>(out p_ArrayOfIds);
		return result;
	}

	/// <summary>
	/// p_ArrayOfIds is written before ViewsString, but only p_ArrayOfIds comes back. ViewsString is
	/// request input only.
	/// </summary>
	int ICDelegate.ExportGetPointCloudVisibleInViews(ref dotClientId_t p_ArrayOfIds, string ViewsString)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0178, _signature0178);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref p_ArrayOfIds);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(ViewsString);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0178);
		remoteConnection.DeserializeAny<int>(out int result);
		remoteConnection.DeserializeAny<dotClientId_t>(out p_ArrayOfIds);
		return result;
	}

	/// <summary>
	/// The name is input only, while p_PointCloud is sent and then replaced by the struct from the
	/// response.
	/// </summary>
	int ICDelegate.ExportSelectPointCloud(string PointCloud_Name, ref dotPointCloud_t p_PointCloud)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0179, _signature0179);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(PointCloud_Name);
		remoteConnection.SerializeControlData(FormatSpecifier.Struct);
		SimpleStructSerializer.Serialize(remoteConnection, in p_PointCloud);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0179);
		remoteConnection.DeserializeAny<int>(out int result);
		remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Struct);
		SimpleStructSerializer.Deserialize(remoteConnection, out p_PointCloud);
		return result;
	}

	/// <summary>
	/// The three arguments go out as a string followed by two unmanaged ints, in parameter order,
	/// and only the int result returns.
	/// </summary>
	int ICDelegate.ExportSetPointCloudVisibility(string PointCloud_Name, int lModelView_Id, int iVisibilityMode)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0180, _signature0180);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(PointCloud_Name);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref lModelView_Id);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref iVisibilityMode);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0180);
		remoteConnection.DeserializeAny<int>(out int result);
		return result;
	}

	/// <summary>
	/// The tags alternate between Unmanaged and String to match the parameter types. p_type and
	/// p_Factory go as unmanaged ints and the two strings sit between them. Nothing but the int
	/// result is read back.
	/// </summary>
	int ICDelegate.ExportDaoFindObject(int p_type, string p_ObjectId, string p_AttributeName, int p_Factory)
	{
		using IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember);
		InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, _memberToken0181, _signature0181);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref p_type);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(p_ObjectId);
		remoteConnection.SerializeControlData(FormatSpecifier.String);
		remoteConnection.SerializeString(p_AttributeName);
		remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
		remoteConnection.SerializeUnmanaged(ref p_Factory);
		remoteConnection.Flush();
		InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0181);
		remoteConnection.DeserializeAny<int>(out int result);
		return result;
	}
}
