/*
 * Writes and reads catalog structs field by field over an IRemoteConnection, using paired
 * Serialize and Deserialize overloads that are chosen by the struct type. Each Serialize first
 * writes a FormatSpecifier tag and the shared ApiVersion, then writes a tag before every field, in
 * a fixed order. The matching Deserialize reads the version first and throws
 * InvalidOperationException if it differs, then reads the fields back in that same order. Strings
 * and nested structs are read after an explicit tag check, while scalars and arrays go through
 * DeserializeAny. Fields of struct type recurse into the overload picked by their type, so the
 * read and write sequences on both sides must stay in step.
 */
using System;
using GarlaDor.Catalogs;
using static GarlaDor.Catalogs.MaterialItem;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.CatalogInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Reads a fingerprint struct as a version int followed by one string. A version
			/// mismatch throws before the string is consumed, so the caller never receives a
			/// half-read value.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatFingerprint_t value)
			{
				int apiVersion = default(int);
				// The version comes first because every Serialize overload here writes ApiVersion
				// before any field. Reading anything else first would misalign every later read on
				// the connection.
				c.DeserializeAny<int>(out apiVersion);
				// Example: a peer writing version 3 to a host whose ApiVersion is 4 fails here
				// with an InvalidOperationException that names both numbers, and no field bytes
				// are read.
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				// The string is guarded by an explicit String tag check before DeserializeString,
				// which matches the String tag that Serialize writes in front of the text.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out value.aFingerprint);
			}

			/// <summary>
			/// Writes the mirror image of the Deserialize above: an Unmanaged tag with ApiVersion,
			/// then a String tag with the fingerprint text. Changing the order on one side alone
			/// breaks the other side.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotcatFingerprint_t value)
			{
				FormatSpecifier serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				// ApiVersion is the outer class's shared value, passed by ref as this call takes
				// it. Every Serialize overload in this file writes it in exactly this way.
				c.SerializeUnmanaged(ref ApiVersion);
				serializeControlData = FormatSpecifier.String;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeString(value.aFingerprint);
			}

			/// <summary>
			/// Uses the same layout as the fingerprint overloads (version, String tag, one string),
			/// here carrying the guid text.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatGuid_t value)
			{
				int apiVersion = default(int);
				c.DeserializeAny<int>(out apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out value.aGuid);
			}

			public static void Serialize(IRemoteConnection c, in dotcatGuid_t value)
			{
				FormatSpecifier serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(ref ApiVersion);
				serializeControlData = FormatSpecifier.String;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeString(value.aGuid);
			}

			/// <summary>
			/// Reads an import item in the exact order its Serialize writes it: the path string,
			/// three ints, the conflict array, then ConflictsTransferred. The null passed here is
			/// passed on every array read in this file.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatImportItem_t value)
			{
				int apiVersion = default(int);
				c.DeserializeAny<int>(out apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out value.aPathString);
				c.DeserializeAny<int>(out value.UseConflictHandling);
				// nConflictItems travels as its own int ahead of the array. Nothing in this method
				// compares it with the length of the array that follows.
				c.DeserializeAny<int>(out value.nConflictItems);
				c.DeserializeAny<int>(out value.IndexToStart);
				c.DeserializeAny<dotcatConflictItem_t[]>(out value.aConflictItems, null);
				c.DeserializeAny<int>(out value.ConflictsTransferred);
			}

			public static void Serialize(IRemoteConnection c, in dotcatImportItem_t value)
			{
				FormatSpecifier serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(ref ApiVersion);
				serializeControlData = FormatSpecifier.String;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeString(value.aPathString);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.UseConflictHandling);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.nConflictItems);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.IndexToStart);
				// Arrays of structs get the UnmanagedArray tag and go through SerializeObject,
				// unlike the scalar fields around them, which use the Unmanaged tag and
				// SerializeUnmanaged.
				serializeControlData = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeObject(in value.aConflictItems);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.ConflictsTransferred);
			}

			/// <summary>
			/// Reads a material item whose four name fields are nested structs. Each is preceded by
			/// a SimpleStruct tag check and read by the Deserialize overload that its field type
			/// selects. The remaining fields follow as scalars, in the order Serialize writes them.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatMaterialItem_t value)
			{
				int apiVersion = default(int);
				c.DeserializeAny<int>(out apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
				Deserialize(c, out value.MaterialName);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
				Deserialize(c, out value.AliasName1);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
				Deserialize(c, out value.AliasName2);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
				Deserialize(c, out value.AliasName3);
				// MaterialType is read as MaterialItemTypeEnum, which is brought into scope by the
				// static using of MaterialItem.
				c.DeserializeAny<MaterialItemTypeEnum>(out value.MaterialType);
				c.DeserializeAny<double>(out value.ProfileDensity);
				c.DeserializeAny<double>(out value.PlateDensity);
				c.DeserializeAny<double>(out value.ModulusOfElasticity);
				c.DeserializeAny<double>(out value.PoissonsRatio);
				c.DeserializeAny<double>(out value.ThermalDilatation);
				c.DeserializeAny<int>(out value.DesignCode);
			}

			/// <summary>
			/// Writes the material item. Each name field gets a SimpleStruct tag and is then handed
			/// to the overload for its type. When that overload is one of those in this file, it
			/// writes its own Unmanaged tag and ApiVersion, so a full item carries five version
			/// headers: one outer and one per name.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotcatMaterialItem_t value)
			{
				FormatSpecifier serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(ref ApiVersion);
				serializeControlData = FormatSpecifier.SimpleStruct;
				c.SerializeControlData(ref serializeControlData);
				Serialize(c, in value.MaterialName);
				serializeControlData = FormatSpecifier.SimpleStruct;
				c.SerializeControlData(ref serializeControlData);
				Serialize(c, in value.AliasName1);
				serializeControlData = FormatSpecifier.SimpleStruct;
				c.SerializeControlData(ref serializeControlData);
				Serialize(c, in value.AliasName2);
				serializeControlData = FormatSpecifier.SimpleStruct;
				c.SerializeControlData(ref serializeControlData);
				Serialize(c, in value.AliasName3);
				// From here on every field is a scalar with its own Unmanaged tag: the type enum,
				// five doubles and DesignCode, in that order, matching the reads in Deserialize.
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.MaterialType);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.ProfileDensity);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.PlateDensity);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.ModulusOfElasticity);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.PoissonsRatio);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.ThermalDilatation);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.DesignCode);
			}

			/// <summary>
			/// Reads one page of a material enumeration: the more-left flag, the start index and
			/// the item count, then the name array, the types field and the client id. Unlike the
			/// string-bearing structs, no tag is checked explicitly here; every value goes through
			/// DeserializeAny.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatMaterialItemEnumerator_t value)
			{
				int apiVersion = default(int);
				c.DeserializeAny<int>(out apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny<int>(out value.MoreMaterialItemsLeft);
				c.DeserializeAny<int>(out value.IndexToStart);
				c.DeserializeAny<int>(out value.nMaterialItems);
				c.DeserializeAny<dotcatMaterialName_t[]>(out value.aMaterialItemNames, null);
				c.DeserializeAny<int>(out value.aMaterialItemTypes);
				c.DeserializeAny<dotcatClientId_t>(out value.ClientId);
			}

			public static void Serialize(IRemoteConnection c, in dotcatMaterialItemEnumerator_t value)
			{
				FormatSpecifier serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(ref ApiVersion);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.MoreMaterialItemsLeft);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.IndexToStart);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.nMaterialItems);
				serializeControlData = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeObject(in value.aMaterialItemNames);
				// aMaterialItemTypes is tagged UnmanagedArray_Size and passed to
				// SerializeUnmanaged by value, rather than through SerializeObject like the name
				// array before it. On the read side it is taken back through DeserializeAny<int>.
				serializeControlData = FormatSpecifier.UnmanagedArray_Size;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(value.aMaterialItemTypes);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// A name struct is read as a version, a String tag check and the name text, in the
			/// same shape as the fingerprint and guid overloads.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatMaterialName_t value)
			{
				int apiVersion = default(int);
				c.DeserializeAny<int>(out apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out value.aName);
			}

			public static void Serialize(IRemoteConnection c, in dotcatMaterialName_t value)
			{
				FormatSpecifier serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(ref ApiVersion);
				serializeControlData = FormatSpecifier.String;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeString(value.aName);
			}

			/// <summary>
			/// Reads the three strings of a mesh export in the order grade, name, file name. Each
			/// string has its own String tag check, matching the three String tags that Serialize
			/// writes.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatMeshItemExport_t value)
			{
				int apiVersion = default(int);
				c.DeserializeAny<int>(out apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out value.aGrade);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out value.aName);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out value.aFileName);
			}

			/// <summary>
			/// Writes one String tag per text field after the version header. Swapping the order of
			/// two of these writes would silently swap the values on the reading side, because all
			/// three share the same tag.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotcatMeshItemExport_t value)
			{
				FormatSpecifier serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(ref ApiVersion);
				serializeControlData = FormatSpecifier.String;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeString(value.aGrade);
				serializeControlData = FormatSpecifier.String;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeString(value.aName);
				serializeControlData = FormatSpecifier.String;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeString(value.aFileName);
			}

			/// <summary>
			/// Reads a printer enumeration page: three ints, three struct arrays, the widths and
			/// heights fields, and the client id, in the order that its Serialize writes them.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatPrinterItemEnumerator_t value)
			{
				int apiVersion = default(int);
				c.DeserializeAny<int>(out apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny<int>(out value.MorePrinterItemsLeft);
				c.DeserializeAny<int>(out value.IndexToStart);
				c.DeserializeAny<int>(out value.nPrinterItems);
				c.DeserializeAny<dotcatPrinterName_t[]>(out value.aPrinterItemNames, null);
				c.DeserializeAny<dotcatPrinterDevice_t[]>(out value.aPrinterItemDevices, null);
				c.DeserializeAny<dotcatPrinterExtension_t[]>(out value.aPrinterItemExtensions, null);
				c.DeserializeAny<double>(out value.aPrinterItemWidths);
				c.DeserializeAny<double>(out value.aPrinterItemHeights);
				c.DeserializeAny<dotcatClientId_t>(out value.ClientId);
			}

			public static void Serialize(IRemoteConnection c, in dotcatPrinterItemEnumerator_t value)
			{
				FormatSpecifier serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(ref ApiVersion);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.MorePrinterItemsLeft);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.IndexToStart);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.nPrinterItems);
				serializeControlData = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeObject(in value.aPrinterItemNames);
				serializeControlData = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeObject(in value.aPrinterItemDevices);
				serializeControlData = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeObject(in value.aPrinterItemExtensions);
				// Widths and heights use the UnmanagedArray_Size tag and are passed by value, in
				// the same way as the type fields of the material and profile enumerators.
				serializeControlData = FormatSpecifier.UnmanagedArray_Size;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(value.aPrinterItemWidths);
				serializeControlData = FormatSpecifier.UnmanagedArray_Size;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(value.aPrinterItemHeights);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// Reads a cross-section in which a count and its parameter array alternate three
			/// times: general, analysis and user parameters. Each count is read just before its
			/// array, so reordering the pairs on one side only would feed an array's bytes into a
			/// count field.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatProfileItemCrossSection_t value)
			{
				int apiVersion = default(int);
				c.DeserializeAny<int>(out apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny<int>(out value.Number);
				// Location is the only double among the leading fields; Number and the three type
				// fields before the first count are ints.
				c.DeserializeAny<double>(out value.Location);
				c.DeserializeAny<int>(out value.ProfileType);
				c.DeserializeAny<int>(out value.ProfileSubType);
				c.DeserializeAny<int>(out value.EquivalentType);
				c.DeserializeAny<int>(out value.NumberOfProfileItemParameters);
				c.DeserializeAny<dotcatProfileItemParameter_t[]>(out value.ProfileItemParameters, null);
				c.DeserializeAny<int>(out value.NumberOfProfileItemAnalysisParameters);
				c.DeserializeAny<dotcatProfileItemParameter_t[]>(out value.ProfileItemAnalysisParameters, null);
				c.DeserializeAny<int>(out value.NumberOfProfileItemUserParameters);
				c.DeserializeAny<dotcatProfileItemParameter_t[]>(out value.ProfileItemUserParameters, null);
			}

			/// <summary>
			/// Writes the same eleven values that Deserialize reads, each behind its own tag.
			/// Counts are written as Unmanaged and parameter arrays as UnmanagedArray through
			/// SerializeObject.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotcatProfileItemCrossSection_t value)
			{
				FormatSpecifier serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(ref ApiVersion);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.Number);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.Location);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.ProfileType);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.ProfileSubType);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.EquivalentType);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.NumberOfProfileItemParameters);
				serializeControlData = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeObject(in value.ProfileItemParameters);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.NumberOfProfileItemAnalysisParameters);
				serializeControlData = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeObject(in value.ProfileItemAnalysisParameters);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.NumberOfProfileItemUserParameters);
				serializeControlData = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeObject(in value.ProfileItemUserParameters);
			}

			/// <summary>
			/// Reads a profile enumeration page: flag, start index, count, enumerator type, names,
			/// the two type fields, FillTreePaths, tree paths and client id. That is ten values
			/// after the version, all through DeserializeAny.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatProfileItemEnumerator_t value)
			{
				int apiVersion = default(int);
				c.DeserializeAny<int>(out apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny<int>(out value.MoreProfilesItemsLeft);
				c.DeserializeAny<int>(out value.IndexToStart);
				c.DeserializeAny<int>(out value.nProfileItems);
				c.DeserializeAny<int>(out value.ProfileEnumeratorType);
				c.DeserializeAny<dotcatProfileName_t[]>(out value.aProfileItemNames, null);
				c.DeserializeAny<int>(out value.aProfileItemTypes);
				c.DeserializeAny<int>(out value.aProfileItemProfileTypes);
				c.DeserializeAny<int>(out value.FillTreePaths);
				c.DeserializeAny<dotcatProfileTreePath_t[]>(out value.aProfileTreePaths, null);
				c.DeserializeAny<dotcatClientId_t>(out value.ClientId);
			}

			public static void Serialize(IRemoteConnection c, in dotcatProfileItemEnumerator_t value)
			{
				FormatSpecifier serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(ref ApiVersion);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.MoreProfilesItemsLeft);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.IndexToStart);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.nProfileItems);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.ProfileEnumeratorType);
				serializeControlData = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeObject(in value.aProfileItemNames);
				serializeControlData = FormatSpecifier.UnmanagedArray_Size;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(value.aProfileItemTypes);
				serializeControlData = FormatSpecifier.UnmanagedArray_Size;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(value.aProfileItemProfileTypes);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				// FillTreePaths is written as a plain scalar, and the tree path array after it is
				// written whatever its value, so the stream layout never changes with this flag.
				c.SerializeUnmanaged(in value.FillTreePaths);
				serializeControlData = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeObject(in value.aProfileTreePaths);
				serializeControlData = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref serializeControlData);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// Reads a properties enumeration page: six ints, then the profile name as a nested
			/// struct behind a SimpleStruct tag check, then the property array and the client id.
			/// The name is read by the overload that the ProfileName field type selects.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatProfileItemPropertiesEnumerator_s value)
			{
				int apiVersion = default(int);
				c.DeserializeAny<int>(out apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny<int>(out value.MorePropertiesLeft);
				c.DeserializeAny<int>(out value.IndexToStart);
				c.DeserializeAny<int>(out value.nPropertyItems);
				c.DeserializeAny<int>(out value.CrossSectionNumber);
				c.DeserializeAny<int>(out value.PropertiesType);
				c.DeserializeAny<int>(out value.IsParametric);
				// The SimpleStruct tag has to be consumed here before the nested read, because the
				// nested overload begins directly with its own version int.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
				Deserialize(c, out value.ProfileName);
				c.DeserializeAny<dotcatProfileItemParameter_t[]>(out value.aProperties, null);
				c.DeserializeAny<dotcatClientId_t>(out value.ClientId);
			}
		}
	}
}
