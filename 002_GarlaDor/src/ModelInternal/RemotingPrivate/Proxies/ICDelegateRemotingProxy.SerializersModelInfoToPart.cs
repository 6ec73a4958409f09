/*
 * Converts the model data structures sent between the two sides of the remote ICDelegate proxy to
 * and from a sequential wire stream held by an IRemoteConnection. Each Serialize overload writes a
 * Value-tagged ApiVersion header and then every field in a fixed order, with a control tag in
 * front of each one. The Deserialize overloads read that header, throw if it differs from the
 * local ApiVersion, and then read the fields back in the same order. Nested structures are handled
 * by recursing into the overload that matches the field's type, behind a Reference tag. The
 * overloads are chosen by parameter type, so the writer and reader for one struct must be kept in
 * step field by field.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using GarlaDor.Datatype;
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
	internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
	{
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// The header comes first, then four strings, then twelve unmanaged values. A reader
			/// must consume them in exactly this sequence, because nothing in the stream names a
			/// field and only position identifies it.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotModelInfo_t value)
			{
				// This Value tag plus ApiVersion pair is the header that each Deserialize overload
				// in this class reads first and checks against its own ApiVersion.
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in ApiVersion);
				// Strings are always tagged PlainString and sent with SerializeString. Unmanaged
				// fields are tagged Value and sent with SerializeUnmanaged.
				c.SerializeControlData(FormatSpecifier.PlainString);
				c.SerializeString(value.aModelPath);
				c.SerializeControlData(FormatSpecifier.PlainString);
				c.SerializeString(value.aModelName);
				c.SerializeControlData(FormatSpecifier.PlainString);
				c.SerializeString(value.aServerName);
				c.SerializeControlData(FormatSpecifier.PlainString);
				c.SerializeString(value.aModelTemplateNameOrPath);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.NorthDirection);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.Mode);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.OpenAutoSaved);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.CurrentPhase);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.IsSharedModel);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.IsSingleUserModel);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.ModelDataBaseVersion);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.CurrentDataBaseVersion);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.ConvertBetweenSingleAndMultiuser);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.ConnectToServer);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.ExcludeFromSharing);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.IsModelSaved);
			}

			/// <summary>
			/// Reads the layout written by the dotModelObject_t Serialize overload below: the
			/// header, then a nested Object, then Type and aLabel.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotModelObject_t value)
			{
				// The local called Expected holds the version actually received. On a mismatch the
				// throw happens before any field is read, so a peer built with a different
				// ApiVersion is rejected instead of being misread.
				c.DeserializeAny(out int Expected);
				if (Expected != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {Expected}, Expected: {ApiVersion}.");
				}
				// The reader must find a Reference tag here. The nested Object is then read by the
				// overload chosen by its type, which consumes that value's own fields from the
				// stream.
				c.DeserializeSpecialExpected(FormatSpecifier.Reference);
				Deserialize(c, out value.Object);
				// Unmanaged fields are read with DeserializeAny, with no separate tag check before
				// them. Strings are different: each is preceded by
				// DeserializeSpecialExpected(PlainString).
				c.DeserializeAny(out value.Type);
				c.DeserializeSpecialExpected(FormatSpecifier.PlainString);
				c.DeserializeString(out value.aLabel);
			}

			/// <summary>
			/// Mirrors the Deserialize overload above. A field added or moved here must be added or
			/// moved in the same place there, or every later field is read at the wrong offset.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotModelObject_t value)
			{
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in ApiVersion);
				// The Reference tag is followed by the nested value, written inline by the
				// overload for its type. That overload writes its own header, as the ones in this
				// class do.
				c.SerializeControlData(FormatSpecifier.Reference);
				Serialize(c, in value.Object);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.Type);
				c.SerializeControlData(FormatSpecifier.PlainString);
				c.SerializeString(value.aLabel);
			}

			/// <summary>
			/// The stamp layout is two strings, aName and aValue, followed by the unmanaged
			/// Direction.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotModStamp_t value)
			{
				c.DeserializeAny(out int Expected);
				if (Expected != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {Expected}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.PlainString);
				c.DeserializeString(out value.aName);
				c.DeserializeSpecialExpected(FormatSpecifier.PlainString);
				c.DeserializeString(out value.aValue);
				c.DeserializeAny(out value.Direction);
			}

			/// <summary>
			/// Writes the fields in the order aName, aValue, Direction, matching the reader above.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotModStamp_t value)
			{
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.PlainString);
				c.SerializeString(value.aName);
				c.SerializeControlData(FormatSpecifier.PlainString);
				c.SerializeString(value.aValue);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.Direction);
			}

			/// <summary>
			/// Unlike dotModStamp_t, the unmanaged Type comes before the strings. The two stamp
			/// layouts are therefore not interchangeable, even though both carry two strings.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotModStampCompare_t value)
			{
				c.DeserializeAny(out int Expected);
				if (Expected != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {Expected}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.Type);
				c.DeserializeSpecialExpected(FormatSpecifier.PlainString);
				c.DeserializeString(out value.ObjectGuid);
				c.DeserializeSpecialExpected(FormatSpecifier.PlainString);
				c.DeserializeString(out value.ModStamp);
			}

			/// <summary>
			/// Writes Type, ObjectGuid and ModStamp in the order the reader above expects them.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotModStampCompare_t value)
			{
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.Type);
				c.SerializeControlData(FormatSpecifier.PlainString);
				c.SerializeString(value.ObjectGuid);
				c.SerializeControlData(FormatSpecifier.PlainString);
				c.SerializeString(value.ModStamp);
			}

			/// <summary>
			/// Every numeric list uses the same five-field layout: IndexCurrentItem, NumberItems,
			/// NumberItemsInSet, the array, and ClientId. The counts are read as sent and are not
			/// compared with the array length.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotnetDoubleList_t value)
			{
				c.DeserializeAny(out int Expected);
				if (Expected != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {Expected}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.IndexCurrentItem);
				c.DeserializeAny(out value.NumberItems);
				c.DeserializeAny(out value.NumberItemsInSet);
				c.DeserializeAny(out value.aDoubleList);
				c.DeserializeAny(out value.ClientId);
			}

			/// <summary>
			/// Writes the header, the three counters, the double array and ClientId, in the order
			/// the reader above consumes them.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotnetDoubleList_t value)
			{
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.IndexCurrentItem);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.NumberItems);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.NumberItemsInSet);
				// The array is tagged ValueArray rather than Value, and is passed without in
				// because the field already holds a reference.
				c.SerializeControlData(FormatSpecifier.ValueArray);
				c.SerializeUnmanaged(value.aDoubleList);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// Same layout as the double list, with aEdgeList in the array slot.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotnetEdgeList_t value)
			{
				c.DeserializeAny(out int Expected);
				if (Expected != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {Expected}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.IndexCurrentItem);
				c.DeserializeAny(out value.NumberItems);
				c.DeserializeAny(out value.NumberItemsInSet);
				c.DeserializeAny(out value.aEdgeList);
				c.DeserializeAny(out value.ClientId);
			}

			/// <summary>
			/// Writes the edge list in the same five-field order as the double list.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotnetEdgeList_t value)
			{
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.IndexCurrentItem);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.NumberItems);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.NumberItemsInSet);
				c.SerializeControlData(FormatSpecifier.ValueArray);
				c.SerializeUnmanaged(value.aEdgeList);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// Same five-field layout, with aIntList in the array slot.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotnetIntList_t value)
			{
				c.DeserializeAny(out int Expected);
				if (Expected != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {Expected}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.IndexCurrentItem);
				c.DeserializeAny(out value.NumberItems);
				c.DeserializeAny(out value.NumberItemsInSet);
				c.DeserializeAny(out value.aIntList);
				c.DeserializeAny(out value.ClientId);
			}

			/// <summary>
			/// Writes the int list in the same five-field order, with a ValueArray tag before
			/// aIntList.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotnetIntList_t value)
			{
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.IndexCurrentItem);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.NumberItems);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.NumberItemsInSet);
				c.SerializeControlData(FormatSpecifier.ValueArray);
				c.SerializeUnmanaged(value.aIntList);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// The path list carries no array. It holds one string, CurrentItem, together with its
			/// IndexCurrentItem and ClientId.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotnetPathList_t value)
			{
				c.DeserializeAny(out int Expected);
				if (Expected != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {Expected}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.IndexCurrentItem);
				c.DeserializeSpecialExpected(FormatSpecifier.PlainString);
				c.DeserializeString(out value.CurrentItem);
				c.DeserializeAny(out value.ClientId);
			}

			/// <summary>
			/// Writes the index, the single CurrentItem string and ClientId, matching the reader
			/// above.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotnetPathList_t value)
			{
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.IndexCurrentItem);
				c.SerializeControlData(FormatSpecifier.PlainString);
				c.SerializeString(value.CurrentItem);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// Same five-field layout as the other numeric lists, with aPointList in the array
			/// slot.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotnetPointList_t value)
			{
				c.DeserializeAny(out int Expected);
				if (Expected != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {Expected}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.IndexCurrentItem);
				c.DeserializeAny(out value.NumberItems);
				c.DeserializeAny(out value.NumberItemsInSet);
				c.DeserializeAny(out value.aPointList);
				c.DeserializeAny(out value.ClientId);
			}

			/// <summary>
			/// Writes the point list in the five-field order, with a ValueArray tag before
			/// aPointList.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotnetPointList_t value)
			{
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.IndexCurrentItem);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.NumberItems);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.NumberItemsInSet);
				c.SerializeControlData(FormatSpecifier.ValueArray);
				c.SerializeUnmanaged(value.aPointList);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// Shares the path list's layout of index, one CurrentItem string and ClientId. The two
			/// differ only in their type, which selects the overload.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotnetStringList_t value)
			{
				c.DeserializeAny(out int Expected);
				if (Expected != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {Expected}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.IndexCurrentItem);
				c.DeserializeSpecialExpected(FormatSpecifier.PlainString);
				c.DeserializeString(out value.CurrentItem);
				c.DeserializeAny(out value.ClientId);
			}

			/// <summary>
			/// Writes the string list in the same order as the path list writer.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotnetStringList_t value)
			{
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.IndexCurrentItem);
				c.SerializeControlData(FormatSpecifier.PlainString);
				c.SerializeString(value.CurrentItem);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// Reads aPrefix and then StartNumber. For example, a prefix "P" and start 1 arrive as
			/// a Value tag and version, a PlainString tag and "P", then a Value tag and 1.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotNumberingSeries_t value)
			{
				c.DeserializeAny(out int Expected);
				if (Expected != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {Expected}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.PlainString);
				c.DeserializeString(out value.aPrefix);
				c.DeserializeAny(out value.StartNumber);
			}

			/// <summary>
			/// Writes aPrefix and then StartNumber, in the order the reader above expects.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotNumberingSeries_t value)
			{
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.PlainString);
				c.SerializeString(value.aPrefix);
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in value.StartNumber);
			}

			/// <summary>
			/// The payload is a single nested Identifier behind a Reference tag. Reading it
			/// therefore consumes two headers: this one and the nested value's own.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotObject_t value)
			{
				c.DeserializeAny(out int Expected);
				if (Expected != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {Expected}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Reference);
				Deserialize(c, out value.Identifier);
			}

			/// <summary>
			/// Writes this header, then a Reference tag, then Identifier through the overload for
			/// its type.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotObject_t value)
			{
				c.SerializeControlData(FormatSpecifier.Value);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Reference);
				Serialize(c, in value.Identifier);
			}

			/// <summary>
			/// Five nested references are read: ModelObject, Profile, Material, PartNumber and
			/// AssemblyNumber. Each is preceded by a Reference tag check, and the unmanaged
			/// Position comes between the first and second of them. The strings aName, aClass and
			/// aFinish follow, then seven unmanaged values.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotPart_t value)
			{
				c.DeserializeAny(out int Expected);
				if (Expected != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {Expected}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Reference);
				Deserialize(c, out value.ModelObject);
				c.DeserializeAny(out value.Position);
				c.DeserializeSpecialExpected(FormatSpecifier.Reference);
				Deserialize(c, out value.Profile);
				c.DeserializeSpecialExpected(FormatSpecifier.Reference);
				Deserialize(c, out value.Material);
				c.DeserializeSpecialExpected(FormatSpecifier.Reference);
				Deserialize(c, out value.PartNumber);
				c.DeserializeSpecialExpected(FormatSpecifier.Reference);
				Deserialize(c, out value.AssemblyNumber);
				// DeformingData is an unmanaged read that sits between the nested references and
				// the strings, so its position in the stream must stay exactly here.
				c.DeserializeAny(out value.DeformingData);
				c.DeserializeSpecialExpected(FormatSpecifier.PlainString);
				c.DeserializeString(out value.aName);
				c.DeserializeSpecialExpected(FormatSpecifier.PlainString);
				c.DeserializeString(out value.aClass);
				c.DeserializeSpecialExpected(FormatSpecifier.PlainString);
				c.DeserializeString(out value.aFinish);
				// The seven trailing unmanaged values run from CastUnitType to ClientId. They are
				// read without tag checks, so any change to their order in the writer breaks this
				// reader silently.
				c.DeserializeAny(out value.CastUnitType);
				c.DeserializeAny(out value.PourPhase);
				c.DeserializeAny(out value.StartPointOffset);
				c.DeserializeAny(out value.EndPointOffset);
				c.DeserializeAny(out value.Radius);
				c.DeserializeAny(out value.SubType);
				c.DeserializeAny(out value.ClientId);
			}
		}
	}
}
