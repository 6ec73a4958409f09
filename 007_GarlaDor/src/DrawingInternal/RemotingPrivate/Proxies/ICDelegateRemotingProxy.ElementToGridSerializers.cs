/*
 * Converts a set of drawing structs to and from a remote connection's stream. Each struct type has
 * one Serialize and one Deserialize overload inside the proxy's nested serializer class. Each
 * Serialize writes an Unmanaged control marker and ApiVersion first, then the struct's fields in a
 * fixed order, each preceded by a control marker: Unmanaged for plain values, String for strings,
 * and ArrayLength before a nested struct. A nested struct is handled by the overload matching the
 * field's static type, so each nesting level carries its own version stamp. Deserialize must
 * consume the same fields in exactly the same order, because nothing in the stream names a field.
 */
using System;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy : Brimeto.Remoting.Proxies.RemotingProxy, ICDelegate
    {
        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Rebuilds a dotGrElement_t in the order the Serialize below writes it. Because value
            /// is an out struct, the compiler rejects this method if any field is left unassigned.
            /// A field added to the struct must therefore be read here, and must also be written in
            /// Serialize at the same position.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DrawingInternal.dotGrElement_t value)
            {
                // Holds the sender's version stamp. It is read as a plain int through
                // DeserializeAny, with no DeserializeSpecialExpected call for the Unmanaged marker
                // that Serialize writes before it.
                int expect;
                c.DeserializeAny<int>(out expect);
                // A mismatch throws before any field is read, so nothing after the stamp is
                // consumed. Example: with ApiVersion 3 and a stream stamped 2, the message reports
                // Actual 2, Expected 3.
                if (expect != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expect, ApiVersion));
                }
                // Consumes the String marker that Serialize writes before Label, keeping the
                // reader aligned with the writer's sequence of marker and value pairs.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.Label);
                c.DeserializeAny<int>(out value.Type);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.Name);
                c.DeserializeAny<int>(out value.GroupId);
                c.DeserializeAny<int>(out value.FrameId);
                c.DeserializeAny<int>(out value.FrameType);
                // A nested struct is framed by an ArrayLength marker. The recursive call then
                // reads the nested value's own version stamp and fields, so Font is checked
                // against ApiVersion on its own.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.Font);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.Value);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.MergeParam);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.PullOutParam);
                // MinPoint and MaxPoint are each read as a whole dotPoint_t in one call, matching
                // the single SerializeUnmanaged per point on the write side.
                c.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out value.MinPoint);
                c.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out value.MaxPoint);
                c.DeserializeAny<int>(out value.ObjectId);
                c.DeserializeAny<int>(out value.Hidden);
                c.DeserializeAny<int>(out value.IsUnitAvailable);
                // Unit is read from the stream whatever IsUnitAvailable holds. The flag only
                // travels beside it and does not change how many values are consumed.
                c.DeserializeAny<GarlaDor.DrawingInternal.dotGrUnitAttributes_t>(out value.Unit);
            }

            /// <summary>
            /// Writes a dotGrElement_t for the Deserialize above, with value passed by readonly
            /// reference. The sequence is: version, Label, Type, Name, GroupId, FrameId, FrameType,
            /// Font, Value, MergeParam, PullOutParam, MinPoint, MaxPoint, ObjectId, Hidden,
            /// IsUnitAvailable, Unit. Swapping any two entries misaligns every reader.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DrawingInternal.dotGrElement_t value)
            {
                // The version stamp goes first, so a reader built with a different ApiVersion
                // rejects the message before interpreting any field.
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.Label);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Type);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.Name);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.GroupId);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.FrameId);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.FrameType);
                // Font is written through the overload for its type after this ArrayLength marker.
                // Like every overload shown here, that overload starts with its own Unmanaged
                // marker and ApiVersion.
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.Font);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.Value);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.MergeParam);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.PullOutParam);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.MinPoint);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.MaxPoint);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ObjectId);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Hidden);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.IsUnitAvailable);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                // Unit is written whether or not IsUnitAvailable is set, so the length of the
                // record does not depend on that flag.
                c.SerializeUnmanaged(in value.Unit);
            }

            /// <summary>
            /// Reads a dotGrElementList_t in this order: version stamp, iCurrentElement, one nested
            /// CurrentElement record, then ClientId.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DrawingInternal.dotGrElementList_t value)
            {
                int expect;
                c.DeserializeAny<int>(out expect);
                if (expect != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expect, ApiVersion));
                }
                // Only one element, CurrentElement, is carried. iCurrentElement travels beside it
                // as a plain int, and nothing here relates the two or reads further elements.
                c.DeserializeAny<int>(out value.iCurrentElement);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.CurrentElement);
                c.DeserializeAny<GarlaDor.DrawingInternal.dotClientId_t>(out value.ClientId);
            }

            /// <summary>
            /// Mirrors the list Deserialize above. The stream holds the list's stamp, the
            /// iCurrentElement int, an ArrayLength marker, then the nested record written by
            /// CurrentElement's overload, and finally ClientId.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DrawingInternal.dotGrElementList_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.iCurrentElement);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                // The nested overload writes its own version stamp inside this record, so the
                // reader checks the version at both the list level and the element level.
                Serialize(c, in value.CurrentElement);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ClientId);
            }

            /// <summary>
            /// Reads a dotGrEmbeddedObject_t. Three nested records (DrawingObject, Path,
            /// Attributes) are interleaved with the plain InsertionPoint, Angle and Size values.
            /// Each nested record is framed by an ArrayLength marker and validated by its own
            /// overload.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DrawingInternal.dotGrEmbeddedObject_t value)
            {
                int expect;
                c.DeserializeAny<int>(out expect);
                if (expect != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expect, ApiVersion));
                }
                // DrawingObject comes first after the stamp, so a version mismatch inside it
                // throws before InsertionPoint or any later field is read.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.DrawingObject);
                c.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out value.InsertionPoint);
                c.DeserializeAny<double>(out value.Angle);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.Path);
                c.DeserializeAny<GarlaDor.DrawingInternal.dotGrSize_t>(out value.Size);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.Attributes);
            }

            /// <summary>
            /// Writes the same six fields in the same order as the read. Angle and Size go out as
            /// raw unmanaged data, so both ends must agree on their layout as well as their
            /// position.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DrawingInternal.dotGrEmbeddedObject_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.DrawingObject);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.InsertionPoint);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Angle);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.Path);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Size);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.Attributes);
            }

            /// <summary>
            /// Reads embedded-object attributes in this order: a nested Attributes record, the
            /// XScale and YScale doubles, the Scaling enum, and a nested Frame record.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DrawingInternal.dotGrEmbeddedObjectAttributes_t value)
            {
                int expect;
                c.DeserializeAny<int>(out expect);
                if (expect != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expect, ApiVersion));
                }
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.Attributes);
                c.DeserializeAny<double>(out value.XScale);
                c.DeserializeAny<double>(out value.YScale);
                // Scaling is read through DeserializeAny with the enum type itself, so the stored
                // integer is taken as-is into EmbeddedObjectScalingOptions without any range check
                // here.
                c.DeserializeAny<GarlaDor.Drawing.EmbeddedObjectScalingOptions>(out value.Scaling);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.Frame);
            }

            /// <summary>
            /// Writes the embedded-object attributes in the read order. The two nested records,
            /// Attributes and Frame, each go through their own overload and so carry their own
            /// version stamps.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DrawingInternal.dotGrEmbeddedObjectAttributes_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.Attributes);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.XScale);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.YScale);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Scaling);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.Frame);
            }

            /// <summary>
            /// Reads font attributes in this order: Color, Height, Name, Italic, Bold, Underlined.
            /// No field here calls a nested overload, so this overload ends a chain of recursive
            /// calls. Italic, Bold and Underlined are ints, and the values read are stored
            /// unchanged.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DrawingInternal.dotGrFontAttributes_t value)
            {
                int expect;
                c.DeserializeAny<int>(out expect);
                if (expect != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expect, ApiVersion));
                }
                c.DeserializeAny<int>(out value.Color);
                c.DeserializeAny<double>(out value.Height);
                // Name is the only string in the font record, and the only value preceded by a
                // String marker rather than an Unmanaged one.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.Name);
                c.DeserializeAny<int>(out value.Italic);
                c.DeserializeAny<int>(out value.Bold);
                c.DeserializeAny<int>(out value.Underlined);
            }

            /// <summary>
            /// For one font the stream is: Unmanaged, ApiVersion, Unmanaged, Color, Unmanaged,
            /// Height, String, Name, then an Unmanaged marker plus the int for each of Italic, Bold
            /// and Underlined. That is twelve writes after the stamp pair.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DrawingInternal.dotGrFontAttributes_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Color);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Height);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.Name);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Italic);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Bold);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Underlined);
            }

            /// <summary>
            /// Reads a frame record in this order: Type, the FrameHeight, FrameWidth and FrameAngle
            /// doubles, FrameInsertionPoint as one dotPoint_t, then LineType.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DrawingInternal.dotGrFrame_t value)
            {
                int expect;
                c.DeserializeAny<int>(out expect);
                if (expect != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expect, ApiVersion));
                }
                c.DeserializeAny<int>(out value.Type);
                c.DeserializeAny<double>(out value.FrameHeight);
                c.DeserializeAny<double>(out value.FrameWidth);
                c.DeserializeAny<double>(out value.FrameAngle);
                c.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out value.FrameInsertionPoint);
                c.DeserializeAny(out value.LineType);
            }

            /// <summary>
            /// Writes the frame fields, preceded by the version stamp.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DrawingInternal.dotGrFrame_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Type);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.FrameHeight);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.FrameWidth);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.FrameAngle);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.FrameInsertionPoint);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                c.SerializeUnmanaged(in value.LineType);
            }

            /// <summary>
            /// Reads a graphic object: a nested DrawingObject record, then Hideable as one
            /// unmanaged dotGrHideable_t value.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DrawingInternal.dotGrGraphicObject_t value)
            {
                int expect;
                c.DeserializeAny<int>(out expect);
                if (expect != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expect, ApiVersion));
                }
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.DrawingObject);
                // Hideable is taken whole through DeserializeAny, so its field layout must be
                // identical on both ends of the connection.
                c.DeserializeAny<GarlaDor.DrawingInternal.dotGrHideable_t>(out value.Hideable);
            }

            /// <summary>
            /// Write side of the graphic object. It writes the version, the framed DrawingObject
            /// and Hideable, in the same order as the read.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DrawingInternal.dotGrGraphicObject_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.DrawingObject);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Hideable);
            }

            /// <summary>
            /// Reads graphic-object attributes. Two nested records, CommonAttributes and
            /// LineAttributes, each with its own version stamp, come before the plain
            /// CoordinateSystem and Bulge values.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DrawingInternal.dotGrGraphicObjectAttributes_t value)
            {
                int expect;
                c.DeserializeAny<int>(out expect);
                if (expect != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expect, ApiVersion));
                }
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.CommonAttributes);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.LineAttributes);
                // CoordinateSystem is read as a single unmanaged dotCoordinateSystem_t, matching
                // one SerializeUnmanaged call on the write side.
                c.DeserializeAny<GarlaDor.Internal.dotCoordinateSystem_t>(out value.CoordinateSystem);
                c.DeserializeAny<double>(out value.Bulge);
            }

            /// <summary>
            /// Writes graphic-object attributes in the read order: framed CommonAttributes, framed
            /// LineAttributes, CoordinateSystem, then Bulge.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DrawingInternal.dotGrGraphicObjectAttributes_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.CommonAttributes);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.LineAttributes);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.CoordinateSystem);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Bulge);
            }

            /// <summary>
            /// Hatch attributes also start with a nested CommonAttributes record. After it come
            /// only the OffsetX and OffsetY doubles.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DrawingInternal.dotGrGraphicObjectHatchAttributes_t value)
            {
                int expect;
                c.DeserializeAny<int>(out expect);
                if (expect != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expect, ApiVersion));
                }
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.CommonAttributes);
                c.DeserializeAny<double>(out value.OffsetX);
                c.DeserializeAny<double>(out value.OffsetY);
            }

            /// <summary>
            /// Writes the hatch attributes with OffsetX before OffsetY. Swapping them would
            /// silently exchange the two doubles on the reader, because both have the same type and
            /// marker.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DrawingInternal.dotGrGraphicObjectHatchAttributes_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.CommonAttributes);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.OffsetX);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.OffsetY);
            }

            /// <summary>
            /// Reads the grid attributes, which have the deepest nesting in this file. Four nested
            /// records (CommonAttributes, FontAttributes, LineAttributes, Frame) are interleaved
            /// with TextPosition, the two line offsets and the trailing AttributeFilename string.
            /// Each nested record is read by its own overload, and every overload shown here begins
            /// by re-checking ApiVersion.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DrawingInternal.dotGrGridAttributes_t value)
            {
                int expect;
                c.DeserializeAny<int>(out expect);
                if (expect != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", expect, ApiVersion));
                }
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.CommonAttributes);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.FontAttributes);
                c.DeserializeAny<int>(out value.TextPosition);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.LineAttributes);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Deserialize(c, out value.Frame);
                // OffsetAtStartOfLine is read before OffsetAtEndOfLine. Both are doubles under the
                // same marker, so a swapped order on either side would go undetected.
                c.DeserializeAny<double>(out value.OffsetAtStartOfLine);
                c.DeserializeAny<double>(out value.OffsetAtEndOfLine);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                // AttributeFilename is the last value of the grid record. A field appended to the
                // struct must be added after it on both sides, at the same position in each.
                c.DeserializeString(out value.AttributeFilename);
            }

            /// <summary>
            /// Writes the grid attributes in the read order. TextPosition sits between
            /// FontAttributes and LineAttributes, and moving it on one side only would shift every
            /// later field for the reader.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DrawingInternal.dotGrGridAttributes_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.CommonAttributes);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.FontAttributes);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.TextPosition);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.LineAttributes);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayLength);
                Serialize(c, in value.Frame);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.OffsetAtStartOfLine);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.OffsetAtEndOfLine);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.AttributeFilename);
            }
        }
    }
}
