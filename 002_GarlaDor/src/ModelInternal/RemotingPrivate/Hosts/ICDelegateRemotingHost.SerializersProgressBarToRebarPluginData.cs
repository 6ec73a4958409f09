/*
 * Turns several interop structs into a tagged stream on an IRemoteConnection and rebuilds them
 * from it, for the remoting host to pass between processes. Each Serialize overload first writes
 * an Unmanaged tag and the shared SimpleStructSerializer.ApiVersion. It then writes every field in
 * a fixed order, each as a FormatSpecifier control tag followed by the payload. Each Deserialize
 * overload reads and checks the version, then reads the fields back in exactly that order. Nested
 * struct fields are handled by calling the SimpleStructSerializer overload for their type, so the
 * same protocol repeats inside the outer one. Any change to field order or tags must be made the
 * same way on both the writing and the reading side, and in the same release, or the stream falls
 * out of step.
 */
using System;
using System.Runtime.CompilerServices;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Writes nine tag and payload pairs: the version, then Operation, SleepTime, the four
			/// strings and Progress and Canceled, in that order. A reader has to consume them in
			/// the same order to stay aligned with the stream.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotProgressBar_t value)
			{
				// SerializeControlData takes the tag by ref, so the local is set again before
				// every call. That way each tag written is the one named in the code, whatever the
				// previous call left in the variable.
				FormatSpecifier format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				// The parameter is an in (read-only) reference, but SerializeUnmanaged needs a
				// ref. Unsafe.AsRef(in ...) passes the stored field itself as that ref without
				// copying it, and the code relies on the callee not writing through it.
				c.SerializeUnmanaged(ref Unsafe.AsRef(in ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.Operation));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.SleepTime));
				// Strings get a String tag and go through SerializeString rather than
				// SerializeUnmanaged, because they are managed references and not blittable
				// values.
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aMessage);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aTitle);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aCancelButtonLabel);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aProgressLabel);
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.Progress));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.Canceled));
			}

			/// <summary>
			/// Reads a dotProjectInfo_t in the order that Serialize(dotProjectInfo_t) writes it.
			/// First comes the version header, then 21 strings ending with GUID. Each string is
			/// preceded by a check that the next tag is String.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotProjectInfo_t value)
			{
				int num;
				c.DeserializeAny(out num);
				// The version check runs before any field is read. On a mismatch the method throws
				// InvalidOperationException, and the rest of the stream is left unread. For
				// example, if the other side sent version 3 while ApiVersion is 4, the message
				// reports actual 3 and expected 4.
				if (num != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				}
				// DeserializeSpecialExpected is given the tag that the writer emitted for this
				// field. A string that was written as something else is then caught at the field
				// where the order first diverges, rather than being misread later.
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aDescription);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aExtra1);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aExtra2);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aExtra3);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aEndDate);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aStartDate);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aDesigner);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aLocation);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aAddress);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aPostalBox);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aTown);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aRegion);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aPostalCode);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aCountry);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aObject);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aBuilder);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aName);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aProjectNo);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aModelSharingLocalPath);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aModelSharingServerPath);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				// GUID is the last field on both sides. After this call the connection is
				// positioned just past the struct, ready for whatever the caller reads next.
				c.DeserializeString(out value.GUID);
			}

			/// <summary>
			/// Mirrors Deserialize(dotProjectInfo_t) field for field. The stream holds 22 pairs: an
			/// Unmanaged tag and the version, then 21 String tags, each with its string, in the
			/// same order as the reader.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotProjectInfo_t value)
			{
				FormatSpecifier format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				// The version goes first so that the reader can reject an incompatible layout
				// before it interprets any field.
				c.SerializeUnmanaged(ref Unsafe.AsRef(in ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aDescription);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aExtra1);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aExtra2);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aExtra3);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aEndDate);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aStartDate);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aDesigner);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aLocation);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aAddress);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aPostalBox);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aTown);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aRegion);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aPostalCode);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aCountry);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aObject);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aBuilder);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aName);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aProjectNo);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aModelSharingLocalPath);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.aModelSharingServerPath);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				// The final field written here must stay the final field read in
				// Deserialize(dotProjectInfo_t).
				c.SerializeString(value.GUID);
			}

			/// <summary>
			/// Reads a dotRebarGroup_t: the version, a String-free layout made of one nested struct
			/// followed by scalar and array fields. Only the nested Reinforcement is checked with
			/// DeserializeSpecialExpected. Scalars and arrays are read with DeserializeAny, without
			/// a separate expected-tag call here.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotRebarGroup_t value)
			{
				int num;
				c.DeserializeAny(out num);
				if (num != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				}
				// Reinforcement is read first because the writer sends it first. The Struct tag is
				// checked here, and the nested overload then reads the struct's own contents.
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.Reinforcement);
				c.DeserializeAny(out value.StartHook);
				c.DeserializeAny(out value.EndHook);
				c.DeserializeAny(out value.ExcludeType);
				c.DeserializeAny(out value.nPolygons);
				c.DeserializeAny(out value.nPointsInPolygon);
				// The three coordinate arrays come right after the nPolygons and nPointsInPolygon
				// values, in the same sequence as in Serialize(dotRebarGroup_t).
				c.DeserializeAny(out value.aX);
				c.DeserializeAny(out value.aY);
				c.DeserializeAny(out value.aZ);
				c.DeserializeAny(out value.SpacingType);
				c.DeserializeAny(out value.nSpacingValues);
				c.DeserializeAny(out value.aSpacingMultipliers);
				c.DeserializeAny(out value.aSpacings);
				c.DeserializeAny(out value.StirrupType);
				c.DeserializeAny(out value.StartPoint);
				c.DeserializeAny(out value.EndPoint);
				c.DeserializeAny(out value.SubType);
			}

			/// <summary>
			/// Writes a dotRebarGroup_t in the order that Deserialize(dotRebarGroup_t) reads it.
			/// Single values use Unmanaged tags, arrays use UnmanagedArray tags, and Reinforcement
			/// is a Struct tag followed by a nested serialization.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotRebarGroup_t value)
			{
				FormatSpecifier format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				// The Struct tag is written by this method, before the nested call, and is not
				// written by the nested call itself. The reader mirrors this by checking Struct
				// before it calls the nested Deserialize.
				format = FormatSpecifier.Struct;
				c.SerializeControlData(ref format);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.Reinforcement);
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.StartHook));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.EndHook));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.ExcludeType));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.nPolygons));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.nPointsInPolygon));
				// Arrays are passed to SerializeUnmanaged directly, without Unsafe.AsRef. The
				// array reference is already a handle to its elements, and the tag switches to
				// UnmanagedArray so the reader can tell them apart from single values.
				format = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(value.aX);
				format = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(value.aY);
				format = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(value.aZ);
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.SpacingType));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.nSpacingValues));
				format = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(value.aSpacingMultipliers);
				format = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(value.aSpacings);
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.StirrupType));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.StartPoint));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.EndPoint));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.SubType));
			}

			/// <summary>
			/// Reads a dotRebarMesh_t, which mixes all three kinds of field: two nested structs
			/// (Reinforcement and Polygon), three strings (CrossSize, LongitudinalSize and
			/// CatalogName), and scalars and arrays read with DeserializeAny. Every read sits at
			/// the same position as the matching write in Serialize(dotRebarMesh_t).
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotRebarMesh_t value)
			{
				int num;
				c.DeserializeAny(out num);
				if (num != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.Reinforcement);
				c.DeserializeAny(out value.MeshType);
				// Polygon is the second nested struct, placed after MeshType. Swapping it with a
				// neighbouring field on only one side would make the Struct check fail here.
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.Polygon);
				c.DeserializeAny(out value.LongitudinalSpacingMethod);
				c.DeserializeAny(out value.nLongitudinalDistances);
				c.DeserializeAny(out value.aLongitudinalDistanceMultipliers);
				c.DeserializeAny(out value.aLongitudinalDistances);
				c.DeserializeAny(out value.nCrossDistances);
				c.DeserializeAny(out value.aCrossDistanceMultipliers);
				c.DeserializeAny(out value.aCrossDistances);
				c.DeserializeAny(out value.StartPoint);
				c.DeserializeAny(out value.EndPoint);
				c.DeserializeAny(out value.LeftOverhangCross);
				c.DeserializeAny(out value.LeftOverhangLongitudinal);
				c.DeserializeAny(out value.RightOverhangCross);
				c.DeserializeAny(out value.RightOverhangLongitudinal);
				// The two size strings sit between the overhang values and Width. The String
				// checks here confirm that the reader is still aligned after the run of
				// DeserializeAny calls before them.
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.CrossSize);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.LongitudinalSize);
				c.DeserializeAny(out value.Width);
				c.DeserializeAny(out value.Length);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.CatalogName);
				c.DeserializeAny(out value.CrossBarLocation);
				c.DeserializeAny(out value.CutByFatherPartCuts);
				c.DeserializeAny(out value.StartHook);
				c.DeserializeAny(out value.EndHook);
			}

			/// <summary>
			/// Writes a dotRebarMesh_t field by field. Each field is tagged Unmanaged,
			/// UnmanagedArray, Struct or String according to its kind, in the order that
			/// Deserialize(dotRebarMesh_t) expects.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotRebarMesh_t value)
			{
				FormatSpecifier format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				format = FormatSpecifier.Struct;
				c.SerializeControlData(ref format);
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.Reinforcement);
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.MeshType));
				format = FormatSpecifier.Struct;
				c.SerializeControlData(ref format);
				// Polygon is written through the overload for its own type, after MeshType, which
				// matches the order on the reading side.
				ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value.Polygon);
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.LongitudinalSpacingMethod));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.nLongitudinalDistances));
				format = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(value.aLongitudinalDistanceMultipliers);
				format = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(value.aLongitudinalDistances);
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.nCrossDistances));
				format = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(value.aCrossDistanceMultipliers);
				format = FormatSpecifier.UnmanagedArray;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(value.aCrossDistances);
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.StartPoint));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.EndPoint));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.LeftOverhangCross));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.LeftOverhangLongitudinal));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.RightOverhangCross));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.RightOverhangLongitudinal));
				// From here the strings CrossSize and LongitudinalSize, the values Width and
				// Length, and then CatalogName follow. This interleaving of String and Unmanaged
				// tags has to be kept on both sides.
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.CrossSize);
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.LongitudinalSize);
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.Width));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.Length));
				format = FormatSpecifier.String;
				c.SerializeControlData(ref format);
				c.SerializeString(value.CatalogName);
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.CrossBarLocation));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.CutByFatherPartCuts));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.StartHook));
				format = FormatSpecifier.Unmanaged;
				c.SerializeControlData(ref format);
				c.SerializeUnmanaged(ref Unsafe.AsRef(in value.EndHook));
			}

			/// <summary>
			/// Reads a dotRebarPluginData_t: the version, the nested RebarIdentifier checked with a
			/// Struct tag, then the bar, hook, bend and length values through DeserializeAny in a
			/// fixed order.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotRebarPluginData_t value)
			{
				int num;
				c.DeserializeAny(out num);
				if (num != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
				}
				// RebarIdentifier is the only field here that gets an expected-tag check. Its
				// contents are read by the overload for its type, which is called just below.
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value.RebarIdentifier);
				c.DeserializeAny(out value.BarIndex);
				c.DeserializeAny(out value.IsReversed);
				c.DeserializeAny(out value.HasStartHook);
				c.DeserializeAny(out value.HasEndHook);
				c.DeserializeAny(out value.NumberOfLegs);
				c.DeserializeAny(out value.NumberOfBendings);
				c.DeserializeAny(out value.ArcInnerRadius);
				c.DeserializeAny(out value.ArcOuterRadius);
				c.DeserializeAny(out value.StartHookLengthA);
				c.DeserializeAny(out value.EndHookLengthA);
				c.DeserializeAny(out value.StartHookAngle);
				c.DeserializeAny(out value.EndHookAngle);
				c.DeserializeAny(out value.SpiralTotalLength);
				// ArcLength is the last field read, so the stream ends for this struct after it.
				c.DeserializeAny(out value.ArcLength);
			}
		}
	}
}
