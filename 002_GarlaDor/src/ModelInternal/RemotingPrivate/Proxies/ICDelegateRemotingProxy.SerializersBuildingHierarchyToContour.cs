/*
 * Converts the building-hierarchy, space, clash, component and contour structs to and from a
 * remote connection's stream. Each struct has a Serialize overload, and every struct but the first
 * also has a Deserialize overload, chosen by C# overload resolution on the value's type. Every
 * Serialize writes a Start-tagged ApiVersion header, then each field in a fixed order, each
 * preceded by a control marker naming its kind: Start for scalars, RawString for strings, Array
 * for arrays and Record for nested structs. Each Deserialize reads the version, throws if it
 * differs from ApiVersion, then reads the fields in the same order. The two sides share nothing
 * but the connection, so adding, removing or reordering a field in one method means doing the same
 * in its partner.
 */
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy :
        RemotingProxy,
        ICDelegate
    {
        private static partial class SimpleStructSerializer
        {
            #region dotBuildingHierarchyGetObjectsOperation_t

            /// <summary>
            /// Writes the request half of a get-objects call: header, ClientId, the parent GUID
            /// string and ParentType. The struct arrives by readonly reference (in), so it is not
            /// copied and cannot be modified here.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBuildingHierarchyGetObjectsOperation_t value)
            {
                // The version header goes first so the reader can reject a mismatched layout
                // before touching any field.
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in ApiVersion);

                // Each scalar is preceded by a Start marker. The Deserialize methods read scalars
                // with DeserializeAny and do not call DeserializeSpecialExpected for this marker.
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.ClientId);
                // Strings carry a RawString marker. The matching Deserialize methods check it with
                // DeserializeSpecialExpected before calling DeserializeString.
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aParentGuid);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.ParentType);
            }

            #endregion

            #region dotBuildingHierarchyOperation_t

            /// <summary>
            /// Reads a hierarchy operation written by the Serialize below: version, ClientId,
            /// parent GUID, ParentType and Operation, in exactly that order. Fields are assigned
            /// straight into the out parameter, so the caller's storage is filled in place.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBuildingHierarchyOperation_t value)
            {
                // The version is read as an int and compared with ApiVersion before any field is
                // read.
                c.DeserializeAny(out int version);

                // On mismatch the method throws InvalidOperationException and reads no field. For
                // example, a peer sending version 3 while ApiVersion is 4 yields a message with
                // Actual: 3 and Expected: 4.
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                c.DeserializeAny(out value.ClientId);
                // Unlike the scalar reads, each string read is preceded by an explicit
                // DeserializeSpecialExpected call for the RawString marker, which ties the read
                // position to a string boundary.
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aParentGuid);
                c.DeserializeAny(out value.ParentType);
                c.DeserializeAny(out value.Operation);
            }

            /// <summary>
            /// Mirror of the Deserialize above. Operation is written last, after ParentType,
            /// matching the read order.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBuildingHierarchyOperation_t value)
            {
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.ClientId);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aParentGuid);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.ParentType);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.Operation);
            }

            #endregion

            #region dotBuildingHierarchyOverrideOperation_t

            /// <summary>
            /// Has the same shape as the hierarchy operation, but OverrideObjectId and
            /// OperationType follow the parent GUID in place of ParentType and Operation.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBuildingHierarchyOverrideOperation_t value)
            {
                c.DeserializeAny(out int version);

                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                c.DeserializeAny(out value.ClientId);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aParentGuid);
                c.DeserializeAny(out value.OverrideObjectId);
                c.DeserializeAny(out value.OperationType);
            }

            /// <summary>
            /// The write order ClientId, aParentGuid, OverrideObjectId, OperationType must stay in
            /// step with the Deserialize above.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBuildingHierarchyOverrideOperation_t value)
            {
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.ClientId);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aParentGuid);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.OverrideObjectId);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.OperationType);
            }

            #endregion

            #region dotBuildingHierarchySiteOperation_t

            /// <summary>
            /// Site records are keyed by id rather than ClientId and carry three strings: GUID,
            /// name and description. OperationType is placed between the name and the description.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBuildingHierarchySiteOperation_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                c.DeserializeAny(out value.id);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aGuid);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aName);
                // OperationType sits between two strings here. Moving it in only one of the pair
                // would leave the next RawString check facing a scalar's Start marker instead.
                c.DeserializeAny(out value.OperationType);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aDescription);
            }

            /// <summary>
            /// Writes header, id, aGuid, aName, OperationType and aDescription, the same sequence
            /// the Deserialize above expects.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBuildingHierarchySiteOperation_t value)
            {
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.id);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aGuid);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.OperationType);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aDescription);
            }

            #endregion

            #region dotBuildingHierarchyStoreyOperation_t

            /// <summary>
            /// Storey records add a parent GUID and a level-info string to the site layout. They
            /// end with three scalars: Elevation, LevelOffset and BottomOffset.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBuildingHierarchyStoreyOperation_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                c.DeserializeAny(out value.id);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aGuid);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aParentGuid);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aName);
                c.DeserializeAny(out value.OperationType);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aDescription);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aLevelInfo);
                // The three trailing numeric fields are read without marker checks, so only their
                // order relative to the Serialize below ties each value to its field.
                c.DeserializeAny(out value.Elevation);
                c.DeserializeAny(out value.LevelOffset);
                c.DeserializeAny(out value.BottomOffset);
            }

            /// <summary>
            /// Writes five strings and five scalars after the header. Each string gets a RawString
            /// marker and each scalar a Start marker, in the order the Deserialize above reads
            /// them.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBuildingHierarchyStoreyOperation_t value)
            {
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.id);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aGuid);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aParentGuid);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.OperationType);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aDescription);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aLevelInfo);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.Elevation);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.LevelOffset);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.BottomOffset);
            }

            #endregion

            #region dotBuildingSpacesSpaceOperation_t

            /// <summary>
            /// Space records mix six strings with scalars in this order: id, aGuid, aName, Number,
            /// aBrepShapeName, aZone, aDescription, height, bottom_offset, volume, aParentGuid and
            /// finally OperationType.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBuildingSpacesSpaceOperation_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                c.DeserializeAny(out value.id);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aGuid);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aName);
                c.DeserializeAny(out value.Number);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aBrepShapeName);

                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aZone);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aDescription);

                // height, bottom_offset and volume are consecutive scalars with no marker check
                // between them. Swapping two of them in only one method would not be caught by a
                // marker check and would put the values in the wrong fields.
                c.DeserializeAny(out value.height);
                c.DeserializeAny(out value.bottom_offset);
                c.DeserializeAny(out value.volume);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                // Unlike the hierarchy structs, the parent GUID comes near the end here, after the
                // three numeric values.
                c.DeserializeString(out value.aParentGuid);
                c.DeserializeAny(out value.OperationType);
            }

            /// <summary>
            /// Writes the space fields in the order the Deserialize above reads them, ending with
            /// OperationType.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBuildingSpacesSpaceOperation_t value)
            {
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.id);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aGuid);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.Number);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aBrepShapeName);

                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aZone);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aDescription);

                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.height);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.bottom_offset);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.volume);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aParentGuid);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.OperationType);
            }

            #endregion

            #region dotClash_t

            /// <summary>
            /// A clash holds two nested records, Id1 and Id2, followed by Type and
            /// PenetrationDepth.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotClash_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                // A Record marker must precede each nested value. After it, whichever Deserialize
                // overload matches the field's type is called recursively on the same connection.
                c.DeserializeSpecialExpected(FormatSpecifier.Record);
                Deserialize(c, out value.Id1);

                c.DeserializeSpecialExpected(FormatSpecifier.Record);
                Deserialize(c, out value.Id2);
                // Type is read right after the second nested record, so the nested reader must
                // consume exactly what its Serialize wrote or Type is read from the wrong
                // position.
                c.DeserializeAny(out value.Type);

                c.DeserializeAny(out value.PenetrationDepth);
            }

            /// <summary>
            /// Writes the outer header, then each Id as a Record marker followed by a recursive
            /// Serialize call. The stream therefore holds the clash header with each nested
            /// record's own output embedded after its marker.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotClash_t value)
            {
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Record);
                Serialize(c, in value.Id1);

                c.SerializeControlData(FormatSpecifier.Record);
                Serialize(c, in value.Id2);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.Type);

                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.PenetrationDepth);
            }

            #endregion

            #region dotComponentAttribute_t

            /// <summary>
            /// A component attribute carries the IValue, DValue and aStrValue slots next to
            /// AttributeType. All three slots are read and written whatever AttributeType holds.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotComponentAttribute_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aName);
                c.DeserializeAny(out value.AttributeType);
                c.DeserializeAny(out value.IValue);
                c.DeserializeAny(out value.DValue);
                c.DeserializeSpecialExpected(FormatSpecifier.RawString);
                c.DeserializeString(out value.aStrValue);
            }

            /// <summary>
            /// The first field after the header is a string rather than a scalar, so the first
            /// field marker is RawString.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotComponentAttribute_t value)
            {
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.AttributeType);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.IValue);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.DValue);
                c.SerializeControlData(FormatSpecifier.RawString);
                c.SerializeString(value.aStrValue);
            }

            #endregion

            #region dotComponentInputObject_t

            /// <summary>
            /// An input object bundles the coordinate arrays aX, aY and aZ and the aObjects array
            /// with their counts nPoints and nObjects, plus ComponentId and InputNumber.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotComponentInputObject_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                c.DeserializeAny(out value.InputType);
                // Each count travels as its own scalar ahead of its arrays. Nothing in this method
                // compares the counts with the lengths of the arrays read next.
                c.DeserializeAny(out value.nPoints);
                c.DeserializeAny(out value.aX);
                c.DeserializeAny(out value.aY);
                c.DeserializeAny(out value.aZ);
                c.DeserializeAny(out value.nObjects);
                // Arrays are read through DeserializeAny, without a check for the Array marker
                // that the Serialize below writes.
                c.DeserializeAny(out value.aObjects);
                c.DeserializeAny(out value.ComponentId);
                c.DeserializeAny(out value.InputNumber);
            }

            /// <summary>
            /// Arrays are reference types and are passed to SerializeUnmanaged without in. Scalar
            /// fields are passed with in, which hands them over by reference rather than by copy.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotComponentInputObject_t value)
            {
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.InputType);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.nPoints);
                // Each coordinate array gets its own Array marker. For example, with nPoints of 3
                // the stream holds the Start-tagged count, then aX, aY and aZ, each behind an
                // Array marker.
                c.SerializeControlData(FormatSpecifier.Array);
                c.SerializeUnmanaged(value.aX);
                c.SerializeControlData(FormatSpecifier.Array);
                c.SerializeUnmanaged(value.aY);
                c.SerializeControlData(FormatSpecifier.Array);
                c.SerializeUnmanaged(value.aZ);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.nObjects);
                c.SerializeControlData(FormatSpecifier.Array);
                // The aObjects array follows its count nObjects, in the same relative order as the
                // coordinate arrays follow nPoints.
                c.SerializeUnmanaged(value.aObjects);

                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.ComponentId);
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.InputNumber);
            }

            #endregion

            #region dotContour_t

            /// <summary>
            /// A contour is a point count followed by eight arrays: aX, aY, aZ, aChamferType,
            /// aChamferX, aChamferY, aChamferDZ1 and aChamferDZ2.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotContour_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }

                // nContourPoints is read before any array, mirroring the write order. It is not
                // checked against the array lengths here.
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
            /// Writes header, nContourPoints and then the eight arrays, each behind an Array
            /// marker, in the order the Deserialize above reads them.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotContour_t value)
            {
                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Start);
                c.SerializeUnmanaged(in value.nContourPoints);
                c.SerializeControlData(FormatSpecifier.Array);
                c.SerializeUnmanaged(value.aX);
                c.SerializeControlData(FormatSpecifier.Array);
                c.SerializeUnmanaged(value.aY);
                c.SerializeControlData(FormatSpecifier.Array);
                c.SerializeUnmanaged(value.aZ);
                c.SerializeControlData(FormatSpecifier.Array);
                c.SerializeUnmanaged(value.aChamferType);
                c.SerializeControlData(FormatSpecifier.Array);
                c.SerializeUnmanaged(value.aChamferX);
                c.SerializeControlData(FormatSpecifier.Array);
                c.SerializeUnmanaged(value.aChamferY);
                c.SerializeControlData(FormatSpecifier.Array);
                c.SerializeUnmanaged(value.aChamferDZ1);
                c.SerializeControlData(FormatSpecifier.Array);
                c.SerializeUnmanaged(value.aChamferDZ2);
            }

            #endregion
        }
    }
}
