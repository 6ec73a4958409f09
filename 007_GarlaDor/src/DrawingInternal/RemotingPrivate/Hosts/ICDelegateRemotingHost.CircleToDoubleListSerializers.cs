/*
 * Writes and reads a family of drawing structs over an IRemoteConnection, with one Serialize and
 * one Deserialize overload per struct inside the nested SimpleStructSerializer. Each Serialize
 * starts with control marker 2 and the ApiVersion integer, then writes every field behind its own
 * control marker, recursing through the overload that matches the field's type for nested structs.
 * Each Deserialize reads the version, throws InvalidOperationException on a mismatch, and then
 * reads the fields in exactly the order its Serialize counterpart wrote them. Nested structs
 * repeat the version header, so one top-level value produces a tree of headers that must line up
 * on both ends.
 */
using System;
using GarlaDor.Drawing;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Writes a circle as a version header, two nested blocks and two unmanaged values. The
			/// ClosedGraphicObject step itself emits marker 2, the version, marker 6 and then its
			/// GraphicObject, so the stream holds one version header per nesting level.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrCircle_t value)
			{
				// Marker 2 comes before each unmanaged value, including the version integer that
				// every Deserialize overload reads first.
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in ApiVersion);
				// Marker 6 comes before a nested struct, and the matching Deserialize checks for
				// the same value with DeserializeSpecialExpected before it recurses.
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.ClosedGraphicObject);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.CircleAttributes);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.CenterPoint);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.Radius);
			}

			/// <summary>
			/// Reads what the Serialize overload below writes. The version check runs before any
			/// field is read, so a peer on a different version fails here instead of misreading the
			/// nested ClosedGraphicObjectAttributes.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrCircleAttributes_t value)
			{
				c.DeserializeAny<int>(out int version);
				// Any version other than ApiVersion stops the read with an exception, so a reader
				// accepts no other value, lower or higher.
				if (version != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
				}
				// Markers are checked explicitly only before nested structs and strings. Plain
				// unmanaged fields are read with DeserializeAny alone, with no separate marker
				// check.
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.ClosedGraphicObjectAttributes);
			}

			/// <summary>
			/// Adds only its own header around ClosedGraphicObjectAttributes, which makes circle
			/// attributes two headers deep before the shared attribute data.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrCircleAttributes_t value)
			{
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.ClosedGraphicObjectAttributes);
			}

			/// <summary>
			/// Reads Command, Parameter and OutputParameter as nested blocks and then ClientId, in
			/// the same order Serialize below writes them. Swapping two calls on only one side
			/// would hand a field's bytes to the wrong overload.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrCloningHandler_t value)
			{
				c.DeserializeAny<int>(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.Command);
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.Parameter);
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.OutputParameter);
				// ClientId comes last and has no header of its own, so it is read directly as an
				// unmanaged value.
				c.DeserializeAny<dotClientId_t>(out value.ClientId);
			}

			public static void Serialize(IRemoteConnection c, in dotGrCloningHandler_t value)
			{
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.Command);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.Parameter);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.OutputParameter);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// Wraps only GraphicObject in an extra version header. Circle and cloud both go
			/// through this layer on their way to the graphic data.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrClosedGraphicObject_t value)
			{
				c.DeserializeAny<int>(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.GraphicObject);
			}

			public static void Serialize(IRemoteConnection c, in dotGrClosedGraphicObject_t value)
			{
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.GraphicObject);
			}

			public static void Deserialize(IRemoteConnection c, out dotGrClosedGraphicObjectAttributes_t value)
			{
				c.DeserializeAny<int>(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.GraphicObjectAttributes);
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.HatchAttributes);
				// The bool is the only field here that is not a struct, and it is read after both
				// nested attribute blocks.
				c.DeserializeAny<bool>(out value.BehingModelObjects);
			}

			/// <summary>
			/// Writes the graphic attributes, the hatch attributes and then the bool, in the order
			/// Deserialize above expects.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrClosedGraphicObjectAttributes_t value)
			{
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.GraphicObjectAttributes);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.HatchAttributes);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.BehingModelObjects);
			}

			/// <summary>
			/// Follows the same layout as the start of a circle, but the final unmanaged value is
			/// the double Bulge instead of a point and a radius.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrCloud_t value)
			{
				c.DeserializeAny<int>(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.ClosedGraphicObject);
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.CloudAttributes);
				// Bulge is the last item in the stream for a cloud, so any field added after it
				// must be appended on both sides in the same position.
				c.DeserializeAny<double>(out value.Bulge);
			}

			public static void Serialize(IRemoteConnection c, in dotGrCloud_t value)
			{
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.ClosedGraphicObject);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.CloudAttributes);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.Bulge);
			}

			public static void Deserialize(IRemoteConnection c, out dotGrCloudAttributes_t value)
			{
				c.DeserializeAny<int>(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.ClosedGraphicObjectAttributes);
			}

			public static void Serialize(IRemoteConnection c, in dotGrCloudAttributes_t value)
			{
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.ClosedGraphicObjectAttributes);
			}

			/// <summary>
			/// Reads the three identifier structs as nested blocks, then QueryType, ReturnValue,
			/// ClientId and ClientData as raw unmanaged values, in that order.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrDatabaseObject_t value)
			{
				c.DeserializeAny<int>(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.Identifier);
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.DrawingIdentifier);
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.ViewIdentifier);
				c.DeserializeAny<QueryTypeEnum>(out value.QueryType);
				c.DeserializeAny<ReturnValuesEnum>(out value.ReturnValue);
				c.DeserializeAny<dotClientId_t>(out value.ClientId);
				c.DeserializeAny<dotClientData_t>(out value.ClientData);
			}

			/// <summary>
			/// Writes every unmanaged field behind its own marker 2, so this overload ends with
			/// four marker-and-value pairs after the three nested blocks.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrDatabaseObject_t value)
			{
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.Identifier);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.DrawingIdentifier);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.ViewIdentifier);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.QueryType);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.ReturnValue);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.ClientId);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.ClientData);
			}

			/// <summary>
			/// Unmanaged points sit between two nested blocks. The reader must take the three
			/// dotPoint_t values after DrawingObject and only then expect marker 6 for Attributes.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrDetailMark_t value)
			{
				c.DeserializeAny<int>(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.DrawingObject);
				c.DeserializeAny<dotPoint_t>(out value.CenterPoint);
				c.DeserializeAny<dotPoint_t>(out value.BoundaryPoint);
				c.DeserializeAny<dotPoint_t>(out value.LabelPoint);
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.Attributes);
			}

			/// <summary>
			/// Point order here (center, boundary, label) must match the reads above, because all
			/// three share the dotPoint_t type and nothing in the stream tells them apart.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrDetailMark_t value)
			{
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.DrawingObject);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.CenterPoint);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.BoundaryPoint);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.LabelPoint);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.Attributes);
			}

			/// <summary>
			/// Mixes one nested block, one string and several unmanaged structs and enums, with
			/// ClientId read last.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrDetailMarkAttributes_t value)
			{
				c.DeserializeAny<int>(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.CommonAttributes);
				// Marker 4 comes before a string, and DeserializeString then fills MarkName.
				c.DeserializeSpecialExpected((FormatSpecifier)4);
				c.DeserializeString(out value.MarkName);
				c.DeserializeAny<DetailMark.DetailMarkAttributes.DetailBoundaryShape>(out value.BoundaryShape);
				c.DeserializeAny(out value.BoundaryLineType);
				c.DeserializeAny<dotGrViewMarkBasicSymbolAttributes_t>(out value.MarkSymbolAttributes);
				c.DeserializeAny(out value.MarkSymbolColor);
				c.DeserializeAny<dotGrDetailMarkTagsAttributes_t>(out value.TagsAttributes);
				c.DeserializeAny<dotClientId_t>(out value.ClientId);
			}

			/// <summary>
			/// Writes CommonAttributes as a nested block, MarkName as a string and the remaining
			/// fields as unmanaged values, following the field order of the reader above.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrDetailMarkAttributes_t value)
			{
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.CommonAttributes);
				c.SerializeControlData((FormatSpecifier)4);
				c.SerializeString(value.MarkName);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.BoundaryShape);
				c.SerializeControlData((FormatSpecifier)6);
				c.SerializeUnmanaged(in value.BoundaryLineType);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.MarkSymbolAttributes);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.MarkSymbolColor);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.TagsAttributes);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.ClientId);
			}

			/// <summary>
			/// Reads three nested blocks in the fixed order Object, Dimension1, Dimension2, the
			/// same order Serialize below uses.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrDimensionLink_t value)
			{
				c.DeserializeAny<int>(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
				}
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.Object);
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.Dimension1);
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				Deserialize(c, out value.Dimension2);
			}

			public static void Serialize(IRemoteConnection c, in dotGrDimensionLink_t value)
			{
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.Object);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.Dimension1);
				c.SerializeControlData((FormatSpecifier)6);
				Serialize(c, in value.Dimension2);
			}

			/// <summary>
			/// Has no nested structs, so after the version every field, including aDoubleList, is
			/// read with DeserializeAny. iCurrentDouble, nDoubles and nDoublesInSet are stored as
			/// read, with no check against the list here.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrDoubleList_t value)
			{
				c.DeserializeAny<int>(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
				}
				c.DeserializeAny(out value.iCurrentDouble);
				c.DeserializeAny(out value.nDoubles);
				c.DeserializeAny(out value.nDoublesInSet);
				c.DeserializeAny(out value.aDoubleList);
				c.DeserializeAny<dotClientId_t>(out value.ClientId);
			}

			/// <summary>
			/// Unlike the other overloads in this file, this one never recurses. Its stream is one
			/// header followed by five marker-and-value pairs.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrDoubleList_t value)
			{
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.iCurrentDouble);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.nDoubles);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.nDoublesInSet);
				// aDoubleList is written behind marker 3 instead of 2 and is passed without in,
				// unlike every other SerializeUnmanaged call in this file.
				c.SerializeControlData((FormatSpecifier)3);
				c.SerializeUnmanaged(value.aDoubleList);
				c.SerializeControlData((FormatSpecifier)2);
				c.SerializeUnmanaged(in value.ClientId);
			}
		}
	}
}
