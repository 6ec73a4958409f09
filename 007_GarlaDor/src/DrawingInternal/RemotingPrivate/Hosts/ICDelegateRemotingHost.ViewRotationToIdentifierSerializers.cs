/*
 * Converts several drawing structs to and from a remote connection's stream. Each Serialize writes
 * the ApiVersion first and then every field in a fixed order. It puts a control-data marker before
 * each value: 2 before unmanaged values, 6 before nested structs and 4 before strings. Each
 * Deserialize reads the version, rejects a mismatch, then reads the same fields in the same order,
 * so the two methods of a pair must change together. A nested struct is handled by calling the
 * Serialize or Deserialize overload for that field's type, so one call can recurse through several
 * structs.
 */
using System;
using System.Runtime.CompilerServices;
using GarlaDor.Datatype;
using GarlaDor.Drawing;
using GarlaDor.Drawing.UI;
using GarlaDor.Internal;
using GarlaDor.Model;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts;

internal partial class ICDelegateRemotingHost : RemotingHost
{
	private static partial class SimpleStructSerializer
	{
		/// <summary>
		/// Writes the version header, then the view object as a nested struct, then the eight
		/// rotation values, each behind marker 2. The order of these calls is the wire layout, so
		/// reordering them changes what a reader sees.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotGrViewRotation_t value)
		{
			// The version goes out first, so a reader can refuse data written under another
			// ApiVersion before it reads any field.
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData((FormatSpecifier)6);
			Serialize(c, in value.ViewObject);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.RotateX);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.RotationX);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.RotateY);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.RotationY);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.RotateZ);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.RotationZ);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.RotateOnDrawingPlane);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.RotationOnDrawingPlane);
		}

		/// <summary>
		/// Reads fields in exactly the order the matching Serialize writes them. Markers are
		/// checked with DeserializeSpecialExpected only before nested structs and strings.
		/// Unmanaged fields are read with DeserializeAny and get no separate marker check.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotGrWeldAttributes_t value)
		{
			c.DeserializeAny(out int actualValue);
			// A mismatch throws InvalidOperationException before any field is read. For a stream
			// tagged 5 while ApiVersion is anything else, the message reports Actual: 5 and the
			// expected ApiVersion.
			if (actualValue != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {actualValue}, Expected: {ApiVersion}.");
			}
			// Marker 6 must come next, matching the one Serialize writes before CommonAttributes.
			c.DeserializeSpecialExpected((FormatSpecifier)6);
			Deserialize(c, out value.CommonAttributes);
			c.DeserializeAny(out value.Representation);
			c.DeserializeAny(out value.Flags);
			c.DeserializeSpecialExpected((FormatSpecifier)6);
			Deserialize(c, out value.VisibleLines);
			c.DeserializeSpecialExpected((FormatSpecifier)6);
			Deserialize(c, out value.HiddenLines);
			c.DeserializeSpecialExpected((FormatSpecifier)4);
			// CustomPresentation is the last field and is a string, so marker 4 precedes it on
			// both sides.
			c.DeserializeString(out value.CustomPresentation);
		}

		/// <summary>
		/// Mirrors the reader above: version, CommonAttributes, Representation, Flags,
		/// VisibleLines, HiddenLines, CustomPresentation. A new field must go at the same position
		/// in both methods.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotGrWeldAttributes_t value)
		{
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData((FormatSpecifier)6);
			Serialize(c, in value.CommonAttributes);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.Representation);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.Flags);
			c.SerializeControlData((FormatSpecifier)6);
			Serialize(c, in value.VisibleLines);
			c.SerializeControlData((FormatSpecifier)6);
			Serialize(c, in value.HiddenLines);
			c.SerializeControlData((FormatSpecifier)4);
			c.SerializeString(value.CustomPresentation);
		}

		public static void Deserialize(IRemoteConnection c, out dotGrWeldMark_t value)
		{
			c.DeserializeAny(out int actualValue);
			if (actualValue != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {actualValue}, Expected: {ApiVersion}.");
			}
			c.DeserializeSpecialExpected((FormatSpecifier)6);
			// DrawingObject and Attributes are nested. The five values between them are unmanaged
			// and are read without an explicit marker check.
			Deserialize(c, out value.DrawingObject);
			c.DeserializeAny(out value.ModelObjectId);
			c.DeserializeAny(out value.InsertionPoint);
			c.DeserializeAny(out value.Width);
			c.DeserializeAny(out value.Height);
			c.DeserializeAny(out value.YOffset);
			c.DeserializeSpecialExpected((FormatSpecifier)6);
			Deserialize(c, out value.Attributes);
		}

		/// <summary>
		/// Makes sixteen calls at this level, a marker and a value each for the version,
		/// DrawingObject, ModelObjectId, InsertionPoint, Width, Height, YOffset and Attributes. The
		/// two nested structs expand further through their own overloads.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotGrWeldMark_t value)
		{
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData((FormatSpecifier)6);
			Serialize(c, in value.DrawingObject);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.ModelObjectId);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.InsertionPoint);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.Width);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.Height);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.YOffset);
			c.SerializeControlData((FormatSpecifier)6);
			Serialize(c, in value.Attributes);
		}

		/// <summary>
		/// Has two nested structs, CommonAttributes and FontAttributes, each checked against marker
		/// 6. The unmanaged values between and after them come through DeserializeAny.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotGrWeldMarkAttributes_t value)
		{
			c.DeserializeAny(out int actualValue);
			if (actualValue != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {actualValue}, Expected: {ApiVersion}.");
			}
			c.DeserializeSpecialExpected((FormatSpecifier)6);
			Deserialize(c, out value.CommonAttributes);
			c.DeserializeAny(out value.ShowWeldNumber);
			c.DeserializeAny(out value.VisibilityFlags);
			c.DeserializeSpecialExpected((FormatSpecifier)6);
			Deserialize(c, out value.FontAttributes);
			c.DeserializeAny(out value.LineColor);
			c.DeserializeAny(out value.LineType);
			c.DeserializeAny(out value.TransparentBackground);
			c.DeserializeSpecialExpected((FormatSpecifier)4);
			c.DeserializeString(out value.CustomPresentation);
		}

		/// <summary>
		/// Uses the same field order as the reader. TransparentBackground is the last unmanaged
		/// value before the trailing string.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotGrWeldMarkAttributes_t value)
		{
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData((FormatSpecifier)6);
			Serialize(c, in value.CommonAttributes);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.ShowWeldNumber);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.VisibilityFlags);
			c.SerializeControlData((FormatSpecifier)6);
			Serialize(c, in value.FontAttributes);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.LineColor);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.LineType);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.TransparentBackground);
			c.SerializeControlData((FormatSpecifier)4);
			c.SerializeString(value.CustomPresentation);
		}

		/// <summary>
		/// Reads five strings, each behind marker 4, followed by one unmanaged value. This layout
		/// has no nested struct.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotLblMergeParam_t value)
		{
			c.DeserializeAny(out int actualValue);
			if (actualValue != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {actualValue}, Expected: {ApiVersion}.");
			}
			c.DeserializeSpecialExpected((FormatSpecifier)4);
			c.DeserializeString(out value.aBlockPrefixSingle);
			c.DeserializeSpecialExpected((FormatSpecifier)4);
			c.DeserializeString(out value.aBlockPrefixMulti);
			c.DeserializeSpecialExpected((FormatSpecifier)4);
			c.DeserializeString(out value.aBlockSeparator);
			c.DeserializeSpecialExpected((FormatSpecifier)4);
			c.DeserializeString(out value.aCCPrefix);
			c.DeserializeSpecialExpected((FormatSpecifier)4);
			c.DeserializeString(out value.aCCSeparator);
			// CCShowAlways is the only non-string field and comes last.
			c.DeserializeAny(out value.CCShowAlways);
		}

		/// <summary>
		/// Writes fourteen calls: the version pair, five string pairs and the CCShowAlways pair.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotLblMergeParam_t value)
		{
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData((FormatSpecifier)4);
			c.SerializeString(value.aBlockPrefixSingle);
			c.SerializeControlData((FormatSpecifier)4);
			c.SerializeString(value.aBlockPrefixMulti);
			c.SerializeControlData((FormatSpecifier)4);
			c.SerializeString(value.aBlockSeparator);
			c.SerializeControlData((FormatSpecifier)4);
			c.SerializeString(value.aCCPrefix);
			c.SerializeControlData((FormatSpecifier)4);
			c.SerializeString(value.aCCSeparator);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.CCShowAlways);
		}

		/// <summary>
		/// Reads thirteen unmanaged values and one string. The only explicit marker check is the 4
		/// before aRebarGUID, which sits between MarkId and CouplersEndAnchorSymbols.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotLblPullOutParam_t value)
		{
			c.DeserializeAny(out int actualValue);
			if (actualValue != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {actualValue}, Expected: {ApiVersion}.");
			}
			c.DeserializeAny(out value.ScaleType);
			c.DeserializeAny(out value.Scaling);
			c.DeserializeAny(out value.ScalingX);
			c.DeserializeAny(out value.ScalingY);
			c.DeserializeAny(out value.RotationAxis);
			c.DeserializeAny(out value.Exaggeration);
			c.DeserializeAny(out value.EndMarks);
			c.DeserializeAny(out value.Dimensions);
			c.DeserializeAny(out value.BendingRadius);
			c.DeserializeAny(out value.BendingAngle);
			c.DeserializeAny(out value.MarkId);
			c.DeserializeSpecialExpected((FormatSpecifier)4);
			c.DeserializeString(out value.aRebarGUID);
			c.DeserializeAny(out value.CouplersEndAnchorSymbols);
			c.DeserializeAny(out value.CouplersScale);
		}

		/// <summary>
		/// The order must match the reader exactly. Moving aRebarGUID would put a different marker
		/// where the reader calls DeserializeSpecialExpected with 4.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotLblPullOutParam_t value)
		{
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.ScaleType);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.Scaling);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.ScalingX);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.ScalingY);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.RotationAxis);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.Exaggeration);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.EndMarks);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.Dimensions);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.BendingRadius);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.BendingAngle);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.MarkId);
			c.SerializeControlData((FormatSpecifier)4);
			c.SerializeString(value.aRebarGUID);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.CouplersEndAnchorSymbols);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.CouplersScale);
		}

		/// <summary>
		/// After the version check, reads the two unmanaged IDs and then the aGUID string.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotIdentifier_t value)
		{
			c.DeserializeAny(out int actualValue);
			if (actualValue != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {actualValue}, Expected: {ApiVersion}.");
			}
			c.DeserializeAny(out value.ID);
			c.DeserializeAny(out value.ID2);
			c.DeserializeSpecialExpected((FormatSpecifier)4);
			c.DeserializeString(out value.aGUID);
		}

		/// <summary>
		/// Trace: the writer emits marker 2 and ApiVersion, marker 2 and ID, marker 2 and ID2, then
		/// marker 4 and aGUID. That is eight calls, which the reader above consumes in the same
		/// order.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotIdentifier_t value)
		{
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.ID);
			c.SerializeControlData((FormatSpecifier)2);
			c.SerializeUnmanaged(in value.ID2);
			c.SerializeControlData((FormatSpecifier)4);
			c.SerializeString(value.aGUID);
		}
	}
}
