/*
 * Writes a set of model, reference-model, reinforcement, save and property structs to a remote
 * connection and reads them back, with one Serialize and one Deserialize overload for each struct
 * type. Each Serialize writes a UnionBegin marker and the ApiVersion, then every field in a fixed
 * order, each preceded by a format marker: UnionBegin for plain values, String for strings,
 * Special for nested structs, and Double for two reinforcement fields. Each Deserialize reads and
 * checks the version, then takes the fields back in the same order. Where it expects a Special
 * marker, it calls the overload that matches the nested field's type. The two methods of a pair
 * must match field for field, or the reader falls out of step with the stream.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

/// <exclude>This is an internal class to be used internally by the GarlaDor product</exclude>
namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        private static partial class SimpleStructSerializer {
            /// <summary>
            /// Reads a reference model object: the version check comes first, then three nested
            /// values. Each one is introduced by a Special marker, which DeserializeSpecialExpected
            /// consumes before the overload for that field's type runs. The order ModelObject,
            /// ReferenceModel, ReferenceHierarchyFather mirrors the Serialize below; swapping any
            /// two would hand one type's data to another type's reader.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotReferenceModelObject_t value) {
                // If a peer writes version 3 and ApiVersion is 2, this throws with the message
                // "Invalid version (Actual: 3, Expected: 2." before any field of value is read.
                c.DeserializeAny<int>(out int apiVersion); if (apiVersion != ApiVersion) { // Checking the version and throwing if invalid
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.Special);
                // Control returns here only after the nested overload has read all of that value,
                // so the next Special marker must follow it directly in the stream.
                Deserialize(c, out value.ModelObject);
                c.DeserializeSpecialExpected(FormatSpecifier.Special);
                Deserialize(c, out value.ReferenceModel);
                c.DeserializeSpecialExpected(FormatSpecifier.Special);
                Deserialize(c, out value.ReferenceHierarchyFather);
            }

            /// <summary>
            /// Writes the same three nested values as the Deserialize above. The value is passed by
            /// read-only reference, so it cannot be changed here.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotReferenceModelObject_t value) {
                // The opening UnionBegin followed by ApiVersion is the header that every Serialize
                // in this class writes, and every Deserialize starts by reading that version.
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(ApiVersion); // Serializing a version to make future complete-changes possible
                c.SerializeControlData(FormatSpecifier.Special);
                Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.Special);
                Serialize(c, value.ReferenceModel);
                c.SerializeControlData(FormatSpecifier.Special);
                Serialize(c, value.ReferenceHierarchyFather);
            }

            /// <summary>
            /// Reads the attribute struct: the version, the ReferenceModelId integer, a nested
            /// object identifier, the AttributeIndex integer, then two nested IFC2X3 values. Plain
            /// integers come straight from DeserializeAny, while each nested value needs its
            /// Special marker checked first, matching the interleaving that Serialize writes.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotReferenceModelObjectAttribute_t value) {
                c.DeserializeAny<int>(out int apiVersion); if (apiVersion != ApiVersion) { // Checking the version and throwing if invalid
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }
                c.DeserializeAny<int>(out value.ReferenceModelId);
                c.DeserializeSpecialExpected(FormatSpecifier.Special);
                Deserialize(c, out value.ReferenceModelObjectIdentifier);
                c.DeserializeAny<int>(out value.AttributeIndex);
                c.DeserializeSpecialExpected(FormatSpecifier.Special);
                Deserialize(c, out value.IFC2X3_Product);
                c.DeserializeSpecialExpected(FormatSpecifier.Special);
                Deserialize(c, out value.IFC2X3_ParametricObject_ShapeProfile);
            }

            /// <summary>
            /// Each plain integer gets its own UnionBegin marker before its value, as the
            /// ApiVersion does. The nested identifier and the two IFC2X3 values get Special
            /// instead, which makes six markers in all for this struct, the header one included.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotReferenceModelObjectAttribute_t value) {
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(ApiVersion); // Serializing a version to make future complete-changes possible
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.ReferenceModelId);
                c.SerializeControlData(FormatSpecifier.Special);
                Serialize(c, value.ReferenceModelObjectIdentifier);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.AttributeIndex);
                c.SerializeControlData(FormatSpecifier.Special);
                Serialize(c, value.IFC2X3_Product);
                c.SerializeControlData(FormatSpecifier.Special);
                Serialize(c, value.IFC2X3_ParametricObject_ShapeProfile);
            }

            /// <summary>
            /// Reads the attribute enumerator. Its first three fields, and their order, are the
            /// same as the attribute struct above, but it ends in a plain AttributeType integer
            /// instead of the two nested values. Adding a field to the struct means reading it here
            /// too, because C# requires every field of an out struct parameter to be assigned
            /// before the method returns.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotReferenceModelObjectAttributeEnumerator_t value) {
                c.DeserializeAny<int>(out int apiVersion); if (apiVersion != ApiVersion) { // Checking the version and throwing if invalid
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }
                c.DeserializeAny<int>(out value.ReferenceModelId);
                c.DeserializeSpecialExpected(FormatSpecifier.Special);
                Deserialize(c, out value.ReferenceModelObjectIdentifier);
                c.DeserializeAny<int>(out value.AttributeIndex);
                c.DeserializeAny<int>(out value.AttributeType);
            }

            /// <summary>
            /// Writes a UnionBegin marker before each of ReferenceModelId, AttributeIndex and
            /// AttributeType, and a Special marker before the nested identifier, in the order the
            /// Deserialize above reads them.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotReferenceModelObjectAttributeEnumerator_t value) {
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(ApiVersion); // Serializing a version to make future complete-changes possible
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.ReferenceModelId);
                c.SerializeControlData(FormatSpecifier.Special);
                Serialize(c, value.ReferenceModelObjectIdentifier);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.AttributeIndex);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.AttributeType);
            }

            /// <summary>
            /// Reads a revision: six integers for year, month, day, hour, minute and second, a bool
            /// for the current-revision flag, the DbId integer, then two strings. Each string is
            /// read in two steps, so DeserializeSpecialExpected sees the String marker before
            /// DeserializeString reads the text.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotReferenceModelRevision_t value) {
                c.DeserializeAny<int>(out int apiVersion); if (apiVersion != ApiVersion) { // Checking the version and throwing if invalid
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }
                // The date and time parts travel as separate integers in this fixed order. No
                // range is checked here, so a month of 13 would pass through unchanged.
                c.DeserializeAny<int>(out value.Year);
                c.DeserializeAny<int>(out value.Month);
                c.DeserializeAny<int>(out value.Day);
                c.DeserializeAny<int>(out value.Hour);
                c.DeserializeAny<int>(out value.Minute);
                c.DeserializeAny<int>(out value.Second);
                c.DeserializeAny<bool>(out value.IsCurrentRevision);
                c.DeserializeAny<int>(out value.DbId);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aIdentifier);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFileName);
            }

            /// <summary>
            /// Writes the revision with a UnionBegin marker before each of the eight plain values,
            /// the bool included, and a String marker before each of the two strings.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotReferenceModelRevision_t value) {
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(ApiVersion); // Serializing a version to make future complete-changes possible
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.Year);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.Month);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.Day);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.Hour);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.Minute);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.Second);
                // The bool goes through the same SerializeUnmanaged path as the integers, and the
                // reader takes it back with DeserializeAny<bool> at the same position.
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.IsCurrentRevision);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.DbId);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aIdentifier);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFileName);
            }

            /// <summary>
            /// Reads a reinforcement, the longest layout here: two nested values, three strings, an
            /// integer Class, a nested numbering series, then a run of integers and doubles that
            /// includes a client id. The order is not grouped by meaning; for example,
            /// EndFromPlaneOffset comes after ClientId and far from StartFromPlaneOffset. It must
            /// be copied from Serialize exactly, not rearranged.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotReinforcement_t value) {
                c.DeserializeAny<int>(out int apiVersion); if (apiVersion != ApiVersion) { // Checking the version and throwing if invalid
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.Special);
                Deserialize(c, out value.ModelObject);
                c.DeserializeSpecialExpected(FormatSpecifier.Special);
                Deserialize(c, out value.Father);

                // Each string is read as a marker check followed by DeserializeString, in the
                // order size, grade, name.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aSize);

                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aGrade);

                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aName);

                c.DeserializeAny<int>(out value.Class);
                c.DeserializeSpecialExpected(FormatSpecifier.Special);
                Deserialize(c, out value.NumberingSeries);
                // nOnPlaneOffsetValues is read as an int, and aOnPlaneOffsets through
                // DeserializeAny<double>. The writer puts the Double marker before the latter
                // instead of UnionBegin.
                c.DeserializeAny<int>(out value.nOnPlaneOffsetValues);
                c.DeserializeAny<double>(out value.aOnPlaneOffsets);

                c.DeserializeAny<double>(out value.StartFromPlaneOffset);
                c.DeserializeAny<int>(out value.StartPointOffsetType);
                c.DeserializeAny<double>(out value.StartPointOffsetValue);
                c.DeserializeAny<int>(out value.EndPointOffsetType);
                c.DeserializeAny<double>(out value.EndPointOffsetValue);
                c.DeserializeAny<int>(out value.nRadiusValues);
                c.DeserializeAny<double>(out value.aRadiusValues);
                // ClientId is read as a whole dotClientId_t value through DeserializeAny, not
                // field by field through a nested overload. The writer sends it under UnionBegin,
                // like the plain numbers.
                c.DeserializeAny<dotClientId_t>(out value.ClientId);
                c.DeserializeAny<double>(out value.EndFromPlaneOffset);
                c.DeserializeAny<int>(out value.DeformingType);
            }

            /// <summary>
            /// Writes the reinforcement in the order its Deserialize reads it: 19 values after the
            /// header, each with its own marker.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotReinforcement_t value) {
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(ApiVersion); // Serializing a version to make future complete-changes possible
                c.SerializeControlData(FormatSpecifier.Special);
                Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.Special);
                Serialize(c, value.Father);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aSize);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aGrade);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.Class);
                c.SerializeControlData(FormatSpecifier.Special);
                Serialize(c, value.NumberingSeries);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.nOnPlaneOffsetValues);
                // aOnPlaneOffsets and, further down, aRadiusValues are the only fields in this
                // class written under the Double marker. Each one follows the integer written just
                // before it.
                c.SerializeControlData(FormatSpecifier.Double);
                c.SerializeUnmanaged(value.aOnPlaneOffsets);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.StartFromPlaneOffset);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.StartPointOffsetType);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.StartPointOffsetValue);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.EndPointOffsetType);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.EndPointOffsetValue);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.nRadiusValues);
                c.SerializeControlData(FormatSpecifier.Double);
                c.SerializeUnmanaged(value.aRadiusValues);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.ClientId);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.EndFromPlaneOffset);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.DeformingType);
            }

            /// <summary>
            /// Reads the web-model save request: OnlySelected as an integer, the Filename string,
            /// then the Result integer. OnlySelected is an int, not a bool, so whatever number
            /// arrives is stored as it stands.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotSaveAsWebModel_t value) {
                c.DeserializeAny<int>(out int apiVersion); if (apiVersion != ApiVersion) { // Checking the version and throwing if invalid
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }
                c.DeserializeAny<int>(out value.OnlySelected);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.Filename);
                c.DeserializeAny<int>(out value.Result);
            }

            /// <summary>
            /// Writes OnlySelected, Filename and Result in that order, with UnionBegin before each
            /// integer and String before the filename.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotSaveAsWebModel_t value) {
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(ApiVersion); // Serializing a version to make future complete-changes possible
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.OnlySelected);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.Filename);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.Result);
            }

            /// <summary>
            /// Reads a save operation: the Operation enum value, then four strings in the order
            /// save-as path, comment, ID and reason, each behind its own String marker.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotSaveOperation_t value) {
                c.DeserializeAny<int>(out int apiVersion); if (apiVersion != ApiVersion) { // Checking the version and throwing if invalid
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }
                // The enum is read with DeserializeAny at its own type,
                // Operation.SaveOperationEnum, which pairs with the SerializeUnmanaged call that
                // writes it.
                c.DeserializeAny<Operation.SaveOperationEnum>(out value.Operation);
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
            /// Writes the enum under UnionBegin, then the four strings under String markers. All
            /// four strings share the same marker, so reordering them would swap their contents on
            /// the reading side without any error.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotSaveOperation_t value) {
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(ApiVersion); // Serializing a version to make future complete-changes possible
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.Operation);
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
            /// Reads a get/set property request: the name string, three integers for property type,
            /// operation type and phase number, then an integer, a double and a string value. All
            /// three value fields are read every time, whatever PropertyType holds, so the layout
            /// is fixed and never branches on type.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotSetGetProperty_t value) {
                c.DeserializeAny<int>(out int apiVersion); if (apiVersion != ApiVersion) { // Checking the version and throwing if invalid
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aName);
                c.DeserializeAny<int>(out value.PropertyType);
                c.DeserializeAny<int>(out value.OperationType);
                c.DeserializeAny<int>(out value.PhaseNumber);
                c.DeserializeAny<int>(out value.IntValue);
                c.DeserializeAny<double>(out value.DoubleValue);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aStringValue);
            }

            /// <summary>
            /// Writes the same seven fields in the same order; the integer, double and string
            /// values are all sent on every call.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotSetGetProperty_t value) {
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(ApiVersion); // Serializing a version to make future complete-changes possible
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.PropertyType);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.OperationType);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.PhaseNumber);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.IntValue);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.DoubleValue);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aStringValue);
            }

            /// <summary>
            /// Reads a set-property request. In place of operation type and phase number from the
            /// get/set layout above, it carries Type and Source integers and a nested FatherId.
            /// FatherId is read through the overload for its type after a Special marker.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotSetProperty_t value) {
                c.DeserializeAny<int>(out int apiVersion); if (apiVersion != ApiVersion) { // Checking the version and throwing if invalid
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aName);
                c.DeserializeAny<int>(out value.Type);
                c.DeserializeAny<int>(out value.Source);
                c.DeserializeSpecialExpected(FormatSpecifier.Special);
                Deserialize(c, out value.FatherId);
                c.DeserializeAny<int>(out value.IntValue);
                c.DeserializeAny<double>(out value.DoubleValue);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aStringValue);
            }

            /// <summary>
            /// Writes the name, Type, Source, the nested FatherId, then the integer, double and
            /// string values, with markers matching what the Deserialize above expects at each
            /// position.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotSetProperty_t value) {
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(ApiVersion); // Serializing a version to make future complete-changes possible
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.Type);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.Source);
                c.SerializeControlData(FormatSpecifier.Special);
                Serialize(c, value.FatherId);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.IntValue);
                c.SerializeControlData(FormatSpecifier.UnionBegin);
                c.SerializeUnmanaged(value.DoubleValue);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aStringValue);
            }
        }
    }
}
