/*
 * Converts a set of drawing structs to and from a remote connection's stream, with one Serialize
 * and Deserialize overload pair per struct type. Each writer starts with an Int32 marker and the
 * ApiVersion value, then emits the struct's fields in a fixed order. Each field is preceded by a
 * format marker: Int32 before plain values, String before text, and ObjectBeginMarker before a
 * nested struct. A nested struct is handled by calling the overload that matches its field type,
 * so composite structs such as lines and links become trees of versioned records. Each reader
 * consumes items in the order its writer emits them, and a version mismatch stops reading with an
 * InvalidOperationException.
 */
using GarlaDor.Drawing;

using System;
using System.Drawing;

using Brimeto.Remoting;
using Brimeto.Remoting.Marshaling;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Transfer;

using GarlaDor;
using GarlaDor.Geometry3d;
using GarlaDor.Datatype;
using GarlaDor.Model;
using GarlaDor.Model.UI;

// ReSharper disable once CheckNamespace
namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
	internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
	{
		//simple struct serializers
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Reads a level-mark attribute record in the same sequence the Serialize overload
			/// below writes it. Because value is an out parameter, the compiler requires every
			/// field of the struct to be assigned before a normal return. A field added to the
			/// struct must therefore be read here and written in Serialize at the same position, or
			/// the two sides fall out of step.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLevelMarkAttributes_t value)
			{
				Int32 version;
				// The version header is read with DeserializeAny before anything else, matching
				// the Int32 marker and ApiVersion that Serialize writes first.
				c.DeserializeAny(out version);
				// The version is checked before any field is read, so a peer on another API
				// version fails here instead of misreading the rest of the stream. For example, if
				// the stream carries 3 and ApiVersion is 4, the message reports Actual 3 and
				// Expected 4.
				if (version != ApiVersion)
				{
					// The exception propagates out of any enclosing Deserialize call, so a bad
					// header in one nested record aborts the whole outer struct.
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				// Consumes the ObjectBeginMarker that Serialize writes before a nested struct; the
				// nested overload then reads its own version header.
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				// Overload resolution on the out target's type selects which Deserialize reads
				// CommonAttributes.
				SimpleStructSerializer.Deserialize(c, out value.CommonAttributes);
				// Strings are handled in two steps: the String marker is consumed explicitly, then
				// DeserializeString reads the text.
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Prefix);
				// Plain fields go through DeserializeAny, resolved by the out target's type.
				// Unlike strings and nested structs, no expected marker is checked explicitly on
				// this path.
				c.DeserializeAny(out value.UsePositiveSignForPositiveLevels);
				c.DeserializeAny(out value.TextHidden);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Postfix);
				c.DeserializeAny(out value.Unit);
				c.DeserializeAny(out value.UseGrouping);
				c.DeserializeAny(out value.Angle);
				// Font and Frame are separate nested records, each with its own marker and version
				// header, read back to back.
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.Font);
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.Frame);
				c.DeserializeAny(out value.TransparentBackground);
				c.DeserializeAny(out value.ArrowHead);
				c.DeserializeAny(out value.PlacingAttributes);
			}

			/// <summary>
			/// Writes the level-mark record field for field in the order Deserialize above reads
			/// it.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrLevelMarkAttributes_t value)
			{
				// This single local is reassigned before every SerializeControlData call. That
				// method takes its argument by ref, which needs a variable rather than an enum
				// constant.
				FormatSpecifier formatSpecifier2;
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				// ApiVersion is passed by ref, so it has to be a writable variable and cannot be a
				// const.
				c.SerializeUnmanaged(ref ApiVersion);
				// The ObjectBeginMarker goes out before the nested call; the nested Serialize then
				// writes its own Int32 marker and version.
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.CommonAttributes);
				formatSpecifier2 = FormatSpecifier.String; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeString(value.Prefix);
				// The Int32 marker is written before every plain field in this method, including
				// Unit, Angle and the flags, whatever their declared types are.
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.UsePositiveSignForPositiveLevels);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.TextHidden);
				formatSpecifier2 = FormatSpecifier.String; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeString(value.Postfix);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.Unit);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.UseGrouping);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.Angle);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.Font);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.Frame);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.TransparentBackground);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.ArrowHead);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.PlacingAttributes);
			}
			
			
			/// <summary>
			/// Reads a line record: two nested records followed by StartPoint, EndPoint and Bulge.
			/// As a worked trace, the stream holds Int32 marker and version, then ObjectBeginMarker
			/// and the open-graphic-object record. That record in turn carries its own marker,
			/// version, ObjectBeginMarker and graphic-object record. Next come ObjectBeginMarker
			/// and the line-attributes record, then three marker and value pairs. A single line
			/// therefore carries several version headers, and each must match ApiVersion.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLine_t value)
			{
				Int32 version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.OpenGraphicObject);
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.LineAttributes);
				// The three geometry fields are read with DeserializeAny in the same order
				// Serialize writes them; swapping any two on one side would put the wrong values
				// in the fields.
				c.DeserializeAny(out value.StartPoint);
				c.DeserializeAny(out value.EndPoint);
				c.DeserializeAny(out value.Bulge);
			}

			/// <summary>
			/// Mirrors the line reader above: nested records first, then the three geometry values,
			/// each behind an Int32 marker.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrLine_t value)
			{
				FormatSpecifier formatSpecifier2;
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(ref ApiVersion);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.OpenGraphicObject);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.LineAttributes);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.StartPoint);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.EndPoint);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.Bulge);
			}			
			
			
			/// <summary>
			/// Reads a flat record: after the version header come Type and Color through
			/// DeserializeAny, with no nested struct and no explicit marker check.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLineAttributes_t value)
			{
				Int32 version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeAny(out value.Type);
				c.DeserializeAny(out value.Color);
			}

			public static void Serialize(IRemoteConnection c, in dotGrLineAttributes_t value)
			{
				FormatSpecifier formatSpecifier2;
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(ref ApiVersion);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.Type);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.Color);
			}			
			
			
			/// <summary>
			/// Holds a single nested record, so its stream is just a version header, an
			/// ObjectBeginMarker and the inner record with its own header.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLineAttributesStruct_t value)
			{
				Int32 version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.OpenGraphicObjectAttributes);
			}

			/// <summary>
			/// Writes the wrapper: version header, then the marker and the nested
			/// open-graphic-object attribute record.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrLineAttributesStruct_t value)
			{
				FormatSpecifier formatSpecifier2;
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(ref ApiVersion);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.OpenGraphicObjectAttributes);
			}			
			
			/// <summary>
			/// Reads line-type data in the order LineType, CustomLineTypeId and CustomLineTypeName.
			/// The name is the only field that goes through the String marker path.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLineTypes_t value)
			{
				Int32 version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeAny(out value.LineType);
				c.DeserializeAny(out value.CustomLineTypeId);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.CustomLineTypeName);
			}

			/// <summary>
			/// The String marker is written immediately before the name, which is the last item of
			/// this record.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrLineTypes_t value)
			{
				FormatSpecifier formatSpecifier2;
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(ref ApiVersion);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.LineType);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.CustomLineTypeId);
				formatSpecifier2 = FormatSpecifier.String; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeString(value.CustomLineTypeName);
			}
			
			
			/// <summary>
			/// Reads a link record that mixes five nested records (DrawingObject, Target, Text,
			/// DrawingId, Attributes) with plain InsertionPoint, Angle, Size and DrawingType
			/// values. Each nested record needs its ObjectBeginMarker consumed first, in the exact
			/// position where Serialize wrote it.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLink_t value)
			{
				Int32 version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.DrawingObject);
				c.DeserializeAny(out value.InsertionPoint);
				c.DeserializeAny(out value.Angle);
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.Target);
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.Text);
				c.DeserializeAny(out value.Size);
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.DrawingId);
				c.DeserializeAny(out value.DrawingType);
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.Attributes);
			}

			/// <summary>
			/// Writes the link in the same interleaving as the reader: a nested record gets an
			/// ObjectBeginMarker and a plain value gets an Int32 marker.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrLink_t value)
			{
				FormatSpecifier formatSpecifier2;
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(ref ApiVersion);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.DrawingObject);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.InsertionPoint);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.Angle);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.Target);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.Text);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.Size);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.DrawingId);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.DrawingType);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.Attributes);
			}			
			
			
			/// <summary>
			/// Reads link attributes: a nested Attributes record, the plain Scaling value, then the
			/// Font and Frame records.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLinkAttributes_t value)
			{
				Int32 version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.Attributes);
				c.DeserializeAny(out value.Scaling);
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.Font);
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.Frame);
			}

			/// <summary>
			/// Emits the link-attribute record in the order the reader above expects it.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrLinkAttributes_t value)
			{
				FormatSpecifier formatSpecifier2;
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(ref ApiVersion);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.Attributes);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.Scaling);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.Font);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.Frame);
			}			
			
			
			/// <summary>
			/// Reads a mark-learning handler record: four plain values, then ReturnString, then
			/// ReturnValue. ReturnString is read as a nested record through the ObjectBeginMarker
			/// path and its own overload, not through DeserializeString.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrMarkLearningHandler_t value)
			{
				Int32 version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeAny(out value.Command);
				c.DeserializeAny(out value.ClientId);
				c.DeserializeAny(out value.InputDrawingId);
				c.DeserializeAny(out value.InputObjectId);
				// Both sides must agree on this marker position between InputObjectId and
				// ReturnValue.
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.ReturnString);
				c.DeserializeAny(out value.ReturnValue);
			}

			/// <summary>
			/// Writes the handler record, putting ReturnString through the nested-record path in
			/// the same position the reader expects.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrMarkLearningHandler_t value)
			{
				FormatSpecifier formatSpecifier2;
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(ref ApiVersion);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.Command);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.ClientId);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.InputDrawingId);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.InputObjectId);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.ReturnString);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.ReturnValue);
			}			
			
			
			/// <summary>
			/// Same layout as the mark-learning record but without InputDrawingId and
			/// InputObjectId: Command, ClientId, nested ReturnString, then ReturnValue.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrMarkListingHandler_t value)
			{
				Int32 version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeAny(out value.Command);
				c.DeserializeAny(out value.ClientId);
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.ReturnString);
				c.DeserializeAny(out value.ReturnValue);
			}

			/// <summary>
			/// Writes the listing handler record in the reader's order.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrMarkListingHandler_t value)
			{
				FormatSpecifier formatSpecifier2;
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(ref ApiVersion);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.Command);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.ClientId);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.ReturnString);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.ReturnValue);
			}			
			
			
			/// <summary>
			/// Reads hatch attributes: a nested common-attribute record followed by the plain
			/// AutomaticScaling value.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrModelObjectHatchAttributes_t value)
			{
				Int32 version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.CommonAttributes);
				c.DeserializeAny(out value.AutomaticScaling);
			}

			/// <summary>
			/// Writes the hatch attributes in the same two-step order as the reader.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrModelObjectHatchAttributes_t value)
			{
				FormatSpecifier formatSpecifier2;
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(ref ApiVersion);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.CommonAttributes);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.AutomaticScaling);
			}			

			
			/// <summary>
			/// Wraps one nested graphic-object record, which adds another version header level to
			/// every struct that contains an open graphic object.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrOpenGraphicObject_t value)
			{
				Int32 version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.GraphicObject);
			}

			/// <summary>
			/// Writes the marker and then delegates to the graphic-object overload, which emits its
			/// own version header.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrOpenGraphicObject_t value)
			{
				FormatSpecifier formatSpecifier2;
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(ref ApiVersion);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.GraphicObject);
			}			
			
			
			/// <summary>
			/// Reads open-graphic-object attributes: the nested graphic-object attribute record
			/// first, then the plain Arrowhead value.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrOpenGraphicObjectAttributes_t value)
			{
				Int32 version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.ObjectBeginMarker);
				SimpleStructSerializer.Deserialize(c, out value.GraphicObjectAttributes);
				c.DeserializeAny(out value.Arrowhead);
			}

			/// <summary>
			/// Writes the nested attributes, then Arrowhead behind an Int32 marker, matching the
			/// reader's order.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrOpenGraphicObjectAttributes_t value)
			{
				FormatSpecifier formatSpecifier2;
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(ref ApiVersion);
				formatSpecifier2 = FormatSpecifier.ObjectBeginMarker; c.SerializeControlData(ref formatSpecifier2);
				SimpleStructSerializer.Serialize(c, value.GraphicObjectAttributes);
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(in value.Arrowhead);
			}			
			
			
			/// <summary>
			/// A path is a single string. Its record is a version header, a String marker and the
			/// text, and an enclosing struct adds an ObjectBeginMarker in front of this.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrPath_t value)
			{
				Int32 version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Value);
			}

			/// <summary>
			/// Writes the path record: the version header, then the String marker and the text.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrPath_t value)
			{
				FormatSpecifier formatSpecifier2;
				formatSpecifier2 = FormatSpecifier.Int32; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeUnmanaged(ref ApiVersion);
				formatSpecifier2 = FormatSpecifier.String; c.SerializeControlData(ref formatSpecifier2);
				c.SerializeString(value.Value);
			}			
			

		}
	}
}
