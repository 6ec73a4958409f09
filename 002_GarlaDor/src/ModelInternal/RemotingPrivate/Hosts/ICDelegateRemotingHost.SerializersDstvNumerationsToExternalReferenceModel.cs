/*
 * Converts several model structs to and from an IRemoteConnection stream for the remoting host.
 * Each struct has one Serialize overload, and every type here except dotDstvNumerations also has a
 * matching Deserialize. Every Serialize first writes a VersionControlData marker and ApiVersion.
 * Every Deserialize first reads an int and throws InvalidOperationException unless it equals
 * ApiVersion, so both ends must agree on that constant. Fields then follow in a fixed order, each
 * behind a FormatSpecifier marker. Readers check the marker explicitly only before strings and
 * nested structs, and nested structs recurse into other overloads of this partial class, each
 * carrying its own version header.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.Model.UI;
using GarlaDor.ModelInternal;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{

		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Writes the version header and then DstvNumerationLines. That field goes through
			/// SerializeObject under an ObjectControlData marker, not the SerializeUnmanaged path
			/// used for scalar fields in the other overloads.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotDstvNumerations value)
			{
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.ObjectControlData);
				c.SerializeObject(value.DstvNumerationLines);
			}

			/// <summary>
			/// Reads fields in exactly the order the dotEdgeChamfer_t Serialize writes them: the
			/// version, the nested Boolean struct, seven scalar fields, then aName. Reordering
			/// either method alone would make every later field read the wrong data.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotEdgeChamfer_t value)
			{
				// The version int is read with DeserializeAny; no DeserializeSpecialExpected call
				// precedes it, unlike the strings and nested structs below.
				c.DeserializeAny<int>(out int actual);
				// Example: if the stream carries 3 while ApiVersion is 4, this throws with
				// "Invalid version (Actual: 3, Expected: 4." and no field of value is read.
				if (actual != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {actual}, Expected: {ApiVersion}.");
				}
				// Checks the UnmanagedType marker that Serialize writes just before the nested
				// Boolean struct, so a stream with a different layout fails here rather than being
				// read as the struct.
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.UnmanagedType);
				// Overload resolution on the type of value.Boolean picks another Deserialize of
				// this class, which performs its own version check before reading the nested
				// fields.
				Deserialize(c, out value.Boolean);
				c.DeserializeAny(out value.Chamfer);
				c.DeserializeAny(out value.FirstEnd);
				c.DeserializeAny(out value.SecondEnd);
				c.DeserializeAny(out value.FirstChamferEndType);
				c.DeserializeAny(out value.FirstBevelDimension);
				c.DeserializeAny(out value.SecondChamferEndType);
				c.DeserializeAny(out value.SecondBevelDimension);
				// Strings are the one field kind whose StringControlData marker is verified before
				// the read.
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.StringControlData);
				c.DeserializeString(out value.aName);
			}

			/// <summary>
			/// Writes a version header, the nested Boolean struct behind UnmanagedType, seven
			/// scalar fields each behind VersionControlData, and finally aName behind
			/// StringControlData; the dotEdgeChamfer_t Deserialize consumes this sequence in the
			/// same order.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotEdgeChamfer_t value)
			{
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.UnmanagedType);
				// Recursing into the Serialize overload for the Boolean field's type emits a full
				// nested block, including its own version header, inside this struct's stream.
				Serialize(c, value.Boolean);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.Chamfer);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.FirstEnd);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.SecondEnd);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.FirstChamferEndType);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.FirstBevelDimension);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.SecondChamferEndType);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.SecondBevelDimension);
				c.SerializeControlData(FormatSpecifier.StringControlData);
				c.SerializeString(value.aName);
			}

			/// <summary>
			/// After the version check, all eight fields are read with DeserializeAny in the order
			/// nEdges, EdgeType, start X/Y/Z, end X/Y/Z, with no marker checks because none of them
			/// is a string or nested struct.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotEdges_t value)
			{
				c.DeserializeAny<int>(out int actual);
				if (actual != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {actual}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.nEdges);
				c.DeserializeAny(out value.EdgeType);
				c.DeserializeAny(out value.StartX);
				c.DeserializeAny(out value.StartY);
				c.DeserializeAny(out value.StartZ);
				c.DeserializeAny(out value.EndX);
				c.DeserializeAny(out value.EndY);
				c.DeserializeAny(out value.EndZ);
			}

			/// <summary>
			/// nEdges is written behind VersionControlData, while EdgeType and the six coordinates
			/// are written behind ManagedType, all through SerializeUnmanaged; the reader takes
			/// each with DeserializeAny without checking which marker came first.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotEdges_t value)
			{
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.nEdges);
				c.SerializeControlData(FormatSpecifier.ManagedType);
				c.SerializeUnmanaged(value.EdgeType);
				c.SerializeControlData(FormatSpecifier.ManagedType);
				c.SerializeUnmanaged(value.StartX);
				c.SerializeControlData(FormatSpecifier.ManagedType);
				c.SerializeUnmanaged(value.StartY);
				c.SerializeControlData(FormatSpecifier.ManagedType);
				c.SerializeUnmanaged(value.StartZ);
				c.SerializeControlData(FormatSpecifier.ManagedType);
				c.SerializeUnmanaged(value.EndX);
				c.SerializeControlData(FormatSpecifier.ManagedType);
				c.SerializeUnmanaged(value.EndY);
				c.SerializeControlData(FormatSpecifier.ManagedType);
				c.SerializeUnmanaged(value.EndZ);
			}

			/// <summary>
			/// Reads scalar paging and filter fields, the object and type arrays, the nested
			/// AdditionalId, the aFilterName string, the min/max points and ViewId, the
			/// ModificationStamp string, and the two trailing flags. This matches the write order
			/// of the dotEnumerator_t Serialize.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotEnumerator_t value)
			{
				c.DeserializeAny<int>(out int actual);
				if (actual != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {actual}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.MoreObjectsLeft);
				c.DeserializeAny(out value.nObjects);
				c.DeserializeAny(out value.Filter);
				c.DeserializeAny(out value.SubFilter);
				c.DeserializeAny(out value.nObjectToStart);
				c.DeserializeAny(out value.aObjects);
				c.DeserializeAny(out value.aObjectTypes);
				// The UnmanagedType marker guards the nested AdditionalId block, which the
				// recursive Deserialize call then reads starting from its own version.
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.UnmanagedType);
				Deserialize(c, out value.AdditionalId);
				// Two string fields sit at different depths of the sequence: aFilterName after
				// AdditionalId, and ModificationStamp after ViewId. Each needs its own
				// StringControlData check.
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.StringControlData);
				c.DeserializeString(out value.aFilterName);
				c.DeserializeAny(out value.MinPoint);
				c.DeserializeAny(out value.MaxPoint);
				c.DeserializeAny(out value.ViewId);
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.StringControlData);
				c.DeserializeString(out value.ModificationStamp);
				c.DeserializeAny(out value.ClientId);
				c.DeserializeAny(out value.ReturnAlsoIfObjectIsCreatedAndDeletedAfterEvent);
			}

			/// <summary>
			/// Uses four marker kinds: VersionControlData for scalars, ObjectControlData for
			/// aObjects written through SerializeObject, ManagedType for aObjectTypes,
			/// UnmanagedType for the nested AdditionalId, plus StringControlData before the two
			/// strings.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotEnumerator_t value)
			{
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.MoreObjectsLeft);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.nObjects);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.Filter);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.SubFilter);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.nObjectToStart);
				c.SerializeControlData(FormatSpecifier.ObjectControlData);
				c.SerializeObject(value.aObjects);
				c.SerializeControlData(FormatSpecifier.ManagedType);
				c.SerializeUnmanaged(value.aObjectTypes);
				c.SerializeControlData(FormatSpecifier.UnmanagedType);
				// Emits the nested AdditionalId through the overload for its type, producing the
				// versioned block that Deserialize reads after checking UnmanagedType.
				Serialize(c, value.AdditionalId);
				c.SerializeControlData(FormatSpecifier.StringControlData);
				c.SerializeString(value.aFilterName);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.MinPoint);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.MaxPoint);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.ViewId);
				c.SerializeControlData(FormatSpecifier.StringControlData);
				c.SerializeString(value.ModificationStamp);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.ClientId);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.ReturnAlsoIfObjectIsCreatedAndDeletedAfterEvent);
			}

			/// <summary>
			/// Twelve scalar selection fields, from assemblies through onlyProperties, come first,
			/// then the two strings selectionInfoFile and aExportLayersAs, each behind a checked
			/// StringControlData marker.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotExportSelectionInfo_t value)
			{
				c.DeserializeAny<int>(out int actual);
				if (actual != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {actual}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.assemblies);
				c.DeserializeAny(out value.allAssemblyParts);
				c.DeserializeAny(out value.parts);
				c.DeserializeAny(out value.rebars);
				c.DeserializeAny(out value.bolts);
				c.DeserializeAny(out value.welds);
				c.DeserializeAny(out value.surfaces);
				c.DeserializeAny(out value.surfaceTreatments);
				c.DeserializeAny(out value.grids);
				c.DeserializeAny(out value.spatialHierarchy);
				c.DeserializeAny(out value.pours);
				c.DeserializeAny(out value.onlyProperties);
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.StringControlData);
				c.DeserializeString(out value.selectionInfoFile);
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.StringControlData);
				c.DeserializeString(out value.aExportLayersAs);
			}

			/// <summary>
			/// Each of the twelve scalars is written behind VersionControlData and the two strings
			/// behind StringControlData. The strings therefore stay at the end, where Deserialize
			/// expects them.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotExportSelectionInfo_t value)
			{
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.assemblies);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.allAssemblyParts);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.parts);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.rebars);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.bolts);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.welds);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.surfaces);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.surfaceTreatments);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.grids);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.spatialHierarchy);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.pours);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.onlyProperties);
				c.SerializeControlData(FormatSpecifier.StringControlData);
				c.SerializeString(value.selectionInfoFile);
				c.SerializeControlData(FormatSpecifier.StringControlData);
				c.SerializeString(value.aExportLayersAs);
			}

			/// <summary>
			/// Order: Operation, the aGUID and aSchema strings, the nested ModelObjectId, then
			/// Color, ViewId and Success. The nested block sits between the strings and the
			/// trailing scalars.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotExternalDrawOperation_t value)
			{
				c.DeserializeAny<int>(out int actual);
				if (actual != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {actual}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.Operation);
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.StringControlData);
				c.DeserializeString(out value.aGUID);
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.StringControlData);
				c.DeserializeString(out value.aSchema);
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.UnmanagedType);
				// Recurses into the Deserialize overload for ModelObjectId's type after the
				// UnmanagedType marker check; a version mismatch inside the nested block throws
				// from that call.
				Deserialize(c, out value.ModelObjectId);
				c.DeserializeAny(out value.Color);
				c.DeserializeAny(out value.ViewId);
				c.DeserializeAny(out value.Success);
			}

			/// <summary>
			/// Writes the same sequence the dotExternalDrawOperation_t Deserialize reads: one
			/// scalar, two marked strings, a nested block behind UnmanagedType, then three scalars
			/// behind VersionControlData.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotExternalDrawOperation_t value)
			{
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.Operation);
				c.SerializeControlData(FormatSpecifier.StringControlData);
				c.SerializeString(value.aGUID);
				c.SerializeControlData(FormatSpecifier.StringControlData);
				c.SerializeString(value.aSchema);
				c.SerializeControlData(FormatSpecifier.UnmanagedType);
				// The nested ModelObjectId is written by another Serialize overload chosen by its
				// type, which adds its own version header.
				Serialize(c, value.ModelObjectId);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.Color);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.ViewId);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.Success);
			}

			/// <summary>
			/// Reads two strings (aFileAndPath, aBasePointGuid), then Origin X/Y/Z and the two axis
			/// triples, Scale and ClientID as scalars. After that come aTcModelId and
			/// aTcModelVersionId, then IsVisible, then aTcModelName.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotExternalReferenceModel_t value)
			{
				c.DeserializeAny<int>(out int actual);
				if (actual != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {actual}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.StringControlData);
				c.DeserializeString(out value.aFileAndPath);
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.StringControlData);
				c.DeserializeString(out value.aBasePointGuid);
				c.DeserializeAny(out value.OriginX);
				c.DeserializeAny(out value.OriginY);
				c.DeserializeAny(out value.OriginZ);
				c.DeserializeAny(out value.AxisXX);
				c.DeserializeAny(out value.AxisXY);
				c.DeserializeAny(out value.AxisXZ);
				c.DeserializeAny(out value.AxisYX);
				c.DeserializeAny(out value.AxisYY);
				c.DeserializeAny(out value.AxisYZ);
				c.DeserializeAny(out value.Scale);
				c.DeserializeAny(out value.ClientID);
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.StringControlData);
				c.DeserializeString(out value.aTcModelId);
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.StringControlData);
				c.DeserializeString(out value.aTcModelVersionId);
				// IsVisible sits between the string groups, so the reader switches from checked
				// string reads to DeserializeAny and back at exactly this point in the sequence.
				c.DeserializeAny(out value.IsVisible);
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.StringControlData);
				c.DeserializeString(out value.aTcModelName);
			}

			/// <summary>
			/// Every non-string field, from OriginX to IsVisible, is written behind
			/// VersionControlData, and the five strings behind StringControlData, in the order the
			/// dotExternalReferenceModel_t Deserialize expects.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotExternalReferenceModel_t value)
			{
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.StringControlData);
				c.SerializeString(value.aFileAndPath);
				c.SerializeControlData(FormatSpecifier.StringControlData);
				c.SerializeString(value.aBasePointGuid);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.OriginX);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.OriginY);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.OriginZ);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.AxisXX);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.AxisXY);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.AxisXZ);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.AxisYX);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.AxisYY);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.AxisYZ);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.Scale);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.ClientID);
				c.SerializeControlData(FormatSpecifier.StringControlData);
				c.SerializeString(value.aTcModelId);
				c.SerializeControlData(FormatSpecifier.StringControlData);
				c.SerializeString(value.aTcModelVersionId);
				c.SerializeControlData(FormatSpecifier.VersionControlData);
				c.SerializeUnmanaged(value.IsVisible);
				c.SerializeControlData(FormatSpecifier.StringControlData);
				c.SerializeString(value.aTcModelName);
			}
		}
	}
}
