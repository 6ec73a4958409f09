/*
 * Converts reinforcement, section mark, string, string list, surfacing and symbol structs to and
 * from a remote connection stream, with one Serialize and one Deserialize overload per struct.
 * Each Serialize writes an Unmanaged marker and ApiVersion first, then the struct's fields in a
 * fixed order, each preceded by a format marker written through SerializeControlData. The matching
 * Deserialize reads the version, throws InvalidOperationException if it differs from ApiVersion,
 * and then reads the fields in the same order, using DeserializeSpecialExpected to check the
 * marker before nested structs and strings. Nested structs go through further overloads of the
 * same nested class, so one top-level call can walk a whole tree of structs. The two sides of each
 * pair share only ApiVersion, so they stay compatible only while their field order and markers
 * match exactly.
 */
namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using GarlaDor.Drawing;
    using GarlaDor.Model.Operations;
    using GarlaDor.Plugins;
    using GarlaDor;
    using GarlaDor.Internal;
    using Brimeto.Remoting;
    using Brimeto.Remoting.Proxies;
    
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Reads a reinforcement base attributes struct in the order Serialize below writes it:
            /// the version, the nested CommonAttributes, four unmanaged representation and
            /// visibility values, the nested VisibleLines and HiddenLines, two hide flags, the two
            /// end symbol types, the mesh symbol index and size, and last the CustomPresentation
            /// string. A change made on one side must be made at the same position on the other
            /// side, or every later read lands on the wrong marker.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrReinforcementBaseAttributes_t value)
            {
                // Serialize writes an Unmanaged marker and then the version here, and the reader
                // pairs both with this single DeserializeAny call, with no separate marker check;
                // every other unmanaged field in this class is read the same way.
                c.DeserializeAny(out int version);
                // A mismatch stops decoding before any field is read, so the method never returns
                // with value half filled; for example, reading 3 when ApiVersion is 4 throws, and
                // both numbers appear in the message.
                if (version != ApiVersion)
                {
                	throw new InvalidOperationException($@"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                else
                {
                    // Serialize writes a NamedSpecialObject marker just before the nested
                    // CommonAttributes, so the reader checks for that marker here before handing
                    // the stream to the nested overload.
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.CommonAttributes);
                    c.DeserializeAny(out value.ReinforcementRepresentation);
                    c.DeserializeAny(out value.ReinforcementVisibility);
                    c.DeserializeAny(out value.MeshReinforcementVisibilityLongitudinal);
                    c.DeserializeAny(out value.MeshReinforcementVisibilityCrossing);
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.VisibleLines);
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.HiddenLines);
                    c.DeserializeAny(out value.HideLinesHiddenByPart);
                    c.DeserializeAny(out value.HideLinesHiddenByReinforcement);
                    c.DeserializeAny(out value.StraightEndSymbolType);
                    c.DeserializeAny(out value.HookedEndSymbolType);
                    c.DeserializeAny(out value.MeshReinforcementSymbolIndex);
                    c.DeserializeAny(out value.MeshReinforcementSymbolSize);
                    // CustomPresentation is the only string in this struct, so this is the one
                    // place in the method where a String marker is expected instead of Unmanaged
                    // or NamedSpecialObject.
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
                    c.DeserializeString(out value.CustomPresentation);
                }
            }
            
            /// <summary>
            /// Writes the version header and then each field preceded by a marker telling the
            /// reader how to decode what follows: Unmanaged for plain values, NamedSpecialObject
            /// for nested structs and String for text. The struct is taken by in, so it is passed
            /// by reference and is read but not changed.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrReinforcementBaseAttributes_t value)
            {
                {
                    // The local f is reused for every marker because SerializeControlData takes it
                    // by ref. It is reassigned before each call even when the marker stays the
                    // same, which lets each field's marker be changed on its own line.
                    var f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    // ApiVersion goes first so the reading side can reject a stream from a
                    // different version before it tries to decode any field.
                    c.SerializeUnmanaged(ref ApiVersion);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    // The nested struct is written by another Serialize overload of this class.
                    // Its output sits between the NamedSpecialObject marker just above and the
                    // next field's marker, which is exactly where Deserialize calls the nested
                    // overload.
                    Serialize(c, value.CommonAttributes);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.ReinforcementRepresentation);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.ReinforcementVisibility);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.MeshReinforcementVisibilityLongitudinal);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.MeshReinforcementVisibilityCrossing);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    Serialize(c, value.VisibleLines);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    Serialize(c, value.HiddenLines);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.HideLinesHiddenByPart);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.HideLinesHiddenByReinforcement);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.StraightEndSymbolType);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.HookedEndSymbolType);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.MeshReinforcementSymbolIndex);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.MeshReinforcementSymbolSize);
                    f = FormatSpecifier.String;
                    c.SerializeControlData(ref f);
                    // The string is written last, matching the reader, which ends with
                    // DeserializeString.
                    c.SerializeString(value.CustomPresentation);
                }
            }
            
            /// <summary>
            /// Reads the two nested identifier structs, DrawingObjectIdentifier and then
            /// DrawingIdentifier, each after a NamedSpecialObject marker check, followed by
            /// NumberOfIdentifiers as an unmanaged value. The order mirrors Serialize below, and
            /// swapping the two nested reads would decode each struct from the other's bytes.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrReinforcementSetGroupIdentifiers_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                	throw new InvalidOperationException($@"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                else
                {
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.DrawingObjectIdentifier);
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.DrawingIdentifier);
                    // NumberOfIdentifiers is stored exactly as read, and nothing here ties it to
                    // the two nested identifiers.
                    c.DeserializeAny(out value.NumberOfIdentifiers);
                }
            }
            
            /// <summary>
            /// Traced in full, the stream holds: Unmanaged marker, version, NamedSpecialObject
            /// marker, object identifier, NamedSpecialObject marker, drawing identifier, Unmanaged
            /// marker, count, which is the sequence the reader above consumes.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrReinforcementSetGroupIdentifiers_t value)
            {
                {
                    var f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(ref ApiVersion);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    Serialize(c, value.DrawingObjectIdentifier);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    Serialize(c, value.DrawingIdentifier);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.NumberOfIdentifiers);
                }
            }
            
            /// <summary>
            /// Reads a section mark: the nested DrawingObject, the left, right and middle points,
            /// the IsCurved value, and last the nested Attributes. Each point is read with one
            /// DeserializeAny call as a single unmanaged value, because Serialize writes each point
            /// under one Unmanaged marker.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrSectionMark_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                	throw new InvalidOperationException($@"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                else
                {
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.DrawingObject);
                    c.DeserializeAny(out value.LeftPoint);
                    c.DeserializeAny(out value.RightPoint);
                    c.DeserializeAny(out value.MiddlePoint);
                    // MiddlePoint has already been read whatever IsCurved holds, because Serialize
                    // writes all three points unconditionally. No field here is skipped based on
                    // another field's value.
                    c.DeserializeAny(out value.IsCurved);
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.Attributes);
                }
            }
            
            /// <summary>
            /// Writes the sequence the reader above expects, with nested structs under
            /// NamedSpecialObject markers and the points and IsCurved under Unmanaged markers.
            /// Attributes is written last, so its whole nested output ends the section mark's data
            /// in the stream.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrSectionMark_t value)
            {
                {
                    var f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(ref ApiVersion);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    Serialize(c, value.DrawingObject);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.LeftPoint);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.RightPoint);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.MiddlePoint);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.IsCurved);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    Serialize(c, value.Attributes);
                }
            }
            
            /// <summary>
            /// Reads the nested CommonAttributes and the MarkName string, then eleven unmanaged
            /// values from LineLength through ClientId. These eleven are matched by position only,
            /// and each has the same Unmanaged marker, so the marker alone cannot tell them apart
            /// if the order drifts between the two sides.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrSectionMarkAttributes_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                	throw new InvalidOperationException($@"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                else
                {
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.CommonAttributes);
                    // MarkName is the only String-marked field here and sits right after
                    // CommonAttributes, so the run of unmanaged values starts only after it.
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
                    c.DeserializeString(out value.MarkName);
                    c.DeserializeAny(out value.LineLength);
                    c.DeserializeAny(out value.LineWidth);
                    c.DeserializeAny(out value.LineLengthOffset);
                    c.DeserializeAny(out value.LineWidthOffsetLeft);
                    c.DeserializeAny(out value.LineWidthOffsetRight);
                    c.DeserializeAny(out value.LineColor);
                    c.DeserializeAny(out value.SymbolColor);
                    c.DeserializeAny(out value.LeftSymbol);
                    c.DeserializeAny(out value.RightSymbol);
                    c.DeserializeAny(out value.TagsAttributes);
                    c.DeserializeAny(out value.ClientId);
                }
            }
            
            /// <summary>
            /// Mirrors the reader: version, CommonAttributes under NamedSpecialObject, MarkName
            /// under String, then the eleven unmanaged fields each under its own Unmanaged marker,
            /// with ClientId last.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrSectionMarkAttributes_t value)
            {
                {
                    var f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(ref ApiVersion);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    Serialize(c, value.CommonAttributes);
                    f = FormatSpecifier.String;
                    c.SerializeControlData(ref f);
                    c.SerializeString(value.MarkName);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.LineLength);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.LineWidth);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.LineLengthOffset);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.LineWidthOffsetLeft);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.LineWidthOffsetRight);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.LineColor);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.SymbolColor);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.LeftSymbol);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.RightSymbol);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.TagsAttributes);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.ClientId);
                }
            }
            
            /// <summary>
            /// Wraps a single string in the versioned format: after the version check, only a
            /// String marker check and the string itself are read.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrString_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                	throw new InvalidOperationException($@"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                else
                {
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
                    c.DeserializeString(out value.Value);
                }
            }
            
            /// <summary>
            /// Traced with this method, the stream holds four items: Unmanaged marker, version,
            /// String marker, string. Even this one-field wrapper carries the version header, so a
            /// string written through this overload inside a larger struct is version-checked on
            /// its own.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrString_t value)
            {
                {
                    var f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(ref ApiVersion);
                    f = FormatSpecifier.String;
                    c.SerializeControlData(ref f);
                    c.SerializeString(value.Value);
                }
            }
            
            /// <summary>
            /// Reads the iCurrentItem, nItems and nItemsInSet values, then the aStringList object,
            /// then ClientId. Nothing here checks the counts against the list that was read; all of
            /// them are stored exactly as received.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrStringList_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                	throw new InvalidOperationException($@"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                else
                {
                    c.DeserializeAny(out value.iCurrentItem);
                    c.DeserializeAny(out value.nItems);
                    c.DeserializeAny(out value.nItemsInSet);
                    // aStringList is the only field in this class that is written with the Object
                    // marker and SerializeObject. It is read back with the DeserializeAny overload
                    // that takes an extra argument, and that argument is passed here as null.
                    c.DeserializeAny(out value.aStringList, null);
                    c.DeserializeAny(out value.ClientId);
                }
            }
            
            /// <summary>
            /// Writes the three counters and ClientId as Unmanaged values and the list through
            /// SerializeObject, in the order the reader above expects: version, iCurrentItem,
            /// nItems, nItemsInSet, aStringList, ClientId.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrStringList_t value)
            {
                {
                    var f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(ref ApiVersion);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.iCurrentItem);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.nItems);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.nItemsInSet);
                    // The marker here is Object, not NamedSpecialObject, because the list goes
                    // through SerializeObject rather than a struct overload of this class. The
                    // reader pairs it with DeserializeAny, not with DeserializeSpecialExpected.
                    f = FormatSpecifier.Object;
                    c.SerializeControlData(ref f);
                    c.SerializeObject(in value.aStringList);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.ClientId);
                }
            }
            
            /// <summary>
            /// Reads CommonAttributes, then Representation and Flags as unmanaged values, then the
            /// nested VisibleLines and HiddenLines. Like the reinforcement reader above, it reads
            /// VisibleLines before HiddenLines, and Serialize below writes them in that order.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrSurfacingAttributes_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                	throw new InvalidOperationException($@"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                else
                {
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.CommonAttributes);
                    c.DeserializeAny(out value.Representation);
                    c.DeserializeAny(out value.Flags);
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.VisibleLines);
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.HiddenLines);
                }
            }
            
            /// <summary>
            /// Writes the version, CommonAttributes, Representation, Flags, VisibleLines and
            /// HiddenLines, with nested structs under NamedSpecialObject markers and the two plain
            /// values under Unmanaged markers.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrSurfacingAttributes_t value)
            {
                {
                    var f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(ref ApiVersion);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    Serialize(c, value.CommonAttributes);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.Representation);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.Flags);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    Serialize(c, value.VisibleLines);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    Serialize(c, value.HiddenLines);
                }
            }
            
            /// <summary>
            /// Reads a symbol: the nested DrawingObject, InsertionPoint, the SymbolFile string,
            /// SymbolIndex, Placing and Hideable as unmanaged values, and last the nested
            /// SymbolAttributes.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrSymbol_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                	throw new InvalidOperationException($@"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                else
                {
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.DrawingObject);
                    c.DeserializeAny(out value.InsertionPoint);
                    // SymbolFile sits between unmanaged fields, so its String marker check has to
                    // stay at this position. If the string moved on only one side, the reader
                    // would meet an Unmanaged marker where it expects String.
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
                    c.DeserializeString(out value.SymbolFile);
                    c.DeserializeAny(out value.SymbolIndex);
                    c.DeserializeAny(out value.Placing);
                    c.DeserializeAny(out value.Hideable);
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.SymbolAttributes);
                }
            }
            
            /// <summary>
            /// Writes the same sequence the reader above consumes. SymbolFile goes under a String
            /// marker between InsertionPoint and SymbolIndex, and SymbolAttributes comes last, so
            /// its nested output closes the symbol's data.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrSymbol_t value)
            {
                {
                    var f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(ref ApiVersion);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    Serialize(c, value.DrawingObject);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.InsertionPoint);
                    f = FormatSpecifier.String;
                    c.SerializeControlData(ref f);
                    c.SerializeString(value.SymbolFile);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.SymbolIndex);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.Placing);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.Hideable);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    Serialize(c, value.SymbolAttributes);
                }
            }
            
            /// <summary>
            /// Reads CommonAttributes, then Angle, Height and Color as unmanaged values, then the
            /// nested Frame, and PreferredPlacingType last.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrSymbolAttributes_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                	throw new InvalidOperationException($@"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                else
                {
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.CommonAttributes);
                    c.DeserializeAny(out value.Angle);
                    c.DeserializeAny(out value.Height);
                    c.DeserializeAny(out value.Color);
                    c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.NamedSpecialObject);
                    Deserialize(c, out value.Frame);
                    c.DeserializeAny(out value.PreferredPlacingType);
                }
            }
            
            /// <summary>
            /// Writes the version, CommonAttributes under NamedSpecialObject, Angle, Height and
            /// Color under Unmanaged markers, Frame under NamedSpecialObject, and
            /// PreferredPlacingType under an Unmanaged marker, in the order the reader above
            /// expects.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrSymbolAttributes_t value)
            {
                {
                    var f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(ref ApiVersion);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    Serialize(c, value.CommonAttributes);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.Angle);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.Height);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    c.SerializeUnmanaged(in value.Color);
                    f = FormatSpecifier.NamedSpecialObject;
                    c.SerializeControlData(ref f);
                    Serialize(c, value.Frame);
                    f = FormatSpecifier.Unmanaged;
                    c.SerializeControlData(ref f);
                    // PreferredPlacingType closes the struct, and the reader's last DeserializeAny
                    // call consumes it.
                    c.SerializeUnmanaged(in value.PreferredPlacingType);
                }
            }
        }
    }
}
