/*
 * Converts drawing-related structs to and from a remote connection stream in one fixed field
 * order, so that one side's Serialize output can be read by the other side's Deserialize. Each
 * struct gets a pair of overloads in a partial nested class, and C# overload resolution on the out
 * or in parameter type chooses the right pair for each nested struct field. Every record starts
 * with a Fundamental marker and the ApiVersion integer. Each field after it is written as a
 * control marker (Fundamental, StringCriteria or StructSerializer) followed by its value.
 * Deserialize reads the same sequence back, checking string and struct markers explicitly, so both
 * methods of a pair must list the same fields in the same order.
 */
#pragma warning disable 1591
using Brimeto.Remoting.Proxies;
using GarlaDor.Drawing;
using System;
using System.Drawing;
using Brimeto.Remoting;
using Brimeto.Remoting.Messaging;
using GarlaDor;
using GarlaDor.Internal;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts

{
    partial class ICDelegateRemotingHost : RemotingHost
    {
        // Serialization for dotGrDrawingAttributes_t

        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Rebuilds a drawing-attributes record from the connection by reading every field in
            /// exactly the order the matching Serialize below writes them. Nothing in the stream
            /// gives field names or lengths, so position alone decides which value lands in which
            /// field. A field added, dropped or moved in only one of the two methods shifts every
            /// later read onto the wrong data.
            /// </summary>
            public static void Deserialize
            (
                IRemoteConnection c,
                out dotGrDrawingAttributes_t value
            )
            {
                // The version is read before any field, so a peer built against a different
                // ApiVersion fails here and no half-read struct is produced. For example, version
                // 3 against an ApiVersion of 4 throws at once and leaves the rest of the stream
                // unread.
                int version;
                c.DeserializeAny(out version);
                // An InvalidOperationException is the only outcome of a mismatch; no fallback or
                // older layout is tried.
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");


                // Nested structs are preceded by a StructSerializer marker, and
                // DeserializeSpecialExpected checks it before delegating to the nested type's own
                // overload. That overload then reads and checks its own version, so every level of
                // nesting carries a separate version number.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.Identifier);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.ModelObjectIdentifier);
                // Plain values such as the sheet and the four dates go through DeserializeAny with
                // no explicit marker check here. They pair with the Fundamental marker plus
                // SerializeUnmanaged value that Serialize writes for them.
                c.DeserializeAny(out value.Sheet);
                c.DeserializeAny(out value.CreationDate);
                c.DeserializeAny(out value.ModificationDate);
                c.DeserializeAny(out value.IssuingDate);
                c.DeserializeAny(out value.OutputDate);
                // The explicit int type argument makes this field read as an int, matching the
                // SerializeUnmanaged call for DrawingType in Serialize.
                c.DeserializeAny<int>(out value.DrawingType);
                // Each string field is preceded by a StringCriteria marker, which is checked
                // before the text is read. The nine strings from Name to SourceDrawing follow one
                // after another in this order.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.Name);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.Title1);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.Title2);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.Title3);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.AttributeFile);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.Mark);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.SourceCollection);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.SourceLibrary);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.SourceDrawing);
                // The status flags, query type, client id, return value and internal sheet number
                // are read back to back as plain values. Their order must stay the same as the
                // Fundamental-marked writes in Serialize.
                c.DeserializeAny(out value.IsMasterDrawing);
                c.DeserializeAny(out value.IsIssued);
                c.DeserializeAny(out value.IsIssuedButModified);
                c.DeserializeAny(out value.IsLocked);
                c.DeserializeAny(out value.IsFrozen);
                c.DeserializeAny(out value.IsReadyForIssue);
                c.DeserializeAny(out value.UpToDateStatus);
                c.DeserializeAny(out value.QueryType);
                c.DeserializeAny(out value.ClientId);
                c.DeserializeAny(out value.ReturnValue);
                c.DeserializeAny(out value.InternalSheetNumber);
                // Layout attributes sit between the plain values and the last four strings, so
                // moving them in either method would misalign the strings that follow.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.LayoutAttributes);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.SectionViewStartLabel);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.IsReadyForIssueBy);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.IsLockedBy);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.CommitMessage);
            }

            /// <summary>
            /// Writes a drawing-attributes record as the mirror of Deserialize above, field for
            /// field. Because the struct comes in as an in parameter, the method can read its
            /// fields but cannot assign to them.
            /// </summary>
            public static void Serialize
            (
              IRemoteConnection c,
              in dotGrDrawingAttributes_t value
            )
            {
                // Version first: the reader checks this value before it trusts any field layout.
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(ApiVersion);

                // Nested structs are written by their own overloads after a StructSerializer
                // marker, and each of those overloads writes its own version header as well.
                c.SerializeControlData(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Serialize(c, value.Identifier);
                c.SerializeControlData(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Serialize(c, value.ModelObjectIdentifier);
                // Every plain value gets its own Fundamental marker, even when several come in a
                // row. The stream therefore holds one marker per field rather than one per group.
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.Sheet);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.CreationDate);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.ModificationDate);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.IssuingDate);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.OutputDate);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.DrawingType);
                // Strings carry a StringCriteria marker so the reader can check it is at a string
                // before reading text.
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.Name);
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.Title1);
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.Title2);
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.Title3);
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.AttributeFile);
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.Mark);
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.SourceCollection);
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.SourceLibrary);
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.SourceDrawing);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.IsMasterDrawing);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.IsIssued);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.IsIssuedButModified);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.IsLocked);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.IsFrozen);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.IsReadyForIssue);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.UpToDateStatus);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.QueryType);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.ClientId);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.ReturnValue);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.InternalSheetNumber);
                // Layout attributes use the same StructSerializer handling as Identifier and
                // ModelObjectIdentifier above. Their position must match Deserialize exactly.
                c.SerializeControlData(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Serialize(c, value.LayoutAttributes);
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.SectionViewStartLabel);
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.IsReadyForIssueBy);
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.IsLockedBy);
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.CommitMessage);
            }

        }
        // Serialization for dotGrDrawingObject_t

        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Reads a drawing-object record: the version check, then the nested database object,
            /// then the object type. This record is itself nested inside the embedded-object record
            /// further down, so a failure here also stops that outer read.
            /// </summary>
            public static void Deserialize
            (
                IRemoteConnection c,
                out dotGrDrawingObject_t value
            )
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");


                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.DatabaseObject);
                // The object type is read as an int, in line with the SerializeUnmanaged write of
                // ObjectType.
                c.DeserializeAny<int>(out value.ObjectType);
            }

            /// <summary>
            /// Writes the drawing-object record in the same three-step order Deserialize expects:
            /// version, nested database object, then object type.
            /// </summary>
            public static void Serialize
            (
              IRemoteConnection c,
              in dotGrDrawingObject_t value
            )
            {
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(ApiVersion);

                c.SerializeControlData(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Serialize(c, value.DatabaseObject);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.ObjectType);
            }

        }
        // Serialization for dotGrEdgeChamferAttributes_t

        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Reads chamfer attributes as two nested structs, the common attributes first and then
            /// the visible-line settings. Each has its own marker and its own version check.
            /// </summary>
            public static void Deserialize
            (
                IRemoteConnection c,
                out dotGrEdgeChamferAttributes_t value
            )
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");


                // Swapping these two reads would hand each nested overload the other's data. That
                // gives a marker or version failure or misread fields, depending on the nested
                // layouts.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.CommonAttributes);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.VisibleLines);
            }

            /// <summary>
            /// Mirror of the chamfer Deserialize: a version header and then two
            /// StructSerializer-marked nested writes in the same order.
            /// </summary>
            public static void Serialize
            (
              IRemoteConnection c,
              in dotGrEdgeChamferAttributes_t value
            )
            {
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(ApiVersion);

                c.SerializeControlData(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Serialize(c, value.CommonAttributes);
                c.SerializeControlData(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Serialize(c, value.VisibleLines);
            }

        }
        // Serialization for dotGrElement_t

        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Reads one element record, which mixes strings, int-typed values, plain numeric
            /// values and three nested structs. The Label, Type and Name order at the start must
            /// match the Serialize overload that follows.
            /// </summary>
            public static void Deserialize
            (
                IRemoteConnection c,
                out dotGrElement_t value
            )
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");


                // The label string comes before the type, so each string read is bracketed by its
                // own StringCriteria check.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.Label);
                c.DeserializeAny<int>(out value.Type);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.Name);
                c.DeserializeAny(out value.GroupId);
                c.DeserializeAny(out value.FrameId);
                c.DeserializeAny<int>(out value.FrameType);
                // The font, merge and pull-out parameters are nested structs, and each is read by
                // its own overload after a marker check. Value is a string placed between the font
                // and the merge parameter.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.Font);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StringCriteria);
                c.DeserializeString(out value.Value);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.MergeParam);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.PullOutParam);
                // MinPoint, MaxPoint, ObjectId, Hidden, IsUnitAvailable and Unit finish the record
                // as plain values. They must stay last in both methods.
                c.DeserializeAny(out value.MinPoint);
                c.DeserializeAny(out value.MaxPoint);
                c.DeserializeAny(out value.ObjectId);
                c.DeserializeAny(out value.Hidden);
                c.DeserializeAny(out value.IsUnitAvailable);
                c.DeserializeAny(out value.Unit);
            }

            /// <summary>
            /// Writes an element record in the order the Deserialize overload above reads it. Each
            /// field gets its own control marker ahead of the value.
            /// </summary>
            public static void Serialize
            (
              IRemoteConnection c,
              in dotGrElement_t value
            )
            {
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(ApiVersion);

                // The label is written first after the version so the reader's first
                // StringCriteria check lines up with it.
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.Label);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.Type);
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.Name);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.GroupId);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.FrameId);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.FrameType);
                c.SerializeControlData(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Serialize(c, value.Font);
                c.SerializeControlData(FormatSpecifier.StringCriteria);
                c.SerializeString(value.Value);
                c.SerializeControlData(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Serialize(c, value.MergeParam);
                c.SerializeControlData(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Serialize(c, value.PullOutParam);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.MinPoint);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.MaxPoint);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.ObjectId);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.Hidden);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.IsUnitAvailable);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.Unit);
            }

        }
        // Serialization for dotGrElementList_t

        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Reads an element-list record. It holds an index, one current element as a nested
            /// element record, and a client id.
            /// </summary>
            public static void Deserialize
            (
                IRemoteConnection c,
                out dotGrElementList_t value
            )
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");


                // The index is a plain value read before the nested element, so it comes back
                // first even though it relates to CurrentElement.
                c.DeserializeAny(out value.iCurrentElement);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.CurrentElement);
                c.DeserializeAny(out value.ClientId);
            }

            /// <summary>
            /// Mirror of the element-list Deserialize: version, index, the nested element record
            /// with its own version header, then the client id.
            /// </summary>
            public static void Serialize
            (
              IRemoteConnection c,
              in dotGrElementList_t value
            )
            {
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(ApiVersion);

                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.iCurrentElement);
                c.SerializeControlData(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Serialize(c, value.CurrentElement);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.ClientId);
            }

        }
        // Serialization for dotGrEmbeddedObject_t

        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Reads an embedded-object record built from nested and plain fields in turn: drawing
            /// object, insertion point, angle, path, size, attributes. A mismatch in any nested
            /// overload's version check throws and stops this outer read as well.
            /// </summary>
            public static void Deserialize
            (
                IRemoteConnection c,
                out dotGrEmbeddedObject_t value
            )
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");


                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.DrawingObject);
                // Insertion point and angle are plain values between two nested structs. Their
                // markers come from Serialize's Fundamental writes, not from explicit checks here.
                c.DeserializeAny(out value.InsertionPoint);
                c.DeserializeAny(out value.Angle);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.Path);
                c.DeserializeAny(out value.Size);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.Attributes);
            }

            /// <summary>
            /// Writes an embedded object in the same order as its Deserialize. Nested structs take
            /// StructSerializer markers and plain values take Fundamental markers, with each of the
            /// six fields preceded by its own marker.
            /// </summary>
            public static void Serialize
            (
              IRemoteConnection c,
              in dotGrEmbeddedObject_t value
            )
            {
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(ApiVersion);

                c.SerializeControlData(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Serialize(c, value.DrawingObject);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.InsertionPoint);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.Angle);
                c.SerializeControlData(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Serialize(c, value.Path);
                c.SerializeControlData(FormatSpecifier.Fundamental);
                c.SerializeUnmanaged(value.Size);
                c.SerializeControlData(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Serialize(c, value.Attributes);
            }

        }
        // Serialization for dotGrEmbeddedObjectAttributes_t

        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Reads embedded-object attributes: the nested common attributes first, then the two
            /// scale factors and the scaling value, then the nested frame. The order follows the
            /// same version-first, marker-checked scheme as the other overloads.
            /// </summary>
            public static void Deserialize
            (
                IRemoteConnection c,
                out dotGrEmbeddedObjectAttributes_t value
            )
            {
                int version;
                c.DeserializeAny(out version);
                if (version != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");


                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.Attributes);
                // The X and Y scales and the scaling value are read as three plain values back to
                // back, in the order X, Y, scaling.
                c.DeserializeAny(out value.XScale);
                c.DeserializeAny(out value.YScale);
                c.DeserializeAny(out value.Scaling);
                // The frame is read last and must stay last, because nothing in the stream marks
                // where the plain scale values end.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructSerializer);
                SimpleStructSerializer.Deserialize(c, out value.Frame);
            }

        }







    }
}

#pragma warning restore 1591
