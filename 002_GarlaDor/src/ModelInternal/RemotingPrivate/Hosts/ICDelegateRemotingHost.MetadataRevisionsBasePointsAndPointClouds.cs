/*
 * Handles incoming remote calls: each handler reads a call's arguments from the connection,
 * forwards them to the matching Export method on the wrapped real object, and writes a reply.
 * Every handler follows the same sequence. First it reads the arguments in the exact order and
 * format the caller wrote them, then it makes the call. On an exception it writes a header
 * carrying that exception, flushes and stops. On success it writes a header with no exception,
 * then the return value, then every by-ref argument in parameter order, each preceded by a format
 * control record. The handlers share nothing but the connection they are given and RealObject.
 */
using System;
using System.Runtime.CompilerServices;
using GarlaDor;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts;

internal partial class ICDelegateRemotingHost : RemotingHost
{
	/// <summary>
	/// Reads the file name, then an owner id. The reply is the int result followed by the id as
	/// ExportGetShapeAllMetadataKeys left it, and the client must read them back in that order.
	/// </summary>
	private void Invoke_0158(IRemoteConnection c, int memberToken)
	{
		int retVal;
		string fileName;
		dotClientId_t idOfMetadataFileOwner;
		// Deserialization sits inside the try, so a malformed request or a format mismatch reaches
		// the caller as an exception reply, just like a failure inside the Export call.
		try
		{
			// Strings are preceded by a String marker on the wire, and this check consumes that
			// marker before the string body is read.
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out fileName);
			c.DeserializeAny<dotClientId_t>(out idOfMetadataFileOwner);
			// Casting through object lets the conversion compile whatever RealObject's static type
			// is. If the object is not an ICDelegate, the InvalidCastException lands in the catch
			// below and is returned to the caller.
			retVal = ((ICDelegate)(object)base.RealObject).ExportGetShapeAllMetadataKeys(fileName, ref idOfMetadataFileOwner);
		}
		catch (Exception e)
		{
			// On the error path the header carries the exception and nothing else follows, so the
			// client receives no return value and no updated ref values for a failed call.
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			// Flushed before returning, so the error reply is sent rather than left in the
			// connection's buffer.
			c.Flush();
			return;
		}
		// A null exception in the header tells the client that return data follows.
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		// Each value written is preceded by a control record naming its format. Auto is used for
		// plain unmanaged values such as int, bool and the id and point structs.
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		// The specifier is reset before every control record because it is passed by ref, and the
		// previous call may have left a different value in it.
		specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		// The id is written back because the Export method takes it by ref. This is the only way
		// its changes reach the client.
		c.SerializeUnmanaged(ref idOfMetadataFileOwner);
		c.Flush();
	}

	/// <summary>
	/// Reads two strings, file name then key, each behind its own String marker. Neither is by ref,
	/// so the bool result is the whole reply.
	/// </summary>
	private void Invoke_0159(IRemoteConnection c, int memberToken)
	{
		bool retVal;
		string fileName;
		string key;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out fileName);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out key);
			retVal = ((ICDelegate)(object)base.RealObject).ExportDeleteMetadata(fileName, key);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		c.Flush();
	}

	/// <summary>
	/// Unlike the handler above, the owner id is read before the file name, matching the parameter
	/// order of ExportGetHandlePoints. The id goes in by value and is not returned; only the handle
	/// point list is sent back after the result.
	/// </summary>
	private void Invoke_0160(IRemoteConnection c, int memberToken)
	{
		bool retVal;
		dotClientId_t idOfMetadataFileOwner;
		string fileName;
		global::System.Collections.Generic.List<Point> handlePoints;
		try
		{
			c.DeserializeAny<dotClientId_t>(out idOfMetadataFileOwner);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out fileName);
			// The list is read with the general DeserializeAny overload, not as an unmanaged value
			// or behind a marker check, and the second argument is passed as null.
			c.DeserializeAny(out handlePoints, null);
			retVal = ((ICDelegate)(object)base.RealObject).ExportGetHandlePoints(idOfMetadataFileOwner, fileName, ref handlePoints);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		// The list is a reference type, so it is written under the Object format with
		// SerializeObject instead of SerializeUnmanaged.
		specifier = FormatSpecifier.Object;
		c.SerializeControlData(ref specifier);
		c.SerializeObject(ref handlePoints);
		c.Flush();
	}

	/// <summary>
	/// Reads the id, then the file name, and returns the bool result plus the id as
	/// ExportSetHandlePoints left it.
	/// </summary>
	private void Invoke_0161(IRemoteConnection c, int memberToken)
	{
		bool retVal;
		dotClientId_t idOfMetadataFileOwner;
		string fileName;
		try
		{
			c.DeserializeAny<dotClientId_t>(out idOfMetadataFileOwner);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out fileName);
			retVal = ((ICDelegate)(object)base.RealObject).ExportSetHandlePoints(ref idOfMetadataFileOwner, fileName);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref idOfMetadataFileOwner);
		c.Flush();
	}

	/// <summary>
	/// The reference model struct arrives behind a Custom marker and goes through
	/// SimpleStructSerializer in both directions. The struct as ExportRefreshReferenceFile left it
	/// follows the int result.
	/// </summary>
	private void Invoke_0162(IRemoteConnection c, int memberToken)
	{
		int retVal;
		dotReferenceModel_t referenceInfo;
		try
		{
			// Custom structs are read and written only through SimpleStructSerializer. This check
			// rejects a request whose next item is not in the Custom format, and the catch turns
			// that rejection into an error reply.
			c.DeserializeSpecialExpected(FormatSpecifier.Custom);
			SimpleStructSerializer.Deserialize(c, out referenceInfo);
			retVal = ((ICDelegate)(object)base.RealObject).ExportRefreshReferenceFile(ref referenceInfo);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Custom;
		c.SerializeControlData(ref specifier);
		SimpleStructSerializer.Serialize(c, in referenceInfo);
		c.Flush();
	}

	/// <summary>
	/// Two by-ref arguments make a three-part reply in parameter order: the result, then the
	/// reference struct under Custom, then the owner id under Auto.
	/// </summary>
	private void Invoke_0163(IRemoteConnection c, int memberToken)
	{
		int retVal;
		dotReferenceModel_t referenceInfo;
		dotClientId_t ownerId;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.Custom);
			SimpleStructSerializer.Deserialize(c, out referenceInfo);
			c.DeserializeAny<dotClientId_t>(out ownerId);
			retVal = ((ICDelegate)(object)base.RealObject).ExportGetReferenceModelRevisionIds(ref referenceInfo, ref ownerId);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Custom;
		c.SerializeControlData(ref specifier);
		SimpleStructSerializer.Serialize(c, in referenceInfo);
		specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref ownerId);
		c.Flush();
	}

	/// <summary>
	/// Two ints come first, then the revision struct behind a Custom marker. The struct is returned
	/// after the result, as ExportSelectReferenceModelRevision left it.
	/// </summary>
	private void Invoke_0164(IRemoteConnection c, int memberToken)
	{
		int retVal;
		int localRevisionIdToSelect;
		int eventId;
		dotReferenceModelRevision_t revision;
		try
		{
			// Plain int arguments are read with DeserializeAny and no preceding marker check,
			// unlike strings and Custom structs.
			c.DeserializeAny(out localRevisionIdToSelect);
			c.DeserializeAny(out eventId);
			c.DeserializeSpecialExpected(FormatSpecifier.Custom);
			SimpleStructSerializer.Deserialize(c, out revision);
			retVal = ((ICDelegate)(object)base.RealObject).ExportSelectReferenceModelRevision(localRevisionIdToSelect, eventId, ref revision);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Custom;
		c.SerializeControlData(ref specifier);
		SimpleStructSerializer.Serialize(c, in revision);
		c.Flush();
	}

	/// <summary>
	/// Both ints are passed by value, so the reply is the int result alone.
	/// </summary>
	private void Invoke_0165(IRemoteConnection c, int memberToken)
	{
		int retVal;
		int localRevisionIdToRemove;
		int eventId;
		try
		{
			c.DeserializeAny(out localRevisionIdToRemove);
			c.DeserializeAny(out eventId);
			retVal = ((ICDelegate)(object)base.RealObject).ExportRemoveReferenceModelRevision(localRevisionIdToRemove, eventId);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		c.Flush();
	}

	/// <summary>
	/// Same wire shape as the handler above: two ints in, int result out.
	/// </summary>
	private void Invoke_0166(IRemoteConnection c, int memberToken)
	{
		int retVal;
		int revisionId;
		int eventId;
		try
		{
			c.DeserializeAny(out revisionId);
			c.DeserializeAny(out eventId);
			retVal = ((ICDelegate)(object)base.RealObject).ExportSetAsCurrentRevision(revisionId, eventId);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		c.Flush();
	}

	/// <summary>
	/// The id is the only argument and is both input and output, so its updated value follows the
	/// result.
	/// </summary>
	private void Invoke_0167(IRemoteConnection c, int memberToken)
	{
		int retVal;
		dotClientId_t withBasePointsId;
		try
		{
			c.DeserializeAny<dotClientId_t>(out withBasePointsId);
			retVal = ((ICDelegate)(object)base.RealObject).ExportGetBasePoints(ref withBasePointsId);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref withBasePointsId);
		c.Flush();
	}

	/// <summary>
	/// Reads a name string and then a base point struct. The struct is returned after the result,
	/// as ExportSelectBasePoint left it.
	/// </summary>
	private void Invoke_0168(IRemoteConnection c, int memberToken)
	{
		int retVal;
		string basePointName;
		dotBasePointData_t baseData;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out basePointName);
			c.DeserializeSpecialExpected(FormatSpecifier.Custom);
			SimpleStructSerializer.Deserialize(c, out baseData);
			retVal = ((ICDelegate)(object)base.RealObject).ExportSelectBasePoint(basePointName, ref baseData);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Custom;
		c.SerializeControlData(ref specifier);
		SimpleStructSerializer.Serialize(c, in baseData);
		c.Flush();
	}

	/// <summary>
	/// Takes a single base point struct and returns the result plus the struct as the Export method
	/// left it. The two handlers below use the same layout and differ only in the Export method
	/// they call.
	/// </summary>
	private void Invoke_0169(IRemoteConnection c, int memberToken)
	{
		int retVal;
		dotBasePointData_t basePointData;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.Custom);
			SimpleStructSerializer.Deserialize(c, out basePointData);
			retVal = ((ICDelegate)(object)base.RealObject).ExportCreateBasePoint(ref basePointData);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Custom;
		c.SerializeControlData(ref specifier);
		SimpleStructSerializer.Serialize(c, in basePointData);
		c.Flush();
	}

	/// <summary>
	/// The struct is echoed back after the call, so any fields ExportModifyBasePoint changes reach
	/// the client.
	/// </summary>
	private void Invoke_0170(IRemoteConnection c, int memberToken)
	{
		int retVal;
		dotBasePointData_t basePointData;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.Custom);
			SimpleStructSerializer.Deserialize(c, out basePointData);
			retVal = ((ICDelegate)(object)base.RealObject).ExportModifyBasePoint(ref basePointData);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Custom;
		c.SerializeControlData(ref specifier);
		SimpleStructSerializer.Serialize(c, in basePointData);
		c.Flush();
	}

	/// <summary>
	/// Same layout as the two handlers above. The struct is still written back after
	/// ExportDeleteBasePoint returns.
	/// </summary>
	private void Invoke_0171(IRemoteConnection c, int memberToken)
	{
		int retVal;
		dotBasePointData_t basePointData;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.Custom);
			SimpleStructSerializer.Deserialize(c, out basePointData);
			retVal = ((ICDelegate)(object)base.RealObject).ExportDeleteBasePoint(ref basePointData);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Custom;
		c.SerializeControlData(ref specifier);
		SimpleStructSerializer.Serialize(c, in basePointData);
		c.Flush();
	}

	/// <summary>
	/// Reads a name and a point. The point is by ref and is sent back after the result, so the
	/// client gets the value ExportConvertToBasePoint left in it.
	/// </summary>
	private void Invoke_0172(IRemoteConnection c, int memberToken)
	{
		int retVal;
		string basePointName;
		dotPoint_t point;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out basePointName);
			c.DeserializeAny<dotPoint_t>(out point);
			retVal = ((ICDelegate)(object)base.RealObject).ExportConvertToBasePoint(basePointName, ref point);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref point);
		c.Flush();
	}

	/// <summary>
	/// Same wire layout as the handler above. Format checks cannot tell the two requests apart, so
	/// a mix-up of member tokens shows up only as the opposite conversion, not as a format error.
	/// </summary>
	private void Invoke_0173(IRemoteConnection c, int memberToken)
	{
		int retVal;
		string basePointName;
		dotPoint_t point;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out basePointName);
			c.DeserializeAny<dotPoint_t>(out point);
			retVal = ((ICDelegate)(object)base.RealObject).ExportConvertFromBasePoint(basePointName, ref point);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref point);
		c.Flush();
	}

	/// <summary>
	/// Reads a string and then an int, both by value, so only the result is returned.
	/// </summary>
	private void Invoke_0174(IRemoteConnection c, int memberToken)
	{
		int retVal;
		string basePointName;
		int eventId;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out basePointName);
			c.DeserializeAny(out eventId);
			retVal = ((ICDelegate)(object)base.RealObject).ExportSetAsCurrentBasePoint(basePointName, eventId);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		c.Flush();
	}

	/// <summary>
	/// Takes one point cloud struct behind a Custom marker and returns the result and the struct as
	/// ExportAttachPointCloud left it.
	/// </summary>
	private void Invoke_0175(IRemoteConnection c, int memberToken)
	{
		int retVal;
		dotPointCloud_t pointCloud;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.Custom);
			SimpleStructSerializer.Deserialize(c, out pointCloud);
			retVal = ((ICDelegate)(object)base.RealObject).ExportAttachPointCloud(ref pointCloud);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Custom;
		c.SerializeControlData(ref specifier);
		SimpleStructSerializer.Serialize(c, in pointCloud);
		c.Flush();
	}

	/// <summary>
	/// Reads a single string and returns only the int result.
	/// </summary>
	private void Invoke_0176(IRemoteConnection c, int memberToken)
	{
		int retVal;
		string fileName;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out fileName);
			retVal = ((ICDelegate)(object)base.RealObject).ExportDetachPointCloud(fileName);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		c.Flush();
	}

	/// <summary>
	/// Same pattern as the base point id handler: the id is read, passed by ref, and written back
	/// after the result.
	/// </summary>
	private void Invoke_0177(IRemoteConnection c, int memberToken)
	{
		int retVal;
		dotClientId_t withPointCloudsId;
		try
		{
			c.DeserializeAny<dotClientId_t>(out withPointCloudsId);
			retVal = ((ICDelegate)(object)base.RealObject).ExportGetPointClouds(ref withPointCloudsId);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref withPointCloudsId);
		c.Flush();
	}

	/// <summary>
	/// Reads the id first, then the view name. Only the id is by ref, so it alone follows the
	/// result in the reply.
	/// </summary>
	private void Invoke_0178(IRemoteConnection c, int memberToken)
	{
		int retVal;
		dotClientId_t withPointCloudsId;
		string viewName;
		try
		{
			c.DeserializeAny<dotClientId_t>(out withPointCloudsId);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out viewName);
			retVal = ((ICDelegate)(object)base.RealObject).ExportGetPointCloudVisibleInViews(ref withPointCloudsId, viewName);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref withPointCloudsId);
		c.Flush();
	}

	/// <summary>
	/// Reads a name, then a point cloud struct behind a Custom marker. The struct is returned after
	/// the result.
	/// </summary>
	private void Invoke_0179(IRemoteConnection c, int memberToken)
	{
		int retVal;
		string pointCloudName;
		dotPointCloud_t pointCloudData;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out pointCloudName);
			c.DeserializeSpecialExpected(FormatSpecifier.Custom);
			SimpleStructSerializer.Deserialize(c, out pointCloudData);
			retVal = ((ICDelegate)(object)base.RealObject).ExportSelectPointCloud(pointCloudName, ref pointCloudData);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		specifier = FormatSpecifier.Custom;
		c.SerializeControlData(ref specifier);
		SimpleStructSerializer.Serialize(c, in pointCloudData);
		c.Flush();
	}

	/// <summary>
	/// Reads a string and then two ints, in that order. None are by ref, so the int result is the
	/// whole reply.
	/// </summary>
	private void Invoke_0180(IRemoteConnection c, int memberToken)
	{
		int retVal;
		string sourceFileName;
		int eventId;
		int visibility;
		try
		{
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out sourceFileName);
			c.DeserializeAny(out eventId);
			c.DeserializeAny(out visibility);
			retVal = ((ICDelegate)(object)base.RealObject).ExportSetPointCloudVisibility(sourceFileName, eventId, visibility);
		}
		catch (Exception e)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, e);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier specifier = FormatSpecifier.Auto;
		c.SerializeControlData(ref specifier);
		c.SerializeUnmanaged(ref retVal);
		c.Flush();
	}
}
