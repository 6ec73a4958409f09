/*
 * Converts catalog record structs to and from an IRemoteConnection stream, with one Serialize
 * overload per struct type and a Deserialize overload for all but one of them. Every Serialize
 * first writes ApiVersion, then the fields in a fixed order, each after a FormatSpecifier marker
 * picked by the field's kind: BytesFollowing for fixed-size values, String for strings, Array for
 * unmanaged arrays, NoLength for objects sent through SerializeObject, and Struct for nested
 * records, which recurse into the overload for that field's type. Deserialize reads the version,
 * throws InvalidOperationException on a mismatch, then reads the fields in the same order, so both
 * sides must change together.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using GarlaDor.Catalogs;

namespace GarlaDor.CatalogInternal.RemotingPrivate.Proxies
{
	internal partial class ICDelegateRemotingProxy
		: RemotingProxy
		, ICDelegate
	{
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Writes a bolt-item enumerator: the version, three scalar header fields, the names as
			/// an object, the types and sizes as unmanaged arrays, and ClientId last.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotcatBoltItemEnumerator_t value)
			{
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				// The version goes first so that a reader can reject a mismatched peer before it
				// interprets any field, and every Serialize here begins with these same two calls.
				c.SerializeUnmanaged(in ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.MoreBoltItemsLeft);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.IndexToStart);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.nBoltItems);
				// NoLength marks a field sent through SerializeObject rather than as raw bytes.
				// The name list is written this way, while the numeric arrays below use Array with
				// SerializeUnmanaged.
				c.SerializeControlData(FormatSpecifier.NoLength);
				c.SerializeObject(in value.aBoltItemNames);
				// Array comes before each unmanaged array. These arrays are passed without in,
				// unlike the scalar fields.
				c.SerializeControlData(FormatSpecifier.Array);
				c.SerializeUnmanaged(value.aBoltItemTypes);
				c.SerializeControlData(FormatSpecifier.Array);
				c.SerializeUnmanaged(value.aBoltItemSizes);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// Reads a bolt-item export record in the order the Serialize below writes it: version,
			/// aStandard, Size, IncludeSingleItems, aFileName.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatBoltItemExport_t value)
			{
				// The version is read with DeserializeAny and no DeserializeSpecialExpected call
				// before it, unlike the strings and nested structs.
				c.DeserializeAny(out int _ApiVersion);
				// A mismatch throws before any field is read. For example, if the peer wrote 3 and
				// the local ApiVersion is 4, num is true and the method throws.
				bool num = _ApiVersion != ApiVersion;
				if (num)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {_ApiVersion}, Expected: {ApiVersion}.");
				}
				// The String marker written by SerializeControlData(String) on the sending side is
				// consumed explicitly before DeserializeString reads the text.
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aStandard);
				// Size and IncludeSingleItems are written with BytesFollowing and read back with
				// plain DeserializeAny.
				c.DeserializeAny(out value.Size);
				c.DeserializeAny(out value.IncludeSingleItems);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aFileName);
			}

			/// <summary>
			/// Mirror of the Deserialize above. Changing the order or the marker of any field here
			/// without the same change there breaks the pairing.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotcatBoltItemExport_t value)
			{
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aStandard);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.Size);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.IncludeSingleItems);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aFileName);
			}

			/// <summary>
			/// Reads a component-item enumerator. After the version check, every field, arrays and
			/// name lists included, is read with DeserializeAny, although the writer uses three
			/// different markers for them.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatComponentItemEnumerator_t value)
			{
				c.DeserializeAny(out int _ApiVersion);
				bool num = _ApiVersion != ApiVersion;
				if (num)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {_ApiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.MoreComponentItemsLeft);
				c.DeserializeAny(out value.IndexToStart);
				c.DeserializeAny(out value.nComponentItems);
				// The order must match the Serialize below exactly: three scalars, three unmanaged
				// arrays, four object fields, then ClientId.
				c.DeserializeAny(out value.aComponentItemNumbers);
				c.DeserializeAny(out value.aComponentItemTypes);
				c.DeserializeAny(out value.aComponentItemVersionNumbers);
				c.DeserializeAny(out value.aComponentItemNames);
				c.DeserializeAny(out value.aComponentItemUINames);
				c.DeserializeAny(out value.aComponentItemDescriptions);
				c.DeserializeAny(out value.aAttributeFileExtensions);
				c.DeserializeAny(out value.ClientId);
			}

			/// <summary>
			/// Writes the component-item enumerator. The numeric arrays go as Array plus
			/// SerializeUnmanaged, and the four text collections go as NoLength plus
			/// SerializeObject.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotcatComponentItemEnumerator_t value)
			{
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.MoreComponentItemsLeft);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.IndexToStart);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.nComponentItems);
				// The three arrays are written back to back, so their order here fixes the order
				// DeserializeAny reads them in.
				c.SerializeControlData(FormatSpecifier.Array);
				c.SerializeUnmanaged(value.aComponentItemNumbers);
				c.SerializeControlData(FormatSpecifier.Array);
				c.SerializeUnmanaged(value.aComponentItemTypes);
				c.SerializeControlData(FormatSpecifier.Array);
				c.SerializeUnmanaged(value.aComponentItemVersionNumbers);
				c.SerializeControlData(FormatSpecifier.NoLength);
				c.SerializeObject(in value.aComponentItemNames);
				c.SerializeControlData(FormatSpecifier.NoLength);
				c.SerializeObject(in value.aComponentItemUINames);
				c.SerializeControlData(FormatSpecifier.NoLength);
				c.SerializeObject(in value.aComponentItemDescriptions);
				c.SerializeControlData(FormatSpecifier.NoLength);
				c.SerializeObject(in value.aAttributeFileExtensions);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// A component name carries only the version and one string, aName.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatComponentName_t value)
			{
				c.DeserializeAny(out int _ApiVersion);
				bool num = _ApiVersion != ApiVersion;
				if (num)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {_ApiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aName);
			}

			public static void Serialize(IRemoteConnection c, in dotcatComponentName_t value)
			{
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aName);
			}

			/// <summary>
			/// Reads a cross-section record whose first field, Profile, is itself a struct.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatCrossSection_t value)
			{
				c.DeserializeAny(out int _ApiVersion);
				bool num = _ApiVersion != ApiVersion;
				if (num)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {_ApiVersion}, Expected: {ApiVersion}.");
				}
				// The Struct marker is consumed here, and the nested record is then read by the
				// overload picked by Profile's type. The overloads shown here each start with
				// their own version check.
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.Profile);
				c.DeserializeAny(out value.Index);
				c.DeserializeAny(out value.MaxContours);
				c.DeserializeAny(out value.Location);
				c.DeserializeAny(out value.Length);
				c.DeserializeAny(out value.NumberOfPoints);
				// aCrossSectionPoints is written as an unmanaged array but read with
				// DeserializeAny, like the scalars around it.
				c.DeserializeAny(out value.aCrossSectionPoints);
				c.DeserializeAny(out value.HighAccuracy);
			}

			/// <summary>
			/// Writes the cross-section in the order read above: version, Profile under a Struct
			/// marker through a recursive call, five fixed-size values, the point array, then
			/// HighAccuracy.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotcatCrossSection_t value)
			{
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				// The Struct marker has to come before the recursive call, because the reader
				// expects it before it descends into Profile.
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, in value.Profile);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.Index);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.MaxContours);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.Location);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.Length);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.NumberOfPoints);
				c.SerializeControlData(FormatSpecifier.Array);
				c.SerializeUnmanaged(value.aCrossSectionPoints);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.HighAccuracy);
			}

			/// <summary>
			/// File-path record with two strings. ProfilesFilePath comes before DimensionsFilePath
			/// on both sides.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatFabricatorDataFilePaths_t value)
			{
				c.DeserializeAny(out int _ApiVersion);
				bool num = _ApiVersion != ApiVersion;
				if (num)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {_ApiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.ProfilesFilePath);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.DimensionsFilePath);
			}

			public static void Serialize(IRemoteConnection c, in dotcatFabricatorDataFilePaths_t value)
			{
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.ProfilesFilePath);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.DimensionsFilePath);
			}

			/// <summary>
			/// Fingerprint records have the same shape as name records: the version followed by a
			/// single string.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatFingerprint_t value)
			{
				c.DeserializeAny(out int _ApiVersion);
				bool num = _ApiVersion != ApiVersion;
				if (num)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {_ApiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aFingerprint);
			}

			public static void Serialize(IRemoteConnection c, in dotcatFingerprint_t value)
			{
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aFingerprint);
			}

			/// <summary>
			/// aGuid travels as a string under a String marker, not as a fixed-size value.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatGuid_t value)
			{
				c.DeserializeAny(out int _ApiVersion);
				bool num = _ApiVersion != ApiVersion;
				if (num)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {_ApiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aGuid);
			}

			public static void Serialize(IRemoteConnection c, in dotcatGuid_t value)
			{
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aGuid);
			}

			/// <summary>
			/// Reads an import item: the path string first, then three fixed-size values, the
			/// conflict item collection and, last, ConflictsTransferred.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatImportItem_t value)
			{
				c.DeserializeAny(out int _ApiVersion);
				bool num = _ApiVersion != ApiVersion;
				if (num)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {_ApiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aPathString);
				c.DeserializeAny(out value.UseConflictHandling);
				c.DeserializeAny(out value.nConflictItems);
				c.DeserializeAny(out value.IndexToStart);
				// aConflictItems is written through SerializeObject under NoLength but is read
				// back through DeserializeAny.
				c.DeserializeAny(out value.aConflictItems);
				c.DeserializeAny(out value.ConflictsTransferred);
			}

			/// <summary>
			/// Writes the import item in the order read above. nConflictItems and IndexToStart are
			/// sent as separate scalars beside the collection rather than being derived from it.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotcatImportItem_t value)
			{
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aPathString);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.UseConflictHandling);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.nConflictItems);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.IndexToStart);
				c.SerializeControlData(FormatSpecifier.NoLength);
				c.SerializeObject(in value.aConflictItems);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.ConflictsTransferred);
			}

			/// <summary>
			/// Reads a material item: four nested name structs, each framed by its own Struct
			/// marker and read recursively, then seven fixed-size values ending with DesignCode.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatMaterialItem_t value)
			{
				c.DeserializeAny(out int _ApiVersion);
				bool num = _ApiVersion != ApiVersion;
				if (num)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {_ApiVersion}, Expected: {ApiVersion}.");
				}
				// The Struct marker must be consumed before each recursive call. The names are
				// read in the fixed order MaterialName, AliasName1, AliasName2, AliasName3.
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.MaterialName);
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.AliasName1);
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.AliasName2);
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.AliasName3);
				// The seven numeric and enum-like values follow in the same order as the Serialize
				// below writes them, each read with DeserializeAny.
				c.DeserializeAny(out value.MaterialType);
				c.DeserializeAny(out value.ProfileDensity);
				c.DeserializeAny(out value.PlateDensity);
				c.DeserializeAny(out value.ModulusOfElasticity);
				c.DeserializeAny(out value.PoissonsRatio);
				c.DeserializeAny(out value.ThermalDilatation);
				c.DeserializeAny(out value.DesignCode);
			}

			/// <summary>
			/// Writes the material item in the same order: the four names under Struct markers
			/// through recursive Serialize calls, then the seven fixed-size values.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotcatMaterialItem_t value)
			{
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, in value.MaterialName);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, in value.AliasName1);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, in value.AliasName2);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, in value.AliasName3);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.MaterialType);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.ProfileDensity);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.PlateDensity);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.ModulusOfElasticity);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.PoissonsRatio);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.ThermalDilatation);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.DesignCode);
			}

			/// <summary>
			/// Reads a material-item enumerator: three scalars, the names, the types and ClientId,
			/// all through DeserializeAny after the version check.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatMaterialItemEnumerator_t value)
			{
				c.DeserializeAny(out int _ApiVersion);
				bool num = _ApiVersion != ApiVersion;
				if (num)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {_ApiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.MoreMaterialItemsLeft);
				c.DeserializeAny(out value.IndexToStart);
				c.DeserializeAny(out value.nMaterialItems);
				c.DeserializeAny(out value.aMaterialItemNames);
				c.DeserializeAny(out value.aMaterialItemTypes);
				c.DeserializeAny(out value.ClientId);
			}

			/// <summary>
			/// Writes the material-item enumerator. The names go as an object under NoLength, and
			/// the types go as an unmanaged array under Array.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotcatMaterialItemEnumerator_t value)
			{
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.MoreMaterialItemsLeft);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.IndexToStart);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.nMaterialItems);
				c.SerializeControlData(FormatSpecifier.NoLength);
				c.SerializeObject(in value.aMaterialItemNames);
				c.SerializeControlData(FormatSpecifier.Array);
				c.SerializeUnmanaged(value.aMaterialItemTypes);
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// Material names have the same single-string layout as component names but their own
			/// overload, which is chosen by the struct type.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatMaterialName_t value)
			{
				c.DeserializeAny(out int _ApiVersion);
				bool num = _ApiVersion != ApiVersion;
				if (num)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {_ApiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aName);
			}

			/// <summary>
			/// Writes the version, then aName. The Deserialize above expects exactly these two
			/// items in this order.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotcatMaterialName_t value)
			{
				c.SerializeControlData(FormatSpecifier.BytesFollowing);
				c.SerializeUnmanaged(in ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aName);
			}
		}
	}
}
