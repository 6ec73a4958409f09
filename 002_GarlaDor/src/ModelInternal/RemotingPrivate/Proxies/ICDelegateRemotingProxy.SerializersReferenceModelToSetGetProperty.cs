/*
 * Converts several model-related structs to and from an IRemoteConnection stream, one field at a
 * time, for the ICDelegate remoting proxy. Every Serialize here first writes ApiVersion under an
 * Int control tag. It then writes each field after a FormatSpecifier tag: Int for scalars, String
 * for strings, TransparentClass for nested structs and Pointer for the two array fields. Every
 * Deserialize here reads the version back and throws InvalidOperationException when it differs
 * from ApiVersion. It then reads the fields in the same order, so a Serialize and Deserialize pair
 * for one struct must list the same fields with the same tags in the same sequence. Nested structs
 * go through whichever overload matches their type, so each nested struct carries its own version
 * and fields inline.
 */
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Writes, in this order: version, the nested ModelObject, Position, three strings,
            /// Scale, Visibility, UseWorkplane, the base point string, Rotation, and then the six
            /// axis components. The axis components go AxisX_X, AxisX_Y, AxisX_Z and then AxisY_X,
            /// AxisY_Y, AxisY_Z, and any reader must consume them in exactly that sequence.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotReferenceModel_t value)
            {
                // The version goes first so the receiving side can reject a stream built against a
                // different ApiVersion before it interprets any field.
                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in ApiVersion);

                // TransparentClass announces a nested struct, and the overload picked for
                // ModelObject's type then writes that struct's own version and fields right after
                // this tag.
                c.SerializeControlData(FormatSpecifier.TransparentClass);
                Serialize(c, value.ModelObject);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.Position);

                // Each string field gets its own String tag, and the reading side checks that tag
                // with DeserializeSpecialExpected before it reads the text.
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFilename);

                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aActiveFilePath);

                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aTitle);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.Scale);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.Visibility);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.UseWorkplane);

                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aBasePointGuid);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.Rotation);

                // The six axis values are sent as separate scalars with no grouping, so their
                // position in the stream is the only thing that tells them apart.
                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.AxisX_X);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.AxisX_Y);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.AxisX_Z);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.AxisY_X);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.AxisY_Y);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.AxisY_Z);
            }

            /// <summary>
            /// Reads ModelObject, ReferenceModel and ReferenceHierarchyFather in the order the
            /// matching Serialize writes them. Before each nested read, DeserializeSpecialExpected
            /// checks for the TransparentClass tag that was written ahead of that struct.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotReferenceModelObject_t value)
            {
                c.DeserializeAny(out int version);
                // On a mismatch the exception leaves the method before any field of value is read,
                // so nothing after the version is consumed from the connection.
                if (version != ApiVersion)
                    throw new global::System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                c.DeserializeSpecialExpected(FormatSpecifier.TransparentClass);
                Deserialize(c, out value.ModelObject);

                c.DeserializeSpecialExpected(FormatSpecifier.TransparentClass);
                Deserialize(c, out value.ReferenceModel);

                c.DeserializeSpecialExpected(FormatSpecifier.TransparentClass);
                Deserialize(c, out value.ReferenceHierarchyFather);
            }

            /// <summary>
            /// Mirrors the Deserialize above: after the version come three TransparentClass-tagged
            /// nested structs, and each is written by the overload that matches its type.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotReferenceModelObject_t value)
            {
                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.TransparentClass);
                Serialize(c, value.ModelObject);

                c.SerializeControlData(FormatSpecifier.TransparentClass);
                Serialize(c, value.ReferenceModel);

                c.SerializeControlData(FormatSpecifier.TransparentClass);
                Serialize(c, value.ReferenceHierarchyFather);
            }

            /// <summary>
            /// The stream order is ReferenceModelId, the nested ReferenceModelObjectIdentifier,
            /// AttributeIndex, and then the two nested IFC2X3_ structs. Scalar fields are read with
            /// DeserializeAny alone, while each nested field is first checked for its
            /// TransparentClass tag.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotReferenceModelObjectAttribute_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                    throw new global::System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                // ReferenceModelId comes right after the version and ahead of the identifier
                // struct, matching the Int-tagged write in Serialize.
                c.DeserializeAny(out value.ReferenceModelId);

                c.DeserializeSpecialExpected(FormatSpecifier.TransparentClass);
                Deserialize(c, out value.ReferenceModelObjectIdentifier);

                c.DeserializeAny(out value.AttributeIndex);

                c.DeserializeSpecialExpected(FormatSpecifier.TransparentClass);
                Deserialize(c, out value.IFC2X3_Product);

                c.DeserializeSpecialExpected(FormatSpecifier.TransparentClass);
                Deserialize(c, out value.IFC2X3_ParametricObject_ShapeProfile);
            }

            /// <summary>
            /// Writes the same five fields in the same order that the Deserialize above reads them,
            /// tagging the two scalars as Int and the three nested structs as TransparentClass.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotReferenceModelObjectAttribute_t value)
            {
                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.ReferenceModelId);

                c.SerializeControlData(FormatSpecifier.TransparentClass);
                Serialize(c, value.ReferenceModelObjectIdentifier);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.AttributeIndex);

                c.SerializeControlData(FormatSpecifier.TransparentClass);
                Serialize(c, value.IFC2X3_Product);

                c.SerializeControlData(FormatSpecifier.TransparentClass);
                Serialize(c, value.IFC2X3_ParametricObject_ShapeProfile);
            }

            /// <summary>
            /// Shares its first three fields and their order with the attribute struct above, then
            /// reads AttributeType as a plain scalar in place of the two nested structs.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotReferenceModelObjectAttributeEnumerator_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                    throw new global::System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                c.DeserializeAny(out value.ReferenceModelId);

                c.DeserializeSpecialExpected(FormatSpecifier.TransparentClass);
                Deserialize(c, out value.ReferenceModelObjectIdentifier);

                c.DeserializeAny(out value.AttributeIndex);

                c.DeserializeAny(out value.AttributeType);
            }

            /// <summary>
            /// Counterpart of the enumerator Deserialize: version, ReferenceModelId, the nested
            /// identifier, AttributeIndex and AttributeType, each after its tag.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotReferenceModelObjectAttributeEnumerator_t value)
            {
                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.ReferenceModelId);

                c.SerializeControlData(FormatSpecifier.TransparentClass);
                Serialize(c, value.ReferenceModelObjectIdentifier);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.AttributeIndex);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.AttributeType);
            }

            /// <summary>
            /// Reads eight scalars back to back (the date and time parts, IsCurrentRevision and
            /// DbId) and then two String-tagged strings.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotReferenceModelRevision_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                    throw new global::System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                // The version check cannot detect a reordering, so Year through Second must stay
                // in the same order that Serialize writes them.
                c.DeserializeAny(out value.Year);
                c.DeserializeAny(out value.Month);
                c.DeserializeAny(out value.Day);
                c.DeserializeAny(out value.Hour);
                c.DeserializeAny(out value.Minute);
                c.DeserializeAny(out value.Second);
                c.DeserializeAny(out value.IsCurrentRevision);
                c.DeserializeAny(out value.DbId);

                // Only the two strings at the end get an explicit tag check; the eight scalars
                // before them are read without one.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aIdentifier);

                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFileName);
            }

            /// <summary>
            /// Writes eleven fields after the version, each under its own control tag: eight
            /// Int-tagged scalars followed by aIdentifier and aFileName as strings.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotReferenceModelRevision_t value)
            {
                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.Year);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.Month);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.Day);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.Hour);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.Minute);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.Second);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.IsCurrentRevision);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.DbId);

                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aIdentifier);

                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFileName);
            }

            /// <summary>
            /// Reads two nested structs, three strings, Class, the nested NumberingSeries, and then
            /// the offset, radius and trailing scalar fields, all in the exact order the matching
            /// Serialize writes them.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotReinforcement_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                    throw new global::System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                c.DeserializeSpecialExpected(FormatSpecifier.TransparentClass);
                Deserialize(c, out value.ModelObject);

                c.DeserializeSpecialExpected(FormatSpecifier.TransparentClass);
                Deserialize(c, out value.Father);

                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aSize);

                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aGrade);

                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aName);

                c.DeserializeAny(out value.Class);

                c.DeserializeSpecialExpected(FormatSpecifier.TransparentClass);
                Deserialize(c, out value.NumberingSeries);

                // The count nOnPlaneOffsetValues is read immediately before the aOnPlaneOffsets
                // field, mirroring Serialize, which sends the count under an Int tag and the field
                // under a Pointer tag.
                c.DeserializeAny(out value.nOnPlaneOffsetValues);

                c.DeserializeAny(out value.aOnPlaneOffsets);

                c.DeserializeAny(out value.StartFromPlaneOffset);

                c.DeserializeAny(out value.StartPointOffsetType);

                c.DeserializeAny(out value.StartPointOffsetValue);

                c.DeserializeAny(out value.EndPointOffsetType);

                c.DeserializeAny(out value.EndPointOffsetValue);

                // The radius data follows the same layout: the count nRadiusValues first, then the
                // aRadiusValues field.
                c.DeserializeAny(out value.nRadiusValues);

                c.DeserializeAny(out value.aRadiusValues);

                // ClientId, EndFromPlaneOffset and DeformingType come after the radius data.
                // EndFromPlaneOffset is therefore not next to StartFromPlaneOffset in the stream,
                // and moving it would shift every field after it.
                c.DeserializeAny(out value.ClientId);

                c.DeserializeAny(out value.EndFromPlaneOffset);

                c.DeserializeAny(out value.DeformingType);
            }

            /// <summary>
            /// Writes the reinforcement fields in the same sequence the Deserialize above reads
            /// them, including both count-then-array pairs.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotReinforcement_t value)
            {
                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.TransparentClass);
                Serialize(c, value.ModelObject);

                c.SerializeControlData(FormatSpecifier.TransparentClass);
                Serialize(c, value.Father);

                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aSize);

                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aGrade);

                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aName);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.Class);

                c.SerializeControlData(FormatSpecifier.TransparentClass);
                Serialize(c, value.NumberingSeries);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.nOnPlaneOffsetValues);

                // This field is tagged Pointer rather than Int, and unlike the scalar fields it is
                // passed without in.
                c.SerializeControlData(FormatSpecifier.Pointer);
                c.SerializeUnmanaged(value.aOnPlaneOffsets);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.StartFromPlaneOffset);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.StartPointOffsetType);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.StartPointOffsetValue);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.EndPointOffsetType);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.EndPointOffsetValue);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.nRadiusValues);

                // As with aOnPlaneOffsets, the radius field goes out under a Pointer tag right
                // after its Int-tagged count.
                c.SerializeControlData(FormatSpecifier.Pointer);
                c.SerializeUnmanaged(value.aRadiusValues);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.ClientId);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.EndFromPlaneOffset);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.DeformingType);
            }

            /// <summary>
            /// Reads OnlySelected, then the String-tagged Filename, then Result. Result is part of
            /// the stream in both directions and always comes last.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotSaveAsWebModel_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                    throw new global::System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                c.DeserializeAny(out value.OnlySelected);

                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.Filename);

                c.DeserializeAny(out value.Result);
            }

            /// <summary>
            /// Writes OnlySelected, Filename and Result in the order the Deserialize above reads
            /// them.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotSaveAsWebModel_t value)
            {
                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.OnlySelected);

                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.Filename);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.Result);
            }

            /// <summary>
            /// Operation is a plain scalar read before four String-tagged strings: aSaveAsPath,
            /// aComment, aID and aReason.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotSaveOperation_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                    throw new global::System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                c.DeserializeAny(out value.Operation);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aSaveAsPath);

                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aComment);

                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aID);

                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aReason);
            }

            /// <summary>
            /// Keeps the Deserialize order: Operation under an Int tag, then the four strings, each
            /// after its own String tag.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotSaveOperation_t value)
            {
                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Int);
                c.SerializeUnmanaged(in value.Operation);

                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aSaveAsPath);

                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aComment);

                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aID);

                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aReason);
            }

            /// <summary>
            /// Reads aName, then PropertyType, OperationType and PhaseNumber, then IntValue,
            /// DoubleValue and aStringValue. All three value fields are read every time, because
            /// nothing here branches on PropertyType or OperationType.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotSetGetProperty_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                    throw new global::System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");

                // The name is the first field after the version, and its String tag is checked
                // before the text is read.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aName);

                c.DeserializeAny(out value.PropertyType);

                c.DeserializeAny(out value.OperationType);

                c.DeserializeAny(out value.PhaseNumber);

                c.DeserializeAny(out value.IntValue);

                c.DeserializeAny(out value.DoubleValue);

                c.DeserializeSpecialExpected(FormatSpecifier.String);
                // The string value is the last field, so any field added to this struct's stream
                // has to appear after it on both the writing and the reading side.
                c.DeserializeString(out value.aStringValue);
            }
        }
    }
}
