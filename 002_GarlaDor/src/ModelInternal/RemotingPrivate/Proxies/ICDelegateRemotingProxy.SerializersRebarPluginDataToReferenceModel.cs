/*
 * Converts the rebar plugin data, rebar set addition, splice, splitter, strand and strip structs
 * to and from an IRemoteConnection stream, and reads the reference model struct from one. Each
 * Serialize writes a SimpleValueType marker and the shared ApiVersion, then every field in a fixed
 * order, each preceded by its own format marker. Nested structs get a CombinedValueType marker and
 * are passed to the overload for their type, which writes its own version header. Each Deserialize
 * reads the version first, throws InvalidOperationException on a mismatch, and then reads the
 * fields in exactly the order its partner wrote them. Nothing on the wire names a field, so any
 * change to one method's order must be mirrored in its partner.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
#pragma warning disable 618

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {

        private static partial class SimpleStructSerializer
        {

            /// <summary>
            /// Reads a dotRebarPluginData_t in the layout the Serialize below writes. The version
            /// comes first, so a stream from a peer with another ApiVersion fails before any of the
            /// fifteen fields are read, instead of being misread.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotRebarPluginData_t value)
            {
                // Every SimpleValueType marker the writer emits pairs with a plain DeserializeAny
                // read, while every CombinedValueType marker pairs with an explicit
                // DeserializeSpecialExpected call.
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    // The throw happens before any field of value is read, so the stream is left
                    // just past the version and the caller gets no partly filled struct.
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                // Consumes the marker written ahead of the nested identifier; the overload for
                // that field's type then reads the nested struct's own version header and fields.
                c.DeserializeSpecialExpected(FormatSpecifier.CombinedValueType);
                Deserialize(c, out value.RebarIdentifier);
                // The scalar fields follow in the writer's order, one DeserializeAny each.
                // Swapping two fields of the same type here would still compile and silently
                // exchange their values.
                c.DeserializeAny(out value.BarIndex);
                c.DeserializeAny(out value.IsReversed);
                c.DeserializeAny(out value.HasStartHook);
                c.DeserializeAny(out value.HasEndHook);
                c.DeserializeAny(out value.NumberOfLegs);
                c.DeserializeAny(out value.NumberOfBendings);
                c.DeserializeAny(out value.ArcInnerRadius);
                c.DeserializeAny(out value.ArcOuterRadius);
                c.DeserializeAny(out value.StartHookLengthA);
                c.DeserializeAny(out value.EndHookLengthA);
                c.DeserializeAny(out value.StartHookAngle);
                c.DeserializeAny(out value.EndHookAngle);
                c.DeserializeAny(out value.SpiralTotalLength);
                c.DeserializeAny(out value.ArcLength);
            }

            /// <summary>
            /// Writes SimpleValueType, ApiVersion, CombinedValueType, the nested RebarIdentifier,
            /// then fourteen marker-and-value pairs ending with ArcLength. The Deserialize above
            /// reads this layout back.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotRebarPluginData_t value)
            {
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                // This is the value each Deserialize compares against its own ApiVersion.
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.CombinedValueType);
                // The overload for the field's type writes its own SimpleValueType marker and
                // ApiVersion, so the nested value carries a second version header inside this one.
                Serialize(c, value.RebarIdentifier);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.BarIndex);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.IsReversed);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.HasStartHook);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.HasEndHook);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.NumberOfLegs);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.NumberOfBendings);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.ArcInnerRadius);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.ArcOuterRadius);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.StartHookLengthA);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.EndHookLengthA);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.StartHookAngle);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.EndHookAngle);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.SpiralTotalLength);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.ArcLength);
            }

            /// <summary>
            /// Reads a version header, two nested structs (ModelObject, then FatherId), and two
            /// scalars. Traced against the writer, this is seven reader calls for ten writer calls:
            /// the three SimpleValueType markers (before the version, NumberLegFaces and
            /// NumberContourPoints) have no separate read here.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotRebarSetAddition_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.CombinedValueType);
                // Each nested struct needs its own marker check. Dropping one would leave the
                // marker in the stream for the nested overload to read as its version.
                Deserialize(c, out value.ModelObject);
                c.DeserializeSpecialExpected(FormatSpecifier.CombinedValueType);
                Deserialize(c, out value.FatherId);
                c.DeserializeAny(out value.NumberLegFaces);
                c.DeserializeAny(out value.NumberContourPoints);
            }

            /// <summary>
            /// Mirrors the Deserialize above, so both nested structs go before the two counts.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotRebarSetAddition_t value)
            {
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.CombinedValueType);
                Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.CombinedValueType);
                Serialize(c, value.FatherId);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.NumberLegFaces);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.NumberContourPoints);
            }

            /// <summary>
            /// Reads three nested structs in a row (ModelObject, Reinforcement1, Reinforcement2),
            /// then five scalars from Type to BarPositions. The two reinforcements have the same
            /// wire shape, so exchanging their order in only one method would swap them without any
            /// error.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotRebarSplice_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.CombinedValueType);
                Deserialize(c, out value.ModelObject);
                c.DeserializeSpecialExpected(FormatSpecifier.CombinedValueType);
                Deserialize(c, out value.Reinforcement1);
                c.DeserializeSpecialExpected(FormatSpecifier.CombinedValueType);
                Deserialize(c, out value.Reinforcement2);
                // Type, LapLength, Offset, Clearance and BarPositions must stay in this order to
                // line up with the Serialize below.
                c.DeserializeAny(out value.Type);
                c.DeserializeAny(out value.LapLength);
                c.DeserializeAny(out value.Offset);
                c.DeserializeAny(out value.Clearance);
                c.DeserializeAny(out value.BarPositions);
            }

            /// <summary>
            /// Emits a CombinedValueType marker before each of the three nested structs and a
            /// SimpleValueType marker before each of the five scalars.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotRebarSplice_t value)
            {
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.CombinedValueType);
                Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.CombinedValueType);
                Serialize(c, value.Reinforcement1);
                c.SerializeControlData(FormatSpecifier.CombinedValueType);
                Serialize(c, value.Reinforcement2);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.Type);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.LapLength);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.Offset);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.Clearance);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.BarPositions);
            }

            /// <summary>
            /// Reads one nested RebarStrip and then nine scalars, RebarCranking through
            /// LapOffsetDir. The nested strip is read through its own overload, which checks its
            /// own version header.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotRebarSplitter_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.CombinedValueType);
                Deserialize(c, out value.RebarStrip);
                // These nine reads must match the Serialize below field for field.
                c.DeserializeAny(out value.RebarCranking);
                c.DeserializeAny(out value.SplitType);
                c.DeserializeAny(out value.LappingType);
                c.DeserializeAny(out value.LapLength);
                c.DeserializeAny(out value.StaggerType);
                c.DeserializeAny(out value.StaggerOffset);
                c.DeserializeAny(out value.LapSide);
                c.DeserializeAny(out value.SplitOffset);
                c.DeserializeAny(out value.LapOffsetDir);
            }

            /// <summary>
            /// Writes the nested RebarStrip first and then each scalar behind a SimpleValueType
            /// marker, matching the read order above.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotRebarSplitter_t value)
            {
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.CombinedValueType);
                Serialize(c, value.RebarStrip);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.RebarCranking);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.SplitType);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.LappingType);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.LapLength);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.StaggerType);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.StaggerOffset);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.LapSide);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.SplitOffset);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.LapOffsetDir);
            }

            /// <summary>
            /// Reads the nested Reinforcement and then the strand fields. The fields the writer
            /// tags with PrimitiveValueType (aX, aY, aZ, aStrandIndex, aFromStart, aMiddleToStart,
            /// aMiddleToEnd, aFromEnd) are read with the same DeserializeAny call as the simple
            /// ones.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotRebarStrand_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.CombinedValueType);
                Deserialize(c, out value.Reinforcement);
                c.DeserializeAny(out value.PullPerStrand);
                // nPatterns and nPointsInPattern are read as ordinary values. Nothing here uses
                // them to decide how much of the following fields to read.
                c.DeserializeAny(out value.nPatterns);
                c.DeserializeAny(out value.nPointsInPattern);
                c.DeserializeAny(out value.aX);
                c.DeserializeAny(out value.aY);
                c.DeserializeAny(out value.aZ);
                // nUnbondings sits between the coordinate fields and the four unbonding fields, so
                // moving it in either method shifts every later read.
                c.DeserializeAny(out value.nUnbondings);
                c.DeserializeAny(out value.aStrandIndex);
                c.DeserializeAny(out value.aFromStart);
                c.DeserializeAny(out value.aMiddleToStart);
                c.DeserializeAny(out value.aMiddleToEnd);
                c.DeserializeAny(out value.aFromEnd);
                // StartPoint and EndPoint close the layout and carry SimpleValueType markers on
                // the writer side.
                c.DeserializeAny(out value.StartPoint);
                c.DeserializeAny(out value.EndPoint);
            }

            /// <summary>
            /// Uses two kinds of marker. There are eight PrimitiveValueType markers for the
            /// a-prefixed fields and SimpleValueType markers for the version and the remaining
            /// scalars, plus one CombinedValueType marker for the nested Reinforcement.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotRebarStrand_t value)
            {
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.CombinedValueType);
                Serialize(c, value.Reinforcement);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.PullPerStrand);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.nPatterns);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.nPointsInPattern);
                // This is the first PrimitiveValueType marker in this layout. aX, aY and aZ are
                // written back to back, in the same order the reader expects them.
                c.SerializeControlData(FormatSpecifier.PrimitiveValueType);
                c.SerializeUnmanaged(value.aX);
                c.SerializeControlData(FormatSpecifier.PrimitiveValueType);
                c.SerializeUnmanaged(value.aY);
                c.SerializeControlData(FormatSpecifier.PrimitiveValueType);
                c.SerializeUnmanaged(value.aZ);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                // This marker goes back to SimpleValueType for the count before the next run of
                // PrimitiveValueType fields.
                c.SerializeUnmanaged(value.nUnbondings);
                c.SerializeControlData(FormatSpecifier.PrimitiveValueType);
                c.SerializeUnmanaged(value.aStrandIndex);
                c.SerializeControlData(FormatSpecifier.PrimitiveValueType);
                c.SerializeUnmanaged(value.aFromStart);
                c.SerializeControlData(FormatSpecifier.PrimitiveValueType);
                c.SerializeUnmanaged(value.aMiddleToStart);
                c.SerializeControlData(FormatSpecifier.PrimitiveValueType);
                c.SerializeUnmanaged(value.aMiddleToEnd);
                c.SerializeControlData(FormatSpecifier.PrimitiveValueType);
                c.SerializeUnmanaged(value.aFromEnd);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.StartPoint);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.EndPoint);
            }

            /// <summary>
            /// Reads three nested structs (ModelObject, FatherId, Curve), each behind a
            /// CombinedValueType check, then five scalars from BarsAffected to Flags.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotRebarStrip_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.CombinedValueType);
                Deserialize(c, out value.ModelObject);
                c.DeserializeSpecialExpected(FormatSpecifier.CombinedValueType);
                Deserialize(c, out value.FatherId);
                c.DeserializeSpecialExpected(FormatSpecifier.CombinedValueType);
                Deserialize(c, out value.Curve);
                // BarsAffected, FirstAffectedBar, FollowEdges, ApplyOrderNumber and Flags must
                // keep this order to match the writer.
                c.DeserializeAny(out value.BarsAffected);
                c.DeserializeAny(out value.FirstAffectedBar);
                c.DeserializeAny(out value.FollowEdges);
                c.DeserializeAny(out value.ApplyOrderNumber);
                c.DeserializeAny(out value.Flags);
            }

            /// <summary>
            /// Emits the version header, three CombinedValueType-and-nested pairs, and five
            /// SimpleValueType-and-value pairs.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotRebarStrip_t value)
            {
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.CombinedValueType);
                Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.CombinedValueType);
                Serialize(c, value.FatherId);
                c.SerializeControlData(FormatSpecifier.CombinedValueType);
                Serialize(c, value.Curve);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.BarsAffected);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.FirstAffectedBar);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.FollowEdges);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.ApplyOrderNumber);
                c.SerializeControlData(FormatSpecifier.SimpleValueType);
                c.SerializeUnmanaged(value.Flags);
            }

            /// <summary>
            /// Reads a reference model. The four string fields (aFilename, aActiveFilePath, aTitle,
            /// aBasePointGuid) each need an explicit StringArray marker check and are read with
            /// DeserializeString. All other fields use DeserializeAny.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotReferenceModel_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.CombinedValueType);
                // ModelObject is the only nested struct here. Position follows as a plain value.
                Deserialize(c, out value.ModelObject);
                c.DeserializeAny(out value.Position);
                // Strings are checked for their marker like nested structs, not read through
                // DeserializeAny. A stream that puts any other marker here fails at this call.
                c.DeserializeSpecialExpected(FormatSpecifier.StringArray);
                c.DeserializeString(out value.aFilename);
                c.DeserializeSpecialExpected(FormatSpecifier.StringArray);
                c.DeserializeString(out value.aActiveFilePath);
                c.DeserializeSpecialExpected(FormatSpecifier.StringArray);
                c.DeserializeString(out value.aTitle);
                // Scale, Visibility and UseWorkplane come between the title string and the base
                // point string, so their position in the stream depends on all three strings
                // before them.
                c.DeserializeAny(out value.Scale);
                c.DeserializeAny(out value.Visibility);
                c.DeserializeAny(out value.UseWorkplane);
                c.DeserializeSpecialExpected(FormatSpecifier.StringArray);
                c.DeserializeString(out value.aBasePointGuid);
                // Rotation is followed by the X, Y and Z components of the X axis and then of the
                // Y axis, read in that fixed order.
                c.DeserializeAny(out value.Rotation);
                c.DeserializeAny(out value.AxisX_X);
                c.DeserializeAny(out value.AxisX_Y);
                c.DeserializeAny(out value.AxisX_Z);
                c.DeserializeAny(out value.AxisY_X);
                c.DeserializeAny(out value.AxisY_Y);
                c.DeserializeAny(out value.AxisY_Z);
            }
        }
    }
}
#pragma warning restore 618
