/*
 * Converts a set of drawing-related structs to and from a stream on an IRemoteConnection, inside a
 * host class that derives from RemotingHost. Each Serialize overload writes the shared ApiVersion
 * first and then every field in a fixed order, with a FormatSpecifier control marker before each
 * one. The matching Deserialize overload reads the version, throws InvalidOperationException on a
 * mismatch, and then reads the fields in that same order. A field that is itself a struct is
 * handled by calling the overload for that field's type, so a nested struct carries its own
 * version prefix inside its parent's data. The only state the calls share is the connection's read
 * or write position, so each reader and writer pair must stay in step field by field.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts
{
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        #region SimpleStructSerializer

        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Reads a dotGrLayoutHandler_t. The stream carries no field names, so the reads here
            /// must follow the same order as the writes in the Serialize overload below. Moving,
            /// adding or removing a field on only one side shifts every later read onto the wrong
            /// data.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Deserialize(IRemoteConnection c, out dotGrLayoutHandler_t value)
            { 
                // The version is read before any field, so a stream from a peer with a different
                // ApiVersion is rejected before any of its fields are interpreted.
                Int32 receivedApiVersion;
                c.DeserializeAny(out receivedApiVersion);
                // Only exact equality passes, so a peer version that is lower or higher, for
                // example 3 against an expected 4, throws. When it throws, no field of value has
                // been read yet.
                if (receivedApiVersion != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {receivedApiVersion}, Expected: {ApiVersion}.");
                // The writer puts a SimpleStruct marker before each nested struct. This call
                // checks for that marker, and then the overload for the field's type reads the
                // nested struct, starting with its own version check.
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                Deserialize(c, out value.Command);
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                Deserialize(c, out value.Parameter);
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                Deserialize(c, out value.TableToOperate);
                // Plain unmanaged fields are read with DeserializeAny, with no separate marker
                // check here. On the writing side, each of these fields gets an AnyUnmanaged
                // marker followed by its raw value.
                c.DeserializeAny(out value.QueryType);
                c.DeserializeAny(out value.ClientId);
                c.DeserializeAny(out value.BoolReturnValue);
                c.DeserializeAny(out value.IntReturnValue);
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                Deserialize(c, out value.StringReturnValue);
                c.DeserializeAny(out value.DoubleReturnValue);
            }
        
            /// <summary>
            /// Writes a dotGrLayoutHandler_t. The value is an in parameter, so the struct is passed
            /// by reference and cannot be changed here. AggressiveInlining asks the JIT to inline
            /// these small methods into their callers, including the recursive calls made for
            /// parent structs.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Serialize(IRemoteConnection c, in dotGrLayoutHandler_t value)
            { 
                // The version goes out as an unmanaged value under an AnyUnmanaged marker. This
                // mirrors the version read at the start of every Deserialize overload.
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                // Each nested struct starts with a SimpleStruct marker and is then written by the
                // overload for its type, which writes its own ApiVersion first. For example,
                // Command ends up in the stream as the marker, a version, and then Command's own
                // fields.
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                Serialize(c, in value.Command);
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                Serialize(c, in value.Parameter);
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                Serialize(c, in value.TableToOperate);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.QueryType);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.ClientId);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.BoolReturnValue);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.IntReturnValue);
                // StringReturnValue is sent as a nested struct, not a plain string: a SimpleStruct
                // marker followed by the overload for its type, which is how the reader expects
                // it.
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                Serialize(c, in value.StringReturnValue);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.DoubleReturnValue);
            }
        
            /// <summary>
            /// Reads a dotGrLayTable_t in this order: the version, Id, Name, the placement values
            /// from TableLayoutId through RefCorner, FileName, and then the remaining unmanaged
            /// fields down to OriginalDbId. Its two strings are read directly with
            /// DeserializeString, not through a nested overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Deserialize(IRemoteConnection c, out dotGrLayTable_t value)
            { 
                Int32 receivedApiVersion;
                c.DeserializeAny(out receivedApiVersion);
                if (receivedApiVersion != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {receivedApiVersion}, Expected: {ApiVersion}.");
                c.DeserializeAny(out value.Id);
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                // In this struct, Name is preceded by a SimpleStruct marker, not a String marker.
                // The writer emits SimpleStruct at the same point, so the reader and writer must
                // change together.
                c.DeserializeString(out value.Name);
                c.DeserializeAny(out value.TableLayoutId);
                c.DeserializeAny(out value.RefTableId);
                c.DeserializeAny(out value.Scale);
                c.DeserializeAny(out value.XOffset);
                c.DeserializeAny(out value.YOffset);
                c.DeserializeAny(out value.TableCorner);
                c.DeserializeAny(out value.RefCorner);
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                c.DeserializeString(out value.FileName);
                c.DeserializeAny(out value.OverlapVithViews);
                c.DeserializeAny(out value.Angle);
                c.DeserializeAny(out value.TableType);
                c.DeserializeAny(out value.Flags);
                c.DeserializeAny(out value.OriginalTableId);
                c.DeserializeAny(out value.OriginalDbId);
            }
        
            /// <summary>
            /// Writes a dotGrLayTable_t in the order the Deserialize overload above reads it. The
            /// two strings, Name and FileName, go through SerializeString, and every other field is
            /// written as a raw unmanaged value under its own marker.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Serialize(IRemoteConnection c, in dotGrLayTable_t value)
            { 
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.Id);
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                c.SerializeString(value.Name);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.TableLayoutId);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.RefTableId);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.Scale);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.XOffset);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.YOffset);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.TableCorner);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.RefCorner);
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                c.SerializeString(value.FileName);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.OverlapVithViews);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.Angle);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.TableType);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.Flags);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.OriginalTableId);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.OriginalDbId);
            }
        
            /// <summary>
            /// Reads a dotGrLeaderLine_t. After the version, the DrawingObject struct comes first
            /// through its own overload. StartPoint, EndPoint, ArrowHead and LeaderLineType follow
            /// as unmanaged values.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Deserialize(IRemoteConnection c, out dotGrLeaderLine_t value)
            { 
                Int32 receivedApiVersion;
                c.DeserializeAny(out receivedApiVersion);
                if (receivedApiVersion != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {receivedApiVersion}, Expected: {ApiVersion}.");
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                Deserialize(c, out value.DrawingObject);
                c.DeserializeAny(out value.StartPoint);
                c.DeserializeAny(out value.EndPoint);
                c.DeserializeAny(out value.ArrowHead);
                c.DeserializeAny(out value.LeaderLineType);
            }
        
            /// <summary>
            /// Writes a dotGrLeaderLine_t. A leader line therefore sits in the stream as: the
            /// version, a SimpleStruct marker, the full DrawingObject encoding, and then four
            /// marked unmanaged values.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Serialize(IRemoteConnection c, in dotGrLeaderLine_t value)
            { 
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                Serialize(c, in value.DrawingObject);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.StartPoint);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.EndPoint);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.ArrowHead);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.LeaderLineType);
            }
        
            /// <summary>
            /// Reads a dotGrLevelMark_t, which holds two nested structs: DrawingObject at the start
            /// and LevelMarkAttributes at the end. Each is checked for a SimpleStruct marker before
            /// its overload runs. LevelMarkAttributes in turn holds CommonAttributes, Font and
            /// Frame, so one level mark carries several version checks, and a mismatch in any of
            /// them stops the whole read.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Deserialize(IRemoteConnection c, out dotGrLevelMark_t value)
            { 
                Int32 receivedApiVersion;
                c.DeserializeAny(out receivedApiVersion);
                if (receivedApiVersion != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {receivedApiVersion}, Expected: {ApiVersion}.");
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                Deserialize(c, out value.DrawingObject);
                c.DeserializeAny(out value.SubType);
                c.DeserializeAny(out value.ModelObjectId);
                c.DeserializeAny(out value.InsertionPoint);
                c.DeserializeAny(out value.BasePoint);
                c.DeserializeAny(out value.Placing);
                c.DeserializeAny(out value.Hideable);
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                Deserialize(c, out value.LevelMarkAttributes);
            }
        
            /// <summary>
            /// Writes a dotGrLevelMark_t in the order the reader expects: DrawingObject, SubType,
            /// ModelObjectId, InsertionPoint, BasePoint, Placing, Hideable, and finally
            /// LevelMarkAttributes.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Serialize(IRemoteConnection c, in dotGrLevelMark_t value)
            { 
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                Serialize(c, in value.DrawingObject);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.SubType);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.ModelObjectId);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.InsertionPoint);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.BasePoint);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.Placing);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.Hideable);
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                Serialize(c, in value.LevelMarkAttributes);
            }
        
            /// <summary>
            /// Reads a dotGrLevelMarkAttributes_t, the most deeply nested struct here. It mixes
            /// nested structs, strings and unmanaged values, and each kind follows its own marker
            /// rule.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Deserialize(IRemoteConnection c, out dotGrLevelMarkAttributes_t value)
            { 
                Int32 receivedApiVersion;
                c.DeserializeAny(out receivedApiVersion);
                if (receivedApiVersion != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {receivedApiVersion}, Expected: {ApiVersion}.");
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                Deserialize(c, out value.CommonAttributes);
                // In this struct, strings are introduced by a String marker, unlike the strings in
                // dotGrLayTable_t. DeserializeSpecialExpected checks for that marker before
                // DeserializeString reads the text.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.Prefix);
                c.DeserializeAny(out value.UsePositiveSignForPositiveLevels);
                c.DeserializeAny(out value.TextHidden);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.Postfix);
                c.DeserializeAny(out value.Unit);
                c.DeserializeAny(out value.UseGrouping);
                c.DeserializeAny(out value.Angle);
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                Deserialize(c, out value.Font);
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                Deserialize(c, out value.Frame);
                c.DeserializeAny(out value.TransparentBackground);
                c.DeserializeAny(out value.ArrowHead);
                c.DeserializeAny(out value.PlacingAttributes);
            }
        
            /// <summary>
            /// Writes a dotGrLevelMarkAttributes_t in the same order as the read above:
            /// CommonAttributes, Prefix, two flags, Postfix, Unit, UseGrouping, Angle, Font, Frame,
            /// then TransparentBackground, ArrowHead and PlacingAttributes.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Serialize(IRemoteConnection c, in dotGrLevelMarkAttributes_t value)
            { 
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                Serialize(c, in value.CommonAttributes);
                // Prefix and Postfix each go out under a String marker, which the reader checks
                // with DeserializeSpecialExpected(FormatSpecifier.String) before reading the text.
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.Prefix);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.UsePositiveSignForPositiveLevels);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.TextHidden);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.Postfix);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.Unit);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.UseGrouping);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.Angle);
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                Serialize(c, in value.Font);
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                Serialize(c, in value.Frame);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.TransparentBackground);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.ArrowHead);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.PlacingAttributes);
            }
        
            /// <summary>
            /// Reads a dotGrLine_t: the two nested structs OpenGraphicObject and LineAttributes,
            /// each with its marker check and its own version, then StartPoint, EndPoint and Bulge.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Deserialize(IRemoteConnection c, out dotGrLine_t value)
            { 
                Int32 receivedApiVersion;
                c.DeserializeAny(out receivedApiVersion);
                if (receivedApiVersion != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {receivedApiVersion}, Expected: {ApiVersion}.");
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                Deserialize(c, out value.OpenGraphicObject);
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                Deserialize(c, out value.LineAttributes);
                c.DeserializeAny(out value.StartPoint);
                c.DeserializeAny(out value.EndPoint);
                c.DeserializeAny(out value.Bulge);
            }
        
            /// <summary>
            /// Writes a dotGrLine_t. LineAttributes goes through the overload for its type, not as
            /// one raw block, so its Type and Color each carry their own marker.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Serialize(IRemoteConnection c, in dotGrLine_t value)
            { 
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                Serialize(c, in value.OpenGraphicObject);
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                Serialize(c, in value.LineAttributes);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.StartPoint);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.EndPoint);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.Bulge);
            }
        
            /// <summary>
            /// Reads a dotGrLineAttributes_t: after the version, Type and Color are each read with
            /// DeserializeAny.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Deserialize(IRemoteConnection c, out dotGrLineAttributes_t value)
            { 
                Int32 receivedApiVersion;
                c.DeserializeAny(out receivedApiVersion);
                if (receivedApiVersion != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {receivedApiVersion}, Expected: {ApiVersion}.");
                c.DeserializeAny(out value.Type);
                c.DeserializeAny(out value.Color);
            }
        
            /// <summary>
            /// Writes a dotGrLineAttributes_t: the version, then Type and Color as unmanaged
            /// values, each preceded by a control marker.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Serialize(IRemoteConnection c, in dotGrLineAttributes_t value)
            { 
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                c.SerializeUnmanaged(in value.Type);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.Color);
            }
        
            /// <summary>
            /// Reads a dotGrLineAttributesStruct_t. In the stream it is its version followed by the
            /// nested OpenGraphicObjectAttributes struct, with that struct's marker and version.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Deserialize(IRemoteConnection c, out dotGrLineAttributesStruct_t value)
            { 
                Int32 receivedApiVersion;
                c.DeserializeAny(out receivedApiVersion);
                if (receivedApiVersion != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {receivedApiVersion}, Expected: {ApiVersion}.");
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                Deserialize(c, out value.OpenGraphicObjectAttributes);
            }
        
            /// <summary>
            /// Writes a dotGrLineAttributesStruct_t: the outer version, then the nested struct with
            /// its own marker and version. Even this one-field wrapper therefore puts two version
            /// numbers into the stream.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Serialize(IRemoteConnection c, in dotGrLineAttributesStruct_t value)
            { 
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.SimpleStruct);
                Serialize(c, in value.OpenGraphicObjectAttributes);
            }
        
            /// <summary>
            /// Reads a dotGrLineTypes_t: LineType and CustomLineTypeId as unmanaged values, then
            /// CustomLineTypeName as a string, checked against a String marker.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Deserialize(IRemoteConnection c, out dotGrLineTypes_t value)
            { 
                Int32 receivedApiVersion;
                c.DeserializeAny(out receivedApiVersion);
                if (receivedApiVersion != ApiVersion)
                    throw new InvalidOperationException($"Invalid version (Actual: {receivedApiVersion}, Expected: {ApiVersion}.");
                c.DeserializeAny(out value.LineType);
                c.DeserializeAny(out value.CustomLineTypeId);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.CustomLineTypeName);
            }
        
            /// <summary>
            /// Writes a dotGrLineTypes_t. CustomLineTypeName is written last through
            /// SerializeString under a String marker, which matches the marker check in the reader.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static void Serialize(IRemoteConnection c, in dotGrLineTypes_t value)
            { 
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.LineType);
                c.SerializeControlData(FormatSpecifier.AnyUnmanaged);
                c.SerializeUnmanaged(in value.CustomLineTypeId);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.CustomLineTypeName);
            }
        }
        #endregion SimpleStruct serialization / deserialization
    }
}
