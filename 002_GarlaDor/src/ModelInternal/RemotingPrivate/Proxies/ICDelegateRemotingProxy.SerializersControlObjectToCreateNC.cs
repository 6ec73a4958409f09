/*
 * Converts five export and control structures to and from a remote connection's stream, each
 * through a matched Serialize/Deserialize pair in a static serializer nested in the proxy. Every
 * record opens with ApiVersion, which the reader checks first and rejects with
 * InvalidOperationException on a mismatch. The writer puts a FormatSpecifier marker before each
 * field. The reader checks string and struct markers with DeserializeSpecialExpected and reads
 * unmanaged values with DeserializeAny. Nested structures go through the overload that matches the
 * field's type, so the two methods of each pair must list the same fields in the same order.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using GarlaDor;
using GarlaDor.Datatype;
using GarlaDor.Model.UI;
using GarlaDor.ModelInternal.RemotingPrivate;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies;

internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
{
	private static partial class SimpleStructSerializer
	{
		/// <summary>
		/// Reads a control object in the order its Serialize overload writes it: version, nested
		/// model object, then plane, color, magnetic flag, extension, name and line type.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotControlObject_t value)
		{
			// The version is the first value of every record, so it is read before any marker
			// check; a peer on another ApiVersion fails here rather than partway through the
			// fields.
			c.DeserializeAny<int>(out int value2);
			// Example: if the stream holds 3 and ApiVersion is 4, the exception text reads
			// "Invalid version (Actual: 3, Expected: 4." and no field of value is read.
			if (value2 != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
			}
			// Matches the FormatStruct marker that Serialize writes just before the nested model
			// object, so a misaligned stream is caught before the nested read starts.
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatStruct);
			// Recurses into the overload chosen by ModelObject's type; that overload consumes all
			// of the nested object's data before Plane is read.
			Deserialize(c, out value.ModelObject);
			// Plane is read as one unmanaged value rather than field by field, matching the single
			// SerializeUnmanaged call on the write side.
			c.DeserializeAny<dotPlane_t>(out value.Plane);
			c.DeserializeAny<int>(out value.Color);
			c.DeserializeAny<int>(out value.IsMagnetic);
			c.DeserializeAny<double>(out value.Extension);
			// Strings carry their own FormatString marker, and the reader checks it before each
			// string field in every Deserialize here.
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.aName);
			c.DeserializeAny<int>(out value.LineType);
		}

		/// <summary>
		/// Writes the control object as pairs of a marker followed by a value, and the order must
		/// stay identical to the Deserialize above or every later field is read into the wrong
		/// slot.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotControlObject_t value)
		{
			// The version is sent with a FormatUnmanaged marker like any other int; the matching
			// Deserialize reads it with DeserializeAny and has no separate marker check.
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(ApiVersion);
			c.SerializeControlData(FormatSpecifier.FormatStruct);
			// The FormatStruct marker written just above announces the nested value, and this call
			// chooses the overload by ModelObject's type to write its contents.
			Serialize(c, in value.ModelObject);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.Plane);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.Color);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.IsMagnetic);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.Extension);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.aName);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.LineType);
		}

		/// <summary>
		/// Reads the DGN export record. Its field order is the same as the DWG record's below, but
		/// each type keeps its own pair so the two can change apart.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotCreateDgnFromModel_t value)
		{
			c.DeserializeAny<int>(out int value2);
			if (value2 != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
			}
			// OnlySelected and the other int flags and counts are read as plain ints, with no
			// conversion to bool.
			c.DeserializeAny<int>(out value.OnlySelected);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.aFileName);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.aFolder);
			c.DeserializeAny<int>(out value.BasePoint);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.BasePointGuid);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.ObjectColoring);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.ExportLayersAs);
			// ClientID is read as one unmanaged block of its own struct type, unlike ModelObject
			// and PartId, which go through struct overloads.
			c.DeserializeAny<dotClientId_t>(out value.ClientID);
			c.DeserializeAny<int>(out value.Result);
			c.DeserializeAny<int>(out value.ExportObjectsPassed);
			c.DeserializeAny<int>(out value.ExportObjectsFailed);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.UserName);
		}

		/// <summary>
		/// Writes the DGN export record. Every field is sent, including Result and the passed and
		/// failed export counts, and none is skipped based on its value.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotCreateDgnFromModel_t value)
		{
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(ApiVersion);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.OnlySelected);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.aFileName);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.aFolder);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.BasePoint);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.BasePointGuid);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.ObjectColoring);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.ExportLayersAs);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			// ClientID goes out as one unmanaged value with a single FormatUnmanaged marker, which
			// matches the DeserializeAny read on the other side.
			c.SerializeUnmanaged(value.ClientID);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.Result);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.ExportObjectsPassed);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.ExportObjectsFailed);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.UserName);
		}

		/// <summary>
		/// Reads the DWG export record with the same field order and checks as the DGN reader; a
		/// change here must be mirrored in the Serialize overload for this type.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotCreateDwgFromModel_t value)
		{
			c.DeserializeAny<int>(out int value2);
			if (value2 != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
			}
			c.DeserializeAny<int>(out value.OnlySelected);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.aFileName);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.aFolder);
			c.DeserializeAny<int>(out value.BasePoint);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.BasePointGuid);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.ObjectColoring);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.ExportLayersAs);
			c.DeserializeAny<dotClientId_t>(out value.ClientID);
			c.DeserializeAny<int>(out value.Result);
			c.DeserializeAny<int>(out value.ExportObjectsPassed);
			c.DeserializeAny<int>(out value.ExportObjectsFailed);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.UserName);
		}

		/// <summary>
		/// Writes the DWG export record, ending with UserName as the last string, which matches the
		/// final read in its Deserialize.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotCreateDwgFromModel_t value)
		{
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(ApiVersion);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.OnlySelected);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.aFileName);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.aFolder);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.BasePoint);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.BasePointGuid);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.ObjectColoring);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.ExportLayersAs);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.ClientID);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.Result);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.ExportObjectsPassed);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.ExportObjectsFailed);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.UserName);
		}

		/// <summary>
		/// Reads the IFC export record, the longest layout here. Its wire order comes from this
		/// method and its Serialize partner, so BasePointGuid sits after the rebar flag and not
		/// next to BasePoint as it does in the DGN and DWG records.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotCreateIFCFromModel_t value)
		{
			c.DeserializeAny<int>(out int value2);
			if (value2 != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
			}
			c.DeserializeAny<int>(out value.OnlySelected);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.aModelName);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.aFileFullName);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.aFilterName);
			// ViewType through BasePoint are four unmanaged ints in a row, so no marker check
			// separates them on the read side.
			c.DeserializeAny<int>(out value.ViewType);
			c.DeserializeAny<int>(out value.UseTimer);
			c.DeserializeAny<int>(out value.CreateReport);
			c.DeserializeAny<int>(out value.BasePoint);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.ExportLayersAs);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.ObjectColoring);
			// The run of enable flags from here to IsSpacesEnabled is broken only by
			// BasePointGuid; inserting a flag means adding it at the same position in both
			// methods.
			c.DeserializeAny<int>(out value.IsFlatBeamsAsPlates);
			c.DeserializeAny<int>(out value.IsLocationFromOrganizer);
			c.DeserializeAny<int>(out value.IsLocationFromBuildingHierarchy);
			c.DeserializeAny<int>(out value.IsPoursEnabled);
			c.DeserializeAny<int>(out value.ExportRebarSetGroupAsIndividualBars);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			// This marker check is the only one among the many int flags, and it fails if the
			// writer's order of flags and strings ever drifts from this one.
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
			c.DeserializeAny<int>(out value.Result);
		}

		/// <summary>
		/// Writes the IFC export record. Each of its many flags gets its own FormatUnmanaged
		/// marker, and that is most of the record's size on the stream.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotCreateIFCFromModel_t value)
		{
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(ApiVersion);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.OnlySelected);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.aModelName);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.aFileFullName);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.aFilterName);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.ViewType);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.UseTimer);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.CreateReport);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.BasePoint);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.ExportLayersAs);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.ObjectColoring);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.IsFlatBeamsAsPlates);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.IsLocationFromOrganizer);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.IsLocationFromBuildingHierarchy);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.IsPoursEnabled);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.ExportRebarSetGroupAsIndividualBars);
			// This is the same position as the BasePointGuid read in the IFC Deserialize, between
			// the rebar flag and IsAssembliesEnabled.
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.BasePointGuid);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.IsAssembliesEnabled);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.IsBoltsEnabled);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.IsWeldsEnabled);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.IsGridsEnabled);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.IsRebarsEnabled);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.IsSurfaceTreatmentsAndSurfacesEnabled);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.UseIfcMapConversion);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.IsSpacesEnabled);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.ClientID);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.Result);
		}

		/// <summary>
		/// Reads the NC export record. It is the only export record with a nested struct, PartId,
		/// near its end, followed by one more int.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotCreateNCFromModel_t value)
		{
			c.DeserializeAny<int>(out int value2);
			if (value2 != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
			}
			c.DeserializeAny<int>(out value.OnlySelected);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.aNCFileSettingsName);
			c.DeserializeAny<int>(out value.CreatePopMarks);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.aPopMarkSettingsName);
			c.DeserializeAny<int>(out value.CreateContourMarking);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.aContourMarkingSettingsName);
			// ExportType is an int between two settings-name strings, so both neighbouring reads
			// check a FormatString marker and this one does not.
			c.DeserializeAny<int>(out value.ExportType);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.aFileName);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.aDestinationFolderName);
			c.DeserializeAny<int>(out value.Result);
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatString);
			c.DeserializeString(out value.FileOutput);
			// FormatStruct comes before PartId, and the overload for PartId's type must consume
			// the whole nested value before SkipCreateFile is read.
			c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.FormatStruct);
			Deserialize(c, out value.PartId);
			c.DeserializeAny<int>(out value.SkipCreateFile);
		}

		/// <summary>
		/// Writes the NC export record in the same order its Deserialize reads it.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotCreateNCFromModel_t value)
		{
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(ApiVersion);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.OnlySelected);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.aNCFileSettingsName);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.CreatePopMarks);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.aPopMarkSettingsName);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.CreateContourMarking);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.aContourMarkingSettingsName);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.ExportType);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.aFileName);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.aDestinationFolderName);
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.Result);
			c.SerializeControlData(FormatSpecifier.FormatString);
			c.SerializeString(value.FileOutput);
			// The struct marker and the recursive call together write PartId; the overload reached
			// depends only on the field's type.
			c.SerializeControlData(FormatSpecifier.FormatStruct);
			Serialize(c, in value.PartId);
			// SkipCreateFile is the last value of the record, so any field added after it must
			// also be read after the PartId read in Deserialize.
			c.SerializeControlData(FormatSpecifier.FormatUnmanaged);
			c.SerializeUnmanaged(value.SkipCreateFile);
		}
	}
}
