/*
 * Converts a group of model and load structures to and from a tagged stream on an
 * IRemoteConnection, with Serialize and Deserialize overloads per structure type inside the nested
 * SimpleStructSerializer helper. Each Serialize writes an Int32 format tag and ApiVersion first,
 * then its fields in a fixed order, each after a FormatSpecifier tag: Int32 for scalar fields,
 * StructBegin for nested structures and NullTerminatedStringAnsi for strings. A nested structure
 * is written by calling the overload for that field's type, so it carries its own version header,
 * and that header is checked again when it is read. Each Deserialize reads the version first,
 * throws InvalidOperationException on a mismatch, and then reads the fields in exactly the order
 * the matching Serialize writes them. No end marker is written, so the field lists on both sides
 * must stay in step.
 */
using System;
using System.Drawing;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using GarlaDor;
using GarlaDor.Datatype;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.Model.UI;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Writes a dotLoadClassAttributes_t as the version header, the nested Position
            /// structure, then fourteen scalar fields each tagged Int32; a reader has to consume
            /// the same sequence, including Position's own version-prefixed body, in this order.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotLoadClassAttributes_t value)
            {
                // The version goes out as a tagged Int32 so a reader can take it with
                // DeserializeAny and compare it with ApiVersion before any field is touched.
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in ApiVersion);
                // Only a StructBegin tag precedes the nested value; the Position overload then
                // writes its own version header and fields, and nothing marks where Position ends.
                c.SerializeControlData(FormatSpecifier.StructBegin);
                Serialize(c, value.Position);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.P1);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.P2);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.P3);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.P4);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Moment);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Torsion1);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Torsion2);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.DistanceA);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.DistanceB);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.LoadForm);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.TemperatureChangeForAxialElongation);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.TemperatureDifferentialTopToBottom);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.TemperatureDifferentialSideToSide);
                c.SerializeControlData(FormatSpecifier.Int32);
                // InitialAxialElongation is the last value written; appending, removing or
                // reordering fields here changes the layout every reader of this structure depends
                // on.
                c.SerializeUnmanaged(in value.InitialAxialElongation);
            }

            /// <summary>
            /// Reads a dotLoadCommonAttributes_t in the order its Serialize overload below writes
            /// it: version, two nested structures, eight scalars, the aPartFilter string, three
            /// bounding box values and the nested LoadGroupId.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotLoadCommonAttributes_t value)
            {
                // The version is read before any field, so a stream written with a different
                // ApiVersion throws here instead of being misread field by field; for example a
                // leading value one higher than ApiVersion throws at once, and the method exits
                // without handing value back to the caller.
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                // For nested structures the StructBegin tag is checked explicitly with
                // DeserializeSpecialExpected, and the overload chosen by the field's type then
                // checks that structure's own version.
                c.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                Deserialize(c, out value.ModelObject);
                c.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                Deserialize(c, out value.FatherId);
                // Scalar fields are read with DeserializeAny alone, with no separate tag check,
                // although the writer puts an Int32 tag before each of them; which DeserializeAny
                // is used follows from the type of each out field.
                c.DeserializeAny(out value.Spanning);
                c.DeserializeAny(out value.PrimaryAxisDirection);
                c.DeserializeAny(out value.AutomaticPrimaryAxisWeight);
                c.DeserializeAny(out value.Weight);
                c.DeserializeAny(out value.LoadDispersionAngle);
                c.DeserializeAny(out value.CreateFixedSupportConditionsAutomatically);
                c.DeserializeAny(out value.LoadAttachment);
                c.DeserializeAny(out value.PartNames);
                // Strings get an explicit NullTerminatedStringAnsi tag check and are then read
                // with DeserializeString, pairing with the tag and SerializeString call in
                // Serialize.
                c.DeserializeSpecialExpected(FormatSpecifier.NullTerminatedStringAnsi);
                c.DeserializeString(out value.aPartFilter);
                c.DeserializeAny(out value.BoundingBoxDx);
                c.DeserializeAny(out value.BoundingBoxDy);
                c.DeserializeAny(out value.BoundingBoxDz);
                c.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                // LoadGroupId is read as a full nested structure, so its own version header is
                // read and checked here as well.
                Deserialize(c, out value.LoadGroupId);
            }

            /// <summary>
            /// Mirror of the Deserialize overload above; both must list the same fields in the same
            /// order, because the stream holds only tags and values and no field names.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotLoadCommonAttributes_t value)
            {
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.StructBegin);
                Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.StructBegin);
                Serialize(c, value.FatherId);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Spanning);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.PrimaryAxisDirection);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.AutomaticPrimaryAxisWeight);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Weight);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.LoadDispersionAngle);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.CreateFixedSupportConditionsAutomatically);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.LoadAttachment);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.PartNames);
                // The NullTerminatedStringAnsi tag tells the reader to pair this value with
                // DeserializeString rather than DeserializeAny.
                c.SerializeControlData(FormatSpecifier.NullTerminatedStringAnsi);
                c.SerializeString(value.aPartFilter);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.BoundingBoxDx);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.BoundingBoxDy);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.BoundingBoxDz);
                c.SerializeControlData(FormatSpecifier.StructBegin);
                Serialize(c, value.LoadGroupId);
            }

            /// <summary>
            /// Reads a dotLoadGroup_t: version, nested ModelObject, the GroupName string, then
            /// GroupType, Direction, Compatible, Incompatible and Color as scalar values.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotLoadGroup_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                Deserialize(c, out value.ModelObject);
                c.DeserializeSpecialExpected(FormatSpecifier.NullTerminatedStringAnsi);
                c.DeserializeString(out value.GroupName);
                c.DeserializeAny(out value.GroupType);
                c.DeserializeAny(out value.Direction);
                c.DeserializeAny(out value.Compatible);
                c.DeserializeAny(out value.Incompatible);
                c.DeserializeAny(out value.Color);
            }

            /// <summary>
            /// Writes dotLoadGroup_t in the same order its Deserialize reads it, with Color sent
            /// through SerializeUnmanaged after an Int32 tag like the other scalars.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotLoadGroup_t value)
            {
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.StructBegin);
                Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.NullTerminatedStringAnsi);
                c.SerializeString(value.GroupName);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.GroupType);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Direction);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Compatible);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Incompatible);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Color);
            }

            /// <summary>
            /// Reads a dotManipulateObject_t: three nested structures (Identifier, Identifier2,
            /// Result), ManipulationType, six point values, the nested Polygon and finally
            /// ClientID.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotManipulateObject_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                Deserialize(c, out value.Identifier);
                c.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                Deserialize(c, out value.Identifier2);
                c.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                Deserialize(c, out value.Result);
                c.DeserializeAny(out value.ManipulationType);
                c.DeserializeAny(out value.Point1);
                c.DeserializeAny(out value.Point2);
                c.DeserializeAny(out value.Point3);
                c.DeserializeAny(out value.EndPoint1);
                c.DeserializeAny(out value.EndPoint2);
                c.DeserializeAny(out value.EndPoint3);
                // Polygon sits between EndPoint3 and ClientID, so it is a nested structure in the
                // middle of the scalar run; moving it on one side only would make ClientID be read
                // from the wrong position.
                c.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                Deserialize(c, out value.Polygon);
                c.DeserializeAny(out value.ClientID);
            }

            /// <summary>
            /// Writes dotManipulateObject_t; each of Point1 to EndPoint3 is written with an Int32
            /// tag and SerializeUnmanaged, while Identifier, Identifier2, Result and Polygon each
            /// get a StructBegin tag and a nested version-prefixed body.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotManipulateObject_t value)
            {
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.StructBegin);
                Serialize(c, value.Identifier);
                c.SerializeControlData(FormatSpecifier.StructBegin);
                Serialize(c, value.Identifier2);
                c.SerializeControlData(FormatSpecifier.StructBegin);
                Serialize(c, value.Result);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.ManipulationType);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Point1);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Point2);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Point3);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.EndPoint1);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.EndPoint2);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.EndPoint3);
                c.SerializeControlData(FormatSpecifier.StructBegin);
                Serialize(c, value.Polygon);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.ClientID);
            }

            /// <summary>
            /// Reads a dotMaterial_t, whose body is a single tagged string after the version check.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotMaterial_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.NullTerminatedStringAnsi);
                c.DeserializeString(out value.aMaterialString);
            }

            /// <summary>
            /// The full layout is four items: Int32 tag, ApiVersion, NullTerminatedStringAnsi tag,
            /// then aMaterialString; when this structure is nested, the caller's StructBegin tag
            /// comes before all four.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotMaterial_t value)
            {
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.NullTerminatedStringAnsi);
                c.SerializeString(value.aMaterialString);
            }

            /// <summary>
            /// Reads a dotModel2Operation_t: Operation and Flag, then the aPath and aName strings,
            /// then PacketNumber and Success.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotModel2Operation_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                c.DeserializeAny(out value.Operation);
                c.DeserializeAny(out value.Flag);
                c.DeserializeSpecialExpected(FormatSpecifier.NullTerminatedStringAnsi);
                c.DeserializeString(out value.aPath);
                c.DeserializeSpecialExpected(FormatSpecifier.NullTerminatedStringAnsi);
                c.DeserializeString(out value.aName);
                c.DeserializeAny(out value.PacketNumber);
                c.DeserializeAny(out value.Success);
            }

            /// <summary>
            /// Writes dotModel2Operation_t in the same order, the two strings in the middle each
            /// preceded by NullTerminatedStringAnsi and the four scalars each by Int32.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotModel2Operation_t value)
            {
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Operation);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Flag);
                c.SerializeControlData(FormatSpecifier.NullTerminatedStringAnsi);
                c.SerializeString(value.aPath);
                c.SerializeControlData(FormatSpecifier.NullTerminatedStringAnsi);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.PacketNumber);
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in value.Success);
            }

            /// <summary>
            /// Reads a dotModelCommit_t, which holds only the aMessage string after the version.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotModelCommit_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.NullTerminatedStringAnsi);
                c.DeserializeString(out value.aMessage);
            }

            /// <summary>
            /// Same four-item shape as dotMaterial_t: Int32 tag, ApiVersion, string tag, then
            /// aMessage.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotModelCommit_t value)
            {
                c.SerializeControlData(FormatSpecifier.Int32);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.NullTerminatedStringAnsi);
                c.SerializeString(value.aMessage);
            }

            /// <summary>
            /// Reads a dotModelInfo_t: four strings first (aModelPath, aModelName, aServerName,
            /// aModelTemplateNameOrPath), then twelve scalar values ending with IsModelSaved.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotModelInfo_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new System.InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                // Each of the four strings has its own NullTerminatedStringAnsi check before
                // DeserializeString, so every string in the stream must carry that tag in this
                // position.
                c.DeserializeSpecialExpected(FormatSpecifier.NullTerminatedStringAnsi);
                c.DeserializeString(out value.aModelPath);
                c.DeserializeSpecialExpected(FormatSpecifier.NullTerminatedStringAnsi);
                c.DeserializeString(out value.aModelName);
                c.DeserializeSpecialExpected(FormatSpecifier.NullTerminatedStringAnsi);
                c.DeserializeString(out value.aServerName);
                c.DeserializeSpecialExpected(FormatSpecifier.NullTerminatedStringAnsi);
                c.DeserializeString(out value.aModelTemplateNameOrPath);
                c.DeserializeAny(out value.NorthDirection);
                c.DeserializeAny(out value.Mode);
                c.DeserializeAny(out value.OpenAutoSaved);
                c.DeserializeAny(out value.CurrentPhase);
                c.DeserializeAny(out value.IsSharedModel);
                c.DeserializeAny(out value.IsSingleUserModel);
                // ModelDataBaseVersion and CurrentDataBaseVersion are ordinary fields of the
                // structure and play no part in the ApiVersion check at the start of this method.
                c.DeserializeAny(out value.ModelDataBaseVersion);
                c.DeserializeAny(out value.CurrentDataBaseVersion);
                c.DeserializeAny(out value.ConvertBetweenSingleAndMultiuser);
                c.DeserializeAny(out value.ConnectToServer);
                c.DeserializeAny(out value.ExcludeFromSharing);
                c.DeserializeAny(out value.IsModelSaved);
            }
        }
    }
}
