/*
 * Converts a set of remoting request records between their struct form and the wire format of an
 * IRemoteConnection, with one Serialize/Deserialize overload pair per struct type, chosen by
 * overload resolution on that type. Every writer puts a format marker before each value, starting
 * with the ApiVersion header. Every reader first reads that version and throws
 * InvalidOperationException on a mismatch, then reads the fields back in exactly the order the
 * matching writer wrote them. Two records nest another record through an IS_REFERENCE marker and a
 * recursive call to the overload for the field's type. The pairs share no state beyond the
 * connection and the ApiVersion constant.
 */
using System;
using System.Collections.Concurrent;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using T3D = GarlaDor.Geometry3d;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies {
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate {
        private static partial class SimpleStructSerializer {

            /// <summary>
            /// Reads a fabrication handler record: the version header, then Command and ClientId as
            /// plain values, then the input and output parameter strings, mirroring the Serialize
            /// overload below field for field.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotFabricationHandler_t value) {
                Int32 version;
                // The version is read with DeserializeAny, which is given no expected marker here,
                // while each string field is preceded by a DeserializeSpecialExpected check; the
                // writer puts IS_NEW before the version and before each unmanaged field.
                c.DeserializeAny(out version);

                // On a mismatch nothing further is read and the out value is never completed;
                // callers see only the exception. For example, a peer that wrote version 3 against
                // an ApiVersion of 4 throws here before Command is touched.
                if (version != ApiVersion) {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                // Command and ClientId are read in the same order the writer emitted them;
                // reordering them on only one side would misalign every later field.
                c.DeserializeAny<dotFabricationCommandEnum_e>(out value.Command);
                c.DeserializeAny<dotClientId_t>(out value.ClientId);
                // Checks that the next marker is IS_VARIABLE_ARRAY, the marker the writer places
                // before every string, before the string itself is read.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.InputParameter);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.OutputParameter);
            }

            /// <summary>
            /// Writes the record as marker/value pairs, taking the struct by read-only reference.
            /// Any field added, removed or reordered here must be mirrored in the Deserialize
            /// overload above, which reads positionally.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotFabricationHandler_t value) {
                // The version header always goes first, with an IS_NEW marker; it is the value the
                // reader checks before reading the rest.
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(value.Command);
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(value.ClientId);
                // Strings are marked IS_VARIABLE_ARRAY rather than IS_NEW, and the reader checks
                // for exactly this marker.
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.InputParameter);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.OutputParameter);
            }

            /// <summary>
            /// Reads a fabricator project record made entirely of four strings, ProjectId,
            /// ProjectRegion, ProjectName and ShareToken, in that order, each behind an
            /// IS_VARIABLE_ARRAY marker check.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotFabricatorProject_t value) {
                Int32 version;
                c.DeserializeAny(out version);

                if (version != ApiVersion) {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.ProjectId);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.ProjectRegion);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.ProjectName);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.ShareToken);
            }

            /// <summary>
            /// Writes the project record. The four strings must stay in the order the reader above
            /// expects, because they share the same marker and nothing written here names the
            /// fields.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotFabricatorProject_t value) {
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.ProjectId);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.ProjectRegion);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.ProjectName);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.ShareToken);
            }

            /// <summary>
            /// Reads a fitting-or-cut-plane record whose Boolean field is itself a record read
            /// through a nested call, followed by the plane and an Int32 Type.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotFittingOrCutPlane_t value) {
                Int32 version;
                c.DeserializeAny(out version);

                if (version != ApiVersion) {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                // The IS_REFERENCE marker introduces the nested record; the writer emits it just
                // before calling the nested Serialize overload.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_REFERENCE);
                // Overload resolution on the type of value.Boolean picks the matching Deserialize
                // overload of this class, which reads the nested record in full before Plane is
                // read.
                Deserialize(c, out value.Boolean);
                // Plane is read as one dotPlane_t value, matching the single SerializeUnmanaged
                // call the writer makes for it.
                c.DeserializeAny<dotPlane_t>(out value.Plane);
                c.DeserializeAny<Int32>(out value.Type);
            }

            /// <summary>
            /// Writes the version, the nested Boolean record, the plane and the type code, in the
            /// order the reader above follows.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotFittingOrCutPlane_t value) {
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.IS_REFERENCE);
                // Recurses into the Serialize overload for the field's type, which writes its
                // content right after the IS_REFERENCE marker.
                Serialize(c, value.Boolean);
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(value.Plane);
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(value.Type);
            }

            /// <summary>
            /// Reads an attribute-files query: the Prefix and Suffix strings, then ClientId as a
            /// plain value.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGetAttributeFiles_t value) {
                Int32 version;
                c.DeserializeAny(out version);

                if (version != ApiVersion) {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.Prefix);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.Suffix);
                // ClientId comes last here, unlike the fabrication handler record, where it comes
                // before the strings; each pair keeps its own order.
                c.DeserializeAny<dotClientId_t>(out value.ClientId);
            }

            /// <summary>
            /// Writes the attribute-files query in the order the reader above expects: two marked
            /// strings, then ClientId under IS_NEW.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGetAttributeFiles_t value) {
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.Prefix);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.Suffix);
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(value.ClientId);
            }

            /// <summary>
            /// Reads a clip-plane record: nPlanes, then aPlaneIDs, aIsBorderVisible and
            /// aIsScissorVisible, then the aX, aY, aZ and aUpX, aUpY, aUpZ components, in writer
            /// order.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGetClipPlanes_t value) {
                Int32 version;
                c.DeserializeAny(out version);

                if (version != ApiVersion) {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                c.DeserializeAny<Int32>(out value.nPlanes);
                // The writer marks this field and every following one IS_ASSOCIATIVE, yet the
                // reader uses the same DeserializeAny call as for nPlanes, with no marker check of
                // its own.
                c.DeserializeAny<Int32>(out value.aPlaneIDs);
                c.DeserializeAny<Int32>(out value.aIsBorderVisible);
                c.DeserializeAny<Int32>(out value.aIsScissorVisible);
                c.DeserializeAny<Double>(out value.aX);
                c.DeserializeAny<Double>(out value.aY);
                c.DeserializeAny<Double>(out value.aZ);
                c.DeserializeAny<Double>(out value.aUpX);
                c.DeserializeAny<Double>(out value.aUpY);
                c.DeserializeAny<Double>(out value.aUpZ);
            }

            /// <summary>
            /// Writes nPlanes under IS_NEW and the nine other fields under IS_ASSOCIATIVE; those
            /// fields must keep this order, because the reader reads them positionally.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGetClipPlanes_t value) {
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(value.nPlanes);
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.aPlaneIDs);
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.aIsBorderVisible);
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.aIsScissorVisible);
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.aX);
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.aY);
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.aZ);
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.aUpX);
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.aUpY);
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.aUpZ);
            }

            /// <summary>
            /// Reads a property query record in a fixed layout: ten name slots, aName0 to aName9,
            /// then Type and Source, the nested FatherId record, InitializeTable, nProperties,
            /// aSuccess, aIntValues and aDoubleValues, and ten string value slots, aStringValue0 to
            /// aStringValue9.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGetProperties_t value) {
                Int32 version;
                c.DeserializeAny(out version);

                if (version != ApiVersion) {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                // All ten name slots are read in index order; the count is fixed by the struct's
                // fields and does not depend on nProperties, which is read later.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aName0);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aName1);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aName2);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aName3);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aName4);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aName5);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aName6);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aName7);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aName8);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aName9);
                c.DeserializeAny<Int32>(out value.Type);
                c.DeserializeAny<Int32>(out value.Source);
                // FatherId is a nested record introduced by IS_REFERENCE and read through the
                // Deserialize overload for its type, the same pattern as the Boolean field of the
                // cut-plane record.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_REFERENCE);
                Deserialize(c, out value.FatherId);
                c.DeserializeAny<Int32>(out value.InitializeTable);
                // nProperties is read after the names and before the result fields; it is read
                // like any other Int32, and nothing here uses it to size what follows.
                c.DeserializeAny<Int32>(out value.nProperties);
                c.DeserializeAny<Int32>(out value.aSuccess);
                c.DeserializeAny<Int32>(out value.aIntValues);
                c.DeserializeAny<Double>(out value.aDoubleValues);
                // The ten string value slots close the record; as with the names, all ten are
                // always read.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aStringValue0);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aStringValue1);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aStringValue2);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aStringValue3);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aStringValue4);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aStringValue5);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aStringValue6);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aStringValue7);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aStringValue8);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aStringValue9);
            }

            /// <summary>
            /// Writes the property query in the field order the reader above uses. A string slot
            /// moved on one side would not be caught by the IS_VARIABLE_ARRAY checks, because all
            /// twenty strings carry the same marker.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGetProperties_t value) {
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aName0);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aName1);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aName2);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aName3);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aName4);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aName5);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aName6);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aName7);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aName8);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aName9);
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(value.Type);
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(value.Source);
                // The nested FatherId record sits between Source and InitializeTable; its
                // IS_REFERENCE marker is what the reader checks before recursing.
                c.SerializeControlData(FormatSpecifier.IS_REFERENCE);
                Serialize(c, value.FatherId);
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(value.InitializeTable);
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(value.nProperties);
                // aSuccess, aIntValues and aDoubleValues go out under IS_ASSOCIATIVE, unlike the
                // scalar fields around them, which use IS_NEW.
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.aSuccess);
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.aIntValues);
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.aDoubleValues);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aStringValue0);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aStringValue1);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aStringValue2);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aStringValue3);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aStringValue4);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aStringValue5);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aStringValue6);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aStringValue7);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aStringValue8);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aStringValue9);
            }

            /// <summary>
            /// Reads a temporary-colors record: TransactionId, totalNumber, nObjects, aObjectIDs,
            /// aObjectSubIDs and Color, in writer order.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGetTemporaryColors_t value) {
                Int32 version;
                c.DeserializeAny(out version);

                if (version != ApiVersion) {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                // The UInt32 type argument must match the type of the TransactionId value the
                // writer passes to SerializeUnmanaged.
                c.DeserializeAny<UInt32>(out value.TransactionId);
                c.DeserializeAny<Int32>(out value.totalNumber);
                c.DeserializeAny<Int32>(out value.nObjects);
                c.DeserializeAny<Int32>(out value.aObjectIDs);
                c.DeserializeAny<Int32>(out value.aObjectSubIDs);
                c.DeserializeAny<dotColor_t>(out value.Color);
            }

            /// <summary>
            /// Writes TransactionId, totalNumber and nObjects under IS_NEW, then aObjectIDs,
            /// aObjectSubIDs and Color under IS_ASSOCIATIVE.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGetTemporaryColors_t value) {
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(value.TransactionId);
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(value.totalNumber);
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(value.nObjects);
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.aObjectIDs);
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.aObjectSubIDs);
                // Color goes out under IS_ASSOCIATIVE like the object ID fields, not as a plain
                // IS_NEW value.
                c.SerializeControlData(FormatSpecifier.IS_ASSOCIATIVE);
                c.SerializeUnmanaged(value.Color);
            }

            /// <summary>
            /// Reads a graphic object container record: a Guid followed by the aSchema string.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGraphicObjectContainer_t value) {
                Int32 version;
                c.DeserializeAny(out version);

                if (version != ApiVersion) {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                c.DeserializeAny<Guid>(out value.Guid);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.DeserializeString(out value.aSchema);
            }

            /// <summary>
            /// Writes the container's Guid under IS_NEW and its aSchema string under
            /// IS_VARIABLE_ARRAY, the order the reader above expects.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGraphicObjectContainer_t value) {
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.IS_NEW);
                c.SerializeUnmanaged(value.Guid);
                c.SerializeControlData(FormatSpecifier.IS_VARIABLE_ARRAY);
                c.SerializeString(value.aSchema);
            }
        }
    }
}
