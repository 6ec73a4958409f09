/*
 * Converts a set of value structs to and from a remoting connection, with one method pair per
 * struct type inside the proxy's nested SimpleStructSerializer. Each Serialize writes the class's
 * ApiVersion and then every field in a fixed order, with a FormatSpecifier tag before each value:
 * Unmanaged for plain values, UsesXmlSerializer for strings, UsesSimpleSerializer for nested
 * structs and UsesSerializerExplicitly for two bolt-group fields. Each Deserialize here reads the
 * version, throws InvalidOperationException if it differs, and then reads the fields in the same
 * order as its Serialize. Nested struct fields go through the overload for their own type, so each
 * one carries its own version header.
 */
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    using GarlaDor.Model;
    using System;
    using GarlaDor.Geometry3d;
    using GarlaDor.ModelInternal;
    using GarlaDor.ModelInternal.RemotingPrivate;
    using GarlaDor.Model.RemotingPrivate;
    using GarlaDor.Model.UI;
    using GarlaDor.Model.History;
    using System.Runtime.CompilerServices;
    using Tekla.Common.Geometry;
    using Brimeto.Remoting.Proxies;
    using Brimeto.Remoting;
    
    
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        
        private static partial class SimpleStructSerializer
        {
            
            /// <summary>
            /// Writes a base point as a flat sequence of tagged values: the version, twelve plain
            /// fields from Id to IsLocked, then five strings. A reader must take them back in
            /// exactly this order, because nothing in the stream names a field.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBasePointData_t value)
            {
                // Every value is preceded by a control tag, so the reading side can check or
                // choose how the next value is encoded.
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                // This is the class-level ApiVersion, since no local shadows it here; the matching
                // Deserialize compares against it first.
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Id);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.NorthSouth);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.EastWest);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Elevation);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Latitude);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Longitude);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.LocationInModelX);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.LocationInModelY);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.LocationInModelZ);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.AngleToNorth);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.IsProjectBasePoint);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.IsCurrentBasePoint);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.IsLocked);
                // The string fields switch to the UsesXmlSerializer tag and SerializeString,
                // unlike the plain values above; the reader pairs these with
                // DeserializeSpecialExpected and DeserializeString.
                c.SerializeControlData(FormatSpecifier.UsesXmlSerializer);
                c.SerializeString(value.aGuid);
                c.SerializeControlData(FormatSpecifier.UsesXmlSerializer);
                c.SerializeString(value.aInitialGuid);
                c.SerializeControlData(FormatSpecifier.UsesXmlSerializer);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.UsesXmlSerializer);
                c.SerializeString(value.aDescription);
                c.SerializeControlData(FormatSpecifier.UsesXmlSerializer);
                c.SerializeString(value.aCoordinateSystem);
            }
            
            /// <summary>
            /// Reads a batch editor handler in the order its Serialize writes it: version, Command,
            /// ClientId, InputParameter, OutputParameter. Because value is an out struct, every
            /// field must be assigned before a normal return, so adding a field to the struct
            /// without reading it here stops the build.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBatchEditorHandler_t value)
            {
                // This local hides the class member of the same name, so the check below must
                // qualify the expected value as SimpleStructSerializer.ApiVersion; without the
                // qualifier the local would be compared with itself and the check would always
                // pass.
                int ApiVersion;
                c.DeserializeAny(out ApiVersion);
                // For example, a stream written with version 3 and read by a class expecting 4
                // throws at this point, and the fields that follow stay unread on the connection.
                if ((ApiVersion != SimpleStructSerializer.ApiVersion))
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", ApiVersion, SimpleStructSerializer.ApiVersion));
                }
                // Plain fields are read with DeserializeAny alone, with no separate tag check,
                // while strings and nested structs below are read only after
                // DeserializeSpecialExpected.
                c.DeserializeAny(out value.Command);
                c.DeserializeAny(out value.ClientId);
                // The tag is checked before the string is read, matching the
                // SerializeControlData(UsesXmlSerializer) call that the writer puts before each
                // string.
                c.DeserializeSpecialExpected(FormatSpecifier.UsesXmlSerializer);
                c.DeserializeString(out value.InputParameter);
                c.DeserializeSpecialExpected(FormatSpecifier.UsesXmlSerializer);
                c.DeserializeString(out value.OutputParameter);
            }
            
            /// <summary>
            /// The writing counterpart of the handler Deserialize above; the two Unmanaged values
            /// and then the two strings must keep this order on both sides.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBatchEditorHandler_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Command);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ClientId);
                c.SerializeControlData(FormatSpecifier.UsesXmlSerializer);
                c.SerializeString(value.InputParameter);
                c.SerializeControlData(FormatSpecifier.UsesXmlSerializer);
                c.SerializeString(value.OutputParameter);
            }
            
            /// <summary>
            /// Reads a positioning box as a version, a nested PartId struct, and then Height and
            /// Width.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBeamPositioningBox_t value)
            {
                int ApiVersion;
                c.DeserializeAny(out ApiVersion);
                if ((ApiVersion != SimpleStructSerializer.ApiVersion))
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", ApiVersion, SimpleStructSerializer.ApiVersion));
                }
                // The nested struct is announced by a UsesSimpleSerializer tag, which must be
                // checked before recursing.
                c.DeserializeSpecialExpected(FormatSpecifier.UsesSimpleSerializer);
                // The recursive call reads PartId's own version header and fields, so a version
                // mismatch inside the nested value also throws.
                Deserialize(c, out value.PartId);
                c.DeserializeAny(out value.Height);
                c.DeserializeAny(out value.Width);
            }
            
            /// <summary>
            /// Writes the box in the same order its Deserialize reads it, with PartId nested as a
            /// complete tagged and versioned record.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBeamPositioningBox_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                // This tag tells the reader that a nested struct written by this class follows,
                // not a single value.
                c.SerializeControlData(FormatSpecifier.UsesSimpleSerializer);
                Serialize(c, in value.PartId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Height);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Width);
            }
            
            /// <summary>
            /// Reads a bolt group: a nested ModelObject, the bolt standard string, and a long run
            /// of plain values for sizes, lengths, offsets, washer, nut, bolt and hole settings. It
            /// then reads two nested part ids, the other-parts fields and the final flags, each in
            /// the same order as Serialize writes them.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBoltGroup_t value)
            {
                int ApiVersion;
                c.DeserializeAny(out ApiVersion);
                if ((ApiVersion != SimpleStructSerializer.ApiVersion))
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", ApiVersion, SimpleStructSerializer.ApiVersion));
                }
                // ModelObject comes first after the version, as a nested struct with its own
                // version check.
                c.DeserializeSpecialExpected(FormatSpecifier.UsesSimpleSerializer);
                Deserialize(c, out value.ModelObject);
                c.DeserializeAny(out value.BoltSize);
                // The only string in the bolt group sits between BoltSize and BoltType, so the tag
                // check must happen right at this point in the sequence.
                c.DeserializeSpecialExpected(FormatSpecifier.UsesXmlSerializer);
                c.DeserializeString(out value.aBoltStandard);
                c.DeserializeAny(out value.BoltType);
                c.DeserializeAny(out value.ThreadInMaterial);
                c.DeserializeAny(out value.Length);
                c.DeserializeAny(out value.CutLength);
                c.DeserializeAny(out value.ExtraLength);
                c.DeserializeAny(out value.Shape);
                c.DeserializeAny(out value.Tolerance);
                c.DeserializeAny(out value.PlainHoleType);
                c.DeserializeAny(out value.BlindHoleDepth);
                c.DeserializeAny(out value.Position);
                // aBoltHolesAttributes is written under a UsesSerializerExplicitly tag, but here
                // it is read with DeserializeAny, the same call used for the Unmanaged fields.
                c.DeserializeAny(out value.aBoltHolesAttributes);
                c.DeserializeAny(out value.StartPointOffset);
                c.DeserializeAny(out value.EndPointOffset);
                c.DeserializeAny(out value.Washer1);
                c.DeserializeAny(out value.Washer2);
                c.DeserializeAny(out value.Washer3);
                c.DeserializeAny(out value.Nut1);
                c.DeserializeAny(out value.Nut2);
                c.DeserializeAny(out value.Bolt);
                c.DeserializeAny(out value.Hole1);
                c.DeserializeAny(out value.Hole2);
                c.DeserializeAny(out value.Hole3);
                c.DeserializeAny(out value.Hole4);
                c.DeserializeAny(out value.Hole5);
                c.DeserializeSpecialExpected(FormatSpecifier.UsesSimpleSerializer);
                Deserialize(c, out value.PartToBoltToId);
                c.DeserializeSpecialExpected(FormatSpecifier.UsesSimpleSerializer);
                Deserialize(c, out value.PartToBeBoltedId);
                // nOtherPartsToBolt is read just before aOtherPartsToBolt, matching the writer,
                // which sends it as an Unmanaged value before the array-named field.
                c.DeserializeAny(out value.nOtherPartsToBolt);
                c.DeserializeAny(out value.aOtherPartsToBolt);
                c.DeserializeAny(out value.FirstPosition);
                c.DeserializeAny(out value.SecondPosition);
                c.DeserializeAny(out value.ConnectAssemblies);
            }
            
            /// <summary>
            /// Writes the bolt group field by field in the order its Deserialize expects. Changing
            /// the position of any line here without the matching change there shifts every later
            /// value.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBoltGroup_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.UsesSimpleSerializer);
                Serialize(c, in value.ModelObject);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.BoltSize);
                c.SerializeControlData(FormatSpecifier.UsesXmlSerializer);
                c.SerializeString(value.aBoltStandard);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.BoltType);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ThreadInMaterial);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Length);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.CutLength);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ExtraLength);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Shape);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Tolerance);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PlainHoleType);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.BlindHoleDepth);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Position);
                // This field and aOtherPartsToBolt are the only ones in this file tagged
                // UsesSerializerExplicitly, and they are passed without the in modifier.
                c.SerializeControlData(FormatSpecifier.UsesSerializerExplicitly);
                c.SerializeUnmanaged(value.aBoltHolesAttributes);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.StartPointOffset);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.EndPointOffset);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Washer1);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Washer2);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Washer3);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Nut1);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Nut2);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Bolt);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Hole1);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Hole2);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Hole3);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Hole4);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Hole5);
                c.SerializeControlData(FormatSpecifier.UsesSimpleSerializer);
                Serialize(c, in value.PartToBoltToId);
                c.SerializeControlData(FormatSpecifier.UsesSimpleSerializer);
                Serialize(c, in value.PartToBeBoltedId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.nOtherPartsToBolt);
                // The second UsesSerializerExplicitly field, written right after its count-like
                // companion nOtherPartsToBolt.
                c.SerializeControlData(FormatSpecifier.UsesSerializerExplicitly);
                c.SerializeUnmanaged(value.aOtherPartsToBolt);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.FirstPosition);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.SecondPosition);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ConnectAssemblies);
            }
            
            /// <summary>
            /// Reads a boolean record as a version followed by two nested structs, ModelObject and
            /// then Father, each with its own tag check and version header.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBoolean_t value)
            {
                int ApiVersion;
                c.DeserializeAny(out ApiVersion);
                if ((ApiVersion != SimpleStructSerializer.ApiVersion))
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", ApiVersion, SimpleStructSerializer.ApiVersion));
                }
                c.DeserializeSpecialExpected(FormatSpecifier.UsesSimpleSerializer);
                Deserialize(c, out value.ModelObject);
                c.DeserializeSpecialExpected(FormatSpecifier.UsesSimpleSerializer);
                Deserialize(c, out value.Father);
            }
            
            /// <summary>
            /// The writing side of the boolean record; ModelObject must precede Father to line up
            /// with Deserialize.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBoolean_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.UsesSimpleSerializer);
                Serialize(c, in value.ModelObject);
                c.SerializeControlData(FormatSpecifier.UsesSimpleSerializer);
                Serialize(c, in value.Father);
            }
            
            /// <summary>
            /// Reads a boolean part: a nested Boolean record, a plain Type value, and a nested
            /// OperativePart.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBooleanPart_t value)
            {
                int ApiVersion;
                c.DeserializeAny(out ApiVersion);
                if ((ApiVersion != SimpleStructSerializer.ApiVersion))
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", ApiVersion, SimpleStructSerializer.ApiVersion));
                }
                c.DeserializeSpecialExpected(FormatSpecifier.UsesSimpleSerializer);
                Deserialize(c, out value.Boolean);
                // Type sits between two nested structs, so it is read with DeserializeAny right
                // after the whole nested Boolean record has been read.
                c.DeserializeAny(out value.Type);
                c.DeserializeSpecialExpected(FormatSpecifier.UsesSimpleSerializer);
                Deserialize(c, out value.OperativePart);
            }
            
            /// <summary>
            /// Writes the boolean part. The nested Boolean record in turn writes its own
            /// ModelObject and Father, so one call here produces three version headers in the
            /// stream.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBooleanPart_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.UsesSimpleSerializer);
                Serialize(c, in value.Boolean);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Type);
                c.SerializeControlData(FormatSpecifier.UsesSimpleSerializer);
                Serialize(c, in value.OperativePart);
            }
            
            /// <summary>
            /// Reads a building hierarchy operation: id, two strings, the operation and item types,
            /// a description string, two elevations, and a nested Contour.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBuildingHierarchyBuildingOperation_t value)
            {
                int ApiVersion;
                c.DeserializeAny(out ApiVersion);
                if ((ApiVersion != SimpleStructSerializer.ApiVersion))
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", ApiVersion, SimpleStructSerializer.ApiVersion));
                }
                // The lowercase id is the first value after the version, as in Serialize.
                c.DeserializeAny(out value.id);
                c.DeserializeSpecialExpected(FormatSpecifier.UsesXmlSerializer);
                c.DeserializeString(out value.aGuid);
                c.DeserializeSpecialExpected(FormatSpecifier.UsesXmlSerializer);
                c.DeserializeString(out value.aName);
                c.DeserializeAny(out value.OperationType);
                c.DeserializeAny(out value.ItemType);
                c.DeserializeSpecialExpected(FormatSpecifier.UsesXmlSerializer);
                c.DeserializeString(out value.aDescription);
                c.DeserializeAny(out value.BottomElevation);
                c.DeserializeAny(out value.TopElevation);
                // Contour is the last value, read as a nested struct after its
                // UsesSimpleSerializer tag.
                c.DeserializeSpecialExpected(FormatSpecifier.UsesSimpleSerializer);
                Deserialize(c, out value.Contour);
            }
            
            /// <summary>
            /// The writing counterpart of the building operation reader; the mix of Unmanaged,
            /// string and nested entries must keep the same order there.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotBuildingHierarchyBuildingOperation_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.id);
                c.SerializeControlData(FormatSpecifier.UsesXmlSerializer);
                c.SerializeString(value.aGuid);
                c.SerializeControlData(FormatSpecifier.UsesXmlSerializer);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.OperationType);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ItemType);
                c.SerializeControlData(FormatSpecifier.UsesXmlSerializer);
                c.SerializeString(value.aDescription);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.BottomElevation);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.TopElevation);
                // Contour is written through the overload for its type, which adds its own version
                // and tags after this UsesSimpleSerializer marker.
                c.SerializeControlData(FormatSpecifier.UsesSimpleSerializer);
                Serialize(c, in value.Contour);
            }
            
            /// <summary>
            /// Reads a get-objects request as a version, then ClientId, the parent guid string and
            /// ParentType.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotBuildingHierarchyGetObjectsOperation_t value)
            {
                int ApiVersion;
                c.DeserializeAny(out ApiVersion);
                if ((ApiVersion != SimpleStructSerializer.ApiVersion))
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", ApiVersion, SimpleStructSerializer.ApiVersion));
                }
                // ClientId is read before the tagged string, so a writer for this type must send
                // it first under an Unmanaged tag.
                c.DeserializeAny(out value.ClientId);
                c.DeserializeSpecialExpected(FormatSpecifier.UsesXmlSerializer);
                c.DeserializeString(out value.aParentGuid);
                // ParentType closes the record. As an out struct, the value counts as assigned
                // only once all its fields, including this one, have been read.
                c.DeserializeAny(out value.ParentType);
            }
        }
    }
}
