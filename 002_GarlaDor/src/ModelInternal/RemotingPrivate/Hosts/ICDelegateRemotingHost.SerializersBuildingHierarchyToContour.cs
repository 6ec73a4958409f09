/*
 * Writes and reads building-hierarchy, space, clash, component-attribute, component-input and
 * contour structs over an IRemoteConnection. Each Serialize sends ApiVersion first and then every
 * field, each preceded by a control tag that names its format: NativeStruct for unmanaged values,
 * HStringA for strings, ArrayOfNativeStruct for arrays and SerializableObject for nested structs.
 * Each Deserialize reads the version first and throws InvalidOperationException if it differs from
 * ApiVersion. It then reads the fields in exactly the order the matching Serialize writes them, so
 * a field added, removed or moved on one side must change the other too. On the reading side, tags
 * are checked explicitly only before strings and nested objects; every other value, the version
 * included, is read by DeserializeAny with no separate tag step.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts {
    internal partial class ICDelegateRemotingHost : RemotingHost {
        private static partial class SimpleStructSerializer {
            #region Serialize/deserialize structs

            /// <summary>
            /// Writes the parent lookup request: version, ClientId, aParentGuid and ParentType.
            /// This is the same leading sequence the dotBuildingHierarchyOperation_t writer uses,
            /// minus the trailing Operation field. The struct is passed as an in parameter, so it
            /// arrives by read-only reference and cannot be changed here.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBuildingHierarchyGetObjectsOperation_t value) {
                // The version header goes first so the reader can reject a stream from a
                // mismatched peer before it interprets any field.
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.ClientId);
                // Strings carry the HStringA tag rather than NativeStruct. The reader expects
                // exactly this tag before each string, so changing it on one side alone breaks
                // decoding.
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aParentGuid);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.ParentType);
            }

            /// <summary>
            /// Reads the operation record back field by field into the out struct. If the version
            /// check fails, the method throws before any field is read.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBuildingHierarchyOperation_t value) {
                c.DeserializeAny(out int version);
                // For example, a peer that sends version 3 against an ApiVersion of 4 fails here
                // with Actual: 3 and Expected: 4, and nothing further is consumed from the
                // connection by this method.
                if(version != ApiVersion) {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                c.DeserializeAny(out value.ClientId);
                // The string tag is consumed explicitly before DeserializeString. Skipping this
                // call would leave the tag unread in front of the string data.
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aParentGuid);
                c.DeserializeAny(out value.ParentType);
                // Operation is the final field, matching its position as the last value written by
                // the Serialize overload for this struct.
                c.DeserializeAny(out value.Operation);
            }

            /// <summary>
            /// Field order is version, ClientId, aParentGuid, ParentType, Operation: five tag-value
            /// pairs in all, mirrored by the Deserialize overload above.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBuildingHierarchyOperation_t value) {
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.ClientId);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aParentGuid);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.ParentType);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.Operation);
            }

            /// <summary>
            /// Reads an override record: ClientId, the parent guid string, OverrideObjectId and
            /// OperationType, in the order its writer emits them.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBuildingHierarchyOverrideOperation_t value) {
                c.DeserializeAny(out int version);
                if(version != ApiVersion) {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                c.DeserializeAny(out value.ClientId);
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aParentGuid);
                // OverrideObjectId and OperationType are read by DeserializeAny without a prior
                // tag check, unlike the string just before them.
                c.DeserializeAny(out value.OverrideObjectId);
                c.DeserializeAny(out value.OperationType);
            }

            /// <summary>
            /// Writes the override record as version, ClientId, aParentGuid, OverrideObjectId,
            /// OperationType. The reader above consumes these in the same sequence.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBuildingHierarchyOverrideOperation_t value) {
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.ClientId);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aParentGuid);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.OverrideObjectId);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.OperationType);
            }

            /// <summary>
            /// Reads a site record with three strings (aGuid, aName, aDescription) around an
            /// unmanaged OperationType. The tag check before each string must match the HStringA
            /// tag the writer sends.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBuildingHierarchySiteOperation_t value) {
                c.DeserializeAny(out int version);
                if(version != ApiVersion) {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                c.DeserializeAny(out value.id);
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aGuid);
                // A second string follows immediately, so it needs its own tag check; a single
                // check cannot cover two consecutive strings.
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aName);
                c.DeserializeAny(out value.OperationType);
                // aDescription comes after OperationType in the stream even though it is another
                // string, so it is not grouped with the earlier strings.
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aDescription);
            }

            /// <summary>
            /// Writes the site record: version, id, aGuid, aName, OperationType, aDescription,
            /// giving six tag-value pairs.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBuildingHierarchySiteOperation_t value) {
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.id);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aGuid);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.OperationType);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aDescription);
            }

            /// <summary>
            /// Reads a storey record of ten fields after the version. Four strings (aGuid,
            /// aParentGuid, aName, aDescription) and aLevelInfo each take an explicit HStringA
            /// check, and the three trailing values are read by DeserializeAny.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBuildingHierarchyStoreyOperation_t value) {
                c.DeserializeAny(out int version);
                if(version != ApiVersion) {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                c.DeserializeAny(out value.id);
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aGuid);
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aParentGuid);
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aName);
                c.DeserializeAny(out value.OperationType);
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aDescription);
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aLevelInfo);
                // Elevation, LevelOffset and BottomOffset close the record in this order. Swapping
                // any two would silently assign one value to another field, because nothing in the
                // stream names the fields.
                c.DeserializeAny(out value.Elevation);
                c.DeserializeAny(out value.LevelOffset);
                c.DeserializeAny(out value.BottomOffset);
            }

            /// <summary>
            /// Writes 11 tag-value pairs (the version plus ten fields), which is 22 calls on the
            /// connection. Their order must match the reader field for field.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBuildingHierarchyStoreyOperation_t value) {
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.id);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aGuid);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aParentGuid);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.OperationType);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aDescription);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aLevelInfo);
                // The three numeric offsets are sent last, each with its own NativeStruct tag.
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.Elevation);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.LevelOffset);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.BottomOffset);
            }

            /// <summary>
            /// Reads a space record of twelve fields after the version. Five strings need tag
            /// checks (aGuid, aName, aBrepShapeName, aZone, aDescription, then aParentGuid later),
            /// and the unmanaged values are read directly.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBuildingSpacesSpaceOperation_t value) {
                c.DeserializeAny(out int version);
                if(version != ApiVersion) {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                c.DeserializeAny(out value.id);
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aGuid);
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aName);
                // Number sits between the name and shape-name strings, so the reader switches from
                // a string read to DeserializeAny and back.
                c.DeserializeAny(out value.Number);
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aBrepShapeName);
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aZone);
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aDescription);
                // height, bottom_offset and volume are read back to back before the parent guid
                // string and the final OperationType.
                c.DeserializeAny(out value.height);
                c.DeserializeAny(out value.bottom_offset);
                c.DeserializeAny(out value.volume);
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aParentGuid);
                c.DeserializeAny(out value.OperationType);
            }

            /// <summary>
            /// Writes 13 tag-value pairs, the version plus twelve fields, in the same order the
            /// reader above consumes them.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBuildingSpacesSpaceOperation_t value) {
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.id);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aGuid);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.Number);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aBrepShapeName);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aZone);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aDescription);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.height);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.bottom_offset);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.volume);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aParentGuid);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.OperationType);
            }

            /// <summary>
            /// Reads a clash record that holds two nested structs, Id1 and Id2, followed by Type
            /// and PenetrationDepth.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotClash_t value) {
                c.DeserializeAny(out int version);
                if(version != ApiVersion) {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                // Nested structs are framed by the SerializableObject tag, which is checked here
                // before control passes to the nested reader.
                c.DeserializeSpecialExpected(FormatSpecifier.SerializableObject);
                // The call binds to whichever Deserialize overload matches the declared type of
                // Id1, so the nested layout is decided by that overload.
                Deserialize(c, out value.Id1);
                c.DeserializeSpecialExpected(FormatSpecifier.SerializableObject);
                Deserialize(c, out value.Id2);
                c.DeserializeAny(out value.Type);
                c.DeserializeAny(out value.PenetrationDepth);
            }

            /// <summary>
            /// Writes the SerializableObject tag before each nested struct, then hands the struct
            /// to the Serialize overload for its type. The scalar fields follow afterward.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotClash_t value) {
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.SerializableObject);
                // Overload resolution on the type of Id1 picks the nested writer, which must stay
                // paired with the reader used for Id1 above.
                Serialize(c, value.Id1);
                c.SerializeControlData(FormatSpecifier.SerializableObject);
                Serialize(c, value.Id2);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.Type);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.PenetrationDepth);
            }

            /// <summary>
            /// Reads a component attribute: a name string, AttributeType, an integer-named and a
            /// double-named value, then a string value. All five fields are read regardless of
            /// AttributeType.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotComponentAttribute_t value) {
                c.DeserializeAny(out int version);
                if(version != ApiVersion) {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aName);
                c.DeserializeAny(out value.AttributeType);
                // IValue and DValue are both read unconditionally, so the wire layout does not
                // depend on which value AttributeType selects.
                c.DeserializeAny(out value.IValue);
                c.DeserializeAny(out value.DValue);
                c.DeserializeSpecialExpected(FormatSpecifier.HStringA);
                c.DeserializeString(out value.aStrValue);
            }

            /// <summary>
            /// Writes all five attribute fields every time, including the value slots that
            /// AttributeType may not use, which keeps the layout fixed for the reader.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotComponentAttribute_t value) {
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.AttributeType);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.IValue);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.DValue);
                c.SerializeControlData(FormatSpecifier.HStringA);
                c.SerializeString(value.aStrValue);
            }

            /// <summary>
            /// Reads a component input: InputType, a point count with three coordinate arrays, an
            /// object count with its array, then ComponentId and InputNumber.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotComponentInputObject_t value) {
                c.DeserializeAny(out int version);
                if(version != ApiVersion) {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                c.DeserializeAny(out value.InputType);
                // nPoints is read as its own value ahead of the coordinate arrays. This method
                // does not compare it with the arrays' lengths.
                c.DeserializeAny(out value.nPoints);
                c.DeserializeAny(out value.aX);
                c.DeserializeAny(out value.aY);
                c.DeserializeAny(out value.aZ);
                c.DeserializeAny(out value.nObjects);
                // aObjects follows nObjects in the same way that the coordinate arrays follow
                // nPoints.
                c.DeserializeAny(out value.aObjects);
                c.DeserializeAny(out value.ComponentId);
                c.DeserializeAny(out value.InputNumber);
            }

            /// <summary>
            /// Writes counts with the NativeStruct tag and the arrays with ArrayOfNativeStruct,
            /// keeping each count immediately before the array or arrays it accompanies.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotComponentInputObject_t value) {
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.InputType);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.nPoints);
                // Arrays take the ArrayOfNativeStruct tag, while single values such as nPoints
                // just above take NativeStruct.
                c.SerializeControlData(FormatSpecifier.ArrayOfNativeStruct);
                c.SerializeUnmanaged(value.aX);
                c.SerializeControlData(FormatSpecifier.ArrayOfNativeStruct);
                c.SerializeUnmanaged(value.aY);
                c.SerializeControlData(FormatSpecifier.ArrayOfNativeStruct);
                c.SerializeUnmanaged(value.aZ);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.nObjects);
                c.SerializeControlData(FormatSpecifier.ArrayOfNativeStruct);
                c.SerializeUnmanaged(value.aObjects);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.ComponentId);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.InputNumber);
            }

            /// <summary>
            /// Reads a contour: nContourPoints followed by eight parallel arrays covering
            /// coordinates (aX, aY, aZ) and chamfer data (aChamferType, aChamferX, aChamferY,
            /// aChamferDZ1, aChamferDZ2).
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotContour_t value) {
                c.DeserializeAny(out int version);
                if(version != ApiVersion) {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                // The point count precedes all eight arrays. This method does not check it against
                // their lengths.
                c.DeserializeAny(out value.nContourPoints);
                c.DeserializeAny(out value.aX);
                c.DeserializeAny(out value.aY);
                c.DeserializeAny(out value.aZ);
                c.DeserializeAny(out value.aChamferType);
                c.DeserializeAny(out value.aChamferX);
                c.DeserializeAny(out value.aChamferY);
                c.DeserializeAny(out value.aChamferDZ1);
                c.DeserializeAny(out value.aChamferDZ2);
            }

            /// <summary>
            /// Writes the contour as the version, one NativeStruct count and eight
            /// ArrayOfNativeStruct arrays, in the same order the reader above expects.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotContour_t value) {
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.NativeStruct);
                c.SerializeUnmanaged(value.nContourPoints);
                // Coordinate arrays come before the five chamfer arrays, and the order among them
                // must match the reader exactly.
                c.SerializeControlData(FormatSpecifier.ArrayOfNativeStruct);
                c.SerializeUnmanaged(value.aX);
                c.SerializeControlData(FormatSpecifier.ArrayOfNativeStruct);
                c.SerializeUnmanaged(value.aY);
                c.SerializeControlData(FormatSpecifier.ArrayOfNativeStruct);
                c.SerializeUnmanaged(value.aZ);
                c.SerializeControlData(FormatSpecifier.ArrayOfNativeStruct);
                c.SerializeUnmanaged(value.aChamferType);
                c.SerializeControlData(FormatSpecifier.ArrayOfNativeStruct);
                c.SerializeUnmanaged(value.aChamferX);
                c.SerializeControlData(FormatSpecifier.ArrayOfNativeStruct);
                c.SerializeUnmanaged(value.aChamferY);
                c.SerializeControlData(FormatSpecifier.ArrayOfNativeStruct);
                c.SerializeUnmanaged(value.aChamferDZ1);
                c.SerializeControlData(FormatSpecifier.ArrayOfNativeStruct);
                c.SerializeUnmanaged(value.aChamferDZ2);
            }

            #endregion
        }
    }
}
