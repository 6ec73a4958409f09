/*
 * Converts drawing attribute structs to and from an IRemoteConnection stream, one
 * Serialize/Deserialize overload pair per struct type, inside the nested SimpleStructSerializer
 * partial class of the remoting host. Every Serialize writes a NoBranches marker and ApiVersion
 * first, then each field in declaration order, each preceded by a control marker: NoBranches for
 * plain values, BranchOnly for strings, PayloadOnly for nested structs, and Full for the one
 * object field. Every Deserialize shown reads the version back, throws on mismatch, and then reads
 * the fields in the same order as its Serialize counterpart. Nested structs are handled by calling
 * the overload for their static type, so each nested value carries its own version header. The
 * writer and reader of a type must stay in lockstep: reordering, adding or removing a field on one
 * side only shifts every later read.
 */
namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts;
using System;
using GarlaDor.Internal;
using GarlaDor.Drawing;
using GarlaDor.Geometry3d;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
internal partial class ICDelegateRemotingHost : RemotingHost
{
    private static partial class SimpleStructSerializer
    {
        /// <summary>
        /// Writes a section mark attribute struct: a version header, then the common attributes as
        /// a nested versioned block, then the mark name, the line geometry values, both colors,
        /// both symbols, the tags attributes and the client id, in that fixed order.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGrSectionMarkAttributes_t value) {
            // Every struct starts with a NoBranches-tagged ApiVersion so the reader can reject a
            // peer built against a different layout before touching any field.
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(ApiVersion);
            // PayloadOnly tags a nested struct, whose own overload writes its own version header
            // and fields inline here.
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.CommonAttributes);
            // Strings always get a BranchOnly marker, and the readers check for it with
            // DeserializeSpecialExpected before calling DeserializeString.
            c.SerializeControlData(FormatSpecifier.BranchOnly);
            c.SerializeString(value.MarkName);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.LineLength);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.LineWidth);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.LineLengthOffset);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.LineWidthOffsetLeft);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.LineWidthOffsetRight);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.LineColor);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.SymbolColor);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.LeftSymbol);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.RightSymbol);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.TagsAttributes);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.ClientId);
        }
        /// <summary>
        /// Reads the version and then a single string. This mirrors the writer below, where
        /// BranchOnly precedes the string value.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGrString_t value) {
            // The version is read as a plain int, with no explicit marker check, matching the
            // NoBranches-tagged value the writer emits first.
            c.DeserializeAny<int>(out int version);
            // A mismatch aborts before any field is read. For example, a received 3 against an
            // ApiVersion of 4 throws with both numbers in the message, and the rest of this
            // struct's data is left unread on the connection.
            if (version != ApiVersion) {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }
            // Throws from the connection if the next marker is not BranchOnly, which catches a
            // stream that has drifted out of step with the writer.
            c.DeserializeSpecialExpected(FormatSpecifier.BranchOnly);
            c.DeserializeString(out value.Value);
        }
        /// <summary>
        /// Writer counterpart of the string reader: the version header, then BranchOnly and the
        /// string.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGrString_t value) {
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(ApiVersion);
            c.SerializeControlData(FormatSpecifier.BranchOnly);
            c.SerializeString(value.Value);
        }
        /// <summary>
        /// Reads a string list: three int counters, the list object and the client id. None of
        /// these fields has an explicit marker check, so the whole read relies on DeserializeAny
        /// matching what the writer tagged.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGrStringList_t value) {
            c.DeserializeAny<int>(out int version);
            if (version != ApiVersion) {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }
            c.DeserializeAny<int>(out value.iCurrentItem);
            c.DeserializeAny<int>(out value.nItems);
            c.DeserializeAny<int>(out value.nItemsInSet);
            // The list is read generically, while the writer sends it with the Full marker and
            // SerializeObject rather than as an unmanaged value.
            c.DeserializeAny(out value.aStringList);
            c.DeserializeAny(out value.ClientId);
        }
        /// <summary>
        /// Writes the counters in the order iCurrentItem, nItems, nItemsInSet. The reader assigns
        /// them positionally, so swapping two lines here would silently swap the values on the
        /// other side.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGrStringList_t value) {
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(ApiVersion);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.iCurrentItem);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.nItems);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.nItemsInSet);
            // Full is used only for this field in the struct, the one value written as an object
            // rather than unmanaged data or a string.
            c.SerializeControlData(FormatSpecifier.Full);
            c.SerializeObject(value.aStringList);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.ClientId);
        }
        /// <summary>
        /// Reads surfacing attributes: a common-attributes block, two ints, and then two nested
        /// blocks for the visible and hidden lines, each guarded by its own PayloadOnly check.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGrSurfacingAttributes_t value) {
            c.DeserializeAny<int>(out int version);
            if (version != ApiVersion) {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }
            // Each nested block is preceded by a PayloadOnly marker check. The recursive
            // Deserialize call then validates that block's own version.
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.CommonAttributes);
            c.DeserializeAny<int>(out value.Representation);
            c.DeserializeAny<int>(out value.Flags);
            // VisibleLines and HiddenLines are two separate nested blocks, read in the same order
            // the writer emits them.
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.VisibleLines);
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.HiddenLines);
        }
        /// <summary>
        /// Writer for surfacing attributes, in the same order the reader consumes them: common
        /// attributes, Representation, Flags, VisibleLines, HiddenLines.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGrSurfacingAttributes_t value) {
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(ApiVersion);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.CommonAttributes);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.Representation);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.Flags);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.VisibleLines);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.HiddenLines);
        }
        /// <summary>
        /// Reads a symbol: the drawing object block, insertion point, symbol file name, index,
        /// placing and hideable values, and then the nested symbol attributes.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGrSymbol_t value) {
            c.DeserializeAny<int>(out int version);
            if (version != ApiVersion) {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.DrawingObject);
            // Plain values such as the insertion point are read with DeserializeAny and no
            // preceding marker check, unlike strings and nested structs.
            c.DeserializeAny(out value.InsertionPoint);
            c.DeserializeSpecialExpected(FormatSpecifier.BranchOnly);
            c.DeserializeString(out value.SymbolFile);
            c.DeserializeAny<int>(out value.SymbolIndex);
            c.DeserializeAny(out value.Placing);
            c.DeserializeAny(out value.Hideable);
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.SymbolAttributes);
        }
        /// <summary>
        /// Writer for a symbol. The string field sits between unmanaged values, so its BranchOnly
        /// marker must stay directly before SerializeString for the reader's check to pass.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGrSymbol_t value) {
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(ApiVersion);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.DrawingObject);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.InsertionPoint);
            c.SerializeControlData(FormatSpecifier.BranchOnly);
            c.SerializeString(value.SymbolFile);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.SymbolIndex);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.Placing);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.Hideable);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.SymbolAttributes);
        }
        /// <summary>
        /// Reads symbol attributes. Angle and Height are read explicitly as double and Color as
        /// int, and these types must match what the writer passes to SerializeUnmanaged.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGrSymbolAttributes_t value) {
            c.DeserializeAny<int>(out int version);
            if (version != ApiVersion) {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.CommonAttributes);
            c.DeserializeAny<double>(out value.Angle);
            c.DeserializeAny<double>(out value.Height);
            c.DeserializeAny<int>(out value.Color);
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.Frame);
            c.DeserializeAny(out value.PreferredPlacingType);
        }
        /// <summary>
        /// Writer for symbol attributes: common attributes, then angle, height and color, then the
        /// frame block, then the preferred placing type.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGrSymbolAttributes_t value) {
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(ApiVersion);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.CommonAttributes);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.Angle);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.Height);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.Color);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.Frame);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.PreferredPlacingType);
        }
        /// <summary>
        /// Reads a text object. Its layout parallels the symbol reader, but with the text string,
        /// frame height and width, a nested attributes block, and a trailing TextDrawMode int.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGrText_t value) {
            c.DeserializeAny<int>(out int version);
            if (version != ApiVersion) {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.DrawingObject);
            c.DeserializeAny(out value.InsertionPoint);
            // TextString is the only string in this struct, so it is the only place here where a
            // BranchOnly marker is expected.
            c.DeserializeSpecialExpected(FormatSpecifier.BranchOnly);
            c.DeserializeString(out value.TextString);
            c.DeserializeAny<double>(out value.FrameHeight);
            c.DeserializeAny<double>(out value.FrameWidth);
            c.DeserializeAny(out value.Placing);
            c.DeserializeAny(out value.Hideable);
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            // The nested text attributes block is read before TextDrawMode, matching the writer,
            // where TextDrawMode is the last field.
            Deserialize(c, out value.Attributes);
            c.DeserializeAny<int>(out value.TextDrawMode);
        }
        /// <summary>
        /// Writer for a text object, with field order identical to the reader above.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGrText_t value) {
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(ApiVersion);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.DrawingObject);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.InsertionPoint);
            c.SerializeControlData(FormatSpecifier.BranchOnly);
            c.SerializeString(value.TextString);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.FrameHeight);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.FrameWidth);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.Placing);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.Hideable);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.Attributes);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.TextDrawMode);
        }
        /// <summary>
        /// Reads text attributes: two nested blocks (common and font), then numeric and flag
        /// values, the frame block, placing values, the transparency int, and finally the custom
        /// presentation string.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGrTextAttributes_t value) {
            c.DeserializeAny<int>(out int version);
            if (version != ApiVersion) {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.CommonAttributes);
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.FontAttributes);
            c.DeserializeAny<double>(out value.Angle);
            c.DeserializeAny<int>(out value.TextAlignment);
            // Read as bool, matching the writer's SerializeUnmanaged of UseWordWrapping. Changing
            // the field type on one side only would misalign every later read.
            c.DeserializeAny<bool>(out value.UseWordWrapping);
            c.DeserializeAny<double>(out value.RulerWidth);
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.Frame);
            c.DeserializeAny(out value.ArrowHead);
            c.DeserializeAny(out value.PreferredPlacingType);
            c.DeserializeAny(out value.PlacingAttributes);
            c.DeserializeAny<int>(out value.TransparentBackground);
            // The trailing string is the last item in the struct, so a missing BranchOnly marker
            // here is the final point at which a misaligned stream is caught for this type.
            c.DeserializeSpecialExpected(FormatSpecifier.BranchOnly);
            c.DeserializeString(out value.CustomPresentation);
        }
        /// <summary>
        /// Writer for text attributes. It ends with the BranchOnly-tagged CustomPresentation that
        /// the reader expects last.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGrTextAttributes_t value) {
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(ApiVersion);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.CommonAttributes);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.FontAttributes);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.Angle);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.TextAlignment);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.UseWordWrapping);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.RulerWidth);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.Frame);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.ArrowHead);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.PreferredPlacingType);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.PlacingAttributes);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.TransparentBackground);
            c.SerializeControlData(FormatSpecifier.BranchOnly);
            c.SerializeString(value.CustomPresentation);
        }
        /// <summary>
        /// Reads a text file object: the drawing object block, insertion point, angle, a nested
        /// Path block, size, and then the nested attributes block.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGrTextFile_t value) {
            c.DeserializeAny<int>(out int version);
            if (version != ApiVersion) {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.DrawingObject);
            c.DeserializeAny(out value.InsertionPoint);
            // Angle is read as double, and the writer sends value.Angle unmanaged, so both sides
            // must agree on its width.
            c.DeserializeAny<double>(out value.Angle);
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.Path);
            c.DeserializeAny(out value.Size);
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.Attributes);
        }
        /// <summary>
        /// Writer for a text file object. Path is written as a nested PayloadOnly block rather than
        /// as a BranchOnly string, so its reader uses the matching nested overload.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGrTextFile_t value) {
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(ApiVersion);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.DrawingObject);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.InsertionPoint);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.Angle);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.Path);
            c.SerializeControlData(FormatSpecifier.NoBranches);
            c.SerializeUnmanaged(value.Size);
            c.SerializeControlData(FormatSpecifier.PayloadOnly);
            Serialize(c, value.Attributes);
        }
        /// <summary>
        /// Reads text file attributes: a nested attributes block, a ScalingOptions value, and two
        /// further nested blocks for the font and the frame.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGrTextFileAttributes_t value) {
            c.DeserializeAny<int>(out int version);
            if (version != ApiVersion) {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.Attributes);
            // The scaling field is read with an explicit ScalingOptions type argument, so it must
            // match the type the sending side writes for this position.
            c.DeserializeAny<ScalingOptions>(out value.Scaling);
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            Deserialize(c, out value.Font);
            c.DeserializeSpecialExpected(FormatSpecifier.PayloadOnly);
            // Frame is the last nested block. Each of the three nested reads here checks its
            // PayloadOnly marker and then recurses into the overload for its field type.
            Deserialize(c, out value.Frame);
        }
    }
}
