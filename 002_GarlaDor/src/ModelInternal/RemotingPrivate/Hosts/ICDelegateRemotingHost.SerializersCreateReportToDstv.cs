/*
 * Converts a set of request, drawing and DSTV structs to and from a remote connection as a flat
 * sequence of tagged values. Each struct type has one Serialize and one Deserialize overload, and
 * C# picks between them by the parameter type. Every record starts with ApiVersion, and each
 * Deserialize compares it with its own ApiVersion and throws before reading any field when they
 * differ. Serialize writes a format marker before every value, and Deserialize must read the
 * fields in exactly the order they were written, so both methods of a pair have to change
 * together. Nested structs go under a Special marker and are handled by the matching overload.
 */
using System;
using GarlaDor.Internal;
using GarlaDor.Model;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using System.Drawing;
using GarlaDor.Datatype;
using GarlaDor.Model.Operations;
using GarlaDor.Model.UI;
using GarlaDor.Solid;
using GarlaDor.Geometry3d;
using GarlaDor.Filtering.Categories;
using GarlaDor.ModelInternal;
using VectorPoint = GarlaDor.Geometry3d.Point;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        private static partial class SimpleStructSerializer
        {
			/// <summary>
			/// Reads a dotCreateReportFromModel_t in the order Serialize writes it: version,
			/// OnlySelected, template name, file name, three titles, then Result. Each field of the
			/// out struct is assigned separately, and C# requires every one to be assigned before a
			/// normal return. A field added to the struct therefore stops this method compiling
			/// until it is read here.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotCreateReportFromModel_t value)
            {
                // The local named expected holds the version read from the stream, and the message
                // below reports it as Actual, with ApiVersion as Expected. For example, reading 5
                // while ApiVersion is 6 throws with Actual 5 and Expected 6.
                int expected;
                c.DeserializeAny<int>(out expected);

                // Verify protocol version
                if (expected != ApiVersion)
                {
                    // The throw comes before any field is read, so this method leaves the rest of
                    // the record in the connection unread.
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expected, ApiVersion));
                }

                // Unmanaged values are read with DeserializeAny alone, with no
                // DeserializeSpecialExpected call before them. Each string below, by contrast, is
                // preceded by an explicit String marker check, matching
                // SerializeControlData(FormatSpecifier.String) on the writing side.
                c.DeserializeAny<int>(out value.OnlySelected);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aTemplateName);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFileName);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aTitle1);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aTitle2);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aTitle3);
                // Result is read and written in sequence like the request fields, so it travels
                // with the rest of the struct in both directions.
                c.DeserializeAny<int>(out value.Result);
            }

            /// <summary>
            /// Writes the same eight values Deserialize reads, each behind a marker, for sixteen
            /// calls: AnyType before the version, OnlySelected and Result, and String before each
            /// of the five text fields. The struct is taken by in, a read-only reference, so this
            /// method cannot modify the caller's value.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotCreateReportFromModel_t value)
            {
                c.SerializeControlData(FormatSpecifier.AnyType);
                // The version goes first so that the reader can reject a record from another
                // protocol level before it interprets any field.
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.OnlySelected);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aTemplateName);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFileName);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aTitle1);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aTitle2);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aTitle3);
                c.SerializeControlData(FormatSpecifier.AnyType);
                // Result is written last, after the five strings, and the reader must take it in
                // that same final position.
                c.SerializeUnmanaged(in value.Result);
            }

            /// <summary>
            /// Reads the Revit export struct in this order: two flags, file name, folder, base
            /// point, base point GUID string, client id, result, passed and failed export counts,
            /// and the user name last. Ints and strings alternate, and a String marker is expected
            /// before each string, so the position of every field matters.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotCreateRevitFromModel_t value)
            {
                int expected;
                c.DeserializeAny<int>(out expected);

                // Verify protocol version
                if (expected != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expected, ApiVersion));
                }

                c.DeserializeAny<int>(out value.OnlySelected);
                c.DeserializeAny<int>(out value.UpdateSelected);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFileName);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFolder);
                c.DeserializeAny<int>(out value.BasePoint);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.BasePointGuid);
                // ClientID is read as one dotClientId_t value, matching the single
                // SerializeUnmanaged call for it in Serialize.
                c.DeserializeAny<dotClientId_t>(out value.ClientID);
                c.DeserializeAny<int>(out value.Result);
                c.DeserializeAny<int>(out value.ExportObjectsPassed);
                c.DeserializeAny<int>(out value.ExportObjectsFailed);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.UserName);
            }

            /// <summary>
            /// Twelve values, twenty-four calls. The sequence must match the Deserialize overload
            /// above field for field, including UserName coming after the two export counts.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotCreateRevitFromModel_t value)
            {
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.OnlySelected);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.UpdateSelected);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFileName);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFolder);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.BasePoint);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.BasePointGuid);
                c.SerializeControlData(FormatSpecifier.AnyType);
                // ClientID is written as one unmanaged value under a single AnyType marker, not
                // field by field.
                c.SerializeUnmanaged(in value.ClientID);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.Result);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.ExportObjectsPassed);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.ExportObjectsFailed);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.UserName);
            }

            /// <summary>
            /// Reads the version, the nested SelectionInfo and the ObjectColoring string. The
            /// nested struct is decoded by the Deserialize overload that takes SelectionInfo's
            /// type.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotCreateTrimBimFromModel_t value)
            {
                int expected;
                c.DeserializeAny<int>(out expected);

                // Verify protocol version
                if (expected != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expected, ApiVersion));
                }

                // The Special marker is consumed here by the caller and not by the nested
                // overload, which mirrors SerializeControlData(FormatSpecifier.Special) in
                // Serialize.
                c.DeserializeSpecialExpected(FormatSpecifier.Special);
                Deserialize(c, out value.SelectionInfo);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.ObjectColoring);
            }

            public static void Serialize(IRemoteConnection c, in dotCreateTrimBimFromModel_t value)
            {
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in ApiVersion);
                // The Special marker is written just before delegating, so the marker and the
                // nested struct's data sit next to each other in the stream.
                c.SerializeControlData(FormatSpecifier.Special);
                Serialize(c, in value.SelectionInfo);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.ObjectColoring);
            }

            /// <summary>
            /// The polygon surface and polyline records share one layout: version, a nested Polygon
            /// under a Special marker, then Color as one unmanaged value. The two pairs of methods
            /// are separate, so a change to one layout does not reach the other.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDrawPolygonSurface_t value)
            {
                int expected;
                c.DeserializeAny<int>(out expected);

                // Verify protocol version
                if (expected != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expected, ApiVersion));
                }

                c.DeserializeSpecialExpected(FormatSpecifier.Special);
                Deserialize(c, out value.Polygon);
                // Color follows the nested polygon, so it can only be read after the nested
                // overload has consumed the whole polygon.
                c.DeserializeAny<dotColor_t>(out value.Color);
            }

            public static void Serialize(IRemoteConnection c, in dotDrawPolygonSurface_t value)
            {
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.Special);
                Serialize(c, in value.Polygon);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.Color);
            }

            /// <summary>
            /// Uses the same read sequence as the polygon surface reader, for the polyline struct.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDrawPolyLine_t value)
            {
                int expected;
                c.DeserializeAny<int>(out expected);

                // Verify protocol version
                if (expected != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expected, ApiVersion));
                }

                c.DeserializeSpecialExpected(FormatSpecifier.Special);
                Deserialize(c, out value.Polygon);
                c.DeserializeAny<dotColor_t>(out value.Color);
            }

            /// <summary>
            /// Mirrors the polygon surface writer. The order Special, Polygon, AnyType, Color must
            /// match the reader above.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotDrawPolyLine_t value)
            {
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.Special);
                Serialize(c, in value.Polygon);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.Color);
            }

            /// <summary>
            /// Reads a text drawing record: the location point, the text under a String marker,
            /// then the color.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDrawText_t value)
            {
                int expected;
                c.DeserializeAny<int>(out expected);

                // Verify protocol version
                if (expected != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expected, ApiVersion));
                }

                // Location is read as a single dotPoint_t value rather than coordinate by
                // coordinate, matching one SerializeUnmanaged call on the writing side.
                c.DeserializeAny<dotPoint_t>(out value.Location);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aText);
                c.DeserializeAny<dotColor_t>(out value.Color);
            }

            /// <summary>
            /// Makes eight calls in total: AnyType and version, AnyType and Location, String and
            /// aText, then AnyType and Color.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotDrawText_t value)
            {
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.Location);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aText);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.Color);
            }

            public static void Deserialize(IRemoteConnection c, out dotDstvBentLines value)
            {
                int expected;
                c.DeserializeAny<int>(out expected);

                // Verify protocol version
                if (expected != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expected, ApiVersion));
                }

                c.DeserializeAny<dotDstvBentLine>(out value.DstvBentLines);
            }

            public static void Serialize(IRemoteConnection c, in dotDstvBentLines value)
            {
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.ByteArray);
                c.SerializeUnmanaged(value.DstvBentLines);
            }

            /// <summary>
            /// The contour, hole, mark and numeration records each hold one array. After the
            /// version check, the array is read in a single DeserializeAny call for the array type.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDstvContours value)
            {
                int expected;
                c.DeserializeAny<int>(out expected);

                // Verify protocol version
                if (expected != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expected, ApiVersion));
                }

                // The whole contour line array comes back from one call, so its length is carried
                // inside that value and not as a separate field.
                c.DeserializeAny<dotDstvContourLine[]>(out value.DstvContourLines);
            }

            public static void Serialize(IRemoteConnection c, in dotDstvContours value)
            {
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in ApiVersion);
                // Arrays are written under an Object marker through SerializeObject, unlike scalar
                // fields, which use AnyType and SerializeUnmanaged.
                c.SerializeControlData(FormatSpecifier.Object);
                c.SerializeObject(in value.DstvContourLines);
            }

            /// <summary>
            /// Reads the DSTV header as 27 values: version, six text fields, the integer Quantity,
            /// Profile and ProfileType, thirteen doubles from NetLength to FlangeAngleBack, then
            /// four info strings. Every later read depends on the earlier ones having consumed
            /// exactly their share of the stream.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDstvHeader value)
            {
                int expected;
                c.DeserializeAny<int>(out expected);

                // Verify protocol version
                if (expected != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expected, ApiVersion));
                }

                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.Filename);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.ProjectNumber);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.PhaseNumber);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.PartMark);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.DrawingMark);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.Material);
                // Quantity is the only int in the header and sits between Material and Profile.
                // Moving it on either side alone would shift every field after it.
                c.DeserializeAny<int>(out value.Quantity);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.Profile);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.ProfileType);
                // The thirteen doubles are read back to back with DeserializeAny, with no marker
                // checks between them, in the order Serialize writes them.
                c.DeserializeAny<double>(out value.NetLength);
                c.DeserializeAny<double>(out value.GrossLength);
                c.DeserializeAny<double>(out value.ProfileHeight);
                c.DeserializeAny<double>(out value.FlangeHeight);
                c.DeserializeAny<double>(out value.FlangeThickness);
                c.DeserializeAny<double>(out value.WebThickness);
                c.DeserializeAny<double>(out value.Radius);
                c.DeserializeAny<double>(out value.MeterWeight);
                c.DeserializeAny<double>(out value.FinishArea);
                c.DeserializeAny<double>(out value.WebAngleFront);
                c.DeserializeAny<double>(out value.WebAngleBack);
                c.DeserializeAny<double>(out value.FlangeAngleFront);
                c.DeserializeAny<double>(out value.FlangeAngleBack);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.InfoText1);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.InfoText2);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.InfoText3);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.InfoText4);
            }

            /// <summary>
            /// Writes the 27 header values as 54 calls, one marker before each value. AnyType marks
            /// the version, Quantity and the thirteen doubles, and String marks the twelve text
            /// fields.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotDstvHeader value)
            {
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.Filename);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.ProjectNumber);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.PhaseNumber);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.PartMark);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.DrawingMark);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.Material);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.Quantity);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.Profile);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.ProfileType);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.NetLength);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.GrossLength);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.ProfileHeight);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.FlangeHeight);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.FlangeThickness);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.WebThickness);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.Radius);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.MeterWeight);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.FinishArea);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.WebAngleFront);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.WebAngleBack);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.FlangeAngleFront);
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in value.FlangeAngleBack);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.InfoText1);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.InfoText2);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.InfoText3);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.InfoText4);
            }

            /// <summary>
            /// Hole lines follow the same version-then-array layout as contours.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDstvHoles value)
            {
                int expected;
                c.DeserializeAny<int>(out expected);

                // Verify protocol version
                if (expected != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expected, ApiVersion));
                }

                c.DeserializeAny<dotDstvHoleLine[]>(out value.DstvHoleLines);
            }

            /// <summary>
            /// Writes the version under AnyType, then the hole line array under Object through
            /// SerializeObject.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotDstvHoles value)
            {
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.Object);
                c.SerializeObject(in value.DstvHoleLines);
            }

            /// <summary>
            /// Mark lines use the same version-then-array layout.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDstvMarks value)
            {
                int expected;
                c.DeserializeAny<int>(out expected);

                // Verify protocol version
                if (expected != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expected, ApiVersion));
                }

                c.DeserializeAny<dotDstvMarkLine[]>(out value.DstvMarkLines);
            }

            /// <summary>
            /// The mark line array is written under an Object marker, which the reader expects
            /// right after the version.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotDstvMarks value)
            {
                c.SerializeControlData(FormatSpecifier.AnyType);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.Object);
                c.SerializeObject(in value.DstvMarkLines);
            }

            /// <summary>
            /// Reads the numeration record: the version check, then the numeration line array.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDstvNumerations value)
            {
                int expected;
                c.DeserializeAny<int>(out expected);

                // Verify protocol version
                if (expected != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expected, ApiVersion));
                }

                // As with the other DSTV line arrays, the full array is read in one call
                // immediately after the version.
                c.DeserializeAny<dotDstvNumerationLine[]>(out value.DstvNumerationLines);
            }
        }
    }
}
