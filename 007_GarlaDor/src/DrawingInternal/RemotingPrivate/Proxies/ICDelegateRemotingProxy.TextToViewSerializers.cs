/*
 * Converts the text, text-file, user-property and view structs to and from a remoting connection's
 * stream, field by field, so the proxy can pass them across the connection. Each Serialize writes
 * ApiVersion first and then every field in a fixed order, each value preceded by a format tag; the
 * matching Deserialize reads that order back and throws InvalidOperationException when the version
 * differs. A nested struct is written as a StartStruct tag followed by a call to the overload for
 * the nested type, which writes its own version header. The field order of each pair must
 * therefore match each other and the peer exactly.
 */
namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
    using System;

    using GarlaDor;
    using GarlaDor.Internal;
    using GarlaDor.Datatype;
    using GarlaDor.Model;
    using GarlaDor.Model.UI;
    using GarlaDor.Drawing;
    using GarlaDor.Drawing.UI;

    using Brimeto.Remoting;
    using Brimeto.Remoting.Proxies;

    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Rebuilds a dotGrText_t in the order Serialize writes it. Because value is an out
            /// struct that is filled field by field, the compiler rejects this method if any field
            /// is left unassigned, so adding a field to the struct forces an edit here.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrText_t value)
            {
                // The version comes before any field, so a peer built against another ApiVersion
                // is rejected before any payload is read. For example, with ApiVersion 3 and a
                // received 4, the exception reports Actual 4 and Expected 3.
                int actualVersion;
                c.DeserializeAny(out actualVersion);
                if (actualVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {actualVersion}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }

                // StartStruct tags are checked explicitly before the nested overload runs; that
                // overload then reads the nested struct's own version header.
                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Deserialize(c, out value.DrawingObject);
                // Unmanaged values are read through DeserializeAny with no separate tag check,
                // while String and StartStruct tags are checked with DeserializeSpecialExpected
                // before their payload.
                c.DeserializeAny(out value.InsertionPoint);
                // TextString sits between InsertionPoint and FrameHeight; moving it in only one of
                // the two methods shifts every later field and breaks the tag checks.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.TextString);
                c.DeserializeAny(out value.FrameHeight);
                c.DeserializeAny(out value.FrameWidth);
                c.DeserializeAny(out value.Placing);
                c.DeserializeAny(out value.Hideable);
                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                // Attributes goes through the dotGrTextAttributes_t overload, so a version
                // mismatch there throws after DrawingObject and the leading fields have already
                // been consumed and assigned.
                SimpleStructSerializer.Deserialize(c, out value.Attributes);
                c.DeserializeAny(out value.TextDrawMode);
            }

            /// <summary>
            /// Writes a dotGrText_t in exactly the order Deserialize reads it. The struct is passed
            /// by in, so this method reads the value without taking a copy of it.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrText_t value)
            {
                // Every serialized struct begins with an Unmanaged tag and ApiVersion, which the
                // receiving Deserialize compares before reading anything else.
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ApiVersion);
                // The StartStruct tag is written here by the caller, and the nested Serialize only
                // adds the version and fields. A nested body is therefore StartStruct, Unmanaged,
                // ApiVersion, and then its fields.
                c.SerializeControlData(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Serialize(c, value.DrawingObject);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.InsertionPoint);
                // Strings get a String tag and go through SerializeString instead of
                // SerializeUnmanaged.
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.TextString);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.FrameHeight);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.FrameWidth);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.Placing);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.Hideable);
                c.SerializeControlData(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Serialize(c, value.Attributes);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.TextDrawMode);
            }

            /// <summary>
            /// Reads dotGrTextAttributes_t, which holds three nested structs (CommonAttributes,
            /// FontAttributes, Frame), each with its own version header, plus unmanaged fields and
            /// a trailing string.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrTextAttributes_t value)
            {
                int actualVersion;
                c.DeserializeAny(out actualVersion);
                if (actualVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {actualVersion}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }

                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Deserialize(c, out value.CommonAttributes);
                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Deserialize(c, out value.FontAttributes);
                // Angle through TransparentBackground are read back to back as unmanaged values;
                // their order must mirror the Serialize overload for this type.
                c.DeserializeAny(out value.Angle);
                c.DeserializeAny(out value.TextAlignment);
                c.DeserializeAny(out value.UseWordWrapping);
                c.DeserializeAny(out value.RulerWidth);
                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Deserialize(c, out value.Frame);
                c.DeserializeAny(out value.ArrowHead);
                c.DeserializeAny(out value.PreferredPlacingType);
                c.DeserializeAny(out value.PlacingAttributes);
                c.DeserializeAny(out value.TransparentBackground);
                // CustomPresentation is the last field, so its String tag closes this struct's
                // portion of the stream.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.CustomPresentation);
            }

            /// <summary>
            /// Mirrors the dotGrTextAttributes_t Deserialize step for step, tagging each value as
            /// StartStruct, Unmanaged or String.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrTextAttributes_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Serialize(c, value.CommonAttributes);
                c.SerializeControlData(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Serialize(c, value.FontAttributes);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.Angle);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.TextAlignment);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.UseWordWrapping);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.RulerWidth);
                c.SerializeControlData(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Serialize(c, value.Frame);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.ArrowHead);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.PreferredPlacingType);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.PlacingAttributes);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.TransparentBackground);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.CustomPresentation);
            }

            /// <summary>
            /// Reads dotGrTextFile_t: DrawingObject, InsertionPoint, Angle, the nested Path, Size,
            /// and the nested Attributes, read last.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrTextFile_t value)
            {
                int actualVersion;
                c.DeserializeAny(out actualVersion);
                if (actualVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {actualVersion}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }

                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Deserialize(c, out value.DrawingObject);
                c.DeserializeAny(out value.InsertionPoint);
                c.DeserializeAny(out value.Angle);
                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                // Path is a nested struct, not a string, so it is framed with StartStruct and not
                // with a String tag.
                SimpleStructSerializer.Deserialize(c, out value.Path);
                c.DeserializeAny(out value.Size);
                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Deserialize(c, out value.Attributes);
            }

            /// <summary>
            /// Writes dotGrTextFile_t in the order its Deserialize expects. Attributes goes through
            /// the dotGrTextFileAttributes_t overload and adds a nested version header.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrTextFile_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Serialize(c, value.DrawingObject);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.InsertionPoint);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.Angle);
                c.SerializeControlData(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Serialize(c, value.Path);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.Size);
                c.SerializeControlData(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Serialize(c, value.Attributes);
            }

            /// <summary>
            /// Reads dotGrTextFileAttributes_t, where only Scaling is a plain unmanaged value and
            /// the other three fields are nested structs.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrTextFileAttributes_t value)
            {
                int actualVersion;
                c.DeserializeAny(out actualVersion);
                if (actualVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {actualVersion}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }

                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Deserialize(c, out value.Attributes);
                c.DeserializeAny(out value.Scaling);
                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Deserialize(c, out value.Font);
                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Deserialize(c, out value.Frame);
            }

            /// <summary>
            /// The sequence written is Unmanaged, ApiVersion, StartStruct, the Attributes body,
            /// Unmanaged, Scaling, StartStruct, the Font body, StartStruct, and the Frame body,
            /// which is the sequence Deserialize expects.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrTextFileAttributes_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Serialize(c, value.Attributes);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.Scaling);
                c.SerializeControlData(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Serialize(c, value.Font);
                c.SerializeControlData(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Serialize(c, value.Frame);
            }

            /// <summary>
            /// Reads dotGrUserProperty_t. Type, IntValue, DoubleValue and aStringValue are all read
            /// regardless of the value of Type, since no field is skipped conditionally.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrUserProperty_t value)
            {
                int actualVersion;
                c.DeserializeAny(out actualVersion);
                if (actualVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {actualVersion}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }

                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Deserialize(c, out value.DatabaseObject);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                // aName is the first string in this struct and must be preceded by a String tag.
                c.DeserializeString(out value.aName);
                c.DeserializeAny(out value.Type);
                c.DeserializeAny(out value.IntValue);
                c.DeserializeAny(out value.DoubleValue);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aStringValue);
            }

            /// <summary>
            /// Writes every dotGrUserProperty_t field without branching on Type, so all value
            /// fields cross the connection even when only one of them is meaningful to the
            /// receiver.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrUserProperty_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Serialize(c, value.DatabaseObject);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.Type);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.IntValue);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.DoubleValue);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aStringValue);
            }

            /// <summary>
            /// Reads dotGrView_t: the nested DrawingObject, four points, the nested Attributes,
            /// frame and size values, two coordinate systems, ViewName, the nested LinkedDrawingId,
            /// and ViewType.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrView_t value)
            {
                int actualVersion;
                c.DeserializeAny(out actualVersion);
                if (actualVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {actualVersion}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }

                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Deserialize(c, out value.DrawingObject);
                c.DeserializeAny(out value.MinPoint);
                c.DeserializeAny(out value.MaxPoint);
                c.DeserializeAny(out value.OriginInSheet);
                c.DeserializeAny(out value.ExtremaCenterPoint);
                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                // Attributes here goes through the dotGrViewAttributes_t overload, whose body must
                // start with its own version.
                SimpleStructSerializer.Deserialize(c, out value.Attributes);
                c.DeserializeAny(out value.FrameOrigin);
                c.DeserializeAny(out value.Width);
                c.DeserializeAny(out value.Height);
                c.DeserializeAny(out value.ViewCoordinateSystem);
                c.DeserializeAny(out value.DisplayCoordinateSystem);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.ViewName);
                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                // LinkedDrawingId is framed as a nested struct, so the peer must send a
                // StartStruct tag before its versioned body.
                SimpleStructSerializer.Deserialize(c, out value.LinkedDrawingId);
                c.DeserializeAny(out value.ViewType);
            }

            /// <summary>
            /// Writes dotGrView_t in the same order its Deserialize reads it, with a StartStruct
            /// tag before each of the three nested structs.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrView_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Serialize(c, value.DrawingObject);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.MinPoint);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.MaxPoint);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.OriginInSheet);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.ExtremaCenterPoint);
                c.SerializeControlData(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Serialize(c, value.Attributes);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.FrameOrigin);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.Width);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.Height);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.ViewCoordinateSystem);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.DisplayCoordinateSystem);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.ViewName);
                c.SerializeControlData(FormatSpecifier.StartStruct);
                // LinkedDrawingId is serialized by its own overload, which writes its version
                // before its fields.
                SimpleStructSerializer.Serialize(c, value.LinkedDrawingId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(value.ViewType);
            }

            /// <summary>
            /// Reads dotGrViewAttributes_t. After the nested CommonAttributes, all fields are
            /// unmanaged except LocationBy, which is the only String-tagged field in the struct.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrViewAttributes_t value)
            {
                int actualVersion;
                c.DeserializeAny(out actualVersion);
                if (actualVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {actualVersion}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }

                c.DeserializeSpecialExpected(FormatSpecifier.StartStruct);
                SimpleStructSerializer.Deserialize(c, out value.CommonAttributes);
                c.DeserializeAny(out value.Scale);
                c.DeserializeAny(out value.PartialProfileLength);
                c.DeserializeAny(out value.PartialProfileOffset);
                c.DeserializeAny(out value.ReflectedView);
                c.DeserializeAny(out value.UnfoldedView);
                c.DeserializeAny(out value.UndeformedView);
                c.DeserializeAny(out value.ViewExtensionForNeighbourParts);
                c.DeserializeAny(out value.FixedViewPlacing);
                // ShorteningAttributes, MarkSymbolAttributes and TagsAttributes are read with
                // DeserializeAny as unmanaged values, so the sender must write them with Unmanaged
                // tags and not as nested structs.
                c.DeserializeAny(out value.ShorteningAttributes);
                c.DeserializeAny(out value.ShowPartOpeningsOrRecessSymbol);
                c.DeserializeAny(out value.ViewPlaneDatumPointForElevations);
                // LocationBy sits between ViewPlaneDatumPointForElevations and DatumLevel, and its
                // String tag is checked before the text is read.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.LocationBy);
                c.DeserializeAny(out value.DatumLevel);
                c.DeserializeAny(out value.MarkSymbolAttributes);
                c.DeserializeAny(out value.MarkSymbolColor);
                c.DeserializeAny(out value.LabelPositionHorizontal);
                c.DeserializeAny(out value.LabelPositionVertical);
                c.DeserializeAny(out value.TagsAttributes);
                c.DeserializeAny(out value.ClientId);
                // PourView is the last field read, so this struct ends immediately after it in the
                // stream.
                c.DeserializeAny(out value.PourView);
            }
        }
    }
}
