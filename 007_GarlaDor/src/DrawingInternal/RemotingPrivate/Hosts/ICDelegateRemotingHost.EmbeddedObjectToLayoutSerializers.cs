/*
 * Converts drawing attribute structs to and from the wire format of an IRemoteConnection, with
 * Serialize and Deserialize overloads chosen by struct type. Serialize writes a format marker
 * before every value, beginning with the class's ApiVersion. Deserialize reads that version first,
 * throws InvalidOperationException on a mismatch, and then reads the fields back in the same
 * order. Nested structs are marked EmbeddedObject and passed to the overload for their type, so
 * one record recurses through the same class. Field order is the only contract between the two
 * sides, so a change to one method of a pair must be made to its partner as well.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GarlaDor.Drawing;
using GarlaDor.Internal;
using GarlaDor.Plugins;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Writes an embedded-object record in this order: version, the nested Attributes
			/// record, XScale, YScale and Scaling, and then the nested Frame record. Each of these
			/// values is preceded by its own marker.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrEmbeddedObjectAttributes_t value)
			{
				// The version goes first so that a reader can reject a record from a different
				// ApiVersion before it interprets any field.
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				// Overload resolution on the static type of Attributes picks the nested
				// serializer, which writes that record's fields right after this EmbeddedObject
				// marker.
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.Attributes);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.XScale);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.YScale);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.Scaling);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.Frame);
			}

			/// <summary>
			/// Reads a font record in the order its Serialize writes it. Each DeserializeAny call
			/// takes a plain value together with the marker written before it. Strings and embedded
			/// records instead have their marker matched separately by DeserializeSpecialExpected
			/// before their content is read.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrFontAttributes_t value)
			{
				c.DeserializeAny<int>(out int value2);
				// A mismatch stops reading at once, so nothing after the version is consumed. The
				// message reports both numbers: a peer sending 3 against an ApiVersion of 4 gives
				// "Actual: 3, Expected: 4".
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny<int>(out value.Color);
				c.DeserializeAny<double>(out value.Height);
				// Name was written under a String marker, so that marker is matched on its own
				// before the string body is read.
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Name);
				c.DeserializeAny<int>(out value.Italic);
				c.DeserializeAny<int>(out value.Bold);
				c.DeserializeAny<int>(out value.Underlined);
			}

			/// <summary>
			/// The record is taken by in, so the struct is passed by readonly reference and not
			/// copied. On the wire it is seven markers, each followed by one value: version, Color,
			/// Height, Name, Italic, Bold, Underlined.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrFontAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.Color);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.Height);
				// Name is the only field of this record that uses the String marker and
				// SerializeString instead of SerializeUnmanaged.
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Name);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.Italic);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.Bold);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.Underlined);
			}

			/// <summary>
			/// Reads a frame record in this order: version, Type, then FrameHeight, FrameWidth and
			/// FrameAngle as doubles, then FrameInsertionPoint as a dotPoint_t, and LineType last.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrFrame_t value)
			{
				c.DeserializeAny<int>(out int value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny<int>(out value.Type);
				c.DeserializeAny<double>(out value.FrameHeight);
				c.DeserializeAny<double>(out value.FrameWidth);
				c.DeserializeAny<double>(out value.FrameAngle);
				c.DeserializeAny<dotPoint_t>(out value.FrameInsertionPoint);
				// LineType is a plain value here: its marker is read with it.
				c.DeserializeAny(out value.LineType);
			}

			/// <summary>
			/// Writes the same seven values that the frame Deserialize reads (version, Type, three
			/// dimensions, insertion point, LineType), each behind its own marker.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrFrame_t value)
			{
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.Type);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.FrameHeight);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.FrameWidth);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.FrameAngle);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.FrameInsertionPoint);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				c.SerializeUnmanaged(in value.LineType);
			}

			/// <summary>
			/// Reads a graphic object as its version, then the nested DrawingObject record through
			/// its own overload, and then Hideable as a plain dotGrHideable_t.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrGraphicObject_t value)
			{
				c.DeserializeAny<int>(out int value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				// The caller matches the EmbeddedObject marker itself. The Deserialize overloads
				// shown here start directly with their version value and never read a marker of
				// their own.
				c.DeserializeSpecialExpected(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.DrawingObject);
				c.DeserializeAny<dotGrHideable_t>(out value.Hideable);
			}

			/// <summary>
			/// Mirrors the Deserialize above. It writes a marker and the version, then the
			/// EmbeddedObject marker and the nested DrawingObject, then a marker and Hideable.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrGraphicObject_t value)
			{
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.DrawingObject);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.Hideable);
			}

			/// <summary>
			/// Reads two nested records in a row, CommonAttributes and then LineAttributes, and
			/// checks an EmbeddedObject marker before each one. CoordinateSystem and Bulge follow
			/// as plain values.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrGraphicObjectAttributes_t value)
			{
				c.DeserializeAny<int>(out int value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.CommonAttributes);
				c.DeserializeSpecialExpected(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.LineAttributes);
				c.DeserializeAny<dotCoordinateSystem_t>(out value.CoordinateSystem);
				c.DeserializeAny<double>(out value.Bulge);
			}

			/// <summary>
			/// Writes the fields in exactly the order that the overload above reads them. Moving
			/// any of them, including the two nested records, puts the reader out of step for the
			/// rest of the record.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrGraphicObjectAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.CommonAttributes);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.LineAttributes);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.CoordinateSystem);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.Bulge);
			}

			/// <summary>
			/// Hatch graphic object: the version, the nested CommonAttributes record, and then
			/// OffsetX and OffsetY as doubles.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrGraphicObjectHatchAttributes_t value)
			{
				c.DeserializeAny<int>(out int value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.CommonAttributes);
				c.DeserializeAny<double>(out value.OffsetX);
				c.DeserializeAny<double>(out value.OffsetY);
			}

			/// <summary>
			/// Mirrors the hatch Deserialize above: one nested record behind EmbeddedObject, then
			/// the two offsets behind their own markers.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrGraphicObjectHatchAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.CommonAttributes);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.OffsetX);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.OffsetY);
			}

			/// <summary>
			/// The grid record is the longest one here. It has the version and four nested records:
			/// CommonAttributes, FontAttributes, LineAttributes and Frame, with TextPosition read
			/// between the font and line records. Then come the two line offsets, and
			/// AttributeFilename as a string last. If any nested overload throws on a version
			/// mismatch, the exception leaves this call too, so the grid read stops part-way
			/// through the stream.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrGridAttributes_t value)
			{
				c.DeserializeAny<int>(out int value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.CommonAttributes);
				c.DeserializeSpecialExpected(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.FontAttributes);
				c.DeserializeAny<int>(out value.TextPosition);
				c.DeserializeSpecialExpected(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.LineAttributes);
				c.DeserializeSpecialExpected(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.Frame);
				c.DeserializeAny<double>(out value.OffsetAtStartOfLine);
				c.DeserializeAny<double>(out value.OffsetAtEndOfLine);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.AttributeFilename);
			}

			/// <summary>
			/// Must match the grid Deserialize field for field. On both sides TextPosition sits
			/// between FontAttributes and LineAttributes, and the string is written last.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrGridAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.CommonAttributes);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.FontAttributes);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.TextPosition);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.LineAttributes);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.Frame);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.OffsetAtStartOfLine);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.OffsetAtEndOfLine);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.AttributeFilename);
			}

			/// <summary>
			/// Reads the same sequence as the grid record up to OffsetAtEndOfLine. Only the final
			/// string differs: CustomPresentation takes the place of AttributeFilename. A change to
			/// the shared leading fields therefore has to be made in both the grid pair and the
			/// grid-line pair.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrGridLineAttributes_t value)
			{
				c.DeserializeAny<int>(out int value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.CommonAttributes);
				c.DeserializeSpecialExpected(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.FontAttributes);
				c.DeserializeAny<int>(out value.TextPosition);
				c.DeserializeSpecialExpected(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.LineAttributes);
				c.DeserializeSpecialExpected(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.Frame);
				c.DeserializeAny<double>(out value.OffsetAtStartOfLine);
				c.DeserializeAny<double>(out value.OffsetAtEndOfLine);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				// The trailing string is read after its String marker is matched, in the same way
				// as the other string fields in this class.
				c.DeserializeString(out value.CustomPresentation);
			}

			/// <summary>
			/// Writes the grid-line record in the order shown above and ends with
			/// CustomPresentation under a String marker.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrGridLineAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.CommonAttributes);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.FontAttributes);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.TextPosition);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.LineAttributes);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.Frame);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.OffsetAtStartOfLine);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.OffsetAtEndOfLine);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.CustomPresentation);
			}

			/// <summary>
			/// Hatch attributes are read in this order: version, Color and BackgroundColor as ints,
			/// Angle, FactorType, ScaleX and ScaleY, and finally Name as the only string.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrHatchAttributes_t value)
			{
				c.DeserializeAny<int>(out int value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny<int>(out value.Color);
				c.DeserializeAny<int>(out value.BackgroundColor);
				c.DeserializeAny<double>(out value.Angle);
				c.DeserializeAny<int>(out value.FactorType);
				c.DeserializeAny<double>(out value.ScaleX);
				c.DeserializeAny<double>(out value.ScaleY);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Name);
			}

			/// <summary>
			/// Writes eight markers in all, each followed by its value. The last marker is String,
			/// for Name, and the rest are StructWithoutControlData.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrHatchAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.Color);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.BackgroundColor);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.Angle);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.FactorType);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.ScaleX);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.ScaleY);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Name);
			}

			/// <summary>
			/// Reads the version, then iCurrentInt, nInts, nIntsInSet and aIntList through
			/// DeserializeAny&lt;int&gt;, and ClientId last as a dotClientId_t.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrIntList_t value)
			{
				c.DeserializeAny<int>(out int value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny<int>(out value.iCurrentInt);
				c.DeserializeAny<int>(out value.nInts);
				c.DeserializeAny<int>(out value.nIntsInSet);
				c.DeserializeAny<int>(out value.aIntList);
				c.DeserializeAny<dotClientId_t>(out value.ClientId);
			}

			/// <summary>
			/// Writes the int-list record with ClientId last, after the three counters and
			/// aIntList. This matches the read order above.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrIntList_t value)
			{
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.iCurrentInt);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.nInts);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.nIntsInSet);
				c.SerializeControlData(FormatSpecifier.Unmanaged);
				c.SerializeUnmanaged(value.aIntList);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// Layout record: the version, the nested CommonAttributes, the Layout string,
			/// TableLayoutId, SheetSize as a dotGrSize_t, ListHiddenObjectsInTemplates, and then
			/// SizeDefinitionMode read as its own type.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLayoutAttributes_t value)
			{
				c.DeserializeAny<int>(out int value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.CommonAttributes);
				// Unlike the other records that contain a string, this one has the string in the
				// middle rather than at the end. The fields after it are read only once the String
				// marker and the string body have been consumed.
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Layout);
				c.DeserializeAny<int>(out value.TableLayoutId);
				c.DeserializeAny<dotGrSize_t>(out value.SheetSize);
				c.DeserializeAny<int>(out value.ListHiddenObjectsInTemplates);
				c.DeserializeAny<SizeDefinitionMode>(out value.SizeDefinitionMode);
			}

			/// <summary>
			/// Writes the layout record with the Layout string second, right after the nested
			/// CommonAttributes. This is the position at which the reader expects the String
			/// marker.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrLayoutAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.EmbeddedObject);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.CommonAttributes);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Layout);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.TableLayoutId);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.SheetSize);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				c.SerializeUnmanaged(in value.ListHiddenObjectsInTemplates);
				c.SerializeControlData(FormatSpecifier.StructWithoutControlData);
				// SizeDefinitionMode is written through SerializeUnmanaged behind the same marker
				// as the numeric fields, so it travels the same way they do.
				c.SerializeUnmanaged(in value.SizeDefinitionMode);
			}
		}
	}
}
