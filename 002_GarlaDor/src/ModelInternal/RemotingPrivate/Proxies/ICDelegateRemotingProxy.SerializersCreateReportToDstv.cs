/*
 * Converts report, export, drawing and DSTV request structs to a tagged stream on an
 * IRemoteConnection and back again. The nested SimpleStructSerializer holds one
 * Serialize/Deserialize overload pair per struct, and C# overload resolution on the struct type
 * picks the pair. Each Serialize writes an Unmanaged marker and the ApiVersion integer first, then
 * writes the fields in a fixed order, each preceded by a FormatSpecifier marker for its kind. Each
 * Deserialize reads the version, throws InvalidOperationException on a mismatch, and then reads
 * the same fields in the same order. The stream carries no field names, so both halves of a pair
 * must agree field by field, and nested structs recurse into their own overload.
 */
#pragma warning disable
using System;
using System.Runtime.ExceptionServices;
using  GarlaDor.Datatype;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
{
    private static partial class SimpleStructSerializer
    {
            /// <summary>
            /// Reads a dotCreateReportFromModel_t written by the Serialize overload below. The
            /// inline block first reads an int and compares it with ApiVersion. If the peer wrote
            /// version 3 and ApiVersion is 4, it throws with the text "Invalid version (Actual: 3,
            /// Expected: 4." before any field is assigned.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotCreateReportFromModel_t value)
            {
                {int _0;c.DeserializeAny<int>(out _0); if(_0!=ApiVersion) throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",_0,ApiVersion));}
                // Integer fields are read with DeserializeAny and no explicit marker check, even
                // though Serialize writes an Unmanaged marker before each one. String and
                // Structure fields, by contrast, get a DeserializeSpecialExpected call first.
                c.DeserializeAny<int>(out value.OnlySelected);
                // Checks that the next marker is String before the string body is read. This pairs
                // with the String marker that Serialize writes before aTemplateName, so any shift
                // in field order surfaces here rather than as a misread string.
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
                // Result is read last, after the three title strings, which matches the position
                // where Serialize writes it.
                c.DeserializeAny<int>(out value.Result);
            }

            /// <summary>
            /// Writes the fields in the exact order the matching Deserialize consumes them:
            /// version, OnlySelected, aTemplateName, aFileName, aTitle1, aTitle2, aTitle3, Result.
            /// The struct arrives as an in parameter, so it is passed by read-only reference and
            /// this method cannot change it.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotCreateReportFromModel_t value)
            {
                // SerializeControlData takes the marker by ref, so it goes through the local df,
                // and df is set again before every call instead of relying on its previous value.
                var df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                // The version passes through a local because SerializeUnmanaged takes it by ref.
                // This leading value is what every Deserialize here checks against ApiVersion.
                var version = ApiVersion;
                c.SerializeUnmanaged(ref version);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                // Fields are handed over with in, so they are passed by reference without being
                // copied into locals.
                c.SerializeUnmanaged(in value.OnlySelected);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.aTemplateName);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.aFileName);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.aTitle1);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.aTitle2);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.aTitle3);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                // Result is written back like any input field, so the struct travels the same way
                // in both directions of a call.
                c.SerializeUnmanaged(in value.Result);
                }

            /// <summary>
            /// Reads a dotCreateRevitFromModel_t. After the version check the order is
            /// OnlySelected, UpdateSelected, aFileName, aFolder, BasePoint, BasePointGuid,
            /// ClientID, Result, the two ExportObjects counters, and UserName. That order must stay
            /// in step with the Serialize overload below.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotCreateRevitFromModel_t value)
            {
                {int _0;c.DeserializeAny<int>(out _0); if(_0!=ApiVersion) throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",_0,ApiVersion));}
                c.DeserializeAny<int>(out value.OnlySelected);
                c.DeserializeAny<int>(out value.UpdateSelected);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFileName);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFolder);
                // BasePoint is an int read between the two folder and guid strings, so it has no
                // String marker check of its own.
                c.DeserializeAny<int>(out value.BasePoint);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.BasePointGuid);
                // ClientID is a dotClientId_t read as a single unmanaged value, matching the
                // Unmanaged marker and SerializeUnmanaged call on the writing side.
                c.DeserializeAny<dotClientId_t>(out value.ClientID);
                c.DeserializeAny<int>(out value.Result);
                c.DeserializeAny<int>(out value.ExportObjectsPassed);
                c.DeserializeAny<int>(out value.ExportObjectsFailed);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.UserName);
            }

            /// <summary>
            /// Serializes a dotCreateRevitFromModel_t field by field. Unmanaged markers go before
            /// the ints and ClientID, and String markers go before each string, so the marker
            /// sequence mirrors the reads in the Deserialize overload above.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotCreateRevitFromModel_t value)
            {
                var df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                var version = ApiVersion;
                c.SerializeUnmanaged(ref version);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.OnlySelected);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.UpdateSelected);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.aFileName);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.aFolder);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.BasePoint);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.BasePointGuid);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                // ClientID is written whole as one unmanaged block, not field by field, which is
                // why the reader can take it with one DeserializeAny call.
                c.SerializeUnmanaged(in value.ClientID);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.Result);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.ExportObjectsPassed);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.ExportObjectsFailed);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.UserName);
                }

            /// <summary>
            /// Reads a dotCreateTrimBimFromModel_t: the version, then the nested SelectionInfo
            /// struct, then the ObjectColoring string.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotCreateTrimBimFromModel_t value)
            {
                {int _0;c.DeserializeAny<int>(out _0); if(_0!=ApiVersion) throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",_0,ApiVersion));}
                // A Structure marker must come before the nested value. Deserialize(c, out
                // value.SelectionInfo) then resolves to the overload for SelectionInfo's type,
                // which reads that struct's own fields.
                c.DeserializeSpecialExpected(FormatSpecifier.Structure);
                Deserialize(c, out value.SelectionInfo);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.ObjectColoring);
            }

            /// <summary>
            /// Writes the version and then a Structure marker. The nested SelectionInfo is written
            /// through the overload for its own type, and ObjectColoring follows as a marked
            /// string.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotCreateTrimBimFromModel_t value)
            {
                var df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                var version = ApiVersion;
                c.SerializeUnmanaged(ref version);
                // The Structure marker here is what the reader's
                // DeserializeSpecialExpected(FormatSpecifier.Structure) checks. Dropping or moving
                // it would make the reader fail or misread the nested struct.
                df = FormatSpecifier.Structure;
                c.SerializeControlData(ref df);
                Serialize(c, value.SelectionInfo);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.ObjectColoring);
                }

            /// <summary>
            /// Reads a dotDrawPolygonSurface_t: the version, then the Polygon field through its own
            /// overload after a Structure marker, then Color as one unmanaged dotColor_t.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDrawPolygonSurface_t value)
            {
                {int _0;c.DeserializeAny<int>(out _0); if(_0!=ApiVersion) throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",_0,ApiVersion));}
                // Polygon is nested, so its marker is checked explicitly before recursing into the
                // overload for its type.
                c.DeserializeSpecialExpected(FormatSpecifier.Structure);
                Deserialize(c, out value.Polygon);
                // Color is read as a whole dotColor_t value after the nested Polygon has been
                // fully consumed.
                c.DeserializeAny<dotColor_t>(out value.Color);
            }

            /// <summary>
            /// Mirrors the Deserialize above: version, a Structure marker with the nested Polygon,
            /// then an Unmanaged marker with Color.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotDrawPolygonSurface_t value)
            {
                var df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                var version = ApiVersion;
                c.SerializeUnmanaged(ref version);
                df = FormatSpecifier.Structure;
                c.SerializeControlData(ref df);
                Serialize(c, value.Polygon);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.Color);
                }

            /// <summary>
            /// Reads a dotDrawPolyLine_t with the same layout as dotDrawPolygonSurface_t: version,
            /// nested Polygon, Color. The overload is still chosen by the struct type, so the two
            /// never share a method.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDrawPolyLine_t value)
            {
                {int _0;c.DeserializeAny<int>(out _0); if(_0!=ApiVersion) throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",_0,ApiVersion));}
                c.DeserializeSpecialExpected(FormatSpecifier.Structure);
                Deserialize(c, out value.Polygon);
                c.DeserializeAny<dotColor_t>(out value.Color);
            }

            /// <summary>
            /// Writes a dotDrawPolyLine_t in the same marker order as the polygon surface writer:
            /// Unmanaged version, Structure Polygon, Unmanaged Color.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotDrawPolyLine_t value)
            {
                var df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                var version = ApiVersion;
                c.SerializeUnmanaged(ref version);
                df = FormatSpecifier.Structure;
                c.SerializeControlData(ref df);
                Serialize(c, value.Polygon);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.Color);
                }

            /// <summary>
            /// Reads a dotDrawText_t: the version, the Location point as one unmanaged value, the
            /// aText string after its String marker check, and then Color.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDrawText_t value)
            {
                {int _0;c.DeserializeAny<int>(out _0); if(_0!=ApiVersion) throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",_0,ApiVersion));}
                // Location is a dotPoint_t read in one piece, matching the single
                // SerializeUnmanaged call on the writing side.
                c.DeserializeAny<dotPoint_t>(out value.Location);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aText);
                c.DeserializeAny<dotColor_t>(out value.Color);
            }

            /// <summary>
            /// Writes the version, then Location and Color as unmanaged values, with aText between
            /// them as a marked string.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotDrawText_t value)
            {
                var df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                var version = ApiVersion;
                c.SerializeUnmanaged(ref version);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.Location);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.aText);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.Color);
                }

            /// <summary>
            /// Reads a dotDstvBentLines. After the version check, its one field is read with
            /// DeserializeAny typed as a single dotDstvBentLine, with no marker check before it.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDstvBentLines value)
            {
                {int _0;c.DeserializeAny<int>(out _0); if(_0!=ApiVersion) throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",_0,ApiVersion));}
                // DstvBentLines is the only field of this struct that is read.
                c.DeserializeAny<dotDstvBentLine>(out value.DstvBentLines);
            }

            /// <summary>
            /// Writes the version and then DstvBentLines. This overload puts an Array marker before
            /// the field, not the Unmanaged marker that the other single-value fields in this file
            /// use.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotDstvBentLines value)
            {
                var df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                var version = ApiVersion;
                c.SerializeUnmanaged(ref version);
                // The Array marker is chosen here while the value itself goes through
                // SerializeUnmanaged.
                df = FormatSpecifier.Array;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(value.DstvBentLines);
                }

            /// <summary>
            /// Reads a dotDstvContours, whose only field is the DstvContourLines array. The array
            /// is read through DeserializeAny typed as dotDstvContourLine[].
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDstvContours value)
            {
                {int _0;c.DeserializeAny<int>(out _0); if(_0!=ApiVersion) throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",_0,ApiVersion));}
                // The extra null argument is passed to this array overload of DeserializeAny. The
                // same call shape is used for the hole, mark and numeration line arrays.
                c.DeserializeAny<dotDstvContourLine[]>(out value.DstvContourLines, null);
            }

            /// <summary>
            /// Writes the version, then DstvContourLines as an object after an Object marker, not
            /// element by element.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotDstvContours value)
            {
                var df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                var version = ApiVersion;
                c.SerializeUnmanaged(ref version);
                // The Object marker and SerializeObject pair is the same pattern that the hole and
                // mark arrays use below.
                df = FormatSpecifier.Object;
                c.SerializeControlData(ref df);
                c.SerializeObject(in value.DstvContourLines);
                }

            /// <summary>
            /// Reads a dotDstvHeader: six strings, the Quantity int, two more strings, thirteen
            /// doubles, and four InfoText strings. Every string checks its String marker first,
            /// while the int and doubles are read directly.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDstvHeader value)
            {
                {int _0;c.DeserializeAny<int>(out _0); if(_0!=ApiVersion) throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",_0,ApiVersion));}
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
                // Quantity is the one int among the header's strings, so it has no marker check,
                // unlike its neighbours.
                c.DeserializeAny<int>(out value.Quantity);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.Profile);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.ProfileType);
                // The thirteen doubles from NetLength to FlangeAngleBack are read back to back.
                // Their order must match the writes in Serialize exactly, because no marker or
                // name tells them apart.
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
            /// Writes a dotDstvHeader in the same order its Deserialize reads it. Inserting,
            /// removing or reordering a field here without the same change in Deserialize shifts
            /// every later value.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotDstvHeader value)
            {
                var df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                var version = ApiVersion;
                c.SerializeUnmanaged(ref version);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.Filename);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.ProjectNumber);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.PhaseNumber);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.PartMark);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.DrawingMark);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.Material);
                // Quantity gets an Unmanaged marker, which sets it apart from the String markers
                // on either side.
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.Quantity);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.Profile);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.ProfileType);
                // From here to FlangeAngleBack, each double is written with its own Unmanaged
                // marker and in its own position. Swapping two of them would not be caught on
                // read, since the markers match.
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.NetLength);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.GrossLength);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.ProfileHeight);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.FlangeHeight);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.FlangeThickness);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.WebThickness);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.Radius);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.MeterWeight);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.FinishArea);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.WebAngleFront);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.WebAngleBack);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.FlangeAngleFront);
                df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                c.SerializeUnmanaged(in value.FlangeAngleBack);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.InfoText1);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.InfoText2);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.InfoText3);
                df = FormatSpecifier.String;
                c.SerializeControlData(ref df);
                c.SerializeString(value.InfoText4);
                }

            /// <summary>
            /// Reads a dotDstvHoles, whose only field is DstvHoleLines, read as a dotDstvHoleLine[]
            /// through DeserializeAny.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDstvHoles value)
            {
                {int _0;c.DeserializeAny<int>(out _0); if(_0!=ApiVersion) throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",_0,ApiVersion));}
                // This uses the same array call shape, with a trailing null, as the contour, mark
                // and numeration readers.
                c.DeserializeAny<dotDstvHoleLine[]>(out value.DstvHoleLines, null);
            }

            /// <summary>
            /// Writes the version and then DstvHoleLines as a single object after an Object marker.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotDstvHoles value)
            {
                var df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                var version = ApiVersion;
                c.SerializeUnmanaged(ref version);
                df = FormatSpecifier.Object;
                c.SerializeControlData(ref df);
                c.SerializeObject(in value.DstvHoleLines);
                }

            /// <summary>
            /// Reads a dotDstvMarks: the version check, then DstvMarkLines as a dotDstvMarkLine[].
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDstvMarks value)
            {
                {int _0;c.DeserializeAny<int>(out _0); if(_0!=ApiVersion) throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",_0,ApiVersion));}
                // The mark line array is read with the same DeserializeAny form, including the
                // trailing null, that the other DSTV line arrays use.
                c.DeserializeAny<dotDstvMarkLine[]>(out value.DstvMarkLines, null);
            }

            /// <summary>
            /// Writes the version and then DstvMarkLines through SerializeObject after an Object
            /// marker, the same layout as the hole and contour writers.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotDstvMarks value)
            {
                var df = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref df);
                var version = ApiVersion;
                c.SerializeUnmanaged(ref version);
                df = FormatSpecifier.Object;
                c.SerializeControlData(ref df);
                c.SerializeObject(in value.DstvMarkLines);
                }

            /// <summary>
            /// Reads a dotDstvNumerations: the version check, then its DstvNumerationLines array.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotDstvNumerations value)
            {
                {int _0;c.DeserializeAny<int>(out _0); if(_0!=ApiVersion) throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",_0,ApiVersion));}
                // DstvNumerationLines is read as a dotDstvNumerationLine[] with the same array
                // form and null argument as the other DSTV line collections.
                c.DeserializeAny<dotDstvNumerationLine[]>(out value.DstvNumerationLines, null);
            }
        }
}
}
