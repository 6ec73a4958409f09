/*
 * Writes and reads fixed-layout records, such as view settings, view commands, rotations, weld
 * attributes, weld marks and label-merge parameters, on an IRemoteConnection as an ordered field
 * stream. Each Serialize overload writes ApiVersion first. It then writes every field in
 * declaration order, each behind a control marker: Unmanaged for plain values, Boxed for a nested
 * record written by the matching overload, and String for text. Each Deserialize overload reads
 * its version and throws on mismatch. It then consumes fields in exactly the order its Serialize
 * counterpart writes them, so the two sides of a pair must change together.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
    /// <summary>
    /// Proxy to Drawing CDelegate implementation.
    /// </summary>
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Writes a view-attributes record: version header, the nested CommonAttributes record,
            /// then eighteen plain fields and one string. The field order here is the wire layout
            /// the reader depends on, so inserting or reordering a field shifts every later read.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrViewAttributes_t value)
            {
                // The version header precedes every record written in this class, so the receiving
                // Deserialize can reject a mismatched layout before interpreting any field bytes.
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                // The Boxed marker announces a nested record, and the recursive call writes that
                // record with its own version header. Nested records are therefore self-contained
                // sub-streams rather than raw struct copies.
                c.SerializeControlData(FormatSpecifier.Boxed);
                Serialize(c, value.CommonAttributes);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Scale);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PartialProfileLength);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PartialProfileOffset);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ReflectedView);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.UnfoldedView);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.UndeformedView);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ViewExtensionForNeighbourParts);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.FixedViewPlacing);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ShorteningAttributes);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ShowPartOpeningsOrRecessSymbol);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ViewPlaneDatumPointForElevations);
                // LocationBy is the only text field in this record, so it is tagged String and
                // written through SerializeString instead of as unmanaged bytes. The reader must
                // expect a String marker at exactly this position.
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.LocationBy);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.DatumLevel);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.MarkSymbolAttributes);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.MarkSymbolColor);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.LabelPositionHorizontal);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.LabelPositionVertical);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.TagsAttributes);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ClientId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PourView);
            }

            /// <summary>
            /// Rebuilds a view command in the same order that the Serialize overload for
            /// dotGrViewCommand_t writes it: version, nested ParentView, eleven plain fields, then
            /// four nested records.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrViewCommand_t value)
            {
                int remoteVersion;
                // The version comes first because every Serialize here starts the record with
                // ApiVersion behind an Unmanaged marker.
                c.DeserializeAny(out remoteVersion);

                // Any difference throws before a single field is read, so a record from an
                // incompatible peer is never partly assigned field by field. The connection has by
                // then consumed only the version.
                if (remoteVersion != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {remoteVersion}, Expected: {ApiVersion}.");
                }

                // Consumes the Boxed marker that the writer places before ParentView. The
                // recursive Deserialize then reads and checks the nested record's own version
                // header.
                c.DeserializeSpecialExpected(FormatSpecifier.Boxed);
                Deserialize(c, out value.ParentView);
                // Plain fields are read with DeserializeAny, one per Unmanaged-marked value on the
                // writing side. Their count and order must match the writer's exactly, or every
                // later field is read from the wrong position.
                c.DeserializeAny(out value.ViewCommandType);
                c.DeserializeAny(out value.CreatedViewId);
                c.DeserializeAny(out value.CreatedViewMarkId);
                c.DeserializeAny(out value.Point1);
                c.DeserializeAny(out value.Point2);
                c.DeserializeAny(out value.Point3);
                c.DeserializeAny(out value.ViewInsertionPoint);
                c.DeserializeAny(out value.RestrictionBoxMinPoint);
                c.DeserializeAny(out value.RestrictionBoxMaxPoint);
                c.DeserializeAny(out value.ViewPlane);
                c.DeserializeAny(out value.DisplayPlane);
                // The last four fields are nested records in a row, each preceded by its own Boxed
                // marker and version header. For example, ViewAttributes is checked against
                // ApiVersion independently of the enclosing command.
                c.DeserializeSpecialExpected(FormatSpecifier.Boxed);
                Deserialize(c, out value.ViewAttributes);
                c.DeserializeSpecialExpected(FormatSpecifier.Boxed);
                Deserialize(c, out value.SectionMarkAttributes);
                c.DeserializeSpecialExpected(FormatSpecifier.Boxed);
                Deserialize(c, out value.DetailMarkAttributes);
                c.DeserializeSpecialExpected(FormatSpecifier.Boxed);
                Deserialize(c, out value.ViewRotation);
            }

            /// <summary>
            /// Writes a view command. The resulting stream is: version, Boxed + ParentView record,
            /// eleven Unmanaged-tagged values from ViewCommandType to DisplayPlane, then Boxed +
            /// ViewAttributes, SectionMarkAttributes, DetailMarkAttributes and ViewRotation
            /// records. That layout is what the matching Deserialize above expects.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrViewCommand_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Boxed);
                Serialize(c, value.ParentView);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ViewCommandType);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.CreatedViewId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.CreatedViewMarkId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Point1);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Point2);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Point3);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ViewInsertionPoint);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.RestrictionBoxMinPoint);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.RestrictionBoxMaxPoint);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ViewPlane);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.DisplayPlane);
                c.SerializeControlData(FormatSpecifier.Boxed);
                // ViewAttributes is written by the view-attributes overload above, so a command
                // nests three version headers deep once that overload writes its own
                // CommonAttributes.
                Serialize(c, value.ViewAttributes);
                c.SerializeControlData(FormatSpecifier.Boxed);
                Serialize(c, value.SectionMarkAttributes);
                c.SerializeControlData(FormatSpecifier.Boxed);
                Serialize(c, value.DetailMarkAttributes);
                c.SerializeControlData(FormatSpecifier.Boxed);
                Serialize(c, value.ViewRotation);
            }

            /// <summary>
            /// Reads a rotation record: nested ViewObject, then eight plain values in the fixed
            /// order RotateX, RotationX, RotateY, RotationY, RotateZ, RotationZ,
            /// RotateOnDrawingPlane, RotationOnDrawingPlane.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrViewRotation_t value)
            {
                int remoteVersion;
                c.DeserializeAny(out remoteVersion);

                if (remoteVersion != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {remoteVersion}, Expected: {ApiVersion}.");
                }

                // The nested ViewObject comes before the plain values, mirroring the writer, which
                // emits it right after the version header.
                c.DeserializeSpecialExpected(FormatSpecifier.Boxed);
                Deserialize(c, out value.ViewObject);
                c.DeserializeAny(out value.RotateX);
                c.DeserializeAny(out value.RotationX);
                c.DeserializeAny(out value.RotateY);
                c.DeserializeAny(out value.RotationY);
                c.DeserializeAny(out value.RotateZ);
                c.DeserializeAny(out value.RotationZ);
                c.DeserializeAny(out value.RotateOnDrawingPlane);
                c.DeserializeAny(out value.RotationOnDrawingPlane);
            }

            /// <summary>
            /// Writes a rotation record as a version header, a Boxed ViewObject record and eight
            /// Unmanaged-tagged values. This is the record that the view-command overloads embed
            /// last.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrViewRotation_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Boxed);
                Serialize(c, value.ViewObject);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.RotateX);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.RotationX);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.RotateY);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.RotationY);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.RotateZ);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.RotationZ);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.RotateOnDrawingPlane);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.RotationOnDrawingPlane);
            }

            /// <summary>
            /// Reads weld attributes: nested CommonAttributes, two plain values, two nested line
            /// records, then a trailing string.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrWeldAttributes_t value)
            {
                int remoteVersion;
                c.DeserializeAny(out remoteVersion);

                if (remoteVersion != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {remoteVersion}, Expected: {ApiVersion}.");
                }

                c.DeserializeSpecialExpected(FormatSpecifier.Boxed);
                Deserialize(c, out value.CommonAttributes);
                c.DeserializeAny(out value.Representation);
                c.DeserializeAny(out value.Flags);
                c.DeserializeSpecialExpected(FormatSpecifier.Boxed);
                // VisibleLines and HiddenLines are separate nested records, each with its own
                // Boxed marker and version check. A mismatch in either one aborts the whole
                // weld-attributes read.
                Deserialize(c, out value.VisibleLines);
                c.DeserializeSpecialExpected(FormatSpecifier.Boxed);
                Deserialize(c, out value.HiddenLines);
                // The text field comes last, behind a String marker. Text goes through
                // DeserializeString rather than DeserializeAny, matching the SerializeString call
                // on the writing side.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.CustomPresentation);
            }

            /// <summary>
            /// Writes weld attributes in the order the reader above expects: version, Boxed
            /// CommonAttributes, Representation, Flags, Boxed VisibleLines, Boxed HiddenLines,
            /// String CustomPresentation.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrWeldAttributes_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Boxed);
                Serialize(c, value.CommonAttributes);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Representation);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Flags);
                c.SerializeControlData(FormatSpecifier.Boxed);
                Serialize(c, value.VisibleLines);
                c.SerializeControlData(FormatSpecifier.Boxed);
                Serialize(c, value.HiddenLines);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.CustomPresentation);
            }

            /// <summary>
            /// Reads a weld mark: nested DrawingObject, five plain values for id, insertion point,
            /// width, height and Y offset, then the nested Attributes record.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrWeldMark_t value)
            {
                int remoteVersion;
                c.DeserializeAny(out remoteVersion);

                if (remoteVersion != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {remoteVersion}, Expected: {ApiVersion}.");
                }

                c.DeserializeSpecialExpected(FormatSpecifier.Boxed);
                Deserialize(c, out value.DrawingObject);
                c.DeserializeAny(out value.ModelObjectId);
                c.DeserializeAny(out value.InsertionPoint);
                c.DeserializeAny(out value.Width);
                c.DeserializeAny(out value.Height);
                c.DeserializeAny(out value.YOffset);
                c.DeserializeSpecialExpected(FormatSpecifier.Boxed);
                // Attributes is read by the weld-mark-attributes overload below, so a full weld
                // mark carries three version headers: its own, DrawingObject's and Attributes'.
                Deserialize(c, out value.Attributes);
            }

            /// <summary>
            /// Writes a weld mark with DrawingObject first and Attributes last, each behind a Boxed
            /// marker. The five plain values in between keep the order the reader uses.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrWeldMark_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Boxed);
                Serialize(c, value.DrawingObject);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ModelObjectId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.InsertionPoint);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Width);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Height);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.YOffset);
                c.SerializeControlData(FormatSpecifier.Boxed);
                Serialize(c, value.Attributes);
            }

            /// <summary>
            /// Reads weld-mark attributes: nested CommonAttributes, two plain values, nested
            /// FontAttributes, three plain values, then the CustomPresentation string.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrWeldMarkAttributes_t value)
            {
                int remoteVersion;
                c.DeserializeAny(out remoteVersion);

                if (remoteVersion != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {remoteVersion}, Expected: {ApiVersion}.");
                }

                c.DeserializeSpecialExpected(FormatSpecifier.Boxed);
                Deserialize(c, out value.CommonAttributes);
                c.DeserializeAny(out value.ShowWeldNumber);
                c.DeserializeAny(out value.VisibilityFlags);
                c.DeserializeSpecialExpected(FormatSpecifier.Boxed);
                // FontAttributes sits between plain values, so its Boxed marker must be expected
                // at exactly this point. Reading it earlier or later would misread VisibilityFlags
                // or LineColor.
                Deserialize(c, out value.FontAttributes);
                c.DeserializeAny(out value.LineColor);
                c.DeserializeAny(out value.LineType);
                c.DeserializeAny(out value.TransparentBackground);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.CustomPresentation);
            }

            /// <summary>
            /// Writes weld-mark attributes as version, Boxed CommonAttributes, ShowWeldNumber,
            /// VisibilityFlags, Boxed FontAttributes, LineColor, LineType, TransparentBackground
            /// and a String CustomPresentation, in the order the reader above consumes them.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrWeldMarkAttributes_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Boxed);
                Serialize(c, value.CommonAttributes);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ShowWeldNumber);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.VisibilityFlags);
                c.SerializeControlData(FormatSpecifier.Boxed);
                Serialize(c, value.FontAttributes);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.LineColor);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.LineType);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.TransparentBackground);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.CustomPresentation);
            }

            /// <summary>
            /// Reads label-merge parameters: five strings, each checked for a String marker,
            /// followed by one plain value. This record has no nested records, so its only version
            /// check is the one below.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotLblMergeParam_t value)
            {
                int remoteVersion;
                c.DeserializeAny(out remoteVersion);

                if (remoteVersion != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {remoteVersion}, Expected: {ApiVersion}.");
                }

                // Each string is read only after DeserializeSpecialExpected confirms a String
                // marker at this position, so a peer sending a different field kind here fails at
                // this call.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aBlockPrefixSingle);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aBlockPrefixMulti);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aBlockSeparator);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aCCPrefix);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aCCSeparator);
                // CCShowAlways is the single non-text field and comes last, read with
                // DeserializeAny like the Unmanaged-tagged values in the other records.
                c.DeserializeAny(out value.CCShowAlways);
            }
        }
    }
}
