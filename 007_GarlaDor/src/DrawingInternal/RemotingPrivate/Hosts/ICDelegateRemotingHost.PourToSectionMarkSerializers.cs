/*
 * Converts drawing-attribute, print, rectangle, reinforcement and section-mark structs to and from
 * the IRemoteConnection stream, one Serialize/Deserialize overload per struct type. Each Serialize
 * first writes a SIMPLE_STRUCT tag and ApiVersion, then writes every field in a fixed order, each
 * behind a format tag: COM_STRUCT for nested structs, SIMPLE_STRUCT for unmanaged scalars and
 * ANSI_STRING for strings. Nested structs go through the overload for their field type, so one
 * call can recurse several levels deep. Each Deserialize checks the version first, then reads
 * fields in the same order as the matching Serialize. Reordering a field on one side only breaks
 * the stream for both.
 */
using System;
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
            /// Writes the pour attributes as seven nested structs followed by three scalar flags.
            /// The peer's reader must take them in exactly this order.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrPourAttributes_t value)
            {
                // The version header comes first so the reader can reject an incompatible stream
                // before it interprets any field.
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(in ApiVersion);
                // Each nested struct gets a COM_STRUCT tag ahead of the overload call. That
                // overload then writes its own SIMPLE_STRUCT tag and version, so every nesting
                // level carries a separate version check.
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.CommonAttributes);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.VisibleLines);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.SectionLines);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.HiddenLines);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.OwnHiddenLines);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.FaceHatch);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.SectionFaceHatch);
                // The three trailing flags are plain unmanaged values, so each one gets a
                // SIMPLE_STRUCT tag instead of a nested header.
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.DrawHiddenLines);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.DrawOwnHiddenLines);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.DrawChamfers);
            }

            /// <summary>
            /// Reads the break attributes in the order written by the matching Serialize below:
            /// common attributes, visible lines, hidden lines, then the DrawHiddenLines flag.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrPourBreakAttributes_t value)
            {
                int num;
                // The version is read with DeserializeAny, the same way as the scalar fields. No
                // field is read until the value has been compared with ApiVersion.
                c.DeserializeAny(out num);
                if (num != ApiVersion)
                {
                    // A mismatch stops decoding at once. The caller gets no partially filled
                    // struct, and the message reports both the received and the expected version
                    // numbers.
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ApiVersion));
                }
                // DeserializeSpecialExpected checks that the next tag is COM_STRUCT before the
                // nested reader runs. This keeps a misaligned stream from being decoded as the
                // wrong type.
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.CommonAttributes);
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.VisibleLines);
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.HiddenLines);
                // Scalar fields are read with DeserializeAny and have no explicit tag check. Only
                // COM_STRUCT and ANSI_STRING tags are checked on the read side.
                c.DeserializeAny(out value.DrawHiddenLines);
            }

            /// <summary>
            /// Writes the version, three nested structs and one flag. The Deserialize above mirrors
            /// this layout.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrPourBreakAttributes_t value)
            {
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.CommonAttributes);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.VisibleLines);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.HiddenLines);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.DrawHiddenLines);
            }

            /// <summary>
            /// Reads the print settings: a printer-instance string, six scalar settings, then a
            /// file-name string. Both strings are preceded by an ANSI_STRING tag check.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrPrintAttributes_t value)
            {
                int num;
                c.DeserializeAny(out num);
                if (num != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ApiVersion));
                }
                // The string tag has to be confirmed before DeserializeString runs, because a
                // scalar read here would fall out of step with the writer.
                c.DeserializeSpecialExpected(FormatSpecifier.ANSI_STRING);
                c.DeserializeString(out value.aPrinterInstance);
                c.DeserializeAny(out value.ScalingType);
                c.DeserializeAny(out value.Scale);
                c.DeserializeAny(out value.PrintToMultipleSheet);
                c.DeserializeAny(out value.NumberOfCopies);
                c.DeserializeAny(out value.Orientation);
                c.DeserializeAny(out value.PrintArea);
                c.DeserializeSpecialExpected(FormatSpecifier.ANSI_STRING);
                c.DeserializeString(out value.aFileName);
            }

            /// <summary>
            /// Each string gets an ANSI_STRING tag and each of the six numeric settings gets a
            /// SIMPLE_STRUCT tag, in the same order that the Deserialize above reads them.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrPrintAttributes_t value)
            {
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.ANSI_STRING);
                c.SerializeString(value.aPrinterInstance);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.ScalingType);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.Scale);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.PrintToMultipleSheet);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.NumberOfCopies);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.Orientation);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.PrintArea);
                c.SerializeControlData(FormatSpecifier.ANSI_STRING);
                c.SerializeString(value.aFileName);
            }

            /// <summary>
            /// Reads a print request: a drawing id, the nested print attributes, and a return
            /// value. The same struct therefore carries the call's input and its result.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrPrintDrawing_t value)
            {
                int num;
                c.DeserializeAny(out num);
                if (num != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ApiVersion));
                }
                // Every value below follows the version check. For example, if the header holds
                // ApiVersion, DrawingId is read next, then a COM_STRUCT tag, then the nested
                // attributes with their own version.
                c.DeserializeAny(out value.DrawingId);
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                // The nested reader consumes the full inner stream: version, printer string, six
                // scalars and file-name string. ReturnValue is therefore read only after all of
                // it.
                Deserialize(c, out value.PrintAttributes);
                c.DeserializeAny(out value.ReturnValue);
            }

            /// <summary>
            /// Writes the stream in this order: SIMPLE_STRUCT, ApiVersion, SIMPLE_STRUCT,
            /// DrawingId, COM_STRUCT, the nested print-attribute block, SIMPLE_STRUCT, ReturnValue.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrPrintDrawing_t value)
            {
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.DrawingId);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.PrintAttributes);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.ReturnValue);
            }

            /// <summary>
            /// Reads two nested structs, the closed graphic object and the rectangle attributes,
            /// followed by the start point, end point and angle as unmanaged values.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrRectangle_t value)
            {
                int num;
                c.DeserializeAny(out num);
                if (num != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ApiVersion));
                }
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.ClosedGraphicObject);
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.RectangleAttributes);
                // The points are read as single unmanaged values with DeserializeAny, so each must
                // match the layout that SerializeUnmanaged wrote on the other side.
                c.DeserializeAny(out value.StartPoint);
                c.DeserializeAny(out value.EndPoint);
                c.DeserializeAny(out value.Angle);
            }

            /// <summary>
            /// Writes the two nested blocks before the three geometric values, matching the read
            /// order above.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrRectangle_t value)
            {
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.ClosedGraphicObject);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.RectangleAttributes);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.StartPoint);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.EndPoint);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.Angle);
            }

            /// <summary>
            /// Reads the nested closed-object attributes, then the single Bulge value.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrRectangleAttributes_t value)
            {
                int num;
                c.DeserializeAny(out num);
                if (num != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ApiVersion));
                }
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.ClosedGraphicObjectAttributes);
                c.DeserializeAny(out value.Bulge);
            }

            /// <summary>
            /// Writes the nested closed-object attributes, then Bulge as a tagged unmanaged value.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrRectangleAttributes_t value)
            {
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.ClosedGraphicObjectAttributes);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.Bulge);
            }

            /// <summary>
            /// Reads the nested general attributes, then LineType through DeserializeAny.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrReferenceModelAttributes_t value)
            {
                int num;
                c.DeserializeAny(out num);
                if (num != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ApiVersion));
                }
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.Attributes);
                c.DeserializeAny(out value.LineType);
            }

            /// <summary>
            /// Writes the version, then the nested Attributes block, then LineType.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrReferenceModelAttributes_t value)
            {
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.Attributes);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                c.SerializeUnmanaged(in value.LineType);
            }

            /// <summary>
            /// Reads the reinforcement display settings: common attributes, four visibility
            /// settings, visible and hidden line blocks, two hide flags, four symbol settings, and
            /// a custom presentation string.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrReinforcementBaseAttributes_t value)
            {
                int num;
                c.DeserializeAny(out num);
                if (num != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ApiVersion));
                }
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.CommonAttributes);
                c.DeserializeAny(out value.ReinforcementRepresentation);
                c.DeserializeAny(out value.ReinforcementVisibility);
                c.DeserializeAny(out value.MeshReinforcementVisibilityLongitudinal);
                c.DeserializeAny(out value.MeshReinforcementVisibilityCrossing);
                // The two line blocks sit between the visibility values and the hide flags. Moving
                // either pair on one side only would shift every later field.
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.VisibleLines);
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.HiddenLines);
                c.DeserializeAny(out value.HideLinesHiddenByPart);
                c.DeserializeAny(out value.HideLinesHiddenByReinforcement);
                c.DeserializeAny(out value.StraightEndSymbolType);
                c.DeserializeAny(out value.HookedEndSymbolType);
                c.DeserializeAny(out value.MeshReinforcementSymbolIndex);
                c.DeserializeAny(out value.MeshReinforcementSymbolSize);
                // The closing string carries its own ANSI_STRING tag check, which is the last
                // alignment check in this reader.
                c.DeserializeSpecialExpected(FormatSpecifier.ANSI_STRING);
                c.DeserializeString(out value.CustomPresentation);
            }

            /// <summary>
            /// Writes the fields in the same order as the reader above: one nested common block,
            /// four tagged scalars, two nested line blocks, six tagged scalars, then the tagged
            /// string.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrReinforcementBaseAttributes_t value)
            {
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.CommonAttributes);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.ReinforcementRepresentation);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.ReinforcementVisibility);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.MeshReinforcementVisibilityLongitudinal);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.MeshReinforcementVisibilityCrossing);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.VisibleLines);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.HiddenLines);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.HideLinesHiddenByPart);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.HideLinesHiddenByReinforcement);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.StraightEndSymbolType);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.HookedEndSymbolType);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.MeshReinforcementSymbolIndex);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.MeshReinforcementSymbolSize);
                c.SerializeControlData(FormatSpecifier.ANSI_STRING);
                c.SerializeString(value.CustomPresentation);
            }

            /// <summary>
            /// Reads the object and drawing identifiers as nested structs, then NumberOfIdentifiers
            /// as a scalar.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrReinforcementSetGroupIdentifiers_t value)
            {
                int num;
                c.DeserializeAny(out num);
                if (num != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ApiVersion));
                }
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.DrawingObjectIdentifier);
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.DrawingIdentifier);
                // The count is read as an ordinary field. This method reads no identifiers after
                // it.
                c.DeserializeAny(out value.NumberOfIdentifiers);
            }

            /// <summary>
            /// Writes both identifier blocks with COM_STRUCT tags, then the count with a
            /// SIMPLE_STRUCT tag.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrReinforcementSetGroupIdentifiers_t value)
            {
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.DrawingObjectIdentifier);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.DrawingIdentifier);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.NumberOfIdentifiers);
            }

            /// <summary>
            /// Reads the section mark: the nested drawing object, three points and the IsCurved
            /// flag, and finally the nested attributes.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrSectionMark_t value)
            {
                int num;
                c.DeserializeAny(out num);
                if (num != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ApiVersion));
                }
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.DrawingObject);
                c.DeserializeAny(out value.LeftPoint);
                c.DeserializeAny(out value.RightPoint);
                c.DeserializeAny(out value.MiddlePoint);
                // IsCurved is read with the points, before the attributes block, which matches the
                // write order in the Serialize below.
                c.DeserializeAny(out value.IsCurved);
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.Attributes);
            }

            /// <summary>
            /// Writes the drawing object first and the attributes last, with the four scalar values
            /// between them, each behind its own tag.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrSectionMark_t value)
            {
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.DrawingObject);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.LeftPoint);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.RightPoint);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.MiddlePoint);
                c.SerializeControlData(FormatSpecifier.SIMPLE_STRUCT);
                c.SerializeUnmanaged(value.IsCurved);
                c.SerializeControlData(FormatSpecifier.COM_STRUCT);
                Serialize(c, value.Attributes);
            }

            /// <summary>
            /// Reads the nested common attributes, then the MarkName string, then eleven scalar
            /// values that run from the line geometry to ClientId.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrSectionMarkAttributes_t value)
            {
                int num;
                c.DeserializeAny(out num);
                if (num != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ApiVersion));
                }
                c.DeserializeSpecialExpected(FormatSpecifier.COM_STRUCT);
                Deserialize(c, out value.CommonAttributes);
                c.DeserializeSpecialExpected(FormatSpecifier.ANSI_STRING);
                c.DeserializeString(out value.MarkName);
                // The five line measurements are read back to back. The reader relies entirely on
                // this order, because scalar reads carry no tag check.
                c.DeserializeAny(out value.LineLength);
                c.DeserializeAny(out value.LineWidth);
                c.DeserializeAny(out value.LineLengthOffset);
                c.DeserializeAny(out value.LineWidthOffsetLeft);
                c.DeserializeAny(out value.LineWidthOffsetRight);
                c.DeserializeAny(out value.LineColor);
                c.DeserializeAny(out value.SymbolColor);
                c.DeserializeAny(out value.LeftSymbol);
                c.DeserializeAny(out value.RightSymbol);
                // TagsAttributes is read with DeserializeAny like the scalars around it, not
                // through a nested COM_STRUCT reader, so it is taken as a single unmanaged value.
                c.DeserializeAny(out value.TagsAttributes);
                c.DeserializeAny(out value.ClientId);
            }

        }
    }
}
