/*
 * Serializes and deserializes a family of nested drawing structs over an IRemoteConnection as a
 * tagged stream. Each record starts with an Unmanaged|KeepSpecial marker and ApiVersion, and every
 * field after it is preceded by a format marker that names its kind: Unmanaged, String,
 * ArrayUnmanaged or StartStream. Nested struct fields are written and read by recursive calls to
 * the overload that matches the field's static type, so each nested record carries its own version
 * header. The Deserialize overloads check that header first, then read fields in exactly the order
 * the matching Serialize overload wrote them; reordering fields on only one side shifts every
 * value after the change.
 */
using System;

using Brimeto.Remoting;
using GarlaDor.DrawingInternal.RemotingPrivate.Proxies;
using GarlaDor.Internal;
using static Brimeto.Remoting.FormatSpecifier;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
	partial class ICDelegateRemotingProxy
	{
		private static partial class SimpleStructSerializer
		{
			/// <summary>Serializes a value.</summary>
			/// <param name="c">The connection where the data must be sent.</param>
			/// <param name="value">The value to serialize.</param>
			public static void Serialize(IRemoteConnection c, in dotGrDatabaseObject_t value)
			{
				// The version header is written before any field so that the reader can reject a
				// record from a mismatched ApiVersion before it interprets any payload bytes.
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in ApiVersion);

				// A StartStream marker comes before each nested struct. Overload resolution on the
				// static type of value.Identifier picks the nested serializer, and that serializer
				// begins with its own version header.
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.Identifier);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.DrawingIdentifier);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.ViewIdentifier);
				// The remaining fields are plain unmanaged values, each with its own
				// Unmanaged|KeepSpecial marker. ReturnValue goes before ClientId here, and a
				// reader of this type has to use the same order.
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.QueryType);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.ReturnValue);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.ClientId);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.ClientData);
			}

			/// <summary>Deserializes a dotGrDetailMark_t value.</summary>
			/// <param name="c">The connection from which data must be read.</param>
			/// <param name="value">The result will be stored in <paramref name="value"/>.</param>
			public static void Deserialize(IRemoteConnection c, out dotGrDetailMark_t value)
			{
				// The first item read must be the int version header that Serialize wrote. On a
				// mismatch the method throws InvalidOperationException before it reads any field,
				// so the caller never receives a partially filled value.
				c.DeserializeAny(out int apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				// DeserializeSpecialExpected consumes the StartStream marker that Serialize put
				// before DrawingObject. The recursive Deserialize then reads and checks the nested
				// record's own version header.
				c.DeserializeSpecialExpected(StartStream);
				Deserialize(c, out value.DrawingObject);
				// DeserializeAny reads the three points in the same order Serialize writes them:
				// CenterPoint, BoundaryPoint, LabelPoint. Swapping two of them on only one side
				// would silently put each coordinate into the wrong field, because the values are
				// not named on the wire.
				c.DeserializeAny(out value.CenterPoint);
				c.DeserializeAny(out value.BoundaryPoint);
				c.DeserializeAny(out value.LabelPoint);
				// Attributes is the last field and the only other nested record in this type. Its
				// StartStream marker has to be consumed here before the nested reader checks its
				// version.
				c.DeserializeSpecialExpected(StartStream);
				Deserialize(c, out value.Attributes);
			}

			/// <summary>Serializes a value.</summary>
			/// <param name="c">The connection where the data must be sent.</param>
			/// <param name="value">The value to serialize.</param>
			public static void Serialize(IRemoteConnection c, in dotGrDetailMark_t value)
			{
				// The field order below is the wire order the dotGrDetailMark_t reader expects: a
				// nested DrawingObject, three unmanaged points, then a nested Attributes record.
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in ApiVersion);

				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.DrawingObject);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.CenterPoint);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.BoundaryPoint);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.LabelPoint);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.Attributes);
			}

			/// <summary>Deserializes a dotGrDetailMarkAttributes_t value.</summary>
			/// <param name="c">The connection from which data must be read.</param>
			/// <param name="value">The result will be stored in <paramref name="value"/>.</param>
			public static void Deserialize(IRemoteConnection c, out dotGrDetailMarkAttributes_t value)
			{
				// The same version guard as every other reader. Because of it, a
				// dotGrDetailMarkAttributes_t that sits inside a dotGrDetailMark_t is checked
				// again on its own.
				c.DeserializeAny(out int apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(StartStream);
				Deserialize(c, out value.CommonAttributes);
				// The string field is framed by an explicit String|KeepSpecial marker, which is
				// consumed before DeserializeString reads the text itself. This mirrors the marker
				// and SerializeString pair in the Serialize overload.
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.DeserializeString(out value.MarkName);
				// The five trailing fields are read with DeserializeAny in the order
				// BoundaryShape, BoundaryLineType, MarkSymbolAttributes, MarkSymbolColor,
				// TagsAttributes, ClientId. Any field added to the struct must be appended to both
				// sides at the same position.
				c.DeserializeAny(out value.BoundaryShape);
				c.DeserializeAny(out value.BoundaryLineType);
				c.DeserializeAny(out value.MarkSymbolAttributes);
				c.DeserializeAny(out value.MarkSymbolColor);
				c.DeserializeAny(out value.TagsAttributes);
				c.DeserializeAny(out value.ClientId);
			}

			/// <summary>Serializes a value.</summary>
			/// <param name="c">The connection where the data must be sent.</param>
			/// <param name="value">The value to serialize.</param>
			public static void Serialize(IRemoteConnection c, in dotGrDetailMarkAttributes_t value)
			{
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in ApiVersion);

				// CommonAttributes is nested, so its serializer writes its own version header
				// after this StartStream marker.
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.CommonAttributes);
				// Strings are marked String|KeepSpecial rather than Unmanaged and are written with
				// SerializeString, which lets the reader take the separate string path for this
				// field.
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.SerializeString(value.MarkName);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.BoundaryShape);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				c.SerializeUnmanaged(in value.BoundaryLineType);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.MarkSymbolAttributes);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.MarkSymbolColor);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.TagsAttributes);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>Deserializes a dotGrDimensionLink_t value.</summary>
			/// <param name="c">The connection from which data must be read.</param>
			/// <param name="value">The result will be stored in <paramref name="value"/>.</param>
			public static void Deserialize(IRemoteConnection c, out dotGrDimensionLink_t value)
			{
				// The link holds three nested records and no plain fields. Each one is read as a
				// StartStream marker followed by a recursive call that checks that record's own
				// version.
				c.DeserializeAny(out int apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				// Object, Dimension1 and Dimension2 are read in declaration order. That order is
				// the only thing that tells the two dimensions apart on the wire.
				c.DeserializeSpecialExpected(StartStream);
				Deserialize(c, out value.Object);
				c.DeserializeSpecialExpected(StartStream);
				Deserialize(c, out value.Dimension1);
				c.DeserializeSpecialExpected(StartStream);
				Deserialize(c, out value.Dimension2);
			}

			/// <summary>Serializes a value.</summary>
			/// <param name="c">The connection where the data must be sent.</param>
			/// <param name="value">The value to serialize.</param>
			public static void Serialize(IRemoteConnection c, in dotGrDimensionLink_t value)
			{
				// The writer mirrors the reader above: a version header, then three
				// StartStream-framed nested records in the order Object, Dimension1, Dimension2.
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in ApiVersion);

				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.Object);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.Dimension1);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.Dimension2);
			}

			/// <summary>Deserializes a dotGrDoubleList_t value.</summary>
			/// <param name="c">The connection from which data must be read.</param>
			/// <param name="value">The result will be stored in <paramref name="value"/>.</param>
			public static void Deserialize(IRemoteConnection c, out dotGrDoubleList_t value)
			{
				// After the version header, the double list's counters are read one by one, then
				// the array, then ClientId. The counters and the array travel as independent
				// fields, and nothing in this method compares the counts with the array's length.
				c.DeserializeAny(out int apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.iCurrentDouble);
				c.DeserializeAny(out value.nDoubles);
				c.DeserializeAny(out value.nDoublesInSet);
				// The array is read with DeserializeAny. On the writing side it is preceded by an
				// ArrayUnmanaged marker rather than the Unmanaged marker that the scalar fields
				// use.
				c.DeserializeAny(out value.aDoubleList);
				c.DeserializeAny(out value.ClientId);
			}

			/// <summary>Serializes a value.</summary>
			/// <param name="c">The connection where the data must be sent.</param>
			/// <param name="value">The value to serialize.</param>
			public static void Serialize(IRemoteConnection c, in dotGrDoubleList_t value)
			{
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in ApiVersion);

				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				// iCurrentDouble, nDoubles and nDoublesInSet are each written as a separate
				// unmanaged value with its own marker, in the same order the reader uses.
				c.SerializeUnmanaged(in value.iCurrentDouble);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.nDoubles);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.nDoublesInSet);
				// The ArrayUnmanaged marker flags the next item as an array of unmanaged elements.
				// That is why aDoubleList is passed by value instead of through an in reference,
				// unlike the scalar fields.
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ArrayUnmanaged | KeepSpecial);
				c.SerializeUnmanaged(value.aDoubleList);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>Deserializes a dotGrDrawingAttributes_t value.</summary>
			/// <param name="c">The connection from which data must be read.</param>
			/// <param name="value">The result will be stored in <paramref name="value"/>.</param>
			public static void Deserialize(IRemoteConnection c, out dotGrDrawingAttributes_t value)
			{
				// This is the longest layout in the file. In order it holds two nested
				// identifiers, Sheet, four dates, DrawingType, nine strings, six boolean-style
				// flags, UpToDateStatus, QueryType, ClientId, ReturnValue, InternalSheetNumber, a
				// nested LayoutAttributes record and four more strings.
				c.DeserializeAny(out int apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				// Identifier and ModelObjectIdentifier are separate nested records. Each has its
				// own StartStream marker and version check, read in that order.
				c.DeserializeSpecialExpected(StartStream);
				Deserialize(c, out value.Identifier);
				c.DeserializeSpecialExpected(StartStream);
				Deserialize(c, out value.ModelObjectIdentifier);
				c.DeserializeAny(out value.Sheet);
				c.DeserializeAny(out value.CreationDate);
				c.DeserializeAny(out value.ModificationDate);
				c.DeserializeAny(out value.IssuingDate);
				c.DeserializeAny(out value.OutputDate);
				c.DeserializeAny(out value.DrawingType);
				// From here on, every string field is a marker and value pair. Expecting
				// String|KeepSpecial before each DeserializeString catches a stream that has
				// drifted out of step with the writer at the first string.
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.DeserializeString(out value.Name);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.DeserializeString(out value.Title1);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.DeserializeString(out value.Title2);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.DeserializeString(out value.Title3);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.DeserializeString(out value.AttributeFile);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.DeserializeString(out value.Mark);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.DeserializeString(out value.SourceCollection);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.DeserializeString(out value.SourceLibrary);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.DeserializeString(out value.SourceDrawing);
				// The six flags and the status fields follow as unmanaged values. In this type
				// ClientId comes before ReturnValue, which is the reverse of the
				// dotGrDatabaseObject_t writer, so each reader and writer pair keeps its own
				// order.
				c.DeserializeAny(out value.IsMasterDrawing);
				c.DeserializeAny(out value.IsIssued);
				c.DeserializeAny(out value.IsIssuedButModified);
				c.DeserializeAny(out value.IsLocked);
				c.DeserializeAny(out value.IsFrozen);
				c.DeserializeAny(out value.IsReadyForIssue);
				c.DeserializeAny(out value.UpToDateStatus);
				c.DeserializeAny(out value.QueryType);
				c.DeserializeAny(out value.ClientId);
				c.DeserializeAny(out value.ReturnValue);
				c.DeserializeAny(out value.InternalSheetNumber);
				// LayoutAttributes is nested in the middle of the record. The four strings after
				// it are read only once the nested reader has consumed all of that record's
				// fields.
				c.DeserializeSpecialExpected(StartStream);
				Deserialize(c, out value.LayoutAttributes);
				// The four trailing strings close the record in the order SectionViewStartLabel,
				// IsReadyForIssueBy, IsLockedBy, CommitMessage. The writer emits them in the same
				// sequence.
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.DeserializeString(out value.SectionViewStartLabel);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.DeserializeString(out value.IsReadyForIssueBy);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.DeserializeString(out value.IsLockedBy);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.DeserializeString(out value.CommitMessage);

			}

			/// <summary>Serializes a value.</summary>
			/// <param name="c">The connection where the data must be sent.</param>
			/// <param name="value">The value to serialize.</param>
			public static void Serialize(IRemoteConnection c, in dotGrDrawingAttributes_t value)
			{
				// The writer follows the reader field for field. Each unmanaged value gets
				// Unmanaged|KeepSpecial, each string gets String|KeepSpecial, and each nested
				// record gets StartStream followed by a recursive Serialize.
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in ApiVersion);

				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.Identifier);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.ModelObjectIdentifier);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.Sheet);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.CreationDate);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.ModificationDate);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.IssuingDate);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.OutputDate);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.DrawingType);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.SerializeString(value.Name);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.SerializeString(value.Title1);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.SerializeString(value.Title2);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.SerializeString(value.Title3);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.SerializeString(value.AttributeFile);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.SerializeString(value.Mark);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.SerializeString(value.SourceCollection);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.SerializeString(value.SourceLibrary);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.SerializeString(value.SourceDrawing);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.IsMasterDrawing);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.IsIssued);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.IsIssuedButModified);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.IsLocked);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.IsFrozen);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.IsReadyForIssue);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.UpToDateStatus);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.QueryType);
				// ClientId is written before ReturnValue to match the dotGrDrawingAttributes_t
				// reader, not the order used in dotGrDatabaseObject_t.
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.ClientId);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.ReturnValue);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.InternalSheetNumber);
				// LayoutAttributes is serialized recursively at this point, between
				// InternalSheetNumber and the trailing strings, because the reader expects the
				// nested record exactly there.
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.LayoutAttributes);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.SerializeString(value.SectionViewStartLabel);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.SerializeString(value.IsReadyForIssueBy);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.SerializeString(value.IsLockedBy);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String | KeepSpecial);
				c.SerializeString(value.CommitMessage);
			}

			/// <summary>Deserializes a dotGrDrawingObject_t value.</summary>
			/// <param name="c">The connection from which data must be read.</param>
			/// <param name="value">The result will be stored in <paramref name="value"/>.</param>
			public static void Deserialize(IRemoteConnection c, out dotGrDrawingObject_t value)
			{
				// A drawing object is a nested database object followed by one unmanaged
				// ObjectType.
				c.DeserializeAny(out int apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				// The qualified FormatSpecifier.StartStream names the same member as the
				// StartStream that the other methods bring in through the static using.
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StartStream);
				Deserialize(c, out value.DatabaseObject);
				c.DeserializeAny(out value.ObjectType);
			}

			/// <summary>Serializes a value.</summary>
			/// <param name="c">The connection where the data must be sent.</param>
			/// <param name="value">The value to serialize.</param>
			public static void Serialize(IRemoteConnection c, in dotGrDrawingObject_t value)
			{
				// Worked layout for a drawing object: first Unmanaged|KeepSpecial and ApiVersion,
				// then StartStream, then the whole database-object record with its own header and
				// nested identifiers, and last Unmanaged|KeepSpecial and ObjectType.
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in ApiVersion);

				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.DatabaseObject);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in value.ObjectType);
			}

			/// <summary>Deserializes a dotGrEdgeChamferAttributes_t value.</summary>
			/// <param name="c">The connection from which data must be read.</param>
			/// <param name="value">The result will be stored in <paramref name="value"/>.</param>
			public static void Deserialize(IRemoteConnection c, out dotGrEdgeChamferAttributes_t value)
			{
				// The chamfer attributes are two nested records, CommonAttributes and
				// VisibleLines. Each one is framed by StartStream and has its version checked by
				// the recursive call.
				c.DeserializeAny(out int apiVersion);
				if (apiVersion != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected(StartStream);
				Deserialize(c, out value.CommonAttributes);
				c.DeserializeSpecialExpected(StartStream);
				Deserialize(c, out value.VisibleLines);
			}

			/// <summary>Serializes a value.</summary>
			/// <param name="c">The connection where the data must be sent.</param>
			/// <param name="value">The value to serialize.</param>
			public static void Serialize(IRemoteConnection c, in dotGrEdgeChamferAttributes_t value)
			{
				// The writer mirrors the reader: a version header, then CommonAttributes, then
				// VisibleLines, each after a StartStream marker.
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Unmanaged | KeepSpecial);
				c.SerializeUnmanaged(in ApiVersion);

				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.CommonAttributes);
				c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(StartStream);
				SimpleStructSerializer.Serialize(c, in value.VisibleLines);
			}
		}
	}
}
