/*
 * Dispatches a block of remote calls to the ICDelegate held as RealObject. Each Invoke_ method
 * reads its arguments from connection c in a fixed order, calls one Export method with them, and
 * writes a response tagged with the caller's memberToken. Struct arguments arrive either through
 * DeserializeSpecialExpected with FormatSpecifier._3 followed by SimpleStructSerializer, or
 * through DeserializeAny alone; lists arrive through DeserializeAny. An exception thrown while
 * reading or calling is caught and sent back in the response header, with nothing after it. On
 * success the header carries null, then the int result under FormatSpecifier._1, then every ref
 * argument in the order it was read, each behind its own marker, and the connection is flushed.
 */
namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts;

using System;
using System.Collections.Generic;
using GarlaDor.Internal;
using GarlaDor.Model;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

internal partial class ICDelegateRemotingHost : RemotingHost
{
	/// <summary>
	/// Reads a dotModelObject_t that follows a FormatSpecifier._3 marker and passes it by reference
	/// to ExportGetDotType. Both the int result and the struct are returned as the call left them,
	/// so changes made by the callee reach the caller.
	/// </summary>
	private void Invoke_0217(IRemoteConnection c, int memberToken)
	{
		int result;
		dotModelObject_t modelObject;
		try
		{
			// Reading happens inside the try, so an exception from the marker check or the struct
			// read is reported to the caller in the same way as one from the Export call itself.
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out modelObject);
			result = ((ICDelegate)(object)base.RealObject).ExportGetDotType(ref modelObject);
		}
		catch (Exception memberException)
		{
			// The failure response is only the header carrying the exception. result and
			// modelObject are never written on this path, so it does not matter that they may be
			// unassigned.
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			// The flush is needed here because the early return skips the flush at the end of the
			// method.
			c.Flush();
			return;
		}
		// Success layout, in order: the header with null, FormatSpecifier._1 plus the int result,
		// then FormatSpecifier._3 plus the struct. In this file each marker is written immediately
		// before the value it tags.
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		// SerializeControlData takes its argument by ref, so the marker must live in a local. The
		// same local is reassigned before each marker write.
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, modelObject);
		c.Flush();
	}

	/// <summary>
	/// Same shape as Invoke_0217, but for a dotPartMark_t passed to ExportGetPartMark and echoed
	/// back after the result.
	/// </summary>
	private void Invoke_0218(IRemoteConnection c, int memberToken)
	{
		int result;
		dotPartMark_t partMark;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out partMark);
			result = ((ICDelegate)(object)base.RealObject).ExportGetPartMark(ref partMark);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, partMark);
		c.Flush();
	}

	/// <summary>
	/// Reads two arguments in sequence: the model object through the marked struct path, then the
	/// dotCoordinateSystem_t through DeserializeAny with no marker check.
	/// </summary>
	private void Invoke_0219(IRemoteConnection c, int memberToken)
	{
		int result;
		dotModelObject_t modelObject;
		dotCoordinateSystem_t dotCoordinateSystem_t;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out modelObject);
			// The local shares its type's name. These two reads must stay in this order, because
			// the connection is consumed sequentially and each read takes the next value.
			c.DeserializeAny<dotCoordinateSystem_t>(out dotCoordinateSystem_t);
			result = ((ICDelegate)(object)base.RealObject).ExportGetCoordinateSystem(ref modelObject, ref dotCoordinateSystem_t);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		// A successful reply is seven writes before the flush: header, _1, result, _3,
		// modelObject, _1, coordinate system. The coordinate system goes back through
		// SerializeUnmanaged rather than SimpleStructSerializer.
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, modelObject);
		format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref dotCoordinateSystem_t);
		c.Flush();
	}

	/// <summary>
	/// Same wire shape as Invoke_0219, with a dotAssembly_t in the first slot feeding
	/// ExportSetUserDefinedAssemblyCoordSys. Both arguments are echoed back because the call takes
	/// them by ref, even though it sets rather than gets.
	/// </summary>
	private void Invoke_0220(IRemoteConnection c, int memberToken)
	{
		int result;
		dotAssembly_t assembly;
		dotCoordinateSystem_t dotCoordinateSystem_t;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out assembly);
			c.DeserializeAny<dotCoordinateSystem_t>(out dotCoordinateSystem_t);
			result = ((ICDelegate)(object)base.RealObject).ExportSetUserDefinedAssemblyCoordSys(ref assembly, ref dotCoordinateSystem_t);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, assembly);
		format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref dotCoordinateSystem_t);
		c.Flush();
	}

	/// <summary>
	/// Takes one marked dotAssembly_t and returns ExportHasUserDefinedAssemblyCoordSys's int result
	/// followed by the assembly struct.
	/// </summary>
	private void Invoke_0221(IRemoteConnection c, int memberToken)
	{
		int result;
		dotAssembly_t assembly;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out assembly);
			result = ((ICDelegate)(object)base.RealObject).ExportHasUserDefinedAssemblyCoordSys(ref assembly);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, assembly);
		c.Flush();
	}

	/// <summary>
	/// Same layout as Invoke_0221, but calls ExportDeleteUserDefinedAssemblyCoordSys. The assembly
	/// is still written back after the result.
	/// </summary>
	private void Invoke_0222(IRemoteConnection c, int memberToken)
	{
		int result;
		dotAssembly_t assembly;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out assembly);
			result = ((ICDelegate)(object)base.RealObject).ExportDeleteUserDefinedAssemblyCoordSys(ref assembly);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, assembly);
		c.Flush();
	}

	/// <summary>
	/// dotPlane_t is read with DeserializeAny alone, with no FormatSpecifier._3 check. It is
	/// written back with FormatSpecifier._1 and SerializeUnmanaged, so this reply uses _1 for both
	/// the result and the plane.
	/// </summary>
	private void Invoke_0223(IRemoteConnection c, int memberToken)
	{
		int result;
		dotPlane_t plane;
		try
		{
			c.DeserializeAny<dotPlane_t>(out plane);
			result = ((ICDelegate)(object)base.RealObject).ExportGetPlane(ref plane);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref plane);
		c.Flush();
	}

	/// <summary>
	/// Setter counterpart of Invoke_0223 with an identical wire layout. The plane is echoed back
	/// because ExportSetPlane receives it by ref.
	/// </summary>
	private void Invoke_0224(IRemoteConnection c, int memberToken)
	{
		int result;
		dotPlane_t plane;
		try
		{
			c.DeserializeAny<dotPlane_t>(out plane);
			result = ((ICDelegate)(object)base.RealObject).ExportSetPlane(ref plane);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref plane);
		c.Flush();
	}

	/// <summary>
	/// Unlike dotPlane_t, dotTransformationPlane_t goes through the marked SimpleStructSerializer
	/// path in both directions.
	/// </summary>
	private void Invoke_0225(IRemoteConnection c, int memberToken)
	{
		int result;
		dotTransformationPlane_t transformationPlane;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out transformationPlane);
			result = ((ICDelegate)(object)base.RealObject).ExportGetTransformationPlane(ref transformationPlane);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, transformationPlane);
		c.Flush();
	}

	/// <summary>
	/// Setter counterpart of Invoke_0225 with the same marked-struct layout on the way in and the
	/// way out.
	/// </summary>
	private void Invoke_0226(IRemoteConnection c, int memberToken)
	{
		int result;
		dotTransformationPlane_t transformationPlane;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out transformationPlane);
			result = ((ICDelegate)(object)base.RealObject).ExportSetTransformationPlane(ref transformationPlane);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, transformationPlane);
		c.Flush();
	}

	/// <summary>
	/// The list of ContourPoint is read with DeserializeAny and a null second argument. It is
	/// returned through SerializeObject under FormatSpecifier._2, the marker this file uses for
	/// every list it sends back.
	/// </summary>
	private void Invoke_0227(IRemoteConnection c, int memberToken)
	{
		int result;
		List<ContourPoint> hMIcontourPoints;
		try
		{
			c.DeserializeAny<List<ContourPoint>>(out hMIcontourPoints, null);
			result = ((ICDelegate)(object)base.RealObject).ExportGetPointInputChangedEvent(ref hMIcontourPoints);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._2;
		c.SerializeControlData(ref format);
		// The list sent here is whatever hMIcontourPoints refers to after the call, including a
		// different list if ExportGetPointInputChangedEvent assigned one through the ref.
		c.SerializeObject(ref hMIcontourPoints);
		c.Flush();
	}

	/// <summary>
	/// Reads the input geometry first and the contour points second. The reply returns them in that
	/// same order, with _1 for the geometry and _2 for the list.
	/// </summary>
	private void Invoke_0228(IRemoteConnection c, int memberToken)
	{
		int result;
		dotInputGeometry_t inputGeometry;
		List<ContourPoint> hMIcontourPoints;
		try
		{
			c.DeserializeAny<dotInputGeometry_t>(out inputGeometry);
			c.DeserializeAny<List<ContourPoint>>(out hMIcontourPoints, null);
			result = ((ICDelegate)(object)base.RealObject).ExportStartPolyLineInputGeometry(ref inputGeometry, ref hMIcontourPoints);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref inputGeometry);
		format = FormatSpecifier._2;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref hMIcontourPoints);
		c.Flush();
	}

	/// <summary>
	/// Single marked dotSetProperty_t in and out around ExportSetProperty. The struct is echoed
	/// because it is passed by ref.
	/// </summary>
	private void Invoke_0229(IRemoteConnection c, int memberToken)
	{
		int result;
		dotSetProperty_t property;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out property);
			result = ((ICDelegate)(object)base.RealObject).ExportSetProperty(ref property);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, property);
		c.Flush();
	}

	/// <summary>
	/// The only method in this file whose argument is not passed by ref. The list goes to
	/// ExportSetProperties by value, so the reply ends after the int result and no list is sent
	/// back.
	/// </summary>
	private void Invoke_0230(IRemoteConnection c, int memberToken)
	{
		int result;
		List<dotSetProperty_t> series;
		try
		{
			c.DeserializeAny<List<dotSetProperty_t>>(out series, null);
			result = ((ICDelegate)(object)base.RealObject).ExportSetProperties(series);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		// No marker or value follows the result, so this response is one control marker and one
		// int after the header.
		c.Flush();
	}

	/// <summary>
	/// The list of dotGetProperties_t goes by ref to ExportGetAllReportProperties. The reply sends
	/// back whatever list the variable refers to after the call, under FormatSpecifier._2.
	/// </summary>
	private void Invoke_0231(IRemoteConnection c, int memberToken)
	{
		int result;
		List<dotGetProperties_t> hMIinputSeries;
		try
		{
			c.DeserializeAny<List<dotGetProperties_t>>(out hMIinputSeries, null);
			result = ((ICDelegate)(object)base.RealObject).ExportGetAllReportProperties(ref hMIinputSeries);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._2;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref hMIinputSeries);
		c.Flush();
	}

	/// <summary>
	/// Reads three arguments in order: the marked dotGetProperties_t struct, then two
	/// List&lt;object&gt; values. ExportGetAllProperties receives all three by ref, and each is
	/// returned in the order it was read.
	/// </summary>
	private void Invoke_0232(IRemoteConnection c, int memberToken)
	{
		int result;
		dotGetProperties_t properties;
		List<object> firstValues;
		List<object> secondValues;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out properties);
			// firstValues and secondValues are read with identical calls, so only their position
			// distinguishes them. Reordering these lines would swap the two lists the Export
			// method receives.
			c.DeserializeAny<List<object>>(out firstValues, null);
			c.DeserializeAny<List<object>>(out secondValues, null);
			result = ((ICDelegate)(object)base.RealObject).ExportGetAllProperties(ref properties, ref firstValues, ref secondValues);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		// Reply order after the result: the struct under _3, then firstValues and secondValues,
		// each under its own _2 marker. Swapping the two list writes would swap what the caller
		// receives as first and second.
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, properties);
		format = FormatSpecifier._2;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref firstValues);
		format = FormatSpecifier._2;
		c.SerializeControlData(ref format);
		c.SerializeObject(ref secondValues);
		c.Flush();
	}

	/// <summary>
	/// Single-struct pattern: a marked dotGetProperties_t goes in, ExportGetProperties may change
	/// it through the ref, and it comes back after the int result.
	/// </summary>
	private void Invoke_0233(IRemoteConnection c, int memberToken)
	{
		int result;
		dotGetProperties_t properties;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out properties);
			result = ((ICDelegate)(object)base.RealObject).ExportGetProperties(ref properties);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, properties);
		c.Flush();
	}

	/// <summary>
	/// ExportGetSetModelInfo receives the marked dotModelInfo_t by ref. The reply therefore carries
	/// the struct in whatever state the call left it, after the int result.
	/// </summary>
	private void Invoke_0234(IRemoteConnection c, int memberToken)
	{
		int result;
		dotModelInfo_t modelInfo;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out modelInfo);
			result = ((ICDelegate)(object)base.RealObject).ExportGetSetModelInfo(ref modelInfo);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, modelInfo);
		c.Flush();
	}

	/// <summary>
	/// Marked dotProjectInfo_t in, ExportGetProjectInfo called by ref, and the result followed by
	/// the struct out.
	/// </summary>
	private void Invoke_0235(IRemoteConnection c, int memberToken)
	{
		int result;
		dotProjectInfo_t projectInfo;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out projectInfo);
			result = ((ICDelegate)(object)base.RealObject).ExportGetProjectInfo(ref projectInfo);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, projectInfo);
		c.Flush();
	}

	/// <summary>
	/// Same dotProjectInfo_t layout as Invoke_0235, but calls ExportModifyProjectInfo. The struct
	/// is still echoed back after the result.
	/// </summary>
	private void Invoke_0236(IRemoteConnection c, int memberToken)
	{
		int result;
		dotProjectInfo_t projectInfo;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out projectInfo);
			result = ((ICDelegate)(object)base.RealObject).ExportModifyProjectInfo(ref projectInfo);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, projectInfo);
		c.Flush();
	}

	/// <summary>
	/// Last member of this block: a marked dotFabricatorProject_t is passed by ref to
	/// ExportGetFabricatorProject and returned after the int result.
	/// </summary>
	private void Invoke_0237(IRemoteConnection c, int memberToken)
	{
		int result;
		dotFabricatorProject_t fabricatorProject;
		try
		{
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier._3);
			SimpleStructSerializer.Deserialize(c, out fabricatorProject);
			result = ((ICDelegate)(object)base.RealObject).ExportGetFabricatorProject(ref fabricatorProject);
		}
		catch (Exception memberException)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, memberException);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		FormatSpecifier format = FormatSpecifier._1;
		c.SerializeControlData(ref format);
		c.SerializeUnmanaged(ref result);
		format = FormatSpecifier._3;
		c.SerializeControlData(ref format);
		SimpleStructSerializer.Serialize(c, fabricatorProject);
		c.Flush();
	}
}
