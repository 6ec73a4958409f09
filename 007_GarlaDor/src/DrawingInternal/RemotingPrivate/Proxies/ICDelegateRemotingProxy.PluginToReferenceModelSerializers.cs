/*
 * Copies drawing-related value structs to and from an IRemoteConnection, with one Serialize and
 * Deserialize overload pair per struct type; the compiler picks the overload from the struct type
 * of the in or out parameter. Every Serialize writes a FormatSpecifier tag 2 and the shared
 * ApiVersion, then each field behind its own tag: 6 before a nested struct, 4 before a string, 2
 * before a scalar or unmanaged struct, and 3 before aPointList. Every Deserialize reads the
 * version first and throws on a mismatch, then reads the fields in the same order. Deserialize
 * checks tags explicitly only before nested structs and strings; the version and numeric fields
 * are read with DeserializeAny. Nested fields call back into the overload for their own type, so
 * an outer value's stream holds the inner value's full layout, and the two sides of each pair must
 * keep field order and tags in step.
 */
using System;
using GarlaDor;
using GarlaDor.Internal;
using GarlaDor.Solid;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
	internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
	{
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Reads a plugin value in the order the Serialize overload below writes it: the
			/// version, then the nested DrawingObject, then Name.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPlugin_t value)
			{
				int version;
				// The version is read before any field, so a peer built with a different
				// ApiVersion is rejected before any of its fields can be misread.
				c.DeserializeAny<int>(out version);
				if (version != ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
				{
					// Both the received and the expected number go into the message, and no field
					// has been read yet when this throws.
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion));
				}
				// Tag 6 is what Serialize writes before every nested struct. The check for 4 two
				// lines below guards the string in the same way.
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.DrawingObject);
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
				c.DeserializeString(out value.Name);
			}

			/// <summary>
			/// Starts with tag 2 and the static ApiVersion, which the version check at the top of
			/// every Deserialize overload consumes. ApiVersion is passed by ref, so the static
			/// field itself goes to the connection, not a copy.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrPlugin_t value)
			{
				FormatSpecifier formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(ref ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				// The overload is chosen by DrawingObject's type, so that value is written with
				// its own layout inside this one.
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.DrawingObject);
				formatSpecifier = (FormatSpecifier)4;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeString(value.Name);
			}

			/// <summary>
			/// No explicit tag checks here, because none of the five fields is a nested struct or a
			/// string. The read order iCurrentPoint, nPoints, nPointsInSet, aPointList, ClientId
			/// must stay identical to the write order in Serialize below.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPointList_t value)
			{
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeAny<int>(out value.iCurrentPoint);
				c.DeserializeAny<int>(out value.nPoints);
				c.DeserializeAny<int>(out value.nPointsInSet);
				// aPointList goes through the same DeserializeAny<double> call shape as the scalar
				// fields, although Serialize writes it under tag 3 rather than 2.
				c.DeserializeAny<double>(out value.aPointList);
				c.DeserializeAny<dotClientId_t>(out value.ClientId);
			}

			/// <summary>
			/// Writes six tag and value pairs. The tags on the wire, in order, are 2 for the
			/// version, then 2, 2, 2 for the ints, 3 for aPointList and 2 for ClientId.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrPointList_t value)
			{
				FormatSpecifier formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(ref ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(in value.iCurrentPoint);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(in value.nPoints);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(in value.nPointsInSet);
				// Tag 3 is used for aPointList alone in this file. It is also the only field here
				// passed to SerializeUnmanaged without in.
				formatSpecifier = (FormatSpecifier)3;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<double>(value.aPointList);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				// ClientId is written whole as unmanaged data under tag 2, like a number. No
				// nested overload is called for it, so it carries no version header of its own.
				c.SerializeUnmanaged<dotClientId_t>(in value.ClientId);
			}

			/// <summary>
			/// Reads the version, then two nested structs, each behind a tag-6 check, then Bulge as
			/// a plain double.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPolygon_t value)
			{
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				// ClosedGraphicObject must be read before PolygonAttributes. Swapping them would
				// make each nested overload read the bytes written for the other.
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.ClosedGraphicObject);
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.PolygonAttributes);
				c.DeserializeAny<double>(out value.Bulge);
			}

			/// <summary>
			/// For a polygon, the tags are 2 for the version, 6 for ClosedGraphicObject, 6 for
			/// PolygonAttributes and 2 for Bulge. Bulge is the only scalar in this struct.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrPolygon_t value)
			{
				FormatSpecifier formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(ref ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.ClosedGraphicObject);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.PolygonAttributes);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<double>(in value.Bulge);
			}

			/// <summary>
			/// The only payload is one nested struct. The outer version is still read and checked
			/// here before the nested overload runs.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPolygonAttributes_t value)
			{
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.ClosedGraphicObjectAttributes);
			}

			/// <summary>
			/// Writes only the header and one nested value. The tag-6 write must stay so that the
			/// expected-tag check in the matching Deserialize finds it.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrPolygonAttributes_t value)
			{
				FormatSpecifier formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(ref ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.ClosedGraphicObjectAttributes);
			}

			/// <summary>
			/// Same layout as the polygon pair, with OpenGraphicObject and PolylineAttributes in
			/// place of the closed-object fields. The pairs stay separate because overload
			/// resolution dispatches on the struct type.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPolyline_t value)
			{
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.OpenGraphicObject);
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.PolylineAttributes);
				c.DeserializeAny<double>(out value.Bulge);
			}

			/// <summary>
			/// The tags are 2, 6, 6, 2, matching the order read by the polyline Deserialize above:
			/// version, OpenGraphicObject, PolylineAttributes, Bulge.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrPolyline_t value)
			{
				FormatSpecifier formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(ref ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.OpenGraphicObject);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.PolylineAttributes);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<double>(in value.Bulge);
			}

			/// <summary>
			/// A wrapper around one nested struct, read after the version check, like the polygon
			/// attributes reader.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPolylineAttributes_t value)
			{
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.OpenGraphicObjectAttributes);
			}

			/// <summary>
			/// Writes tag 2 and the version, then tag 6 and the single nested
			/// OpenGraphicObjectAttributes value.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrPolylineAttributes_t value)
			{
				FormatSpecifier formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(ref ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.OpenGraphicObjectAttributes);
			}

			/// <summary>
			/// Reads seven nested structs in a fixed order, each behind its own tag-6 check:
			/// CommonAttributes, VisibleLines, SectionLines, HiddenLines, OwnHiddenLines,
			/// FaceHatch, SectionFaceHatch.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPourAttributes_t value)
			{
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.CommonAttributes);
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.VisibleLines);
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.SectionLines);
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.HiddenLines);
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.OwnHiddenLines);
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.FaceHatch);
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.SectionFaceHatch);
				// The three Draw flags come after all the nested structs and are read as int,
				// matching the int writes at the end of Serialize.
				c.DeserializeAny<int>(out value.DrawHiddenLines);
				c.DeserializeAny<int>(out value.DrawOwnHiddenLines);
				c.DeserializeAny<int>(out value.DrawChamfers);
			}

			/// <summary>
			/// Writes eleven tags in all: one tag 2 for the version, a tag 6 before each of the
			/// seven nested structs, and a tag 2 before each of the three ints.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrPourAttributes_t value)
			{
				FormatSpecifier formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(ref ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.CommonAttributes);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.VisibleLines);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.SectionLines);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.HiddenLines);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.OwnHiddenLines);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.FaceHatch);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.SectionFaceHatch);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(in value.DrawHiddenLines);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(in value.DrawOwnHiddenLines);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(in value.DrawChamfers);
			}

			/// <summary>
			/// A shorter relative of the pour layout: CommonAttributes, VisibleLines, HiddenLines,
			/// then DrawHiddenLines. The field counts differ from the pour layout, so one type's
			/// stream cannot be read as the other.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPourBreakAttributes_t value)
			{
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.CommonAttributes);
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.VisibleLines);
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.HiddenLines);
				c.DeserializeAny<int>(out value.DrawHiddenLines);
			}

			/// <summary>
			/// The tags are 2 for the version, 6, 6, 6 for the three nested structs, and 2 for
			/// DrawHiddenLines, in the order the matching Deserialize reads them.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrPourBreakAttributes_t value)
			{
				FormatSpecifier formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(ref ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.CommonAttributes);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.VisibleLines);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.HiddenLines);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(in value.DrawHiddenLines);
			}

			/// <summary>
			/// The only struct here with two strings. The first field is a string, so a tag-4 check
			/// follows the version at once, and aFileName at the end gets its own check. The six
			/// numeric fields between them are read with no tag check.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPrintAttributes_t value)
			{
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
				c.DeserializeString(out value.aPrinterInstance);
				c.DeserializeAny<int>(out value.ScalingType);
				// Scale is the one double among the ints. It is read as double so that the width
				// matches the double that Serialize writes.
				c.DeserializeAny<double>(out value.Scale);
				c.DeserializeAny<int>(out value.PrintToMultipleSheet);
				c.DeserializeAny<int>(out value.NumberOfCopies);
				c.DeserializeAny<int>(out value.Orientation);
				c.DeserializeAny<int>(out value.PrintArea);
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
				c.DeserializeString(out value.aFileName);
			}

			/// <summary>
			/// Writes nine tags: seven tags 2 (the version and six numbers) and two tags 4 (the
			/// strings). Deserialize issues explicit checks only for the two tags 4.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrPrintAttributes_t value)
			{
				FormatSpecifier formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(ref ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				formatSpecifier = (FormatSpecifier)4;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeString(value.aPrinterInstance);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(in value.ScalingType);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<double>(in value.Scale);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(in value.PrintToMultipleSheet);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(in value.NumberOfCopies);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(in value.Orientation);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(in value.PrintArea);
				formatSpecifier = (FormatSpecifier)4;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeString(value.aFileName);
			}

			/// <summary>
			/// DrawingId comes before the nested PrintAttributes and ReturnValue after it.
			/// ReturnValue is read like any other field, with no special handling.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPrintDrawing_t value)
			{
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeAny<int>(out value.DrawingId);
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.PrintAttributes);
				c.DeserializeAny<int>(out value.ReturnValue);
			}

			/// <summary>
			/// The tags are 2 for the version, 2 for DrawingId, 6 for PrintAttributes and 2 for
			/// ReturnValue, so the nested value sits between the two ints on the wire.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrPrintDrawing_t value)
			{
				FormatSpecifier formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(ref ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(in value.DrawingId);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.PrintAttributes);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(in value.ReturnValue);
			}

			/// <summary>
			/// After the two nested structs, StartPoint and EndPoint are read as whole dotPoint_t
			/// values through DeserializeAny. No nested overload runs for them, so they carry no
			/// version header. Angle comes last.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrRectangle_t value)
			{
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.ClosedGraphicObject);
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.RectangleAttributes);
				c.DeserializeAny<dotPoint_t>(out value.StartPoint);
				c.DeserializeAny<dotPoint_t>(out value.EndPoint);
				c.DeserializeAny<double>(out value.Angle);
			}

			/// <summary>
			/// The tags are 2 for the version, 6, 6 for the nested structs, and 2 each for
			/// StartPoint, EndPoint and Angle. Six writes must match six reads.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrRectangle_t value)
			{
				FormatSpecifier formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(ref ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.ClosedGraphicObject);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.RectangleAttributes);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<dotPoint_t>(in value.StartPoint);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<dotPoint_t>(in value.EndPoint);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<double>(in value.Angle);
			}

			/// <summary>
			/// Unlike the polygon and polyline attribute wrappers, this one has a Bulge double
			/// after its nested struct.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrRectangleAttributes_t value)
			{
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.ClosedGraphicObjectAttributes);
				c.DeserializeAny<double>(out value.Bulge);
			}

			/// <summary>
			/// The tags are 2 for the version, 6 for ClosedGraphicObjectAttributes and 2 for Bulge.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrRectangleAttributes_t value)
			{
				FormatSpecifier formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(ref ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.ClosedGraphicObjectAttributes);
				formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<double>(in value.Bulge);
			}

			/// <summary>
			/// Reads the nested Attributes behind a tag-6 check, then LineType through
			/// DeserializeAny.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrReferenceModelAttributes_t value)
			{
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.Attributes);
				// The type argument is inferred from the LineType field, so changing that field's
				// type changes what is read without an edit here.
				c.DeserializeAny(out value.LineType);
			}

			public static void Serialize(IRemoteConnection c, in dotGrReferenceModelAttributes_t value)
			{
				FormatSpecifier formatSpecifier = (FormatSpecifier)2;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				c.SerializeUnmanaged<int>(ref ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, value.Attributes);
				formatSpecifier = (FormatSpecifier)6;
				c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				// The type argument is inferred from LineType here too, which keeps it matched
				// with the inferred read in Deserialize above.
				c.SerializeUnmanaged(in value.LineType);
			}
		}
	}
}
