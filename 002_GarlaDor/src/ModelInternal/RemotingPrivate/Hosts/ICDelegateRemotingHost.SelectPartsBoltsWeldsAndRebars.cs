/*
 * Receives remote calls for a set of ICDelegate members and replays each one on the local
 * RealObject. Each Invoke_ handler reads its arguments from the connection in parameter order,
 * casts RealObject to ICDelegate and calls one Export method. It then writes a response header
 * carrying the memberToken, followed by the Int32 result and, in every handler that takes ref
 * arguments, each of those arguments again, so the caller receives the state they have after the
 * call. Each value written back is preceded by a control marker saying whether it goes as a
 * blittable unmanaged value, a simple sealed struct or an object reference. If any step inside the
 * try throws, the handler writes a header carrying the exception instead, and every handler ends
 * by flushing the connection so that either kind of reply is sent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Formatters;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
		internal partial class ICDelegateRemotingHost: RemotingHost
		{
				/// <summary>
				/// Runs ExportCalculateContourPolygon with two lists passed by ref, then returns
				/// the result followed by both lists as they stand after the call. Any points the
				/// callee adds, removes or replaces reach the caller this way.
				/// </summary>
				private void Invoke_0079(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								// The stream carries no argument names, so reads must follow the
								// caller's write order exactly. Reading the point list first would
								// misalign every value after it.
								c.DeserializeAny<List<dotContourPoint_t>>(out List<dotContourPoint_t> _a0, null);
								c.DeserializeAny<List<dotPoint_t>>(out List<dotPoint_t> _a1, null);
								Int32 _r = ((ICDelegate)RealObject).ExportCalculateContourPolygon(ref _a0, ref _a1);
								// Passing a null exception marks the header as a success reply.
								// The result and the by-ref values are written only on this path.
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								// The marker tells the reader how the next value is encoded. Here
								// the Int32 result goes as a blittable unmanaged value.
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								// Lists go under the Reference marker through SerializeObject, in
								// contrast to the sealed-struct path used for the part structs in
								// later handlers.
								c.SerializeControlData(FormatSpecifier.Reference);
								c.SerializeObject(ref _a0);
								c.SerializeControlData(FormatSpecifier.Reference);
								c.SerializeObject(ref _a1);
						}
						catch(Exception ex)
						{
								// Reached by a failure while reading arguments, inside
								// ExportCalculateContourPolygon, or while writing the success
								// reply. This header carries the exception and nothing is written
								// after it.
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						// Flush sits outside the try so that it runs for both the success and the
						// error reply. An exception thrown by Flush itself is not caught in this
						// method.
						c.Flush();
				}

				/// <summary>
				/// Runs ExportGetPartLine on a single dotPartLine_t and sends the result plus the
				/// struct as modified by the callee.
				/// </summary>
				private void Invoke_0080(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								// The struct arrives as a SimpleSealedStruct marker followed by
								// its body. This call consumes the marker and
								// SimpleStructSerializer reads only the body, mirroring the
								// marker-then-body order used when writing at the end of the
								// handler.
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotPartLine_t _a0);
								// The local copy is passed by ref, so whatever ExportGetPartLine
								// writes into it is what gets serialized back to the caller.
								Int32 _r = ((ICDelegate)RealObject).ExportGetPartLine(ref _a0);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a0);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportSelectPartWithGeometryTree on one dotPart_t, with the same read, call
				/// and write-back shape as Invoke_0080.
				/// </summary>
				private void Invoke_0081(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotPart_t _a0);
								Int32 _r = ((ICDelegate)RealObject).ExportSelectPartWithGeometryTree(ref _a0);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a0);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportSelectPart with a part struct followed by a contour point list. The
				/// reply carries the result, then the struct, then the list, matching the parameter
				/// order.
				/// </summary>
				private void Invoke_0082(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotPart_t _a0);
								// The list is read only after the struct body has been fully
								// consumed, because it sits after that body in the stream.
								c.DeserializeAny<List<dotContourPoint_t>>(out List<dotContourPoint_t> _a1, null);
								Int32 _r = ((ICDelegate)RealObject).ExportSelectPart(ref _a0, ref _a1);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a0);
								c.SerializeControlData(FormatSpecifier.Reference);
								c.SerializeObject(ref _a1);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportSelectLoftedPlate with a part struct, a list of point lists and an
				/// Int32, and returns all three after the result.
				/// </summary>
				private void Invoke_0083(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotPart_t _a0);
								c.DeserializeAny<List<List<dotPolycurvePoint_t>>>(out List<List<dotPolycurvePoint_t>> _a1, null);
								// The Int32 is read through DeserializeAny with no separate marker
								// call. On the way back it is written under an explicit
								// UnmanagedBlittable marker, like the result.
								c.DeserializeAny<Int32>(out Int32 _a2);
								Int32 _r = ((ICDelegate)RealObject).ExportSelectLoftedPlate(ref _a0, ref _a1, ref _a2);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a0);
								c.SerializeControlData(FormatSpecifier.Reference);
								c.SerializeObject(ref _a1);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _a2);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportFormatProfile on a dotProfile_t. The same struct goes in and comes
				/// back, so the caller receives it in the form the callee left it.
				/// </summary>
				private void Invoke_0084(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotProfile_t _a0);
								Int32 _r = ((ICDelegate)RealObject).ExportFormatProfile(ref _a0);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a0);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportParseProfile with the same dotProfile_t round trip as Invoke_0084,
				/// differing only in which Export method is called.
				/// </summary>
				private void Invoke_0085(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotProfile_t _a0);
								Int32 _r = ((ICDelegate)RealObject).ExportParseProfile(ref _a0);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a0);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportSelectBoltGroup with six by-ref arguments. These are two doubles, a
				/// bolt group struct, two double lists and an ArrayList, all written back after the
				/// result in that order.
				/// </summary>
				private void Invoke_0086(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								// The two doubles come first and the struct marker only after
								// them, so the SimpleSealedStruct check succeeds only once both
								// doubles have been read.
								c.DeserializeAny<Double>(out Double _a0);
								c.DeserializeAny<Double>(out Double _a1);
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotBoltGroup_t _a2);
								c.DeserializeAny<List<Double>>(out List<Double> _a3, null);
								c.DeserializeAny<List<Double>>(out List<Double> _a4, null);
								// The ArrayList is untyped, so whatever element types the callee
								// leaves in it are serialized back under the single Reference
								// marker.
								c.DeserializeAny<ArrayList>(out ArrayList _a5, null);
								Int32 _r = ((ICDelegate)RealObject).ExportSelectBoltGroup(ref _a0, ref _a1, ref _a2, ref _a3, ref _a4, ref _a5);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _a0);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _a1);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a2);
								c.SerializeControlData(FormatSpecifier.Reference);
								c.SerializeObject(ref _a3);
								c.SerializeControlData(FormatSpecifier.Reference);
								c.SerializeObject(ref _a4);
								c.SerializeControlData(FormatSpecifier.Reference);
								c.SerializeObject(ref _a5);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportGetBoltedPartsHoleElevations with its arguments passed by value
				/// rather than by ref. The reply holds only the Int32 result.
				/// </summary>
				private void Invoke_0087(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeAny<Int32>(out Int32 _a0);
								c.DeserializeAny<Dictionary<Int32,Tuple<Double,Double>>>(out Dictionary<Int32,Tuple<Double,Double>> _a1, null);
								// Because only the result is serialized, any entries the callee
								// adds to the dictionary stay on this side and never reach the
								// caller.
								Int32 _r = ((ICDelegate)RealObject).ExportGetBoltedPartsHoleElevations(_a0, _a1);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportSelectBooleanPart on one dotBooleanPart_t and returns the result plus
				/// the struct.
				/// </summary>
				private void Invoke_0088(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotBooleanPart_t _a0);
								Int32 _r = ((ICDelegate)RealObject).ExportSelectBooleanPart(ref _a0);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a0);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportSelectFittingOrCutPlane on one dotFittingOrCutPlane_t and returns the
				/// result plus the struct.
				/// </summary>
				private void Invoke_0089(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotFittingOrCutPlane_t _a0);
								Int32 _r = ((ICDelegate)RealObject).ExportSelectFittingOrCutPlane(ref _a0);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a0);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportSelectEdgeChamfer on one dotEdgeChamfer_t and returns the result plus
				/// the struct.
				/// </summary>
				private void Invoke_0090(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotEdgeChamfer_t _a0);
								Int32 _r = ((ICDelegate)RealObject).ExportSelectEdgeChamfer(ref _a0);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a0);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportSelectSurfaceTreatment with a surface treatment struct and a contour
				/// point list. It returns the result, then the struct under the sealed-struct
				/// marker, then the list under the Reference marker.
				/// </summary>
				private void Invoke_0091(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotSurfaceTreatment_t _a0);
								c.DeserializeAny<List<dotContourPoint_t>>(out List<dotContourPoint_t> _a1, null);
								Int32 _r = ((ICDelegate)RealObject).ExportSelectSurfaceTreatment(ref _a0, ref _a1);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a0);
								c.SerializeControlData(FormatSpecifier.Reference);
								c.SerializeObject(ref _a1);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportSelectWeld on one dotWeld_t and returns the result plus the struct.
				/// </summary>
				private void Invoke_0092(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotWeld_t _a0);
								Int32 _r = ((ICDelegate)RealObject).ExportSelectWeld(ref _a0);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a0);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportGetWeldGeometry on one dotWeldGeometry_t. The struct goes both in and
				/// out, so the caller receives it after the callee has filled it.
				/// </summary>
				private void Invoke_0093(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotWeldGeometry_t _a0);
								Int32 _r = ((ICDelegate)RealObject).ExportGetWeldGeometry(ref _a0);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a0);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportSelectSingleRebar on one dotSingleRebar_t and returns the result plus
				/// the struct.
				/// </summary>
				private void Invoke_0094(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotSingleRebar_t _a0);
								Int32 _r = ((ICDelegate)RealObject).ExportSelectSingleRebar(ref _a0);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a0);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportSelectRebarGroup on one dotRebarGroup_t and returns the result plus
				/// the struct.
				/// </summary>
				private void Invoke_0095(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeSpecialExpected(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Deserialize(c, out dotRebarGroup_t _a0);
								Int32 _r = ((ICDelegate)RealObject).ExportSelectRebarGroup(ref _a0);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.SimpleSealedStruct);
								SimpleStructSerializer.Serialize(c, ref _a0);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportSelectRebarBars on a dotWire_t that travels through the general
				/// DeserializeAny and SerializeObject path under the Reference marker, not through
				/// SimpleStructSerializer.
				/// </summary>
				private void Invoke_0096(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								// No DeserializeSpecialExpected call precedes this read, unlike
								// the sealed-struct handlers. Any marker for this value is handled
								// inside DeserializeAny.
								c.DeserializeAny<dotWire_t>(out dotWire_t _a0, null);
								Int32 _r = ((ICDelegate)RealObject).ExportSelectRebarBars(ref _a0);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.Reference);
								c.SerializeObject(ref _a0);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}

				/// <summary>
				/// Runs ExportGetRebarComplexGeometries with a dotRebarComplexGeometry_t and a list
				/// of point lists. Both are read through DeserializeAny and returned under
				/// Reference markers after the result.
				/// </summary>
				private void Invoke_0097(IRemoteConnection c, Int32 memberToken)
				{
						try
						{
								c.DeserializeAny<dotRebarComplexGeometry_t>(out dotRebarComplexGeometry_t _a0, null);
								// The second argument is read only after the first has been
								// consumed, because its data follows the first argument in the
								// stream.
								c.DeserializeAny<List<List<dotPolycurvePoint_t>>>(out List<List<dotPolycurvePoint_t>> _a1, null);
								Int32 _r = ((ICDelegate)RealObject).ExportGetRebarComplexGeometries(ref _a0, ref _a1);
								InvokeMemberResponse.SerializeHeader(c, memberToken, null);
								c.SerializeControlData(FormatSpecifier.UnmanagedBlittable);
								c.SerializeUnmanaged(ref _r);
								c.SerializeControlData(FormatSpecifier.Reference);
								// The geometry object goes back before the nested list, keeping
								// the reply in parameter order after the result.
								c.SerializeObject(ref _a0);
								c.SerializeControlData(FormatSpecifier.Reference);
								c.SerializeObject(ref _a1);
						}
						catch(Exception ex)
						{
								InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
						}
						c.Flush();
				}
		}
}
