/*
 * Converts several rebar and reference-model structs to and from a sequence of control markers and
 * values on an IRemoteConnection. Each Serialize first writes a NoData marker and ApiVersion. It
 * then writes every field in a fixed order, each after its own marker: HostSpecific before a
 * nested struct, String before a string, Float64 before some strand fields, and NoData before
 * other plain values. Each Deserialize reads the version and throws on a mismatch, then reads the
 * fields in the same order. It checks the HostSpecific or String marker explicitly before nested
 * and string fields. Nested fields go to the overload picked by their type, so one struct's stream
 * contains another's.
 */
using System;

using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts {
    internal partial class ICDelegateRemotingHost : RemotingHost {
        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Writes a plugin-data record: the version header, the nested RebarIdentifier, then
            /// fourteen plain values, each after its own NoData marker.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotRebarPluginData_t value)
            {
                // The version goes first so that a reader can reject a record from a different
                // ApiVersion before it interprets any field.
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(ApiVersion);
                // RebarIdentifier is a nested struct, so it gets the HostSpecific marker and is
                // written by the Serialize overload for its type rather than as raw unmanaged
                // bytes.
                c.SerializeControlData(FormatSpecifier.HostSpecific);
                Serialize(c, value.RebarIdentifier);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.BarIndex);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.IsReversed);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.HasStartHook);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.HasEndHook);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.NumberOfLegs);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.NumberOfBendings);
                // The arc, hook and spiral values all carry the same NoData marker, so only their
                // position in this fixed order tells a reader which is which.
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.ArcInnerRadius);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.ArcOuterRadius);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.StartHookLengthA);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.EndHookLengthA);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.StartHookAngle);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.EndHookAngle);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.SpiralTotalLength);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.ArcLength);
            }
            /// <summary>
            /// Rebuilds a set addition in the exact order its Serialize writes it: version,
            /// ModelObject, FatherId, then the two counts. Reordering one method of the pair but
            /// not the other would shift every later field onto the wrong target.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotRebarSetAddition_t value)
            {
                c.DeserializeAny(out int version);
                // A mismatch throws InvalidOperationException before any field is read; for
                // example, a stream carrying version 5 read where ApiVersion is 6 stops here.
                if (version != ApiVersion)
                    throw new System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                // Confirms the HostSpecific marker that Serialize puts before the nested
                // ModelObject, then hands the nested read to the overload for that field's type.
                c.DeserializeSpecialExpected(FormatSpecifier.HostSpecific);
                Deserialize(c, out value.ModelObject);
                c.DeserializeSpecialExpected(FormatSpecifier.HostSpecific);
                Deserialize(c, out value.FatherId);
                // Plain fields are read with DeserializeAny alone, with no separate marker check,
                // even though Serialize writes a NoData marker in front of each one.
                c.DeserializeAny(out value.NumberLegFaces);
                c.DeserializeAny(out value.NumberContourPoints);
            }
            /// <summary>
            /// Writer for the set addition: five marker/value pairs, namely the version, two nested
            /// fields and two counts, in the order its Deserialize expects.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotRebarSetAddition_t value)
            {
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.HostSpecific);
                Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.HostSpecific);
                Serialize(c, value.FatherId);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.NumberLegFaces);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.NumberContourPoints);
            }
            /// <summary>
            /// Reads ModelObject and then two reinforcement references; Reinforcement1 and
            /// Reinforcement2 are told apart only by their position in the stream, so their order
            /// must match the writer's.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotRebarSplice_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                    throw new System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                c.DeserializeSpecialExpected(FormatSpecifier.HostSpecific);
                Deserialize(c, out value.ModelObject);
                c.DeserializeSpecialExpected(FormatSpecifier.HostSpecific);
                Deserialize(c, out value.Reinforcement1);
                c.DeserializeSpecialExpected(FormatSpecifier.HostSpecific);
                Deserialize(c, out value.Reinforcement2);
                c.DeserializeAny(out value.Type);
                c.DeserializeAny(out value.LapLength);
                c.DeserializeAny(out value.Offset);
                c.DeserializeAny(out value.Clearance);
                c.DeserializeAny(out value.BarPositions);
            }
            /// <summary>
            /// Writes nine marker/value pairs: the version, three HostSpecific nested fields, then
            /// Type, LapLength, Offset, Clearance and BarPositions.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotRebarSplice_t value)
            {
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.HostSpecific);
                Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.HostSpecific);
                Serialize(c, value.Reinforcement1);
                c.SerializeControlData(FormatSpecifier.HostSpecific);
                Serialize(c, value.Reinforcement2);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.Type);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.LapLength);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.Offset);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.Clearance);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.BarPositions);
            }
            /// <summary>
            /// Only RebarStrip is nested, so this reader makes one marker check and then nine
            /// DeserializeAny calls for the plain fields that follow.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotRebarSplitter_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                    throw new System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                c.DeserializeSpecialExpected(FormatSpecifier.HostSpecific);
                Deserialize(c, out value.RebarStrip);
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
            /// RebarStrip is written through the overload for its type, inside the splitter's own
            /// stream, so a change to that struct's layout also changes this record.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotRebarSplitter_t value)
            {
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.HostSpecific);
                Serialize(c, value.RebarStrip);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.RebarCranking);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.SplitType);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.LappingType);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.LapLength);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.StaggerType);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.StaggerOffset);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.LapSide);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.SplitOffset);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.LapOffsetDir);
            }
            /// <summary>
            /// Reads Reinforcement, then the counts, coordinate and unbonding fields in the
            /// writer's order. DeserializeAny is used for all of them, with no explicit marker
            /// check, even though the writer tags some Float64 and others NoData.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotRebarStrand_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                    throw new System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                c.DeserializeSpecialExpected(FormatSpecifier.HostSpecific);
                Deserialize(c, out value.Reinforcement);
                c.DeserializeAny(out value.PullPerStrand);
                c.DeserializeAny(out value.nPatterns);
                c.DeserializeAny(out value.nPointsInPattern);
                c.DeserializeAny(out value.aX);
                c.DeserializeAny(out value.aY);
                c.DeserializeAny(out value.aZ);
                c.DeserializeAny(out value.nUnbondings);
                c.DeserializeAny(out value.aStrandIndex);
                c.DeserializeAny(out value.aFromStart);
                c.DeserializeAny(out value.aMiddleToStart);
                c.DeserializeAny(out value.aMiddleToEnd);
                c.DeserializeAny(out value.aFromEnd);
                c.DeserializeAny(out value.StartPoint);
                c.DeserializeAny(out value.EndPoint);
            }
            /// <summary>
            /// Tags aX, aY, aZ and the five fields from aStrandIndex to aFromEnd with Float64
            /// instead of NoData. The counts nPatterns, nPointsInPattern and nUnbondings and the
            /// two end points keep NoData.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotRebarStrand_t value)
            {
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.HostSpecific);
                Serialize(c, value.Reinforcement);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.PullPerStrand);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.nPatterns);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.nPointsInPattern);
                // The marker switches here from NoData on the counts to Float64 for the three
                // coordinate fields.
                c.SerializeControlData(FormatSpecifier.Float64);
                c.SerializeUnmanaged(value.aX);
                c.SerializeControlData(FormatSpecifier.Float64);
                c.SerializeUnmanaged(value.aY);
                c.SerializeControlData(FormatSpecifier.Float64);
                c.SerializeUnmanaged(value.aZ);
                c.SerializeControlData(FormatSpecifier.NoData);
                // nUnbondings goes back to NoData between the two Float64 groups, so the marker
                // kind alternates along the record.
                c.SerializeUnmanaged(value.nUnbondings);
                c.SerializeControlData(FormatSpecifier.Float64);
                c.SerializeUnmanaged(value.aStrandIndex);
                c.SerializeControlData(FormatSpecifier.Float64);
                c.SerializeUnmanaged(value.aFromStart);
                c.SerializeControlData(FormatSpecifier.Float64);
                c.SerializeUnmanaged(value.aMiddleToStart);
                c.SerializeControlData(FormatSpecifier.Float64);
                c.SerializeUnmanaged(value.aMiddleToEnd);
                c.SerializeControlData(FormatSpecifier.Float64);
                c.SerializeUnmanaged(value.aFromEnd);
                // StartPoint and EndPoint return to the NoData marker and close the strand record.
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.StartPoint);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.EndPoint);
            }
            /// <summary>
            /// Three nested fields come in a row, each behind its own HostSpecific check:
            /// ModelObject, FatherId and Curve. Five plain values follow, ending with Flags.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotRebarStrip_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                    throw new System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                c.DeserializeSpecialExpected(FormatSpecifier.HostSpecific);
                Deserialize(c, out value.ModelObject);
                c.DeserializeSpecialExpected(FormatSpecifier.HostSpecific);
                Deserialize(c, out value.FatherId);
                c.DeserializeSpecialExpected(FormatSpecifier.HostSpecific);
                Deserialize(c, out value.Curve);
                c.DeserializeAny(out value.BarsAffected);
                c.DeserializeAny(out value.FirstAffectedBar);
                c.DeserializeAny(out value.FollowEdges);
                c.DeserializeAny(out value.ApplyOrderNumber);
                c.DeserializeAny(out value.Flags);
            }
            /// <summary>
            /// Writes nine marker/value pairs: the version, three nested fields and five plain
            /// values, from BarsAffected through Flags.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotRebarStrip_t value)
            {
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.HostSpecific);
                Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.HostSpecific);
                Serialize(c, value.FatherId);
                c.SerializeControlData(FormatSpecifier.HostSpecific);
                Serialize(c, value.Curve);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.BarsAffected);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.FirstAffectedBar);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.FollowEdges);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.ApplyOrderNumber);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.Flags);
            }
            /// <summary>
            /// Mixes three kinds of read: a HostSpecific check for ModelObject, a String marker
            /// check followed by DeserializeString for each of the four text fields, and
            /// DeserializeAny for the remaining plain values.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotReferenceModel_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                    throw new System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                c.DeserializeSpecialExpected(FormatSpecifier.HostSpecific);
                Deserialize(c, out value.ModelObject);
                c.DeserializeAny(out value.Position);
                // Each string is read only after an explicit check for the String marker that
                // Serialize writes before it.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFilename);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aActiveFilePath);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aTitle);
                c.DeserializeAny(out value.Scale);
                c.DeserializeAny(out value.Visibility);
                c.DeserializeAny(out value.UseWorkplane);
                // aBasePointGuid comes after UseWorkplane rather than with the other strings, so
                // its marker check sits among the plain values.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aBasePointGuid);
                c.DeserializeAny(out value.Rotation);
                // The six axis components follow Rotation, X axis first and then Y axis, with X,
                // Y, Z within each, the same order Serialize writes them.
                c.DeserializeAny(out value.AxisX_X);
                c.DeserializeAny(out value.AxisX_Y);
                c.DeserializeAny(out value.AxisX_Z);
                c.DeserializeAny(out value.AxisY_X);
                c.DeserializeAny(out value.AxisY_Y);
                c.DeserializeAny(out value.AxisY_Z);
            }
            /// <summary>
            /// Writes seventeen marker/value pairs: version, ModelObject, Position, three strings,
            /// Scale, Visibility, UseWorkplane, aBasePointGuid, Rotation and six axis components.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotReferenceModel_t value)
            {
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.HostSpecific);
                Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.Position);
                // Strings use a String marker and SerializeString rather than SerializeUnmanaged,
                // because a string is a managed reference type, not an unmanaged value.
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFilename);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aActiveFilePath);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aTitle);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.Scale);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.Visibility);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.UseWorkplane);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aBasePointGuid);
                c.SerializeControlData(FormatSpecifier.NoData);
                // Rotation and the axis components are written last. Any layout change here must
                // be mirrored in the matching Deserialize, and the ApiVersion check is what lets a
                // reader expecting a different version reject the stream.
                c.SerializeUnmanaged(value.Rotation);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.AxisX_X);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.AxisX_Y);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.AxisX_Z);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.AxisY_X);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.AxisY_Y);
                c.SerializeControlData(FormatSpecifier.NoData);
                c.SerializeUnmanaged(value.AxisY_Z);
            }
        }
    }
}
