/*
 * Converts a set of catalog data structs to and from the stream of an IRemoteConnection, with one
 * Serialize or Deserialize overload per struct type that C# overload resolution picks from the
 * parameter type. Each Serialize shown writes a format tag, then the shared ApiVersion number,
 * then every field in a fixed order, with each field preceded by its own tag. Each Deserialize
 * shown first reads the version, throws if it differs from ApiVersion, and then reads the fields
 * back in exactly the order the writer used. The stream carries no field names, so writer and
 * reader must agree field by field on order and tag. Nested structs go through the overloads of
 * this same class, so each nested value carries its own version header and check.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
namespace GarlaDor.CatalogInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		#region HEADER

		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Writes nine items after the version header: six unmanaged fields, ProfileName as a
			/// nested value, the aProperties reference and ClientId. Any reader of this stream has
			/// to consume them in this order.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in global::GarlaDor.CatalogInternal.dotcatProfileItemPropertiesEnumerator_s value)
			{
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				// SerializeUnmanaged takes the version by ref, so the value is copied into a local
				// and the local is passed. The call therefore never receives a reference to
				// ApiVersion itself.
				int apiVersion = ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion;
				c.SerializeUnmanaged(ref apiVersion);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.MorePropertiesLeft);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.IndexToStart);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.nPropertyItems);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.CrossSectionNumber);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.PropertiesType);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.IsParametric);
				// A nested struct is tagged ManagedValue and written by the matching overload of
				// this class. That overload starts with its own tag and version number, so the
				// nested value must be read back through the matching Deserialize overload, as the
				// dotcatShape_t reader does for its nested fields.
				c.SerializeControlData(FormatSpecifier.ManagedValue);
				GarlaDor.CatalogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.ProfileName);
				// The array reference is tagged ManagedReference and written with SerializeObject.
				// The readers in this class take fields written this way with DeserializeAny and a
				// null second argument.
				c.SerializeControlData(FormatSpecifier.ManagedReference);
				c.SerializeObject(in value.aProperties);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.ClientId);
			}
			/// <summary>
			/// Reads the layout written by the dotcatProfileName_t Serialize overload below: the
			/// version number, then one tagged string.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out global::GarlaDor.CatalogInternal.dotcatProfileName_t value)
			{
				int version;
				c.DeserializeAny(out version);
				// A mismatch stops the read before any field is touched and throws. For example,
				// if the stream holds 3 while ApiVersion is 4, the message reports "Actual: 3,
				// Expected: 4". The same check opens every Deserialize in this class.
				if (version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				}
				// String fields are read in two steps. First the ManagedString tag written by
				// SerializeControlData is explicitly expected, then DeserializeString reads the
				// text. Unmanaged fields use a single DeserializeAny call with no separate
				// expectation step.
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.aName);
			}
			/// <summary>
			/// Writes the tagged version number, then aName tagged as ManagedString.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in global::GarlaDor.CatalogInternal.dotcatProfileName_t value)
			{
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				int apiVersion = ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion;
				c.SerializeUnmanaged(ref apiVersion);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.aName);
			}
			/// <summary>
			/// Reads four unmanaged fields (TotalItemsForExport, CurrentIndex,
			/// TotalItemsInCurrentBatch, ClientId), then the name array. This is the same order in
			/// which the matching Serialize overload writes them.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out global::GarlaDor.CatalogInternal.dotcatProfileNames_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeAny(out value.TotalItemsForExport);
				c.DeserializeAny(out value.CurrentIndex);
				c.DeserializeAny(out value.TotalItemsInCurrentBatch);
				c.DeserializeAny(out value.ClientId);
				// The array was written as a ManagedReference through SerializeObject. It is read
				// here through the DeserializeAny overload that takes a second argument, passed as
				// null.
				c.DeserializeAny(out value.aProfileItemNames, null);
			}
			/// <summary>
			/// Field order here defines the wire layout that the Deserialize overload above depends
			/// on. Adding, removing or reordering a field means changing both overloads together.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in global::GarlaDor.CatalogInternal.dotcatProfileNames_t value)
			{
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				int apiVersion = ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion;
				c.SerializeUnmanaged(ref apiVersion);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.TotalItemsForExport);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.CurrentIndex);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.TotalItemsInCurrentBatch);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.ClientId);
				c.SerializeControlData(FormatSpecifier.ManagedReference);
				c.SerializeObject(in value.aProfileItemNames);
			}
			/// <summary>
			/// Reads the version, then the single aTreePath string. This mirrors the
			/// dotcatProfileTreePath_t Serialize overload below.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out global::GarlaDor.CatalogInternal.dotcatProfileTreePath_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.aTreePath);
			}
			/// <summary>
			/// Writes the tagged version, then aTreePath as a ManagedString.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in global::GarlaDor.CatalogInternal.dotcatProfileTreePath_t value)
			{
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				int apiVersion = ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion;
				c.SerializeUnmanaged(ref apiVersion);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.aTreePath);
			}
			/// <summary>
			/// Reads four strings in the order Grade, Size, Usage, FileName. All four carry the
			/// same ManagedString tag, so the tag checks cannot catch a swapped order on one side;
			/// the values would simply land in the wrong fields.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out global::GarlaDor.CatalogInternal.dotcatRebarItemExport_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.aGrade);
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.aSize);
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.aUsage);
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.aFileName);
			}
			/// <summary>
			/// Writes aGrade, aSize, aUsage and aFileName in the same order that the reader above
			/// expects.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in global::GarlaDor.CatalogInternal.dotcatRebarItemExport_t value)
			{
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				int apiVersion = ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion;
				c.SerializeUnmanaged(ref apiVersion);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.aGrade);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.aSize);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.aUsage);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.aFileName);
			}
			/// <summary>
			/// Reads four nested values and then five unmanaged fields. Before each nested value
			/// the ManagedValue tag is expected, and then the matching overload is called.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out global::GarlaDor.CatalogInternal.dotcatShape_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				}
				// The nested Deserialize performs its own version check. A mismatch inside Name,
				// TypeGuid, GeometryGuid or FingerPrint therefore throws from that inner call,
				// after the outer version has already passed.
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedValue);
				GarlaDor.CatalogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.Name);
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedValue);
				GarlaDor.CatalogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.TypeGuid);
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedValue);
				GarlaDor.CatalogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.GeometryGuid);
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedValue);
				GarlaDor.CatalogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.FingerPrint);
				// Extrema, IsSolid, Polymesh, UpAxis and BrepType follow in the same order in
				// which Serialize writes them with UnmanagedValue tags.
				c.DeserializeAny(out value.Extrema);
				c.DeserializeAny(out value.IsSolid);
				c.DeserializeAny(out value.Polymesh);
				c.DeserializeAny(out value.UpAxis);
				c.DeserializeAny(out value.BrepType);
			}
			/// <summary>
			/// Each of the four nested fields is tagged ManagedValue and handed to its own
			/// overload, which writes a second version number inside the stream. The five trailing
			/// fields are written as plain unmanaged values.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in global::GarlaDor.CatalogInternal.dotcatShape_t value)
			{
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				int apiVersion = ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion;
				c.SerializeUnmanaged(ref apiVersion);
				c.SerializeControlData(FormatSpecifier.ManagedValue);
				GarlaDor.CatalogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.Name);
				c.SerializeControlData(FormatSpecifier.ManagedValue);
				GarlaDor.CatalogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.TypeGuid);
				c.SerializeControlData(FormatSpecifier.ManagedValue);
				GarlaDor.CatalogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.GeometryGuid);
				c.SerializeControlData(FormatSpecifier.ManagedValue);
				GarlaDor.CatalogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.FingerPrint);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.Extrema);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.IsSolid);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.Polymesh);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.UpAxis);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.BrepType);
			}
			/// <summary>
			/// Reads EntryType first, then five strings (FolderPath, EntryFileName, ShapeName,
			/// GeometryIdentifier, Fingerprint), then four unmanaged fields ending with
			/// ScalingFactor.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out global::GarlaDor.CatalogInternal.dotcatShapeImport_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeAny(out value.EntryType);
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.FolderPath);
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.EntryFileName);
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.ShapeName);
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.GeometryIdentifier);
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.Fingerprint);
				c.DeserializeAny(out value.CoordinateSystem);
				c.DeserializeAny(out value.CreateCustomPart);
				c.DeserializeAny(out value.Overwrite);
				c.DeserializeAny(out value.ScalingFactor);
			}
			/// <summary>
			/// Writes the fields in the order the reader above consumes them: one unmanaged value,
			/// five ManagedString fields, then four unmanaged values.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in global::GarlaDor.CatalogInternal.dotcatShapeImport_t value)
			{
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				int apiVersion = ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion;
				c.SerializeUnmanaged(ref apiVersion);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.EntryType);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.FolderPath);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.EntryFileName);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.ShapeName);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.GeometryIdentifier);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.Fingerprint);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.CoordinateSystem);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.CreateCustomPart);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.Overwrite);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.ScalingFactor);
			}
			/// <summary>
			/// Reads the version and then aName. The layout is the same as the dotcatProfileName_t
			/// reader.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out global::GarlaDor.CatalogInternal.dotcatShapeName_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.aName);
			}
			/// <summary>
			/// Writes the tagged version, then aName as a ManagedString.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in global::GarlaDor.CatalogInternal.dotcatShapeName_t value)
			{
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				int apiVersion = ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion;
				c.SerializeUnmanaged(ref apiVersion);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.aName);
			}
			/// <summary>
			/// Reads three strings, eight unmanaged fields from Type through DoubleDefaultValue,
			/// the StringDefaultValue string, the nOptionValues count, the aOptions array and
			/// ClientId. The order matches the Serialize overload below.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out global::GarlaDor.CatalogInternal.dotcatUserPropertyItem_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.Name);
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.Label);
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.LabelTranslated);
				c.DeserializeAny(out value.Type);
				c.DeserializeAny(out value.FieldType);
				c.DeserializeAny(out value.Level);
				c.DeserializeAny(out value.AffectsNumbering);
				c.DeserializeAny(out value.Unique);
				c.DeserializeAny(out value.Visibility);
				c.DeserializeAny(out value.IntDefaultValue);
				c.DeserializeAny(out value.DoubleDefaultValue);
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.StringDefaultValue);
				// The option count is a separate unmanaged field read before the array itself. It
				// is not derived from the array here.
				c.DeserializeAny(out value.nOptionValues);
				c.DeserializeAny(out value.aOptions, null);
				c.DeserializeAny(out value.ClientId);
			}
			/// <summary>
			/// The string default sits between the unmanaged defaults and the option count. Moving
			/// it changes the byte layout that the reader above expects.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in global::GarlaDor.CatalogInternal.dotcatUserPropertyItem_t value)
			{
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				int apiVersion = ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion;
				c.SerializeUnmanaged(ref apiVersion);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.Name);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.Label);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.LabelTranslated);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.Type);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.FieldType);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.Level);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.AffectsNumbering);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.Unique);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.Visibility);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.IntDefaultValue);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.DoubleDefaultValue);
				c.SerializeControlData(FormatSpecifier.ManagedString);
				c.SerializeString(value.StringDefaultValue);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.nOptionValues);
				c.SerializeControlData(FormatSpecifier.ManagedReference);
				c.SerializeObject(in value.aOptions);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.ClientId);
			}
			/// <summary>
			/// Reads ObjectType, MoreUserPropertyItemsLeft, IndexToStart and nUserPropertyItems,
			/// then two arrays, then ClientId.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out global::GarlaDor.CatalogInternal.dotcatUserPropertyItemEnumerator_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeAny(out value.ObjectType);
				c.DeserializeAny(out value.MoreUserPropertyItemsLeft);
				c.DeserializeAny(out value.IndexToStart);
				c.DeserializeAny(out value.nUserPropertyItems);
				c.DeserializeAny(out value.aUserPropertyItemNames, null);
				// The type array is read with DeserializeAny<int>, so its elements come back as
				// int. This differs from the name array, which uses the overload with a null
				// second argument.
				c.DeserializeAny<int>(out value.aUserPropertyItemTypes);
				c.DeserializeAny(out value.ClientId);
			}
			public static void Serialize(IRemoteConnection c, in global::GarlaDor.CatalogInternal.dotcatUserPropertyItemEnumerator_t value)
			{
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				int apiVersion = ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion;
				c.SerializeUnmanaged(ref apiVersion);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.ObjectType);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.MoreUserPropertyItemsLeft);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.IndexToStart);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.nUserPropertyItems);
				c.SerializeControlData(FormatSpecifier.ManagedReference);
				c.SerializeObject(in value.aUserPropertyItemNames);
				// The type array is tagged UnmanagedReference and written directly with
				// SerializeUnmanaged. The name array before it goes through SerializeObject with a
				// ManagedReference tag.
				c.SerializeControlData(FormatSpecifier.UnmanagedReference);
				c.SerializeUnmanaged(value.aUserPropertyItemTypes);
				c.SerializeControlData(FormatSpecifier.UnmanagedValue);
				c.SerializeUnmanaged(in value.ClientId);
			}
			/// <summary>
			/// Reads the version, the Name string, then ObjectType and Operation as unmanaged
			/// values, in that order.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out global::GarlaDor.CatalogInternal.dotcatUserPropertyItemObjectTypeOperation_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.ManagedString);
				c.DeserializeString(out value.Name);
				c.DeserializeAny(out value.ObjectType);
				c.DeserializeAny(out value.Operation);
			}
		}

		#endregion
	}
}
