/*
 * Converts a set of plain data structs to and from an IRemoteConnection stream, one field at a
 * time, in matching Serialize and Deserialize overloads that the compiler picks by the struct's
 * static type. Each Serialize writes a format tag with SerializeControlData before every value,
 * starting with the shared ApiVersion. Each Deserialize reads that version back first and throws
 * InvalidOperationException when it differs, then reads the fields in the same order they were
 * written. Nested structs are tagged with FormatSpecifier.Struct and handled by a recursive call
 * to the overload for that field's type, so one struct's layout feeds into the next. Both sides of
 * a pair must list fields in the same order, because the stream carries no field names to realign
 * them.
 */
using System;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts;

internal partial class ICDelegateRemotingHost : RemotingHost
{
    private static partial class SimpleStructSerializer
    {
        /// <summary>
        /// Shared version stamp: every Serialize here writes it as the first value and every
        /// Deserialize compares the first value it reads against it, so both ends of a connection
        /// must hold the same value for any struct to get through.
        /// </summary>
        private static readonly int ApiVersion;

        /// <summary>
        /// Reads a dotGetAdvancedOption_t in the exact order the matching Serialize writes it: the
        /// version, then name, type, bool, int, string value, double and iteration fields.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGetAdvancedOption_t value)
        {
            // The version is read into a local rather than into the struct, because it only gates
            // the read and is not a field of the value.
            c.DeserializeAny<int>(out int value2);
            // A mismatch stops the read before any field is touched; for example, if ApiVersion
            // were 3 and the stream carried 2, the exception message would report Actual 2 and
            // Expected 3, and the rest of the stream would be left unread.
            if (value2 != ApiVersion)
            {
                throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
            }

            // String fields are preceded by an explicit check for the String tag before
            // DeserializeString, while scalar fields go through DeserializeAny alone.
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aName);
            c.DeserializeAny<int>(out value.Type);
            c.DeserializeAny<int>(out value.ValueBool);
            c.DeserializeAny<int>(out value.ValueInt);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aValueString);
            c.DeserializeAny<double>(out value.ValueDouble);
            c.DeserializeAny<int>(out value.ValueStringIteration);
        }

        /// <summary>
        /// Writes a dotGetAdvancedOption_t as tag and value pairs; the order must mirror the
        /// Deserialize overload above, so adding or moving a field means changing both.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGetAdvancedOption_t value)
        {
            // The tag is written before each value so the reading side can check what kind of
            // value follows.
            c.SerializeControlData(FormatSpecifier.Int32);
            // The version goes out first in every Serialize so the receiver can reject the payload
            // before reading any fields.
            c.SerializeUnmanaged(in ApiVersion);
            c.SerializeControlData(FormatSpecifier.String);
            c.SerializeString(value.aName);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.Type);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.ValueBool);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.ValueInt);
            c.SerializeControlData(FormatSpecifier.String);
            c.SerializeString(value.aValueString);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.ValueDouble);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.ValueStringIteration);
        }

        /// <summary>
        /// Reads a dotIdentifier_t: the version, the two integer IDs, then the GUID string.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotIdentifier_t value)
        {
            c.DeserializeAny<int>(out int value2);
            if (value2 != ApiVersion)
            {
                throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
            }

            // ID is read before ID2, matching the write order in the Serialize overload below.
            c.DeserializeAny<int>(out value.ID);
            c.DeserializeAny<int>(out value.ID2);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aGUID);
        }

        /// <summary>
        /// Writes a dotIdentifier_t; this overload is also the one reached through nested Struct
        /// fields whose static type is dotIdentifier_t.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotIdentifier_t value)
        {
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in ApiVersion);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.ID);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.ID2);
            c.SerializeControlData(FormatSpecifier.String);
            c.SerializeString(value.aGUID);
        }

        /// <summary>
        /// Reads a dotMatrix_t, whose only payload after the version is aMatrix.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotMatrix_t value)
        {
            c.DeserializeAny<int>(out int value2);
            if (value2 != ApiVersion)
            {
                throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
            }

            c.DeserializeAny<double>(out value.aMatrix);
        }

        /// <summary>
        /// Writes a dotMatrix_t: the version, then aMatrix under a DynSimpleArray tag.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotMatrix_t value)
        {
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in ApiVersion);
            // Array fields here are tagged DynSimpleArray and passed to SerializeUnmanaged without
            // the in modifier, unlike the single scalar values.
            c.SerializeControlData(FormatSpecifier.DynSimpleArray);
            c.SerializeUnmanaged(value.aMatrix);
        }

        /// <summary>
        /// Reads a dotAbmSettings_t: the mark prefix string, six double tolerances in
        /// beam-then-plate order, then the fabricator flag.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotAbmSettings_t value)
        {
            c.DeserializeAny<int>(out int value2);
            if (value2 != ApiVersion)
            {
                throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
            }

            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.MarkPrefix);
            c.DeserializeAny<double>(out value.BeamNumberingTolerance);
            c.DeserializeAny<double>(out value.BeamExtendingTolerance);
            c.DeserializeAny<double>(out value.BeamShorteningTolerance);
            c.DeserializeAny<double>(out value.PlateNumberingTolerance);
            c.DeserializeAny<double>(out value.PlateExtendingTolerance);
            c.DeserializeAny<double>(out value.PlateShorteningTolerance);
            c.DeserializeAny<bool>(out value.UseFabricatorSettings);
        }

        /// <summary>
        /// Writes a dotAbmSettings_t in the same order its Deserialize reads it: prefix, three beam
        /// tolerances, three plate tolerances, flag.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotAbmSettings_t value)
        {
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in ApiVersion);
            c.SerializeControlData(FormatSpecifier.String);
            c.SerializeString(value.MarkPrefix);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.BeamNumberingTolerance);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.BeamExtendingTolerance);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.BeamShorteningTolerance);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.PlateNumberingTolerance);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.PlateExtendingTolerance);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.PlateShorteningTolerance);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.UseFabricatorSettings);
        }

        /// <summary>
        /// Reads a dotAreaPolygons_t: the ID list, its count, the area count and the client ID.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotAreaPolygons_t value)
        {
            c.DeserializeAny<int>(out int value2);
            if (value2 != ApiVersion)
            {
                throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
            }

            // The ID list comes before its count nIdList here, the reverse of the count-then-array
            // order used in dotBaseComponent_t.
            c.DeserializeAny<int>(out value.aIdList);
            c.DeserializeAny<int>(out value.nIdList);
            c.DeserializeAny<int>(out value.nAreas);
            c.DeserializeAny<dotClientId_t>(out value.ClientID);
        }

        /// <summary>
        /// Writes a dotAreaPolygons_t; the list count travels as its own Int32 field next to the
        /// array.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotAreaPolygons_t value)
        {
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in ApiVersion);
            // The array goes out first under DynSimpleArray, followed by nIdList, so the
            // Deserialize above reads them in that order.
            c.SerializeControlData(FormatSpecifier.DynSimpleArray);
            c.SerializeUnmanaged(value.aIdList);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.nIdList);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.nAreas);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.ClientID);
        }

        /// <summary>
        /// Reads a dotAssembly_t, which nests four structs; each one is preceded by a Struct tag
        /// and read by a recursive Deserialize call that runs its own version check.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotAssembly_t value)
        {
            c.DeserializeAny<int>(out int value2);
            if (value2 != ApiVersion)
            {
                throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
            }

            // The Struct tag is checked here, and the nested call then reads that struct's own
            // version stamp, so a nested struct carries two markers in the stream.
            c.DeserializeSpecialExpected(FormatSpecifier.Struct);
            Deserialize(c, out value.ModelObject);
            c.DeserializeSpecialExpected(FormatSpecifier.Struct);
            Deserialize(c, out value.AssemblableId);
            c.DeserializeSpecialExpected(FormatSpecifier.Struct);
            Deserialize(c, out value.MainPart);
            c.DeserializeAny<int>(out value.Type);
            c.DeserializeAny<int>(out value.nAssemblyOtherParts);
            c.DeserializeAny<int>(out value.nAssemblySubAssemblies);
            // MainAssembly is read as uint, so the write side must send the same four-byte
            // unsigned value.
            c.DeserializeAny<uint>(out value.MainAssembly);
            c.DeserializeSpecialExpected(FormatSpecifier.Struct);
            Deserialize(c, out value.NumberingSeries);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aName);
            // ClientID is read as one whole value through DeserializeAny rather than through a
            // Struct tag and a nested overload.
            c.DeserializeAny<dotClientId_t>(out value.ClientID);
        }

        /// <summary>
        /// Writes a dotAssembly_t; each nested struct is written by the Serialize overload matching
        /// its field type, after a Struct tag.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotAssembly_t value)
        {
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in ApiVersion);
            // Struct tag, then the nested struct including its own version, matching the two
            // markers the Deserialize side expects.
            c.SerializeControlData(FormatSpecifier.Struct);
            Serialize(c, in value.ModelObject);
            c.SerializeControlData(FormatSpecifier.Struct);
            Serialize(c, in value.AssemblableId);
            c.SerializeControlData(FormatSpecifier.Struct);
            Serialize(c, in value.MainPart);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.Type);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.nAssemblyOtherParts);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.nAssemblySubAssemblies);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.MainAssembly);
            c.SerializeControlData(FormatSpecifier.Struct);
            Serialize(c, in value.NumberingSeries);
            c.SerializeControlData(FormatSpecifier.String);
            c.SerializeString(value.aName);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.ClientID);
        }

        /// <summary>
        /// Reads a dotBaseComponent_t: the nested model object, name and attribute strings,
        /// placement and status integers, secondary IDs, the X, Y and Z coordinate arrays and the
        /// custom part position.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotBaseComponent_t value)
        {
            c.DeserializeAny<int>(out int value2);
            if (value2 != ApiVersion)
            {
                throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
            }

            // ModelObject is nested, so it goes through a Struct tag and the overload for its own
            // type before the flat fields.
            c.DeserializeSpecialExpected(FormatSpecifier.Struct);
            Deserialize(c, out value.ModelObject);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aName);
            c.DeserializeAny<int>(out value.Number);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aAttributeFilename);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aConnectionCode);
            // UpVector is read as one dotPoint_t value, not as a nested struct with its own
            // version stamp.
            c.DeserializeAny<dotPoint_t>(out value.UpVector);
            c.DeserializeAny<int>(out value.AutoDirectionType);
            c.DeserializeAny<int>(out value.PositionType);
            c.DeserializeAny<int>(out value.DetailType);
            c.DeserializeAny<int>(out value.AutoPosition);
            c.DeserializeAny<int>(out value.ErrorStatus);
            c.DeserializeAny<int>(out value.Class);
            c.DeserializeAny<int>(out value.PrimaryObjectId);
            // The number of secondary IDs is read before the array it describes.
            c.DeserializeAny<int>(out value.nSecondaryObjectIds);
            c.DeserializeAny<int>(out value.aSecondaryObjectIds);
            // nPositions is read ahead of the three coordinate arrays aX, aY and aZ.
            c.DeserializeAny<int>(out value.nPositions);
            c.DeserializeAny<double>(out value.aX);
            c.DeserializeAny<double>(out value.aY);
            c.DeserializeAny<double>(out value.aZ);
            c.DeserializeAny<dotPosition_t>(out value.CustomPartPosition);
        }

        /// <summary>
        /// Writes a dotBaseComponent_t in the order its Deserialize reads it, with each count
        /// written just before its array or arrays.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotBaseComponent_t value)
        {
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in ApiVersion);
            c.SerializeControlData(FormatSpecifier.Struct);
            Serialize(c, in value.ModelObject);
            c.SerializeControlData(FormatSpecifier.String);
            c.SerializeString(value.aName);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.Number);
            c.SerializeControlData(FormatSpecifier.String);
            c.SerializeString(value.aAttributeFilename);
            c.SerializeControlData(FormatSpecifier.String);
            c.SerializeString(value.aConnectionCode);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.UpVector);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.AutoDirectionType);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.PositionType);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.DetailType);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.AutoPosition);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.ErrorStatus);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.Class);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.PrimaryObjectId);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.nSecondaryObjectIds);
            // The secondary IDs are written as a dynamic array right after their count.
            c.SerializeControlData(FormatSpecifier.DynSimpleArray);
            c.SerializeUnmanaged(value.aSecondaryObjectIds);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.nPositions);
            // The coordinate arrays are written in X, Y, Z order, each under its own
            // DynSimpleArray tag; the Deserialize above reads them back in the same order.
            c.SerializeControlData(FormatSpecifier.DynSimpleArray);
            c.SerializeUnmanaged(value.aX);
            c.SerializeControlData(FormatSpecifier.DynSimpleArray);
            c.SerializeUnmanaged(value.aY);
            c.SerializeControlData(FormatSpecifier.DynSimpleArray);
            c.SerializeUnmanaged(value.aZ);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(in value.CustomPartPosition);
        }

        /// <summary>
        /// Reads a dotBasePointData_t: the ID, survey coordinates, geographic position, model
        /// location, angle to north, three integer flags, then five strings.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotBasePointData_t value)
        {
            c.DeserializeAny<int>(out int value2);
            if (value2 != ApiVersion)
            {
                throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
            }

            c.DeserializeAny<int>(out value.Id);
            c.DeserializeAny<double>(out value.NorthSouth);
            c.DeserializeAny<double>(out value.EastWest);
            c.DeserializeAny<double>(out value.Elevation);
            c.DeserializeAny<double>(out value.Latitude);
            c.DeserializeAny<double>(out value.Longitude);
            c.DeserializeAny<double>(out value.LocationInModelX);
            c.DeserializeAny<double>(out value.LocationInModelY);
            c.DeserializeAny<double>(out value.LocationInModelZ);
            c.DeserializeAny<double>(out value.AngleToNorth);
            // The three flags are read as int, so they carry whole numbers rather than bool values
            // on the stream.
            c.DeserializeAny<int>(out value.IsProjectBasePoint);
            c.DeserializeAny<int>(out value.IsCurrentBasePoint);
            c.DeserializeAny<int>(out value.IsLocked);
            // Each of the five trailing strings has its own String tag check, read in the order
            // Guid, InitialGuid, Name, Description, CoordinateSystem.
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aGuid);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aInitialGuid);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aName);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aDescription);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aCoordinateSystem);
        }
    }
}
