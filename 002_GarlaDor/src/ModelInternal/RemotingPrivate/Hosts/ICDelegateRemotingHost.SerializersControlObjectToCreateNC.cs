/*
 * Converts four export-request structs and one control-object struct to and from an
 * IRemoteConnection stream, with one Serialize and one Deserialize overload per struct, chosen by
 * overload resolution on the struct type. Each Serialize writes ApiVersion first, then every field
 * in a fixed order, and puts a FormatSpecifier control marker before each value. The matching
 * Deserialize reads the version and throws when it differs from ApiVersion, then reads the fields
 * back in the same order. No field names travel with the data, so both methods of a struct must
 * list the same fields in the same order, and both ends must share the same ApiVersion.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    /// <summary>
    /// A class for internal remote host handling, specific to the "Ic" data type interfaces.
    /// </summary>
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Reads a dotControlObject_t written by the Serialize overload below. After the
            /// version, int, double and dotPlane_t fields are read with DeserializeAny alone. The
            /// nested ModelObject and the string aName are each preceded by a
            /// DeserializeSpecialExpected call naming the marker that Serialize wrote for them.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotControlObject_t value)
            {
                // The leading int is the value the sender wrote with
                // SerializeUnmanaged(ApiVersion). It is read before any field, so a layout
                // mismatch is caught before any field data is interpreted.
                c.DeserializeAny<int>(out int version);
                // Any difference rejects the message, whether higher or lower. For example, with
                // ApiVersion 3, a stream starting with 2 or with 4 throws. The exception leaves
                // the method before the out parameter is complete, so no value reaches the caller.
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }

                // Checks for the Auto marker that Serialize wrote before ModelObject, then hands
                // the nested value to the Deserialize overload for its type. That overload must
                // consume exactly what its Serialize counterpart wrote, or every later field here
                // is read from the wrong position.
                c.DeserializeSpecialExpected(FormatSpecifier.Auto);
                Deserialize(c, out value.ModelObject);
                c.DeserializeAny<dotPlane_t>(out value.Plane);
                c.DeserializeAny<int>(out value.Color);
                c.DeserializeAny<int>(out value.IsMagnetic);
                c.DeserializeAny<double>(out value.Extension);
                // String fields get an explicit check for the String marker before
                // DeserializeString. This mirrors the SerializeControlData(FormatSpecifier.String)
                // call on the writing side.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aName);
                // LineType is the last field of this layout. A field added to the struct must be
                // appended at the same position in both this method and Serialize.
                c.DeserializeAny<int>(out value.LineType);
            }

            /// <summary>
            /// Writes ApiVersion followed by the seven fields, each preceded by a
            /// SerializeControlData marker. Data4BytesInteger goes before unmanaged values, String
            /// before aName and Auto before the nested ModelObject. The in parameter passes the
            /// struct by read-only reference, so the caller's value is not modified.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotControlObject_t value)
            {
                // The version is written first so that Deserialize can reject a mismatched layout
                // before reading any field.
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.Auto);
                // The nested value is written by the overload for its own type, so its inner
                // layout is governed there. This call must keep the same neighbours as the
                // Deserialize call that reads it.
                Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.Plane);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.Color);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.IsMagnetic);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.Extension);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.LineType);
            }

            /// <summary>
            /// Reads a dotCreateDgnFromModel_t. After the version come twelve fields: six strings
            /// and six unmanaged values, ending with the user name. The sequence is identical to
            /// the dotCreateDwgFromModel_t reader below, but the two are separate code, so a change
            /// to one layout is not mirrored in the other unless both are edited.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotCreateDgnFromModel_t value)
            {
                c.DeserializeAny<int>(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }

                // Unlike the control-object reader, no Auto marker is checked here, because the
                // first field after the version is a plain int.
                c.DeserializeAny<int>(out value.OnlySelected);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFileName);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFolder);
                c.DeserializeAny<int>(out value.BasePoint);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.BasePointGuid);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.ObjectColoring);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.ExportLayersAs);
                // ClientID, Result and the two export counters are serialized in both directions
                // along with the request options. The same struct therefore carries request fields
                // and outcome fields together on the wire.
                c.DeserializeAny<dotClientId_t>(out value.ClientID);
                c.DeserializeAny<int>(out value.Result);
                c.DeserializeAny<int>(out value.ExportObjectsPassed);
                c.DeserializeAny<int>(out value.ExportObjectsFailed);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.UserName);
            }

            /// <summary>
            /// Writes the Dgn request in the exact order its Deserialize reads it. A
            /// Data4BytesInteger marker precedes the version and each of the six unmanaged fields,
            /// and a String marker precedes each of the six strings.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotCreateDgnFromModel_t value)
            {
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.OnlySelected);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFileName);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFolder);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.BasePoint);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.BasePointGuid);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.ObjectColoring);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.ExportLayersAs);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.ClientID);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.Result);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.ExportObjectsPassed);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.ExportObjectsFailed);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.UserName);
            }

            /// <summary>
            /// Reads dotCreateDwgFromModel_t with the same field sequence as the Dgn reader above.
            /// Only the target struct type differs, and that type is what selects this overload.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotCreateDwgFromModel_t value)
            {
                c.DeserializeAny<int>(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }

                c.DeserializeAny<int>(out value.OnlySelected);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFileName);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFolder);
                c.DeserializeAny<int>(out value.BasePoint);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.BasePointGuid);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.ObjectColoring);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.ExportLayersAs);
                c.DeserializeAny<dotClientId_t>(out value.ClientID);
                c.DeserializeAny<int>(out value.Result);
                c.DeserializeAny<int>(out value.ExportObjectsPassed);
                c.DeserializeAny<int>(out value.ExportObjectsFailed);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.UserName);
            }

            /// <summary>
            /// Mirror of the Dwg reader. Its field order must match that reader entry for entry,
            /// including the trailing UserName string.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotCreateDwgFromModel_t value)
            {
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.OnlySelected);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFileName);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFolder);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.BasePoint);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.BasePointGuid);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.ObjectColoring);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.ExportLayersAs);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.ClientID);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.Result);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.ExportObjectsPassed);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.ExportObjectsFailed);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.UserName);
            }

            /// <summary>
            /// Reads dotCreateIFCFromModel_t. After the version come three strings (model name,
            /// full file name, filter), several int options, the layer and coloring strings, a run
            /// of int flags, the base point guid string, more int flags, and finally ClientID and
            /// Result. This layout has no UserName and no export counters, unlike the Dgn and Dwg
            /// layouts.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotCreateIFCFromModel_t value)
            {
                c.DeserializeAny<int>(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }

                c.DeserializeAny<int>(out value.OnlySelected);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aModelName);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFileFullName);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFilterName);
                c.DeserializeAny<int>(out value.ViewType);
                c.DeserializeAny<int>(out value.UseTimer);
                c.DeserializeAny<int>(out value.CreateReport);
                c.DeserializeAny<int>(out value.BasePoint);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                // ExportLayersAs comes before ObjectColoring here, whereas the Dgn and Dwg layouts
                // put ObjectColoring first. The order belongs to each struct and must match that
                // struct's own Serialize.
                c.DeserializeString(out value.ExportLayersAs);           
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.ObjectColoring);           
                c.DeserializeAny<int>(out value.IsFlatBeamsAsPlates);
                c.DeserializeAny<int>(out value.IsLocationFromOrganizer);
                c.DeserializeAny<int>(out value.IsLocationFromBuildingHierarchy);
                c.DeserializeAny<int>(out value.IsPoursEnabled);
                c.DeserializeAny<int>(out value.ExportRebarSetGroupAsIndividualBars);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                // BasePointGuid sits between the rebar option and the assembly flags, well apart
                // from BasePoint. Moving it in only one of the two methods would shift every later
                // flag by one position.
                c.DeserializeString(out value.BasePointGuid);           
                c.DeserializeAny<int>(out value.IsAssembliesEnabled);
                c.DeserializeAny<int>(out value.IsBoltsEnabled);
                c.DeserializeAny<int>(out value.IsWeldsEnabled);
                c.DeserializeAny<int>(out value.IsGridsEnabled);
                c.DeserializeAny<int>(out value.IsRebarsEnabled);
                c.DeserializeAny<int>(out value.IsSurfaceTreatmentsAndSurfacesEnabled);
                c.DeserializeAny<int>(out value.UseIfcMapConversion);
                c.DeserializeAny<int>(out value.IsSpacesEnabled);
                c.DeserializeAny<dotClientId_t>(out value.ClientID);
                // Result is the final field of this layout, after ClientID.
                c.DeserializeAny<int>(out value.Result);
            }

            /// <summary>
            /// Writes the IFC request in reader order: ApiVersion, then 26 fields, six of them
            /// strings with String markers and twenty unmanaged values with Data4BytesInteger
            /// markers. A field inserted here without the matching read in Deserialize misaligns
            /// everything after it.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotCreateIFCFromModel_t value)
            {
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.OnlySelected);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aModelName);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFileFullName);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFilterName);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.ViewType);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.UseTimer);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.CreateReport);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.BasePoint);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.ExportLayersAs);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.ObjectColoring);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.IsFlatBeamsAsPlates);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.IsLocationFromOrganizer);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.IsLocationFromBuildingHierarchy);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.IsPoursEnabled);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.ExportRebarSetGroupAsIndividualBars);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.BasePointGuid);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.IsAssembliesEnabled);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.IsBoltsEnabled);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.IsWeldsEnabled);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.IsGridsEnabled);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.IsRebarsEnabled);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.IsSurfaceTreatmentsAndSurfacesEnabled);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.UseIfcMapConversion);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.IsSpacesEnabled);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.ClientID);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.Result);
            }

            /// <summary>
            /// Reads dotCreateNCFromModel_t. After OnlySelected come the NC settings name, the
            /// pop-mark flag and settings name, and the contour-marking flag and settings name.
            /// Then follow the export type, file and destination folder names, Result, the
            /// FileOutput string, the nested PartId and SkipCreateFile.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotCreateNCFromModel_t value)
            {
                c.DeserializeAny<int>(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }

                c.DeserializeAny<int>(out value.OnlySelected);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aNCFileSettingsName);
                // CreatePopMarks is read before its settings name, and CreateContourMarking below
                // follows the same flag-then-name pattern. Both strings are read whatever the flag
                // holds.
                c.DeserializeAny<int>(out value.CreatePopMarks);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aPopMarkSettingsName);
                c.DeserializeAny<int>(out value.CreateContourMarking);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aContourMarkingSettingsName);
                c.DeserializeAny<int>(out value.ExportType);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFileName);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aDestinationFolderName);
                // Result sits in the middle of this layout, before FileOutput and PartId, not at
                // the end as in the IFC layout.
                c.DeserializeAny<int>(out value.Result);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.FileOutput);
                // PartId is the only nested value in this struct. Like ModelObject, it is
                // announced by an Auto marker and decoded by the overload for its own type.
                c.DeserializeSpecialExpected(FormatSpecifier.Auto);
                Deserialize(c, out value.PartId);
                // SkipCreateFile is read after the nested PartId. PartId's overload must therefore
                // consume exactly what its Serialize counterpart wrote, or this int is taken from
                // the wrong position.
                c.DeserializeAny<int>(out value.SkipCreateFile);
            }

            /// <summary>
            /// Writes the NC request: ApiVersion, then 13 fields in reader order. These are six
            /// strings, six unmanaged ints and the nested PartId, each preceded by its marker.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotCreateNCFromModel_t value)
            {
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.OnlySelected);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aNCFileSettingsName);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.CreatePopMarks);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aPopMarkSettingsName);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.CreateContourMarking);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aContourMarkingSettingsName);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.ExportType);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFileName);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aDestinationFolderName);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                c.SerializeUnmanaged(value.Result);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.FileOutput);
                // The Auto marker written here is what the reader's
                // DeserializeSpecialExpected(FormatSpecifier.Auto) checks before decoding PartId.
                c.SerializeControlData(FormatSpecifier.Auto);
                Serialize(c, value.PartId);
                c.SerializeControlData(FormatSpecifier.Data4BytesInteger);
                // SkipCreateFile is the last field written. New fields belong after it, in both
                // this method and the reader.
                c.SerializeUnmanaged(value.SkipCreateFile);
            }
        }
    }
}
