/*
 * Converts seven remoting message structs to and from an IRemoteConnection, with one
 * Deserialize/Serialize overload pair per struct chosen by overload resolution on the struct type.
 * Each Serialize writes ApiVersion first and then each field in a fixed order, putting a format
 * marker before every field: FSUnmanagedByValue for plain values, FSPtrArray for arrays, FSConcat
 * for strings and FSInstClassByValue for a nested struct. Each Deserialize reads an int version,
 * throws InvalidOperationException when it differs from ApiVersion, and then reads the fields in
 * the same order. The stream carries no field names, so both halves of a pair must change
 * together. A reordered, added or removed field shifts every later read.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

#pragma warning disable CS0108, CS0109, CS9107
namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts;
#nullable enable
internal partial class ICDelegateRemotingHost : RemotingHost
{
    // IMPLEMENTATIONS
    private static partial class SimpleStructSerializer
    {
        /// <summary>
        /// Reads a fabrication-handler message: the version, then Command and ClientId as plain
        /// values, then the input and output parameter strings, each behind an FSConcat marker,
        /// matching the layout written by the Serialize overload below.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotFabricationHandler_t value)
        {
            // The version is read before any field, so a peer on a different ApiVersion fails here
            // instead of misreading the rest; for example, a stream carrying 3 when ApiVersion is
            // 4 throws with Actual 3 and Expected 4, and no field of value is read.
            c.DeserializeAny(out int apiVersion);
            if (apiVersion != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
            }

            c.DeserializeAny(out value.Command);
            c.DeserializeAny(out value.ClientId);
            // Consumes the FSConcat marker that Serialize writes before each string; strings and
            // nested structs name their expected marker explicitly, while the unmanaged fields
            // above are read with DeserializeAny alone.
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.InputParameter);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.OutputParameter);
        }
        /// <summary>
        /// Writes the layout the matching Deserialize reads; each value is preceded by a control
        /// marker that tells the reader its shape, and the field order here must stay identical to
        /// the reader's.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotFabricationHandler_t value)
        {
            // The version goes out first with the FSUnmanagedByValue marker, because every
            // Deserialize in this class reads an int version before anything else.
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in ApiVersion);
            
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in value.Command);
            
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in value.ClientId);
            
            // Strings use FSConcat instead of the unmanaged marker, and the reader expects exactly
            // this marker before calling DeserializeString.
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.InputParameter);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.OutputParameter);
        }

        /// <summary>
        /// Reads a fabricator-project message made only of four strings after the version:
        /// ProjectId, ProjectRegion, ProjectName and ShareToken. Each string is preceded by an
        /// FSConcat check.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotFabricatorProject_t value)
        {
            c.DeserializeAny(out int apiVersion);
            if (apiVersion != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
            }

            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.ProjectId);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.ProjectRegion);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.ProjectName);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.ShareToken);
        }
        /// <summary>
        /// Writes the four project strings in the order the reader expects, each behind an FSConcat
        /// marker; a fifth string would need a matching read added at the same position.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotFabricatorProject_t value)
        {
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in ApiVersion);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.ProjectId);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.ProjectRegion);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.ProjectName);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.ShareToken);
        }

        /// <summary>
        /// Reads a fitting-or-cut-plane message: a nested struct in Boolean first, then Plane and
        /// Type as plain values.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotFittingOrCutPlane_t value)
        {
            c.DeserializeAny(out int apiVersion);
            if (apiVersion != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
            }

            // The FSInstClassByValue marker announces a nested struct, and the next call goes to
            // the Deserialize overload selected by the declared type of value.Boolean, not to this
            // one.
            c.DeserializeSpecialExpected(FormatSpecifier.FSInstClassByValue);
            Deserialize(c, out value.Boolean);
            c.DeserializeAny(out value.Plane);
            c.DeserializeAny(out value.Type);
        }
        /// <summary>
        /// Mirrors the reader: the nested Boolean struct is written first, then Plane and Type
        /// behind FSUnmanagedByValue markers.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotFittingOrCutPlane_t value)
        {
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in ApiVersion);
            
            c.SerializeControlData(FormatSpecifier.FSInstClassByValue);
            // Passes value.Boolean without in, so overload resolution still picks the Serialize
            // for that field's type, which writes its content after the marker above.
            Serialize(c, value.Boolean);
            
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in value.Plane);
            
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in value.Type);
        }

        /// <summary>
        /// Reads an attribute-files request: Prefix and Suffix strings, then ClientId. Here
        /// ClientId comes after the strings, whereas the fabrication-handler layout puts it before
        /// them, so the two layouts cannot share code.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGetAttributeFiles_t value)
        {
            c.DeserializeAny(out int apiVersion);
            if (apiVersion != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
            }

            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.Prefix);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.Suffix);
            c.DeserializeAny(out value.ClientId);
        }
        /// <summary>
        /// Writes Prefix, Suffix and ClientId in that order, which is the order the reader above
        /// consumes them.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGetAttributeFiles_t value)
        {
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in ApiVersion);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.Prefix);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.Suffix);
            
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in value.ClientId);
        }

        /// <summary>
        /// Reads a clip-planes message: the count nPlanes as a plain value, then nine arrays read
        /// one after another with DeserializeAny.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGetClipPlanes_t value)
        {
            c.DeserializeAny(out int apiVersion);
            if (apiVersion != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
            }

            // nPlanes is read before the arrays, in the same position the writer puts it. Nothing
            // here compares it with the length of any array that follows.
            c.DeserializeAny(out value.nPlanes);
            c.DeserializeAny(out value.aPlaneIDs);
            c.DeserializeAny(out value.aIsBorderVisible);
            c.DeserializeAny(out value.aIsScissorVisible);
            c.DeserializeAny(out value.aX);
            c.DeserializeAny(out value.aY);
            c.DeserializeAny(out value.aZ);
            c.DeserializeAny(out value.aUpX);
            c.DeserializeAny(out value.aUpY);
            c.DeserializeAny(out value.aUpZ);
        }
        /// <summary>
        /// Writes nPlanes and then the nine arrays in the reader's order: plane IDs, border and
        /// scissor visibility, the X/Y/Z values, then the UpX/UpY/UpZ values.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGetClipPlanes_t value)
        {
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in ApiVersion);
            
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in value.nPlanes);
            
            // Arrays go behind FSPtrArray instead of FSUnmanagedByValue and are passed without in,
            // so SerializeUnmanaged receives the array reference; swapping any two of these calls
            // swaps which array the reader fills.
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.aPlaneIDs);
            
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.aIsBorderVisible);
            
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.aIsScissorVisible);
            
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.aX);
            
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.aY);
            
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.aZ);
            
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.aUpX);
            
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.aUpY);
            
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.aUpZ);
        }

        /// <summary>
        /// Reads a properties message of 28 fields after the version: ten name strings, Type,
        /// Source, the nested FatherId, InitializeTable, nProperties, three value arrays, then ten
        /// string values. Names and string values are held in fixed numbered fields rather than
        /// arrays, so the count of each is fixed at ten by the struct.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGetProperties_t value)
        {
            c.DeserializeAny(out int apiVersion);
            if (apiVersion != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
            }

            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aName0);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aName1);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aName2);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aName3);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aName4);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aName5);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aName6);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aName7);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aName8);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aName9);
            // Type and Source follow the last name directly and are read without a marker check,
            // like the other unmanaged fields.
            c.DeserializeAny(out value.Type);
            c.DeserializeAny(out value.Source);
            // FatherId is a nested struct and is handed to the Deserialize overload for its own
            // type after the FSInstClassByValue check.
            c.DeserializeSpecialExpected(FormatSpecifier.FSInstClassByValue);
            Deserialize(c, out value.FatherId);
            c.DeserializeAny(out value.InitializeTable);
            // nProperties is read just before the aSuccess, aIntValues and aDoubleValues arrays,
            // matching the writer's order.
            c.DeserializeAny(out value.nProperties);
            c.DeserializeAny(out value.aSuccess);
            c.DeserializeAny(out value.aIntValues);
            c.DeserializeAny(out value.aDoubleValues);
            // The ten string values come last; for example, aStringValue3 is the fourteenth string
            // in the stream, after all ten names and the three earlier values.
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aStringValue0);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aStringValue1);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aStringValue2);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aStringValue3);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aStringValue4);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aStringValue5);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aStringValue6);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aStringValue7);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aStringValue8);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aStringValue9);
        }
        /// <summary>
        /// Writes the 28 fields in the reader's order after the version, with each field behind its
        /// own marker: FSConcat for the twenty strings, FSUnmanagedByValue for the four plain
        /// values, FSInstClassByValue for FatherId and FSPtrArray for the three arrays.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGetProperties_t value)
        {
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in ApiVersion);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aName0);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aName1);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aName2);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aName3);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aName4);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aName5);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aName6);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aName7);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aName8);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aName9);
            
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in value.Type);
            
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in value.Source);
            
            // FatherId is written through the Serialize overload for its type after the
            // nested-struct marker, mirroring the reader's recursive Deserialize call.
            c.SerializeControlData(FormatSpecifier.FSInstClassByValue);
            Serialize(c, value.FatherId);
            
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in value.InitializeTable);
            
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in value.nProperties);
            
            // The three arrays are written after nProperties and before the string values; they
            // are not checked against nProperties.
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.aSuccess);
            
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.aIntValues);
            
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.aDoubleValues);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aStringValue0);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aStringValue1);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aStringValue2);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aStringValue3);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aStringValue4);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aStringValue5);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aStringValue6);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aStringValue7);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aStringValue8);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aStringValue9);
        }

        /// <summary>
        /// Reads a temporary-colors message: TransactionId, totalNumber and nObjects as plain
        /// values, then the aObjectIDs, aObjectSubIDs and Color arrays.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGetTemporaryColors_t value)
        {
            c.DeserializeAny(out int apiVersion);
            if (apiVersion != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
            }

            c.DeserializeAny(out value.TransactionId);
            c.DeserializeAny(out value.totalNumber);
            c.DeserializeAny(out value.nObjects);
            c.DeserializeAny(out value.aObjectIDs);
            c.DeserializeAny(out value.aObjectSubIDs);
            c.DeserializeAny(out value.Color);
        }
        /// <summary>
        /// Writes the three plain values and then the three arrays in the reader's order.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGetTemporaryColors_t value)
        {
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in ApiVersion);
            
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in value.TransactionId);
            
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in value.totalNumber);
            
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in value.nObjects);
            
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.aObjectIDs);
            
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.aObjectSubIDs);
            
            // Color is written with FSPtrArray, so it travels as an array like the two ID arrays,
            // not as a single value.
            c.SerializeControlData(FormatSpecifier.FSPtrArray);
            c.SerializeUnmanaged(value.Color);
        }

        /// <summary>
        /// Reads a graphic-object-container message: Guid as a plain value, then the aSchema string
        /// behind an FSConcat check.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGraphicObjectContainer_t value)
        {
            c.DeserializeAny(out int apiVersion);
            if (apiVersion != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
            }

            c.DeserializeAny(out value.Guid);
            c.DeserializeSpecialExpected(FormatSpecifier.FSConcat);
            c.DeserializeString(out value.aSchema);
        }
        /// <summary>
        /// Writes Guid with the unmanaged marker and aSchema with FSConcat; swapping the two would
        /// make the reader's FSConcat check meet the Guid's marker.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGraphicObjectContainer_t value)
        {
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in ApiVersion);
            
            c.SerializeControlData(FormatSpecifier.FSUnmanagedByValue);
            c.SerializeUnmanaged(in value.Guid);
            
            c.SerializeControlData(FormatSpecifier.FSConcat);
            c.SerializeString(value.aSchema);
        }
    }

}
#nullable restore
#pragma warning restore CS0108, CS0109, CS9107
