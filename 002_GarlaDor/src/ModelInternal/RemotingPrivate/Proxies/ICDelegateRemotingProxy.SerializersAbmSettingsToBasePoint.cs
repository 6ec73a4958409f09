/*
 * Converts a set of plain structs to and from an IRemoteConnection stream so they can cross the
 * remoting boundary used by the ICDelegate proxy. Each Serialize overload writes ApiVersion first,
 * then every field in a fixed order, each preceded by a FormatSpecifier control tag. The matching
 * Deserialize overload reads the version, throws if it differs from its own ApiVersion, and then
 * reads the fields back in the same order. Strings and nested structs carry a tag that the reader
 * checks with DeserializeSpecialExpected, while scalars and arrays are read back with
 * DeserializeAny. Nested structs go through the overload for the field's type, so each nested
 * value carries its own version header.
 */
using System;
using System.Runtime.CompilerServices;
using GarlaDor;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
	internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
	{
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Version stamp written at the head of every struct this class serializes and compared
			/// on every read here; both ends of a connection must hold the same value, or each
			/// Deserialize call throws before reading any field.
			/// </summary>
			private static readonly int ApiVersion;

			/// <summary>
			/// Reads the fields in exactly the order Serialize writes them for this type;
			/// reordering one side without the other shifts every later read onto the wrong field.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGetAdvancedOption_t value)
			{
				c.DeserializeAny(out int num);
				// A mismatch, for example Actual 5 against Expected 6, throws before any field is
				// read, so the rest of the stream for this value is left unconsumed.
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				// The writer tags each string with ConstantLengthString; this call checks that the
				// tag comes next, and only then does DeserializeString read the text.
				c.DeserializeSpecialExpected(FormatSpecifier.ConstantLengthString);
				c.DeserializeString(out value.aName);
				c.DeserializeAny(out value.Type);
				c.DeserializeAny(out value.ValueBool);
				c.DeserializeAny(out value.ValueInt);
				c.DeserializeSpecialExpected(FormatSpecifier.ConstantLengthString);
				c.DeserializeString(out value.aValueString);
				c.DeserializeAny(out value.ValueDouble);
				c.DeserializeAny(out value.ValueStringIteration);
			}

			/// <summary>
			/// Mirror of the reader above: each value goes out after its control tag,
			/// FixedLengthBuildinType for scalar fields and ConstantLengthString for strings.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGetAdvancedOption_t value)
			{
				// The version goes out as the first field, tagged like any other scalar, and is
				// what the reader's first DeserializeAny consumes.
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.ConstantLengthString);
				c.SerializeString(value.aName);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.Type);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.ValueBool);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.ValueInt);
				c.SerializeControlData(FormatSpecifier.ConstantLengthString);
				c.SerializeString(value.aValueString);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.ValueDouble);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.ValueStringIteration);
			}

			public static void Deserialize(IRemoteConnection c, out dotIdentifier_t value)
			{
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				// ID and ID2 come before the GUID string, the same order the writer below uses.
				c.DeserializeAny(out value.ID);
				c.DeserializeAny(out value.ID2);
				c.DeserializeSpecialExpected(FormatSpecifier.ConstantLengthString);
				c.DeserializeString(out value.aGUID);
			}

			public static void Serialize(IRemoteConnection c, in dotIdentifier_t value)
			{
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.ID);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.ID2);
				c.SerializeControlData(FormatSpecifier.ConstantLengthString);
				c.SerializeString(value.aGUID);
			}

			public static void Deserialize(IRemoteConnection c, out dotMatrix_t value)
			{
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				// The writer sends the matrix as a FixedContinuousList, and it is read back here
				// through DeserializeAny into the field's type.
				c.DeserializeAny(out value.aMatrix);
			}

			public static void Serialize(IRemoteConnection c, in dotMatrix_t value)
			{
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in ApiVersion);
				// Arrays are tagged FixedContinuousList and passed without in, unlike the scalar
				// fields.
				c.SerializeControlData(FormatSpecifier.FixedContinuousList);
				c.SerializeUnmanaged(value.aMatrix);
			}

			public static void Deserialize(IRemoteConnection c, out dotAbmSettings_t value)
			{
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.ConstantLengthString);
				c.DeserializeString(out value.MarkPrefix);
				c.DeserializeAny(out value.BeamNumberingTolerance);
				c.DeserializeAny(out value.BeamExtendingTolerance);
				c.DeserializeAny(out value.BeamShorteningTolerance);
				c.DeserializeAny(out value.PlateNumberingTolerance);
				c.DeserializeAny(out value.PlateExtendingTolerance);
				c.DeserializeAny(out value.PlateShorteningTolerance);
				c.DeserializeAny(out value.UseFabricatorSettings);
			}

			/// <summary>
			/// Six tolerance values sit between the prefix string and the UseFabricatorSettings
			/// flag, in the order beam numbering, extending and shortening, then the same three for
			/// plates.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotAbmSettings_t value)
			{
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.ConstantLengthString);
				c.SerializeString(value.MarkPrefix);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.BeamNumberingTolerance);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.BeamExtendingTolerance);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.BeamShorteningTolerance);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.PlateNumberingTolerance);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.PlateExtendingTolerance);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.PlateShorteningTolerance);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.UseFabricatorSettings);
			}

			public static void Deserialize(IRemoteConnection c, out dotAreaPolygons_t value)
			{
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				// The list arrives before its count nIdList because the writer sends aIdList
				// first; the count is then read as a separate scalar, followed by nAreas and
				// ClientID.
				c.DeserializeAny(out value.aIdList);
				c.DeserializeAny(out value.nIdList);
				c.DeserializeAny(out value.nAreas);
				c.DeserializeAny(out value.ClientID);
			}

			public static void Serialize(IRemoteConnection c, in dotAreaPolygons_t value)
			{
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.FixedContinuousList);
				c.SerializeUnmanaged(value.aIdList);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.nIdList);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.nAreas);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.ClientID);
			}

			public static void Deserialize(IRemoteConnection c, out dotAssembly_t value)
			{
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				// Nested structs are tagged OptionallyNull; the expected tag is checked here, and
				// then the overload for ModelObject's type reads the value, including its own
				// version header.
				c.DeserializeSpecialExpected(FormatSpecifier.OptionallyNull);
				Deserialize(c, out value.ModelObject);
				c.DeserializeSpecialExpected(FormatSpecifier.OptionallyNull);
				Deserialize(c, out value.AssemblableId);
				c.DeserializeSpecialExpected(FormatSpecifier.OptionallyNull);
				Deserialize(c, out value.MainPart);
				// After the three nested values come four scalars, then a fourth nested value,
				// NumberingSeries, then the name string and ClientID.
				c.DeserializeAny(out value.Type);
				c.DeserializeAny(out value.nAssemblyOtherParts);
				c.DeserializeAny(out value.nAssemblySubAssemblies);
				c.DeserializeAny(out value.MainAssembly);
				c.DeserializeSpecialExpected(FormatSpecifier.OptionallyNull);
				Deserialize(c, out value.NumberingSeries);
				c.DeserializeSpecialExpected(FormatSpecifier.ConstantLengthString);
				c.DeserializeString(out value.aName);
				c.DeserializeAny(out value.ClientID);
			}

			public static void Serialize(IRemoteConnection c, in dotAssembly_t value)
			{
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in ApiVersion);
				// Each nested struct is written by the Serialize overload for its field type after
				// an OptionallyNull tag, so ApiVersion is repeated inside this record once per
				// nested value.
				c.SerializeControlData(FormatSpecifier.OptionallyNull);
				Serialize(c, in value.ModelObject);
				c.SerializeControlData(FormatSpecifier.OptionallyNull);
				Serialize(c, in value.AssemblableId);
				c.SerializeControlData(FormatSpecifier.OptionallyNull);
				Serialize(c, in value.MainPart);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.Type);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.nAssemblyOtherParts);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.nAssemblySubAssemblies);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.MainAssembly);
				c.SerializeControlData(FormatSpecifier.OptionallyNull);
				Serialize(c, in value.NumberingSeries);
				c.SerializeControlData(FormatSpecifier.ConstantLengthString);
				c.SerializeString(value.aName);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.ClientID);
			}

			/// <summary>
			/// The largest record here: one nested object, three strings, and a run of scalars and
			/// lists; every tag check must stay in step with the Serialize overload that follows.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotBaseComponent_t value)
			{
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.OptionallyNull);
				Deserialize(c, out value.ModelObject);
				c.DeserializeSpecialExpected(FormatSpecifier.ConstantLengthString);
				c.DeserializeString(out value.aName);
				c.DeserializeAny(out value.Number);
				c.DeserializeSpecialExpected(FormatSpecifier.ConstantLengthString);
				c.DeserializeString(out value.aAttributeFilename);
				c.DeserializeSpecialExpected(FormatSpecifier.ConstantLengthString);
				c.DeserializeString(out value.aConnectionCode);
				c.DeserializeAny(out value.UpVector);
				c.DeserializeAny(out value.AutoDirectionType);
				c.DeserializeAny(out value.PositionType);
				c.DeserializeAny(out value.DetailType);
				c.DeserializeAny(out value.AutoPosition);
				c.DeserializeAny(out value.ErrorStatus);
				c.DeserializeAny(out value.Class);
				c.DeserializeAny(out value.PrimaryObjectId);
				c.DeserializeAny(out value.nSecondaryObjectIds);
				// Secondary IDs follow their count nSecondaryObjectIds, and the three coordinate
				// arrays follow nPositions; each count travels as its own scalar ahead of its list
				// or lists.
				c.DeserializeAny(out value.aSecondaryObjectIds);
				c.DeserializeAny(out value.nPositions);
				c.DeserializeAny(out value.aX);
				c.DeserializeAny(out value.aY);
				c.DeserializeAny(out value.aZ);
				c.DeserializeAny(out value.CustomPartPosition);
			}

			public static void Serialize(IRemoteConnection c, in dotBaseComponent_t value)
			{
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.OptionallyNull);
				Serialize(c, in value.ModelObject);
				c.SerializeControlData(FormatSpecifier.ConstantLengthString);
				c.SerializeString(value.aName);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.Number);
				c.SerializeControlData(FormatSpecifier.ConstantLengthString);
				c.SerializeString(value.aAttributeFilename);
				c.SerializeControlData(FormatSpecifier.ConstantLengthString);
				c.SerializeString(value.aConnectionCode);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.UpVector);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.AutoDirectionType);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.PositionType);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.DetailType);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.AutoPosition);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.ErrorStatus);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.Class);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.PrimaryObjectId);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.nSecondaryObjectIds);
				// The count nSecondaryObjectIds was written as a separate scalar immediately
				// before this list.
				c.SerializeControlData(FormatSpecifier.FixedContinuousList);
				c.SerializeUnmanaged(value.aSecondaryObjectIds);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.nPositions);
				// aX, aY and aZ go out back to back after nPositions, in the same order the reader
				// assigns them.
				c.SerializeControlData(FormatSpecifier.FixedContinuousList);
				c.SerializeUnmanaged(value.aX);
				c.SerializeControlData(FormatSpecifier.FixedContinuousList);
				c.SerializeUnmanaged(value.aY);
				c.SerializeControlData(FormatSpecifier.FixedContinuousList);
				c.SerializeUnmanaged(value.aZ);
				c.SerializeControlData(FormatSpecifier.FixedLengthBuildinType);
				c.SerializeUnmanaged(in value.CustomPartPosition);
			}

			/// <summary>
			/// Reads thirteen scalar fields and then five strings; whatever writes this record must
			/// send them in this order, with a ConstantLengthString tag before each string.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotBasePointData_t value)
			{
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.Id);
				c.DeserializeAny(out value.NorthSouth);
				c.DeserializeAny(out value.EastWest);
				c.DeserializeAny(out value.Elevation);
				c.DeserializeAny(out value.Latitude);
				c.DeserializeAny(out value.Longitude);
				c.DeserializeAny(out value.LocationInModelX);
				c.DeserializeAny(out value.LocationInModelY);
				c.DeserializeAny(out value.LocationInModelZ);
				c.DeserializeAny(out value.AngleToNorth);
				c.DeserializeAny(out value.IsProjectBasePoint);
				c.DeserializeAny(out value.IsCurrentBasePoint);
				c.DeserializeAny(out value.IsLocked);
				// Each of the five strings needs its own tag check, since the writer's tag for the
				// next string would otherwise be left unconsumed ahead of DeserializeString.
				c.DeserializeSpecialExpected(FormatSpecifier.ConstantLengthString);
				c.DeserializeString(out value.aGuid);
				c.DeserializeSpecialExpected(FormatSpecifier.ConstantLengthString);
				c.DeserializeString(out value.aInitialGuid);
				c.DeserializeSpecialExpected(FormatSpecifier.ConstantLengthString);
				c.DeserializeString(out value.aName);
				c.DeserializeSpecialExpected(FormatSpecifier.ConstantLengthString);
				c.DeserializeString(out value.aDescription);
				c.DeserializeSpecialExpected(FormatSpecifier.ConstantLengthString);
				c.DeserializeString(out value.aCoordinateSystem);
			}
		}
	}
}
