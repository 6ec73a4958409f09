/*
 * Converts model data structures to and from the remote connection's stream, with one overload per
 * struct type in each direction. Each Serialize writes the shared ApiVersion first and then every
 * field in a fixed order. Before each field it writes a FormatSpecifier marker chosen by the
 * field's kind: UNMANAGED_STRUCT_SPEC for plain values, CLASS_OR_ARRAY_SPEC for strings,
 * ARRAY_SPEC for arrays and UNMANAGED_STRUCT_BEGIN for a nested struct. Nested structs are handled
 * by calling the overload for the field's type, so the methods recurse into one another across the
 * partial class. Each Deserialize checks the version and then reads the fields back in the exact
 * order its matching Serialize wrote them.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Writes a dotPart_t as a version header followed by its fields. The nested
            /// ModelObject, Profile, Material, PartNumber and AssemblyNumber each go through their
            /// own overload after an UNMANAGED_STRUCT_BEGIN marker. The other fields are written
            /// directly as plain values or strings. Any reader of this stream must take the entries
            /// in exactly this order.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPart_t value)
            {
                // The version header is written like any unmanaged value: a spec marker, then
                // ApiVersion. This lets a reader reject data from another version before it
                // touches any field.
                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in ApiVersion);
                // The BEGIN marker announces a nested struct; the overload called next writes that
                // struct's own entries into the same stream.
                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);

                // Overload resolution on the field's type picks the matching Serialize in this
                // partial class.
                Serialize(c, value.ModelObject);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.Position);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);

                Serialize(c, value.Profile);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);

                Serialize(c, value.Material);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);

                Serialize(c, value.PartNumber);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);

                Serialize(c, value.AssemblyNumber);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.DeformingData);

                // Strings take CLASS_OR_ARRAY_SPEC instead of the unmanaged marker and are written
                // with SerializeString. aName, aClass and aFinish follow in that order.
                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.aName);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.aClass);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.aFinish);

                // The remaining fields, from CastUnitType through ClientId, are plain values, each
                // written as a marker followed by SerializeUnmanaged.
                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.CastUnitType);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.PourPhase);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.StartPointOffset);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.EndPointOffset);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.Radius);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.SubType);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.ClientId);
            }
            /// <summary>
            /// Reads a dotPartLine_t in the order its Serialize writes it: version, PartID,
            /// PartLineType, PartLineCutted, nPoints, then aPoints. Every field here, the array
            /// included, is read with DeserializeAny. The reader makes no separate call for the
            /// markers the writer puts before these fields.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotPartLine_t value)
            {
                int version;
                c.DeserializeAny(out version);
                // A mismatch throws InvalidOperationException before any field is read. For
                // example, if the sender wrote version 3 and ApiVersion is 4, the message reports
                // Actual: 3, Expected: 4.
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                c.DeserializeAny(out value.PartID);
                c.DeserializeAny(out value.PartLineType);
                c.DeserializeAny(out value.PartLineCutted);
                c.DeserializeAny(out value.nPoints);
                c.DeserializeAny(out value.aPoints);
            }
            /// <summary>
            /// Writes the fields in the order the reader above expects. nPoints goes out as its own
            /// value ahead of aPoints, and the array is written whole behind an ARRAY_SPEC marker,
            /// so the count and the array arrive as two separate entries.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPartLine_t value)
            {
                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.PartID);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.PartLineType);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.PartLineCutted);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.nPoints);

                c.SerializeControlData(FormatSpecifier.ARRAY_SPEC);
                c.SerializeUnmanaged(value.aPoints);

            }
            /// <summary>
            /// Reads a dotPartMark_t: after the version check, the nested PartID is read by its own
            /// Deserialize overload, followed by the aPartMark string.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotPartMark_t value)
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                // Nested structs and strings are the only entries where the reader names the
                // marker it expects. Here it asks for the UNMANAGED_STRUCT_BEGIN the writer puts
                // before PartID.
                c.DeserializeSpecialExpected(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);
                Deserialize(c, out value.PartID);

                c.DeserializeSpecialExpected(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.DeserializeString(out value.aPartMark);
            }
            /// <summary>
            /// Mirrors the reader above: version, a BEGIN marker with the nested PartID, then
            /// aPartMark as a string. Reordering these steps without changing the reader shifts
            /// every later read.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPartMark_t value)
            {
                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);

                Serialize(c, value.PartID);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.aPartMark);

            }
            /// <summary>
            /// Reads a dotPhase_t. Plain values are read with DeserializeAny, while the nested Id
            /// and each of the two strings get an explicit marker check first, matching the
            /// writer's marker choice field by field.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotPhase_t value)
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                c.DeserializeAny(out value.PhaseManipulationType);
                // PhaseManipulationType comes before the nested Id, so the BEGIN check must sit
                // here, between it and Id, and not at the start.
                c.DeserializeSpecialExpected(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);
                Deserialize(c, out value.Id);
                c.DeserializeAny(out value.PhaseNumber);
                c.DeserializeSpecialExpected(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.DeserializeString(out value.PhaseName);
                c.DeserializeSpecialExpected(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.DeserializeString(out value.PhaseComment);
                c.DeserializeAny(out value.IsCurrentPhase);
                c.DeserializeAny(out value.Result);
            }
            /// <summary>
            /// Writes PhaseManipulationType, the nested Id, PhaseNumber, PhaseName, PhaseComment,
            /// IsCurrentPhase and Result. This is the same sequence the reader expects.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPhase_t value)
            {
                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.PhaseManipulationType);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);

                Serialize(c, value.Id);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.PhaseNumber);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.PhaseName);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.PhaseComment);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.IsCurrentPhase);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.Result);

            }
            /// <summary>
            /// Reads dotPhaseNumbers_t as version, count, array, then Result, all through
            /// DeserializeAny.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotPhaseNumbers_t value)
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                c.DeserializeAny(out value.nPhaseNumbers);
                c.DeserializeAny(out value.aPhaseNumber);
                c.DeserializeAny(out value.Result);
            }
            /// <summary>
            /// For a value with nPhaseNumbers 2, this writes four marker-value pairs in turn: the
            /// version, the count 2, the aPhaseNumber array behind ARRAY_SPEC, and Result.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPhaseNumbers_t value)
            {
                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.nPhaseNumbers);

                c.SerializeControlData(FormatSpecifier.ARRAY_SPEC);
                c.SerializeUnmanaged(value.aPhaseNumber);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.Result);

            }
            /// <summary>
            /// Reads a dotPointCloud_t: five strings, each behind an explicit CLASS_OR_ARRAY_SPEC
            /// check, then eleven plain values through DeserializeAny. Those values are Scale,
            /// three offsets, RotationZ and six bounding-box coordinates.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotPointCloud_t value)
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                c.DeserializeSpecialExpected(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.DeserializeString(out value.Guid);
                c.DeserializeSpecialExpected(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.DeserializeString(out value.OriginalPath);
                c.DeserializeSpecialExpected(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.DeserializeString(out value.Url);
                c.DeserializeSpecialExpected(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.DeserializeString(out value.Name);
                c.DeserializeSpecialExpected(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.DeserializeString(out value.LocationBy);
                c.DeserializeAny(out value.Scale);
                c.DeserializeAny(out value.OffsetX);
                c.DeserializeAny(out value.OffsetY);
                c.DeserializeAny(out value.OffsetZ);
                c.DeserializeAny(out value.RotationZ);
                c.DeserializeAny(out value.BoundingBoxMinX);
                c.DeserializeAny(out value.BoundingBoxMinY);
                c.DeserializeAny(out value.BoundingBoxMinZ);
                c.DeserializeAny(out value.BoundingBoxMaxX);
                c.DeserializeAny(out value.BoundingBoxMaxY);
                c.DeserializeAny(out value.BoundingBoxMaxZ);
            }
            /// <summary>
            /// Writes the same five strings, then the eleven values in the reader's order. The
            /// bounding box goes min X, Y, Z before max X, Y, Z, so both sides must keep that
            /// grouping.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPointCloud_t value)
            {
                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.Guid);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.OriginalPath);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.Url);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.Name);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.LocationBy);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.Scale);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.OffsetX);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.OffsetY);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.OffsetZ);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.RotationZ);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.BoundingBoxMinX);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.BoundingBoxMinY);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.BoundingBoxMinZ);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.BoundingBoxMaxX);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.BoundingBoxMaxY);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.BoundingBoxMaxZ);

            }
            /// <summary>
            /// Reads a dotPolygon_t: the point count, then the coordinate arrays aX, aY and aZ in
            /// that order.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotPolygon_t value)
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                c.DeserializeAny(out value.nPoints);
                c.DeserializeAny(out value.aX);
                c.DeserializeAny(out value.aY);
                c.DeserializeAny(out value.aZ);
            }
            /// <summary>
            /// The coordinates travel as three separate ARRAY_SPEC entries after the count, not as
            /// one array of points.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPolygon_t value)
            {
                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.nPoints);

                c.SerializeControlData(FormatSpecifier.ARRAY_SPEC);
                c.SerializeUnmanaged(value.aX);

                c.SerializeControlData(FormatSpecifier.ARRAY_SPEC);
                c.SerializeUnmanaged(value.aY);

                c.SerializeControlData(FormatSpecifier.ARRAY_SPEC);
                c.SerializeUnmanaged(value.aZ);

            }
            /// <summary>
            /// Reads a dotPolymeshObject_t: the nested ModelObject through its own overload after a
            /// BEGIN marker check, then Polymesh as a plain value.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotPolymeshObject_t value)
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                c.DeserializeSpecialExpected(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);
                Deserialize(c, out value.ModelObject);
                c.DeserializeAny(out value.Polymesh);
            }
            /// <summary>
            /// Polymesh is written with UNMANAGED_STRUCT_SPEC and SerializeUnmanaged. It goes out
            /// as a single unmanaged value, not through a nested overload, which is why the reader
            /// uses DeserializeAny for it.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPolymeshObject_t value)
            {
                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);

                Serialize(c, value.ModelObject);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.Polymesh);

            }
            /// <summary>
            /// Reads a dotPourObject_t: the nested ModelObject, the plain Class value, then the
            /// strings PourNumber, PourType and ConcreteMixture.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotPourObject_t value)
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                c.DeserializeSpecialExpected(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);
                Deserialize(c, out value.ModelObject);
                c.DeserializeAny(out value.Class);
                c.DeserializeSpecialExpected(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.DeserializeString(out value.PourNumber);
                c.DeserializeSpecialExpected(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.DeserializeString(out value.PourType);
                c.DeserializeSpecialExpected(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.DeserializeString(out value.ConcreteMixture);
            }
            /// <summary>
            /// Writes the same fields in the same order; Class is the only plain value between the
            /// nested struct and the strings.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPourObject_t value)
            {
                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);

                Serialize(c, value.ModelObject);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in value.Class);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.PourNumber);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.PourType);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.ConcreteMixture);

            }
            /// <summary>
            /// Reads a dotPourUnit_t: the nested ModelObject after a BEGIN check, then the Name
            /// string after a CLASS_OR_ARRAY_SPEC check.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotPourUnit_t value)
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                c.DeserializeSpecialExpected(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);
                Deserialize(c, out value.ModelObject);
                c.DeserializeSpecialExpected(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.DeserializeString(out value.Name);
            }
            /// <summary>
            /// Writes version, BEGIN marker with the nested ModelObject, then Name, mirroring the
            /// reader above.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPourUnit_t value)
            {
                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_BEGIN);

                Serialize(c, value.ModelObject);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.Name);

            }
            /// <summary>
            /// Reads a dotProfile_t, whose only field after the version is the aProfileString
            /// string.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotProfile_t value)
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                c.DeserializeSpecialExpected(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.DeserializeString(out value.aProfileString);
            }
            /// <summary>
            /// Even this one-field struct carries its own version header, so the reader can reject
            /// a mismatch before reading the string.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotProfile_t value)
            {
                c.SerializeControlData(FormatSpecifier.UNMANAGED_STRUCT_SPEC);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.CLASS_OR_ARRAY_SPEC);
                c.SerializeString(value.aProfileString);

            }
        }
    }
}
