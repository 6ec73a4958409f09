/*
 * Converts a set of drawing structs to and from an IRemoteConnection stream, with one Serialize
 * and Deserialize pair per struct type; the compiler picks each overload from the type of the in
 * or out argument. Serialize writes a format marker before every field: Plain before ApiVersion
 * and unmanaged values, WithVersion before each nested struct, String before strings, and
 * PlainArray before the point array. A nested struct is written by calling the matching overload
 * again, so every nested value starts with its own version number. Deserialize reads the leading
 * version and throws InvalidOperationException when it differs from ApiVersion. It then reads the
 * fields in exactly the order Serialize wrote them, checking the WithVersion or String marker
 * before each nested struct or string.
 */
using System;
using GarlaDor.Drawing;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Reads a link record. The field order here must match Serialize below one for one,
			/// because the stream carries no field names and a swapped pair would feed one field's
			/// bytes into another.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLink_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				// The version is checked before any field is read. A peer writing version 3 to a
				// host whose ApiVersion is 4 fails here, both numbers go into the message, and no
				// field is read.
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				// DeserializeSpecialExpected consumes the WithVersion marker that Serialize writes
				// before each nested struct; the nested overload then reads that struct's own
				// version number.
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.DrawingObject);
				// Plain fields such as the insertion point and angle are read with DeserializeAny
				// alone, with no separate marker check in this method.
				c.DeserializeAny<dotPoint_t>(out value.InsertionPoint);
				c.DeserializeAny<double>(out value.Angle);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.Target);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.Text);
				c.DeserializeAny<dotGrSize_t>(out value.Size);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.DrawingId);
				c.DeserializeAny<int>(out value.DrawingType);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				// Because value is an out parameter filled field by field, the compiler requires
				// every field to be assigned before a normal return, so a field added to the
				// struct must also be read here.
				Deserialize(c, out value.Attributes);
			}

			/// <summary>
			/// Writes the link as a marker and value pair per field, and the in modifier passes the
			/// struct by read-only reference. Each marker written here is matched, in the same
			/// position, by a read or an expected check in the Deserialize overload above.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrLink_t value)
			{
				// ApiVersion goes first under a Plain marker, and each Deserialize overload reads
				// it back as an int before anything else.
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				// Recurses into the overload for the DrawingObject field's type, which writes its
				// own ApiVersion, so a link carries one version number per nested level.
				Serialize(c, in value.DrawingObject);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.InsertionPoint);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.Angle);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.Target);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.Text);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.Size);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.DrawingId);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.DrawingType);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.Attributes);
			}

			/// <summary>
			/// Link attributes are a nested Attributes record, a ScalingOptions value, and then
			/// nested Font and Frame records.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLinkAttributes_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.Attributes);
				c.DeserializeAny<ScalingOptions>(out value.Scaling);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.Font);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.Frame);
			}

			public static void Serialize(IRemoteConnection c, in dotGrLinkAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.Attributes);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.Scaling);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.Font);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.Frame);
			}

			/// <summary>
			/// In this handler record, Command, ClientId and the two input ids are plain values.
			/// Only ReturnString is nested, so it alone is preceded by a WithVersion check.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrMarkLearningHandler_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				// Command is read straight from the stream as MarkLearningCommandEnum, with no
				// marker check.
				c.DeserializeAny<MarkLearningCommandEnum>(out value.Command);
				c.DeserializeAny<dotClientId_t>(out value.ClientId);
				c.DeserializeAny<int>(out value.InputDrawingId);
				c.DeserializeAny<int>(out value.InputObjectId);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.ReturnString);
				// ReturnValue is read last because Serialize writes it last.
				c.DeserializeAny<bool>(out value.ReturnValue);
			}

			/// <summary>
			/// Every field except ReturnString is written under a Plain marker, mirroring the
			/// Deserialize overload above.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrMarkLearningHandler_t value)
			{
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.Command);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.ClientId);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.InputDrawingId);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.InputObjectId);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.ReturnString);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.ReturnValue);
			}

			/// <summary>
			/// Same layout as the mark learning handler without the two input ids: Command,
			/// ClientId, the nested ReturnString, then ReturnValue.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrMarkListingHandler_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny<dotMarkListingCommand_e>(out value.Command);
				c.DeserializeAny<dotClientId_t>(out value.ClientId);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.ReturnString);
				c.DeserializeAny<bool>(out value.ReturnValue);
			}

			public static void Serialize(IRemoteConnection c, in dotGrMarkListingHandler_t value)
			{
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.Command);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.ClientId);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.ReturnString);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.ReturnValue);
			}

			/// <summary>
			/// Hatch attributes wrap a nested CommonAttributes record followed by AutomaticScaling
			/// as a plain int.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrModelObjectHatchAttributes_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.CommonAttributes);
				c.DeserializeAny<int>(out value.AutomaticScaling);
			}

			public static void Serialize(IRemoteConnection c, in dotGrModelObjectHatchAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.CommonAttributes);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.AutomaticScaling);
			}

			/// <summary>
			/// Holds only a nested GraphicObject, so the stream is this level's version, one
			/// WithVersion marker and then the nested record.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrOpenGraphicObject_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.GraphicObject);
			}

			public static void Serialize(IRemoteConnection c, in dotGrOpenGraphicObject_t value)
			{
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.GraphicObject);
			}

			public static void Deserialize(IRemoteConnection c, out dotGrOpenGraphicObjectAttributes_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.GraphicObjectAttributes);
				// Arrowhead is read as a single plain value rather than through a nested overload,
				// matching the Plain marker Serialize writes for it.
				c.DeserializeAny<dotGrArrowheadAttributes_t>(out value.Arrowhead);
			}

			public static void Serialize(IRemoteConnection c, in dotGrOpenGraphicObjectAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.GraphicObjectAttributes);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.Arrowhead);
			}

			/// <summary>
			/// A path is its version followed by one string, and the String marker is checked
			/// before DeserializeString reads it.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPath_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Value);
			}

			/// <summary>
			/// Writes the version and then the string. No nested overload is involved, so a path
			/// adds no second version number.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrPath_t value)
			{
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Value);
			}

			/// <summary>
			/// A plugin record is a nested DrawingObject followed by Name, written as a string
			/// under a String marker.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPlugin_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.DrawingObject);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Name);
			}

			public static void Serialize(IRemoteConnection c, in dotGrPlugin_t value)
			{
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.DrawingObject);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Name);
			}

			/// <summary>
			/// The point-list counters iCurrentPoint, nPoints and nPointsInSet come first, then the
			/// point data and the client id, all read with DeserializeAny.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPointList_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny<int>(out value.iCurrentPoint);
				c.DeserializeAny<int>(out value.nPoints);
				c.DeserializeAny<int>(out value.nPointsInSet);
				c.DeserializeAny<double>(out value.aPointList);
				c.DeserializeAny<dotClientId_t>(out value.ClientId);
			}

			public static void Serialize(IRemoteConnection c, in dotGrPointList_t value)
			{
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.iCurrentPoint);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.nPoints);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.nPointsInSet);
				// aPointList is the only field in this file written under a PlainArray marker. It
				// is also passed without the in modifier, unlike the other unmanaged fields.
				c.SerializeControlData(FormatSpecifier.PlainArray);
				c.SerializeUnmanaged(value.aPointList);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// Polygon and polyline share one layout: a nested base object, nested attributes, then
			/// Bulge as a plain double.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPolygon_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.ClosedGraphicObject);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.PolygonAttributes);
				c.DeserializeAny<double>(out value.Bulge);
			}

			public static void Serialize(IRemoteConnection c, in dotGrPolygon_t value)
			{
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.ClosedGraphicObject);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.PolygonAttributes);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.Bulge);
			}

			/// <summary>
			/// Polygon attributes hold only the closed-object attributes, so this overload adds
			/// just a version and a marker around them.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPolygonAttributes_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.ClosedGraphicObjectAttributes);
			}

			public static void Serialize(IRemoteConnection c, in dotGrPolygonAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.ClosedGraphicObjectAttributes);
			}

			/// <summary>
			/// Mirrors the polygon overload, with the open-object base and polyline attributes in
			/// place of the closed ones.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPolyline_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.OpenGraphicObject);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.PolylineAttributes);
				c.DeserializeAny<double>(out value.Bulge);
			}

			public static void Serialize(IRemoteConnection c, in dotGrPolyline_t value)
			{
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.OpenGraphicObject);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.PolylineAttributes);
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in value.Bulge);
			}

			/// <summary>
			/// Polyline attributes wrap only the open-object attributes, the same
			/// single-nested-record layout as the polygon attributes above.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPolylineAttributes_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.OpenGraphicObjectAttributes);
			}

			public static void Serialize(IRemoteConnection c, in dotGrPolylineAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.Plain);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.WithVersion);
				Serialize(c, in value.OpenGraphicObjectAttributes);
			}

			/// <summary>
			/// Pour attributes hold the nested CommonAttributes, then six nested records for line
			/// and hatch styles, then three int flags. Each nested record is read after its own
			/// WithVersion check.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPourAttributes_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.CommonAttributes);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.VisibleLines);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.SectionLines);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.HiddenLines);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.OwnHiddenLines);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.FaceHatch);
				c.DeserializeSpecialExpected(FormatSpecifier.WithVersion);
				Deserialize(c, out value.SectionFaceHatch);
				// The three draw flags are plain ints read after all the nested records. Their
				// order, DrawHiddenLines, DrawOwnHiddenLines and then DrawChamfers, must match
				// whatever writes this record.
				c.DeserializeAny<int>(out value.DrawHiddenLines);
				c.DeserializeAny<int>(out value.DrawOwnHiddenLines);
				c.DeserializeAny<int>(out value.DrawChamfers);
			}
		}
	}
}
