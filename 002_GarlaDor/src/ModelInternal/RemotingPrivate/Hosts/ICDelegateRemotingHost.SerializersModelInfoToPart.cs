/*
 * Converts a set of model, object, list and part structs to and from an ordered stream on an
 * IRemoteConnection, with one Serialize or Deserialize overload per struct. Each Serialize writes
 * a Primitive-tagged ApiVersion header, then every field in a fixed order, each preceded by a
 * format tag. The matching Deserialize reads the header first and throws InvalidOperationException
 * on a mismatch, then reads the fields back in the same order. Nested struct fields are written
 * under a Special1 tag by calling the overload for that field's type. That overload writes its own
 * version header, so versions are checked at every level of nesting.
 */
using System;
using GarlaDor.Model.UI;
using GarlaDor.ModelInternal;
using GarlaDor.ModelInternal.RemotingPrivate;
using GarlaDor.ModelInternal.RemotingPrivate.Hosts;
using GarlaDor.Model;
using GarlaDor.Datatype;
using System.Runtime.CompilerServices;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Writes 17 tag/value pairs, which is 34 calls: the version header plus 16 fields, of
            /// which 4 are strings and 12 are primitives. Each field is preceded by its tag, so a
            /// reader can check the kind of item before taking its payload.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotModelInfo_t value)
            {
                // The version always goes first under a Primitive tag. Each Deserialize overload
                // reads this header before any field, so a peer with a different ApiVersion fails
                // on the first value rather than misreading the rest.
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(ApiVersion);
                // String fields use the HasString tag. On the reading side,
                // DeserializeSpecialExpected checks this tag before DeserializeString takes the
                // text.
                c.SerializeControlData(FormatSpecifier.HasString);
                c.SerializeString(value.aModelPath);
                c.SerializeControlData(FormatSpecifier.HasString);
                c.SerializeString(value.aModelName);
                c.SerializeControlData(FormatSpecifier.HasString);
                c.SerializeString(value.aServerName);
                c.SerializeControlData(FormatSpecifier.HasString);
                c.SerializeString(value.aModelTemplateNameOrPath);
                // The remaining twelve fields are unmanaged values, each written under a Primitive
                // tag. The readers in this class take Primitive-tagged fields back with
                // DeserializeAny and make no separate tag check.
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.NorthDirection);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.Mode);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.OpenAutoSaved);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.CurrentPhase);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.IsSharedModel);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.IsSingleUserModel);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.ModelDataBaseVersion);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.CurrentDataBaseVersion);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.ConvertBetweenSingleAndMultiuser);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.ConnectToServer);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.ExcludeFromSharing);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.IsModelSaved);
            }

            /// <summary>
            /// Reads the version, then the nested Object field, the Type, and finally the label.
            /// This order must stay in step with the Serialize overload for dotModelObject_t;
            /// swapping two reads would hand the wrong data to the wrong field.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotModelObject_t value)
            {
                // The header is read before any field and compared with this side's ApiVersion. On
                // a mismatch the method throws, and value is never completed.
                c.DeserializeAny(out Int32 version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                // Special1 marks a nested struct. The recursive call resolves by the type of
                // value.Object, and that overload performs its own version check before reading
                // its own fields.
                c.DeserializeSpecialExpected(FormatSpecifier.Special1);
                Deserialize(c, out value.Object);
                c.DeserializeAny(out value.Type);
                c.DeserializeSpecialExpected(FormatSpecifier.HasString);
                c.DeserializeString(out value.aLabel);
            }

            /// <summary>
            /// Mirror of the reader above: header, then the nested Object under Special1, then Type
            /// under Primitive, then aLabel under HasString.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotModelObject_t value)
            {
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.Special1);
                // The nested call writes its own Primitive-tagged version header after the
                // Special1 tag, so the stream holds two version values in a row at this point.
                Serialize(c, value.Object);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.Type);
                c.SerializeControlData(FormatSpecifier.HasString);
                c.SerializeString(value.aLabel);
            }

            /// <summary>
            /// Reads the version, two strings (name and value), then Direction. Unlike
            /// dotModStampCompare_t below, the primitive field here comes last.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotModStamp_t value)
            {
                c.DeserializeAny(out Int32 version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                c.DeserializeSpecialExpected(FormatSpecifier.HasString);
                c.DeserializeString(out value.aName);
                c.DeserializeSpecialExpected(FormatSpecifier.HasString);
                c.DeserializeString(out value.aValue);
                c.DeserializeAny(out value.Direction);
            }

            /// <summary>
            /// Writes 8 calls in total: the version pair, two HasString pairs and the Direction
            /// pair. This matches the three reads after the header in the Deserialize overload
            /// above.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotModStamp_t value)
            {
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.HasString);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.HasString);
                c.SerializeString(value.aValue);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.Direction);
            }

            /// <summary>
            /// In this struct the Type primitive comes before the two strings. The two stamp
            /// structs lay out their fields differently, and each reader must keep its own order.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotModStampCompare_t value)
            {
                c.DeserializeAny(out Int32 version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                // Type is read with DeserializeAny, with no explicit tag check. The Serialize
                // overload writes a Primitive tag before it.
                c.DeserializeAny(out value.Type);
                c.DeserializeSpecialExpected(FormatSpecifier.HasString);
                c.DeserializeString(out value.ObjectGuid);
                c.DeserializeSpecialExpected(FormatSpecifier.HasString);
                c.DeserializeString(out value.ModStamp);
            }

            /// <summary>
            /// Writes the header, then Type, ObjectGuid and ModStamp, in the order the reader above
            /// expects.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotModStampCompare_t value)
            {
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.Type);
                c.SerializeControlData(FormatSpecifier.HasString);
                c.SerializeString(value.ObjectGuid);
                c.SerializeControlData(FormatSpecifier.HasString);
                c.SerializeString(value.ModStamp);
            }

            /// <summary>
            /// The numeric list structs (double, edge, int and point) share one layout: the
            /// version, then three counters, then the array, then ClientId. Only the array field
            /// differs between them.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotnetDoubleList_t value)
            {
                c.DeserializeAny(out Int32 version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                c.DeserializeAny(out value.IndexCurrentItem);
                c.DeserializeAny(out value.NumberItems);
                c.DeserializeAny(out value.NumberItemsInSet);
                // The array is read with DeserializeAny, like the scalar fields. On the writing
                // side it is tagged FixedSizeArray rather than Primitive.
                c.DeserializeAny(out value.aDoubleList);
                c.DeserializeAny(out value.ClientId);
            }

            /// <summary>
            /// Writes IndexCurrentItem, NumberItems and NumberItemsInSet as separate primitives.
            /// The array itself is written as one unmanaged value, so the two sides must agree on
            /// its fixed size.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotnetDoubleList_t value)
            {
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.IndexCurrentItem);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.NumberItems);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.NumberItemsInSet);
                // FixedSizeArray is the only tag in this class used for array fields. Scalar
                // primitives always use Primitive instead.
                c.SerializeControlData(FormatSpecifier.FixedSizeArray);
                c.SerializeUnmanaged(value.aDoubleList);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.ClientId);
            }

            /// <summary>
            /// Same layout as the double list, with aEdgeList as the array.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotnetEdgeList_t value)
            {
                c.DeserializeAny(out Int32 version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                c.DeserializeAny(out value.IndexCurrentItem);
                c.DeserializeAny(out value.NumberItems);
                c.DeserializeAny(out value.NumberItemsInSet);
                c.DeserializeAny(out value.aEdgeList);
                c.DeserializeAny(out value.ClientId);
            }

            /// <summary>
            /// Writes the version pair, three counter pairs, the FixedSizeArray pair for aEdgeList
            /// and the ClientId pair: 12 calls in all.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotnetEdgeList_t value)
            {
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.IndexCurrentItem);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.NumberItems);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.NumberItemsInSet);
                c.SerializeControlData(FormatSpecifier.FixedSizeArray);
                c.SerializeUnmanaged(value.aEdgeList);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.ClientId);
            }

            /// <summary>
            /// Same layout as the other numeric lists, with aIntList as the array.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotnetIntList_t value)
            {
                c.DeserializeAny(out Int32 version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                c.DeserializeAny(out value.IndexCurrentItem);
                c.DeserializeAny(out value.NumberItems);
                c.DeserializeAny(out value.NumberItemsInSet);
                c.DeserializeAny(out value.aIntList);
                c.DeserializeAny(out value.ClientId);
            }

            /// <summary>
            /// Writer for the int list. The field order must match the reader above: counters,
            /// array, then ClientId.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotnetIntList_t value)
            {
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.IndexCurrentItem);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.NumberItems);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.NumberItemsInSet);
                c.SerializeControlData(FormatSpecifier.FixedSizeArray);
                c.SerializeUnmanaged(value.aIntList);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.ClientId);
            }

            /// <summary>
            /// Path and string lists carry no array or counts. Each carries a single CurrentItem
            /// string between IndexCurrentItem and ClientId.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotnetPathList_t value)
            {
                c.DeserializeAny(out Int32 version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                c.DeserializeAny(out value.IndexCurrentItem);
                c.DeserializeSpecialExpected(FormatSpecifier.HasString);
                c.DeserializeString(out value.CurrentItem);
                c.DeserializeAny(out value.ClientId);
            }

            /// <summary>
            /// Writes 8 calls: the version pair, the IndexCurrentItem pair, the HasString pair for
            /// CurrentItem and the ClientId pair.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotnetPathList_t value)
            {
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.IndexCurrentItem);
                c.SerializeControlData(FormatSpecifier.HasString);
                c.SerializeString(value.CurrentItem);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.ClientId);
            }

            /// <summary>
            /// Same numeric-list layout, with aPointList as the array.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotnetPointList_t value)
            {
                c.DeserializeAny(out Int32 version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                c.DeserializeAny(out value.IndexCurrentItem);
                c.DeserializeAny(out value.NumberItems);
                c.DeserializeAny(out value.NumberItemsInSet);
                c.DeserializeAny(out value.aPointList);
                c.DeserializeAny(out value.ClientId);
            }

            /// <summary>
            /// Writer for the point list. The FixedSizeArray tag precedes aPointList, as in the
            /// other numeric lists.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotnetPointList_t value)
            {
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.IndexCurrentItem);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.NumberItems);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.NumberItemsInSet);
                c.SerializeControlData(FormatSpecifier.FixedSizeArray);
                c.SerializeUnmanaged(value.aPointList);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.ClientId);
            }

            /// <summary>
            /// Same layout as the path list: index, one CurrentItem string under a checked
            /// HasString tag, then ClientId.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotnetStringList_t value)
            {
                c.DeserializeAny(out Int32 version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                c.DeserializeAny(out value.IndexCurrentItem);
                c.DeserializeSpecialExpected(FormatSpecifier.HasString);
                c.DeserializeString(out value.CurrentItem);
                c.DeserializeAny(out value.ClientId);
            }

            /// <summary>
            /// Writer for the string list. It differs from the path-list writer only in the
            /// parameter type.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotnetStringList_t value)
            {
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.IndexCurrentItem);
                c.SerializeControlData(FormatSpecifier.HasString);
                c.SerializeString(value.CurrentItem);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.ClientId);
            }

            /// <summary>
            /// Reads the prefix string first and StartNumber second. Serialize for
            /// dotNumberingSeries_t writes them in this order.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotNumberingSeries_t value)
            {
                c.DeserializeAny(out Int32 version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                c.DeserializeSpecialExpected(FormatSpecifier.HasString);
                c.DeserializeString(out value.aPrefix);
                c.DeserializeAny(out value.StartNumber);
            }

            /// <summary>
            /// Writes 6 calls: the version pair, the HasString pair for aPrefix and the Primitive
            /// pair for StartNumber.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotNumberingSeries_t value)
            {
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.HasString);
                c.SerializeString(value.aPrefix);
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(value.StartNumber);
            }

            /// <summary>
            /// Holds only a version and one nested field. Reading it consumes two version headers:
            /// this struct's header and the one inside Identifier.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotObject_t value)
            {
                c.DeserializeAny(out Int32 version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                c.DeserializeSpecialExpected(FormatSpecifier.Special1);
                Deserialize(c, out value.Identifier);
            }

            /// <summary>
            /// Writes the header, then Identifier under Special1 through the overload for that
            /// field's type.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotObject_t value)
            {
                c.SerializeControlData(FormatSpecifier.Primitive);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.Special1);
                Serialize(c, value.Identifier);
            }

            /// <summary>
            /// Reads 17 fields: five nested structs under Special1, three strings under HasString
            /// and nine primitives through DeserializeAny. Each nested read runs a version check of
            /// its own, so one part checks the version at least six times. Any mismatch aborts the
            /// whole read.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotPart_t value)
            {
                c.DeserializeAny(out Int32 version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
                }
                // ModelObject comes first and Position second. Profile, Material, PartNumber and
                // AssemblyNumber then follow as consecutive nested structs, each with its own
                // Special1 tag check.
                c.DeserializeSpecialExpected(FormatSpecifier.Special1);
                Deserialize(c, out value.ModelObject);
                c.DeserializeAny(out value.Position);
                c.DeserializeSpecialExpected(FormatSpecifier.Special1);
                Deserialize(c, out value.Profile);
                c.DeserializeSpecialExpected(FormatSpecifier.Special1);
                Deserialize(c, out value.Material);
                c.DeserializeSpecialExpected(FormatSpecifier.Special1);
                Deserialize(c, out value.PartNumber);
                c.DeserializeSpecialExpected(FormatSpecifier.Special1);
                Deserialize(c, out value.AssemblyNumber);
                // DeformingData is read with DeserializeAny and no tag check, like the other
                // non-string, non-nested fields.
                c.DeserializeAny(out value.DeformingData);
                c.DeserializeSpecialExpected(FormatSpecifier.HasString);
                c.DeserializeString(out value.aName);
                c.DeserializeSpecialExpected(FormatSpecifier.HasString);
                c.DeserializeString(out value.aClass);
                c.DeserializeSpecialExpected(FormatSpecifier.HasString);
                c.DeserializeString(out value.aFinish);
                // The final seven primitives are read in this fixed order, ending with ClientId. A
                // writer for dotPart_t must emit them the same way.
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
