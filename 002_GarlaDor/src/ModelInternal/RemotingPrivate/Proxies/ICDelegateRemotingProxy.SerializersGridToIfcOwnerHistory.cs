/*
 * Converts grid, grid-plane, hierarchic definition/list/object and IFC2X3 application,
 * organization and owner-history structs to and from an IRemoteConnection stream. Every Serialize
 * overload first writes ApiVersion as an Unmanaged value, then writes each field in a fixed order,
 * each preceded by a format marker: Struct for a nested struct handled by another overload of this
 * class, String for strings, Unmanaged for plain values, and Array1d for int arrays. Every
 * Deserialize overload reads the version first and throws InvalidOperationException if it differs
 * from the local ApiVersion. It then reads the fields back in the same order. String and Struct
 * markers are checked explicitly, while other values are read with DeserializeAny. Because the
 * stream carries no field names, a writer and reader only agree when both keep the same field
 * order and the same ApiVersion.
 */
using System;
using GarlaDor.Internal;
using GarlaDor.ModelInternal.RemotingPrivate.Proxies;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
	internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
	{
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Reads a dotGrid_t in this order: the version, the ModelObject struct, six strings
			/// (coordinates X, Y, Z, then labels X, Y, Z), and then twelve plain values from
			/// ExtensionLeftX through Origin.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrid_t value)
			{
				// On the write side the version goes out as an Unmanaged marker plus value, and
				// this single DeserializeAny call is paired with that pair. A mismatch throws
				// before any field is read, so everything after the version stays unread in the
				// stream.
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				// The Struct marker is checked here, and then the overload chosen by the field's
				// type reads the nested value. Every overload shown in this class starts by
				// checking its own version, so a nested struct read by one of them carries a
				// version header of its own.
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.ModelObject);
				// Each string is a checked String marker followed by DeserializeString, mirroring
				// the SerializeControlData(String) and SerializeString pair in Serialize.
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aCoordinateX);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aCoordinateY);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aCoordinateZ);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aLabelX);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aLabelY);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aLabelZ);
				// Plain values have no explicit marker check. The type of the out field selects
				// the DeserializeAny overload, and each call here corresponds to one Unmanaged
				// marker-and-value pair written by Serialize.
				c.DeserializeAny(out value.ExtensionLeftX);
				c.DeserializeAny(out value.ExtensionLeftY);
				c.DeserializeAny(out value.ExtensionLeftZ);
				c.DeserializeAny(out value.ExtensionRightX);
				c.DeserializeAny(out value.ExtensionRightY);
				c.DeserializeAny(out value.ExtensionRightZ);
				c.DeserializeAny(out value.IsMagnetic);
				c.DeserializeAny(out value.ExtensionForMagneticArea);
				c.DeserializeAny(out value.Color);
				c.DeserializeAny(out value.FontSize);
				c.DeserializeAny(out value.FontColor);
				c.DeserializeAny(out value.Origin);
			}

			/// <summary>
			/// Writes the exact sequence that the dotGrid_t Deserialize above expects, so both
			/// methods must change together. For example, swapping aLabelX and aLabelY on one side
			/// only would silently swap the two labels, because both use the same String marker.
			/// Moving a string in place of a plain value would instead make the reader's String
			/// check fail.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrid_t value)
			{
				// The version is written first as an Unmanaged value, and the reader rejects the
				// whole struct if its own ApiVersion differs.
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, in value.ModelObject);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aCoordinateX);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aCoordinateY);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aCoordinateZ);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aLabelX);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aLabelY);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aLabelZ);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.ExtensionLeftX);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.ExtensionLeftY);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.ExtensionLeftZ);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.ExtensionRightX);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.ExtensionRightY);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.ExtensionRightZ);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.IsMagnetic);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.ExtensionForMagneticArea);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.Color);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.FontSize);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.FontColor);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.Origin);
			}

			/// <summary>
			/// Reads a dotGridPlane_t in this order: the version, ModelObject, Plane, the FatherId
			/// struct, aLabel, and then eleven plain values ending with IsManual. Here Color comes
			/// before IsMagnetic, unlike in dotGrid_t.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGridPlane_t value)
			{
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.ModelObject);
				// Plane is a plain value sitting between two nested structs, so it is read with
				// DeserializeAny and needs no Struct check.
				c.DeserializeAny(out value.Plane);
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.FatherId);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aLabel);
				c.DeserializeAny(out value.Color);
				c.DeserializeAny(out value.IsMagnetic);
				c.DeserializeAny(out value.ExtensionForMagneticArea);
				c.DeserializeAny(out value.ExtensionLeft);
				c.DeserializeAny(out value.ExtensionRight);
				c.DeserializeAny(out value.ExtensionBelow);
				c.DeserializeAny(out value.ExtensionAbove);
				c.DeserializeAny(out value.Radius);
				c.DeserializeAny(out value.Angle);
				c.DeserializeAny(out value.DrawingVisibility);
				c.DeserializeAny(out value.IsManual);
			}

			/// <summary>
			/// Mirrors the dotGridPlane_t Deserialize above field for field, including the two
			/// Struct-marked nested values ModelObject and FatherId.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGridPlane_t value)
			{
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, in value.ModelObject);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.Plane);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, in value.FatherId);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aLabel);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.Color);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.IsMagnetic);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.ExtensionForMagneticArea);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.ExtensionLeft);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.ExtensionRight);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.ExtensionBelow);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.ExtensionAbove);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.Radius);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.Angle);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.DrawingVisibility);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.IsManual);
			}

			/// <summary>
			/// Reads a dotHierarchicDefinition_t: the version, ModelObject, OperationType, three
			/// strings (name, custom type, hierarchy identifier), and four plain values. It ends
			/// with the sub-hierarchy count and then the id array.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotHierarchicDefinition_t value)
			{
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.ModelObject);
				c.DeserializeAny(out value.OperationType);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aName);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aCustomType);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aHierarchyIdentifier);
				c.DeserializeAny(out value.HierarchyType);
				c.DeserializeAny(out value.Drawable);
				c.DeserializeAny(out value.ObjectParent);
				// The count and the array are read as two separate values, in the same order
				// Serialize writes them: nSubHierarchyIds first, then aSubHierarchyIds.
				c.DeserializeAny(out value.nSubHierarchyIds);
				c.DeserializeAny(out value.aSubHierarchyIds);
			}

			/// <summary>
			/// Writes the dotHierarchicDefinition_t layout that the Deserialize above reads. Only
			/// its last field uses the Array1d marker.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotHierarchicDefinition_t value)
			{
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, in value.ModelObject);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.OperationType);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aName);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aCustomType);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aHierarchyIdentifier);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.HierarchyType);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.Drawable);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.ObjectParent);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.nSubHierarchyIds);
				// The array is marked Array1d rather than Unmanaged, and the explicit int type
				// argument writes its elements as ints. On the read side the whole array comes
				// back through one DeserializeAny call.
				c.SerializeControlData(FormatSpecifier.Array1d);
				c.SerializeUnmanaged<int>(value.aSubHierarchyIds);
			}

			/// <summary>
			/// Reads a dotHierarchicList_t. The leading nested struct is ModelFatherObject rather
			/// than ModelObject, and OperationType and ObjectsLeftToGet precede the object count
			/// and the object id array.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotHierarchicList_t value)
			{
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.ModelFatherObject);
				c.DeserializeAny(out value.OperationType);
				c.DeserializeAny(out value.ObjectsLeftToGet);
				c.DeserializeAny(out value.nObjects);
				c.DeserializeAny(out value.aObjects);
			}

			/// <summary>
			/// Mirrors the dotHierarchicList_t reader. aObjects goes out as an Array1d of ints
			/// after its count nObjects.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotHierarchicList_t value)
			{
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, in value.ModelFatherObject);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.OperationType);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.ObjectsLeftToGet);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.nObjects);
				// Same array encoding as the sub-hierarchy ids: an Array1d marker followed by the
				// int elements.
				c.SerializeControlData(FormatSpecifier.Array1d);
				c.SerializeUnmanaged<int>(value.aObjects);
			}

			/// <summary>
			/// Reads a dotHierarchicObject_t: the version, ModelObject, OperationType, aName, then
			/// Type, Definition and Parent as plain values, and finally the sub-hierarchy count and
			/// id array.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotHierarchicObject_t value)
			{
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.ModelObject);
				c.DeserializeAny(out value.OperationType);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aName);
				c.DeserializeAny(out value.Type);
				c.DeserializeAny(out value.Definition);
				c.DeserializeAny(out value.Parent);
				c.DeserializeAny(out value.nSubHierarchyIds);
				c.DeserializeAny(out value.aSubHierarchyIds);
			}

			/// <summary>
			/// Writes the dotHierarchicObject_t fields in the reader's order. The trailing
			/// count-then-array pair matches the one in dotHierarchicDefinition_t.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotHierarchicObject_t value)
			{
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, in value.ModelObject);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.OperationType);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aName);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.Type);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.Definition);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.Parent);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in value.nSubHierarchyIds);
				c.SerializeControlData(FormatSpecifier.Array1d);
				c.SerializeUnmanaged<int>(value.aSubHierarchyIds);
			}

			/// <summary>
			/// Reads a dotIFC2X3_Application_t, which has no nested struct: after the version come
			/// three checked strings, Version, ApplicationFullName and ApplicationIdentifier. The
			/// Version field is separate from the ApiVersion header read just before it.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotIFC2X3_Application_t value)
			{
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Version);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.ApplicationFullName);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.ApplicationIdentifier);
			}

			/// <summary>
			/// Writes the application's ApiVersion header followed by its three strings, each
			/// preceded by a String marker.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotIFC2X3_Application_t value)
			{
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Version);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.ApplicationFullName);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.ApplicationIdentifier);
			}

			/// <summary>
			/// Reads a dotIFC2X3_Organization_t as the version followed by four checked strings:
			/// Id, Name, Description and Roles.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotIFC2X3_Organization_t value)
			{
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Id);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Name);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Description);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Roles);
			}

			/// <summary>
			/// Writes the organization's version header and its four strings in the order the
			/// reader expects.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotIFC2X3_Organization_t value)
			{
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Id);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Name);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Description);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Roles);
			}

			/// <summary>
			/// Reads a dotIFC2X3_OwnerHistory_t as the version, two nested structs (OwningUser,
			/// then OwningApplication), and then five plain values. The last of these is
			/// isSetLastModifiedDate, which follows LastModifiedDate.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotIFC2X3_OwnerHistory_t value)
			{
				c.DeserializeAny(out int num);
				if (num != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {num}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.OwningUser);
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				// If the field's type is dotIFC2X3_Application_t, this resolves to the overload
				// above, which reads a second version header before its three strings.
				Deserialize(c, out value.OwningApplication);
				c.DeserializeAny(out value.State);
				c.DeserializeAny(out value.ChangeAction);
				c.DeserializeAny(out value.CreationDate);
				c.DeserializeAny(out value.LastModifiedDate);
				c.DeserializeAny(out value.isSetLastModifiedDate);
			}
		}
	}
}
