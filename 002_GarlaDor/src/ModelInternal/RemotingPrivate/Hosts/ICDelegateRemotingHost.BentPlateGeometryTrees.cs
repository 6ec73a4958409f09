/*
 * Serves remote calls for bent-plate and geometry-tree operations. Each handler reads its
 * arguments from the connection in a fixed order and calls the matching method on the real object,
 * cast to ICDelegate. It then writes a reply for the same member token: a header, the integer
 * result, and every by-ref argument as the call left it. A failure while reading or calling
 * becomes a header that carries the exception, with no result values. The handlers share no state
 * beyond the connection and the real object, and each one flushes the connection before it
 * returns.
 */
using System;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
/// <summary>
/// Creates a bent plate from two faces and one radius. It reads two ints, two polygon structs and a
/// double, in that order, and the read order is the wire order, so moving one read would assign
/// bytes to the wrong parameter. The two polygons are passed by ref, and their values after the
/// call are sent back, so the caller sees any changes the real object made.
/// </summary>
private void Invoke_0042(IRemoteConnection c, int memberToken)
		{
			// These are declared outside the try because they are used after it; the compiler
			// accepts that only because the catch always returns, so these values are always
			// assigned when the reply code runs.
			int num;
			dotPolygon_t goOriginalVertices;
			dotPolygon_t goTargetVertices;
			try
			{
				c.DeserializeAny<int>(out int bentPlateNumber);
				c.DeserializeAny<int>(out int newRootNumber);
				// A struct argument comes as a Struct format marker followed by its body, and this
				// reads that marker before the body is read.
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				SimpleStructSerializer.Deserialize(c, out goOriginalVertices);
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				SimpleStructSerializer.Deserialize(c, out goTargetVertices);
				c.DeserializeAny<double>(out double radius);
				// Any exception from the reads above or from this call is caught below and sent
				// back in place of a result.
				num = ((ICDelegate)base.RealObject).ExportCreateBentPlateByFacesAndRadius(bentPlateNumber, newRootNumber, ref goOriginalVertices, ref goTargetVertices, radius);
			}
			catch (Exception exc)
			{
				// On failure the reply holds only the header with the exception, and the method
				// returns before any result or ref value is written.
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			// The success reply is written outside the try, so an exception here is not turned
			// into an exception header by this method.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// Each reply value is preceded by a control marker that names its format: Unmanaged
			// for plain values and Struct for values written through SimpleStructSerializer.
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			format = FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			// The ref structs go back in the order they were read, after the integer result.
			SimpleStructSerializer.Serialize(c, goOriginalVertices);
			format = FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, goTargetVertices);
			// Flushing sends the buffered reply; every path through the method ends with a flush.
			c.Flush();
		}
/// <summary>
/// The conical form of the bent-plate-by-faces call: it reads the same arguments as the cylindrical
/// form, plus a second radius. The two radii are read as small and then large, so a sender must
/// write them in that order.
/// </summary>
private void Invoke_0043(IRemoteConnection c, int memberToken)
		{
			int num;
			dotPolygon_t goOriginalVertices;
			dotPolygon_t goTargetVertices;
			try
			{
				c.DeserializeAny<int>(out int bentPlateNumber);
				c.DeserializeAny<int>(out int newRootNumber);
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				SimpleStructSerializer.Deserialize(c, out goOriginalVertices);
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				SimpleStructSerializer.Deserialize(c, out goTargetVertices);
				c.DeserializeAny<double>(out double smallRadius);
				c.DeserializeAny<double>(out double largeRadius);
				// The reply layout is the same as for the single-radius form: the result, then
				// both polygons as they stand after the call.
				num = ((ICDelegate)base.RealObject).ExportCreateConicalBentPlateByFacesAndRadiusAperture(bentPlateNumber, newRootNumber, ref goOriginalVertices, ref goTargetVertices, smallRadius, largeRadius);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			format = FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, goOriginalVertices);
			format = FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, goTargetVertices);
			c.Flush();
		}
/// <summary>
/// Connects geometry trees for a client id and an end-point value. The id is read first and the int
/// second. Because the id is passed by ref, the reply carries the result and then the id. On
/// success that gives five writes: header, marker, int, marker, id.
/// </summary>
private void Invoke_0044(IRemoteConnection c, int memberToken)
		{
			int num;
			dotClientId_t id;
			try
			{
				c.DeserializeAny<dotClientId_t>(out id);
				c.DeserializeAny<int>(out int atEndPoint);
				// The id may be changed by the call, and the value written back below is the one
				// left after the call, not the one that was read.
				num = ((ICDelegate)base.RealObject).ExportConnectGeometryTrees(ref id, atEndPoint);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref id);
			c.Flush();
		}
/// <summary>
/// Connects geometry trees with a radius. Unlike the plain form, the double comes before the client
/// id on the wire, and there is no end-point argument.
/// </summary>
private void Invoke_0045(IRemoteConnection c, int memberToken)
		{
			int num;
			double radius;
			dotClientId_t id;
			try
			{
				c.DeserializeAny<double>(out radius);
				c.DeserializeAny<dotClientId_t>(out id);
				num = ((ICDelegate)base.RealObject).ExportConnectGeometryTreesWithRadius(radius, ref id);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref id);
			c.Flush();
		}
/// <summary>
/// The conical form of connect-with-radius reads small radius, large radius, then the id. The reply
/// is the result followed by the id.
/// </summary>
private void Invoke_0046(IRemoteConnection c, int memberToken)
		{
			int num;
			double smallRadius;
			double largeRadius;
			dotClientId_t id;
			try
			{
				c.DeserializeAny<double>(out smallRadius);
				c.DeserializeAny<double>(out largeRadius);
				c.DeserializeAny<dotClientId_t>(out id);
				// The id is the only ref argument here, so it is the only value returned besides
				// the result.
				num = ((ICDelegate)base.RealObject).ExportConnectGeometryTreesWithRadiusAperture(smallRadius, largeRadius, ref id);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref id);
			c.Flush();
		}
/// <summary>
/// Connects geometry trees by points. It reads four points, the client id and an end-point int. All
/// five ref values go back after the result, in the order they were read. The end-point int is
/// passed by value and is not returned.
/// </summary>
private void Invoke_0047(IRemoteConnection c, int memberToken)
		{
			int num;
			dotPoint_t goOriginOfComponent;
			dotPoint_t goOriginalPoint1;
			dotPoint_t goOriginalPoint2;
			dotPoint_t goTargetPoint2;
			dotClientId_t id;
			try
			{
				c.DeserializeAny<dotPoint_t>(out goOriginOfComponent);
				c.DeserializeAny<dotPoint_t>(out goOriginalPoint1);
				c.DeserializeAny<dotPoint_t>(out goOriginalPoint2);
				c.DeserializeAny<dotPoint_t>(out goTargetPoint2);
				c.DeserializeAny<dotClientId_t>(out id);
				c.DeserializeAny<int>(out int atEndPoint);
				// Each point passed by ref can be changed by the call, and the reply sends the
				// values the call left.
				num = ((ICDelegate)base.RealObject).ExportConnectGeometryTreesByPoints(ref goOriginOfComponent, ref goOriginalPoint1, ref goOriginalPoint2, ref goTargetPoint2, ref id, atEndPoint);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			// Points and ids are written as Unmanaged values, so each one gets its own Unmanaged
			// marker before it.
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref goOriginOfComponent);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref goOriginalPoint1);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref goOriginalPoint2);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref goTargetPoint2);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref id);
			c.Flush();
		}
/// <summary>
/// The same by-points connection with a single radius. The radius leads the argument list, and
/// there is no end-point int; the reply layout matches the plain by-points form.
/// </summary>
private void Invoke_0048(IRemoteConnection c, int memberToken)
		{
			int num;
			double radius;
			dotPoint_t goOriginOfComponent;
			dotPoint_t goOriginalPoint1;
			dotPoint_t goOriginalPoint2;
			dotPoint_t goTargetPoint2;
			dotClientId_t id;
			try
			{
				// The radius is read before the points. This differs from the plain by-points
				// form, where no double comes first.
				c.DeserializeAny<double>(out radius);
				c.DeserializeAny<dotPoint_t>(out goOriginOfComponent);
				c.DeserializeAny<dotPoint_t>(out goOriginalPoint1);
				c.DeserializeAny<dotPoint_t>(out goOriginalPoint2);
				c.DeserializeAny<dotPoint_t>(out goTargetPoint2);
				c.DeserializeAny<dotClientId_t>(out id);
				num = ((ICDelegate)base.RealObject).ExportConnectGeometryTreesByPointsWithRadius(radius, ref goOriginOfComponent, ref goOriginalPoint1, ref goOriginalPoint2, ref goTargetPoint2, ref id);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref goOriginOfComponent);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref goOriginalPoint1);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref goOriginalPoint2);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref goTargetPoint2);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref id);
			c.Flush();
		}
/// <summary>
/// The conical by-points form reads two radii before the four points and the id. The reply carries
/// the result, the four points and the id, with no radius echoed back.
/// </summary>
private void Invoke_0049(IRemoteConnection c, int memberToken)
		{
			int num;
			double smallRadius;
			double largeRadius;
			dotPoint_t goOriginOfComponent;
			dotPoint_t goOriginalPoint1;
			dotPoint_t goOriginalPoint2;
			dotPoint_t goTargetPoint2;
			dotClientId_t id;
			try
			{
				// The radii are passed by value, so they do not appear in the reply.
				c.DeserializeAny<double>(out smallRadius);
				c.DeserializeAny<double>(out largeRadius);
				c.DeserializeAny<dotPoint_t>(out goOriginOfComponent);
				c.DeserializeAny<dotPoint_t>(out goOriginalPoint1);
				c.DeserializeAny<dotPoint_t>(out goOriginalPoint2);
				c.DeserializeAny<dotPoint_t>(out goTargetPoint2);
				c.DeserializeAny<dotClientId_t>(out id);
				num = ((ICDelegate)base.RealObject).ExportConnectGeometryTreesByPointsWithRadiusAperture(smallRadius, largeRadius, ref goOriginOfComponent, ref goOriginalPoint1, ref goOriginalPoint2, ref goTargetPoint2, ref id);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref goOriginOfComponent);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref goOriginalPoint1);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref goOriginalPoint2);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref goTargetPoint2);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref id);
			c.Flush();
		}
/// <summary>
/// Sets a new radius on a cylindrical geometry-tree node, chosen by node number. The reply carries
/// the result and the id after the call.
/// </summary>
private void Invoke_0050(IRemoteConnection c, int memberToken)
		{
			int num;
			int nodeNumber;
			double newRadius;
			dotClientId_t id;
			try
			{
				c.DeserializeAny<int>(out nodeNumber);
				c.DeserializeAny<double>(out newRadius);
				c.DeserializeAny<dotClientId_t>(out id);
				num = ((ICDelegate)base.RealObject).ExportModifyGeometryTreeCylindricalNodeRadius(nodeNumber, newRadius, ref id);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref id);
			c.Flush();
		}
/// <summary>
/// Sets the start and end radii of a conical node. The two doubles are read as start and then end,
/// so swapping the reads would swap the radii that are applied.
/// </summary>
private void Invoke_0051(IRemoteConnection c, int memberToken)
		{
			int num;
			int nodeNumber;
			double startRadius;
			double endRadius;
			dotClientId_t id;
			try
			{
				c.DeserializeAny<int>(out nodeNumber);
				c.DeserializeAny<double>(out startRadius);
				c.DeserializeAny<double>(out endRadius);
				c.DeserializeAny<dotClientId_t>(out id);
				num = ((ICDelegate)base.RealObject).ExportModifyConicalNodeRadiuses(nodeNumber, startRadius, endRadius, ref id);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref id);
			c.Flush();
		}
/// <summary>
/// Scales a conical node by one factor. It reads node number, factor and id, and replies with the
/// result and the id.
/// </summary>
private void Invoke_0052(IRemoteConnection c, int memberToken)
		{
			int num;
			int nodeNumber;
			double scaleFactor;
			dotClientId_t id;
			try
			{
				c.DeserializeAny<int>(out nodeNumber);
				c.DeserializeAny<double>(out scaleFactor);
				c.DeserializeAny<dotClientId_t>(out id);
				num = ((ICDelegate)base.RealObject).ExportModifyGeometryTreeConicalNodeByScale(nodeNumber, scaleFactor, ref id);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref id);
			c.Flush();
		}
/// <summary>
/// Changes the curve type of a cylindrical node. The type comes as a plain int, and this method
/// passes it on without checking it.
/// </summary>
private void Invoke_0053(IRemoteConnection c, int memberToken)
		{
			int num;
			int nodeNumber;
			int curvedType;
			dotClientId_t id;
			try
			{
				c.DeserializeAny<int>(out nodeNumber);
				c.DeserializeAny<int>(out curvedType);
				c.DeserializeAny<dotClientId_t>(out id);
				num = ((ICDelegate)base.RealObject).ExportModifyGeometryTreeCylindricalNodeCurveType(nodeNumber, curvedType, ref id);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref id);
			c.Flush();
		}
/// <summary>
/// Replaces the vertices of a polygon node. The contour is a struct, so it comes with a Struct
/// marker and goes back through SimpleStructSerializer, while the id that follows it uses the
/// Unmanaged format.
/// </summary>
private void Invoke_0054(IRemoteConnection c, int memberToken)
		{
			int num;
			int nodeNumber;
			dotContour_t newVertices;
			dotClientId_t id;
			try
			{
				c.DeserializeAny<int>(out nodeNumber);
				// The contour sits between two Unmanaged values, so the reads and writes switch
				// formats twice, and each switch needs its own marker.
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				SimpleStructSerializer.Deserialize(c, out newVertices);
				c.DeserializeAny<dotClientId_t>(out id);
				num = ((ICDelegate)base.RealObject).ExportModifyGeometryTreePolygonNode(nodeNumber, ref newVertices, ref id);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			// The contour goes back before the id, matching the order in which they were read.
			format = FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, newVertices);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref id);
			c.Flush();
		}
/// <summary>
/// Explodes a bent plate by number. No argument is passed by ref, so the reply holds only the
/// header and the result.
/// </summary>
private void Invoke_0055(IRemoteConnection c, int memberToken)
		{
			int num;
			int bentPlateNumber;
			try
			{
				c.DeserializeAny<int>(out bentPlateNumber);
				num = ((ICDelegate)base.RealObject).ExplodeBentPlate(bentPlateNumber);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			// This is the only value returned after the header, because the plate number is not
			// sent back.
			c.SerializeUnmanaged(ref num);
			c.Flush();
		}
/// <summary>
/// Sets a new bent-plate root for an extracted component. The new root id is passed by ref and is
/// returned after the result.
/// </summary>
private void Invoke_0056(IRemoteConnection c, int memberToken)
		{
			int num;
			int extractedComponentNumber;
			dotClientId_t newRootId;
			try
			{
				c.DeserializeAny<int>(out extractedComponentNumber);
				c.DeserializeAny<dotClientId_t>(out newRootId);
				num = ((ICDelegate)base.RealObject).ExportSetNewBentPlateRoot(extractedComponentNumber, ref newRootId);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref newRootId);
			c.Flush();
		}
/// <summary>
/// Changes a bend angle. It reads the angle, then two context point numbers as ints, then the id.
/// Only the result and the id are sent back.
/// </summary>
private void Invoke_0057(IRemoteConnection c, int memberToken)
		{
			int num;
			double bendAngle;
			int bendAngleContextPointNumber;
			dotClientId_t id;
			try
			{
				c.DeserializeAny<double>(out bendAngle);
				c.DeserializeAny<int>(out bendAngleContextPointNumber);
				// This second context number is declared inline because it is used only in the
				// call below and never in the reply.
				c.DeserializeAny<int>(out int bendSurfaceContextPointNumber);
				c.DeserializeAny<dotClientId_t>(out id);
				num = ((ICDelegate)base.RealObject).ExportModifyBendAngle(bendAngle, bendAngleContextPointNumber, bendSurfaceContextPointNumber, ref id);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref id);
			c.Flush();
		}
/// <summary>
/// Extracts a bent plate from a component. It reads one int and replies with only the result, like
/// the explode handler.
/// </summary>
private void Invoke_0058(IRemoteConnection c, int memberToken)
		{
			int num;
			int extractedComponentNumber;
			try
			{
				c.DeserializeAny<int>(out extractedComponentNumber);
				num = ((ICDelegate)base.RealObject).ExportExtractBentPlateFromComponent(extractedComponentNumber);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			c.Flush();
		}
/// <summary>
/// Modifies a bend surface node. It reads three ints, a contour struct and the id, in that order.
/// The reply carries the result, the contour after the call and the id.
/// </summary>
private void Invoke_0059(IRemoteConnection c, int memberToken)
		{
			int num;
			int nodeNumber;
			int bendSurfaceDefinition;
			int singleBendSurfaceIndex;
			dotContour_t newVertices;
			dotClientId_t id;
			try
			{
				c.DeserializeAny<int>(out nodeNumber);
				c.DeserializeAny<int>(out bendSurfaceDefinition);
				c.DeserializeAny<int>(out singleBendSurfaceIndex);
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				SimpleStructSerializer.Deserialize(c, out newVertices);
				c.DeserializeAny<dotClientId_t>(out id);
				// The surface definition and the single-surface index are passed by value, so only
				// the contour and the id can carry changes back.
				num = ((ICDelegate)base.RealObject).ExportModifyBendSurfaceNode(nodeNumber, bendSurfaceDefinition, singleBendSurfaceIndex, ref newVertices, ref id);
			}
			catch (Exception exc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num);
			// The contour needs a Struct marker, and the id after it switches back to Unmanaged.
			format = FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, newVertices);
			format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref id);
			c.Flush();
		}
    }
}
