/*
 * Converts load, load group, object manipulation, material, model operation, commit and model info
 * records to and from the remote connection's tagged stream. Each Serialize writes ApiVersion
 * first, then the record's fields one by one, each behind a format marker: Pointer before a
 * fixed-size value written raw, Structure before a nested record handled by another overload,
 * String before text. Each Deserialize reads the version as an int and throws
 * InvalidOperationException if it differs from ApiVersion, then reads the fields in the same
 * order. It expects the Structure or String marker before each nested record or string and reads
 * fixed-size values with DeserializeAny. The stream carries no field names, so moving or dropping
 * one field on either side shifts every later read.
 */
using System;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies;

internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
{
	private static partial class SimpleStructSerializer
	{
		/// <summary>
		/// Writes the load class attributes as the version, the nested Position record, then
		/// fourteen fixed-size values (P1 through InitialAxialElongation), each preceded by a
		/// Pointer marker.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotLoadClassAttributes_t value)
		{
			// The version header comes first so the reading side can reject an incompatible layout
			// before it interprets any field.
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData(FormatSpecifier.Structure);
			// Position goes through its own Serialize overload, which writes a second version
			// header inside this Structure marker.
			Serialize(c, value.Position);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.P1);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.P2);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.P3);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.P4);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Moment);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Torsion1);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Torsion2);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.DistanceA);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.DistanceB);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.LoadForm);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.TemperatureChangeForAxialElongation);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.TemperatureDifferentialTopToBottom);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.TemperatureDifferentialSideToSide);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.InitialAxialElongation);
		}

		/// <summary>
		/// Reads common load attributes in exactly the order the matching Serialize below writes
		/// them. For example, a stream stamped with version 3 read where ApiVersion is 4 throws
		/// "Actual: 3, Expected: 4" before any field is touched, so the caller never receives a
		/// partly filled value.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotLoadCommonAttributes_t value)
		{
			c.DeserializeAny<int>(out int version);
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			// A Structure marker is expected before each nested record, matching the marker
			// Serialize writes ahead of ModelObject, FatherId and LoadGroupId.
			c.DeserializeSpecialExpected(FormatSpecifier.Structure);
			Deserialize(c, out value.ModelObject);
			c.DeserializeSpecialExpected(FormatSpecifier.Structure);
			Deserialize(c, out value.FatherId);
			c.DeserializeAny<int>(out value.Spanning);
			// PrimaryAxisDirection is a dotPoint_t but is read as one raw block, because Serialize
			// writes it with SerializeUnmanaged behind a Pointer marker rather than as a nested
			// Structure.
			c.DeserializeAny<dotPoint_t>(out value.PrimaryAxisDirection);
			c.DeserializeAny<int>(out value.AutomaticPrimaryAxisWeight);
			c.DeserializeAny<double>(out value.Weight);
			c.DeserializeAny<double>(out value.LoadDispersionAngle);
			c.DeserializeAny<int>(out value.CreateFixedSupportConditionsAutomatically);
			c.DeserializeAny<int>(out value.LoadAttachment);
			c.DeserializeAny<int>(out value.PartNames);
			// aPartFilter is the only text field in this record and needs the String marker check
			// before DeserializeString.
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aPartFilter);
			c.DeserializeAny<double>(out value.BoundingBoxDx);
			c.DeserializeAny<double>(out value.BoundingBoxDy);
			c.DeserializeAny<double>(out value.BoundingBoxDz);
			c.DeserializeSpecialExpected(FormatSpecifier.Structure);
			// LoadGroupId is the last field, so this nested read finishes consuming the record
			// from the stream.
			Deserialize(c, out value.LoadGroupId);
		}

		/// <summary>
		/// Writes common load attributes for the Deserialize above; each marker kind here must
		/// match the check or DeserializeAny used at the same position there.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotLoadCommonAttributes_t value)
		{
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData(FormatSpecifier.Structure);
			Serialize(c, value.ModelObject);
			c.SerializeControlData(FormatSpecifier.Structure);
			Serialize(c, value.FatherId);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Spanning);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.PrimaryAxisDirection);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.AutomaticPrimaryAxisWeight);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Weight);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.LoadDispersionAngle);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.CreateFixedSupportConditionsAutomatically);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.LoadAttachment);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.PartNames);
			// A string is a reference, not an unmanaged value, so it gets the String marker and
			// SerializeString instead of a raw copy.
			c.SerializeControlData(FormatSpecifier.String);
			c.SerializeString(value.aPartFilter);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.BoundingBoxDx);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.BoundingBoxDy);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.BoundingBoxDz);
			c.SerializeControlData(FormatSpecifier.Structure);
			Serialize(c, value.LoadGroupId);
		}

		/// <summary>
		/// Reads a load group as the version, the nested ModelObject, GroupName, then five int
		/// fields ending with Color.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotLoadGroup_t value)
		{
			c.DeserializeAny<int>(out int version);
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			c.DeserializeSpecialExpected(FormatSpecifier.Structure);
			Deserialize(c, out value.ModelObject);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.GroupName);
			c.DeserializeAny<int>(out value.GroupType);
			c.DeserializeAny<int>(out value.Direction);
			c.DeserializeAny<int>(out value.Compatible);
			c.DeserializeAny<int>(out value.Incompatible);
			c.DeserializeAny<int>(out value.Color);
		}

		/// <summary>
		/// Writes a load group in the same order its Deserialize reads it: ModelObject, GroupName,
		/// then the five int fields behind Pointer markers.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotLoadGroup_t value)
		{
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData(FormatSpecifier.Structure);
			Serialize(c, value.ModelObject);
			c.SerializeControlData(FormatSpecifier.String);
			c.SerializeString(value.GroupName);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.GroupType);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Direction);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Compatible);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Incompatible);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Color);
		}

		/// <summary>
		/// Reads a manipulation request as three nested records (Identifier, Identifier2, Result),
		/// the int ManipulationType, six raw points, the nested Polygon, and finally ClientID.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotManipulateObject_t value)
		{
			c.DeserializeAny<int>(out int version);
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			c.DeserializeSpecialExpected(FormatSpecifier.Structure);
			Deserialize(c, out value.Identifier);
			c.DeserializeSpecialExpected(FormatSpecifier.Structure);
			Deserialize(c, out value.Identifier2);
			c.DeserializeSpecialExpected(FormatSpecifier.Structure);
			Deserialize(c, out value.Result);
			c.DeserializeAny<int>(out value.ManipulationType);
			// The six points are read as raw dotPoint_t blocks in the order Point1 to Point3, then
			// EndPoint1 to EndPoint3, the same sequence Serialize writes.
			c.DeserializeAny<dotPoint_t>(out value.Point1);
			c.DeserializeAny<dotPoint_t>(out value.Point2);
			c.DeserializeAny<dotPoint_t>(out value.Point3);
			c.DeserializeAny<dotPoint_t>(out value.EndPoint1);
			c.DeserializeAny<dotPoint_t>(out value.EndPoint2);
			c.DeserializeAny<dotPoint_t>(out value.EndPoint3);
			c.DeserializeSpecialExpected(FormatSpecifier.Structure);
			Deserialize(c, out value.Polygon);
			// ClientID is read as a raw dotClientId_t, matching the Pointer marker and
			// SerializeUnmanaged call that end the matching Serialize.
			c.DeserializeAny<dotClientId_t>(out value.ClientID);
		}

		/// <summary>
		/// Writes a manipulation request; Identifier, Identifier2, Result and Polygon recurse into
		/// their own overloads, so each carries its own version header within this one.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotManipulateObject_t value)
		{
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData(FormatSpecifier.Structure);
			Serialize(c, value.Identifier);
			c.SerializeControlData(FormatSpecifier.Structure);
			Serialize(c, value.Identifier2);
			c.SerializeControlData(FormatSpecifier.Structure);
			Serialize(c, value.Result);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.ManipulationType);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Point1);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Point2);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Point3);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.EndPoint1);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.EndPoint2);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.EndPoint3);
			c.SerializeControlData(FormatSpecifier.Structure);
			Serialize(c, value.Polygon);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.ClientID);
		}

		/// <summary>
		/// Reads a material, which holds only the version and the single aMaterialString text
		/// field.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotMaterial_t value)
		{
			c.DeserializeAny<int>(out int version);
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aMaterialString);
		}

		/// <summary>
		/// Writes a material as the version followed by its one string.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotMaterial_t value)
		{
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData(FormatSpecifier.String);
			c.SerializeString(value.aMaterialString);
		}

		/// <summary>
		/// Reads a model operation; Operation is read as a raw Model2OperationEnum of the same
		/// width SerializeUnmanaged wrote, followed by Flag, the path and name strings,
		/// PacketNumber and Success.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotModel2Operation_t value)
		{
			c.DeserializeAny<int>(out int version);
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			c.DeserializeAny<Operation.Model2OperationEnum>(out value.Operation);
			c.DeserializeAny<int>(out value.Flag);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aPath);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aName);
			c.DeserializeAny<int>(out value.PacketNumber);
			c.DeserializeAny<int>(out value.Success);
		}

		/// <summary>
		/// Writes a model operation; aPath and aName sit between the fixed-size fields, so their
		/// String markers fall in the middle of the sequence.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotModel2Operation_t value)
		{
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Operation);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Flag);
			c.SerializeControlData(FormatSpecifier.String);
			c.SerializeString(value.aPath);
			c.SerializeControlData(FormatSpecifier.String);
			c.SerializeString(value.aName);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.PacketNumber);
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in value.Success);
		}

		/// <summary>
		/// Reads a commit record, which holds only the version and the aMessage string.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotModelCommit_t value)
		{
			c.DeserializeAny<int>(out int version);
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aMessage);
		}

		/// <summary>
		/// Writes a commit record as the version followed by the message string.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotModelCommit_t value)
		{
			c.SerializeControlData(FormatSpecifier.Pointer);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData(FormatSpecifier.String);
			c.SerializeString(value.aMessage);
		}

		/// <summary>
		/// Reads model info as the version, four strings (path, name, server name and template name
		/// or path), then NorthDirection as a double, Mode as a raw dotModelInfoModeEnum, and ten
		/// int fields ending with IsModelSaved.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotModelInfo_t value)
		{
			c.DeserializeAny<int>(out int version);
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			// The four strings each need their own String marker check, since markers are consumed
			// one per field.
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aModelPath);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aModelName);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aServerName);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aModelTemplateNameOrPath);
			// After the strings, every remaining field is fixed-size and read with DeserializeAny,
			// so no further marker checks appear in this method.
			c.DeserializeAny<double>(out value.NorthDirection);
			c.DeserializeAny<dotModelInfoModeEnum>(out value.Mode);
			c.DeserializeAny<int>(out value.OpenAutoSaved);
			c.DeserializeAny<int>(out value.CurrentPhase);
			c.DeserializeAny<int>(out value.IsSharedModel);
			c.DeserializeAny<int>(out value.IsSingleUserModel);
			c.DeserializeAny<int>(out value.ModelDataBaseVersion);
			c.DeserializeAny<int>(out value.CurrentDataBaseVersion);
			c.DeserializeAny<int>(out value.ConvertBetweenSingleAndMultiuser);
			c.DeserializeAny<int>(out value.ConnectToServer);
			c.DeserializeAny<int>(out value.ExcludeFromSharing);
			c.DeserializeAny<int>(out value.IsModelSaved);
		}
	}
}
