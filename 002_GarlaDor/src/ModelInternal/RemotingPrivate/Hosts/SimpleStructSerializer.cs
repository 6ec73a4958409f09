/*
 * Reads and writes a set of record structs on a remote connection. There is one Deserialize
 * overload per struct type, and each has a Serialize overload that mirrors it. Each Serialize
 * writes a format tag before every value: Int, ArrayOfUint, StringAnsi or NestedStruct. It starts
 * with ApiVersion and then writes the fields in a fixed order. The matching Deserialize reads the
 * version, throws InvalidOperationException on a mismatch, and then reads the fields back in that
 * same order. Fields that are themselves structs recurse into the overload for their type, so the
 * field order in each pair is the wire contract and both halves must change together.
 */
using System;
using GarlaDor.ModelInternal;
using GarlaDor.ModelInternal.RemotingPrivate;
using GarlaDor.ModelInternal.RemotingPrivate.Hosts;
using GarlaDor.Model;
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
			/// Reads the fields in this order: version, Color, nObjects, AllObjects, aObjectIDs,
			/// aObjectSubIDs. Scalar and array fields go through DeserializeAny. String and
			/// nested-struct fields elsewhere in this class first check their tag with
			/// DeserializeSpecialExpected.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotSetTemporaryColors_t value)
			{
				int version;
				c.DeserializeAny(out version);
				// The version is checked before any field is read, so a stream from a different
				// API version is rejected up front. For example, if the stream carries 3 and
				// ApiVersion is 4, the exception text is "Invalid version (Actual: 3, Expected:
				// 4.".
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeAny(out value.Color);
				c.DeserializeAny(out value.nObjects);
				c.DeserializeAny(out value.AllObjects);
				c.DeserializeAny(out value.aObjectIDs);
				c.DeserializeAny(out value.aObjectSubIDs);
			}

			/// <summary>
			/// Mirrors the Deserialize above by writing an Int tag and ApiVersion first, then a tag
			/// and value per field. The struct is taken as an `in` parameter, so it is passed by
			/// read-only reference.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotSetTemporaryColors_t value)
			{
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.Color);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.nObjects);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.AllObjects);
				// The two ID arrays are tagged ArrayOfUint and passed without `in`. The array
				// reference is handed to SerializeUnmanaged as is.
				c.SerializeControlData(FormatSpecifier.ArrayOfUint);
				c.SerializeUnmanaged(value.aObjectIDs);
				c.SerializeControlData(FormatSpecifier.ArrayOfUint);
				c.SerializeUnmanaged(value.aObjectSubIDs);
			}

			/// <summary>
			/// Uses the same layout as the temporary-colors struct, except that State and
			/// Transparency take the place of Color. The object count, the AllObjects flag and the
			/// two ID arrays follow in the same order.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotSetTemporaryStates_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeAny(out value.State);
				c.DeserializeAny(out value.Transparency);
				c.DeserializeAny(out value.nObjects);
				c.DeserializeAny(out value.AllObjects);
				c.DeserializeAny(out value.aObjectIDs);
				c.DeserializeAny(out value.aObjectSubIDs);
			}

			/// <summary>
			/// Writes State and Transparency as separate Int-tagged values ahead of the object
			/// count and arrays. This order must stay aligned with the Deserialize above.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotSetTemporaryStates_t value)
			{
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.State);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.Transparency);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.nObjects);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.AllObjects);
				c.SerializeControlData(FormatSpecifier.ArrayOfUint);
				c.SerializeUnmanaged(value.aObjectIDs);
				c.SerializeControlData(FormatSpecifier.ArrayOfUint);
				c.SerializeUnmanaged(value.aObjectSubIDs);
			}

			/// <summary>
			/// Scalars and ANSI strings alternate here, and each string is read only after its
			/// StringAnsi tag has been confirmed. Seven strings come right after Operation. Five
			/// scalars follow, then aErrorDetail, and IsOwner and PacketNumber close the record.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotSharingOperation_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeAny(out value.Operation);
				// DeserializeSpecialExpected consumes the tag that Serialize writes before each
				// string. Skipping it would leave the tag in the stream and shift every later
				// read.
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.aGuid);
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.aPacketPath);
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.aModuleName);
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.aOldBaseline);
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.aNewBaseline);
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.aMessage);
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.aProfileId);
				c.DeserializeAny(out value.Status);
				c.DeserializeAny(out value.IsRevertPossible);
				c.DeserializeAny(out value.Joining);
				c.DeserializeAny(out value.CommandId);
				c.DeserializeAny(out value.ErrorCode);
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.aErrorDetail);
				c.DeserializeAny(out value.IsOwner);
				c.DeserializeAny(out value.PacketNumber);
			}

			/// <summary>
			/// Tags and values are written in exactly the sequence the Deserialize above expects.
			/// aErrorDetail sits between ErrorCode and IsOwner rather than among the other strings.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotSharingOperation_t value)
			{
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.Operation);
				c.SerializeControlData(FormatSpecifier.StringAnsi);
				c.SerializeString(value.aGuid);
				c.SerializeControlData(FormatSpecifier.StringAnsi);
				c.SerializeString(value.aPacketPath);
				c.SerializeControlData(FormatSpecifier.StringAnsi);
				c.SerializeString(value.aModuleName);
				c.SerializeControlData(FormatSpecifier.StringAnsi);
				c.SerializeString(value.aOldBaseline);
				c.SerializeControlData(FormatSpecifier.StringAnsi);
				c.SerializeString(value.aNewBaseline);
				c.SerializeControlData(FormatSpecifier.StringAnsi);
				c.SerializeString(value.aMessage);
				c.SerializeControlData(FormatSpecifier.StringAnsi);
				c.SerializeString(value.aProfileId);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.Status);
				c.SerializeControlData(FormatSpecifier.Int);
				// IsRevertPossible, Joining and IsOwner are all tagged Int on the wire, whatever
				// their field types are.
				c.SerializeUnmanaged(in value.IsRevertPossible);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.Joining);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.CommandId);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.ErrorCode);
				c.SerializeControlData(FormatSpecifier.StringAnsi);
				c.SerializeString(value.aErrorDetail);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.IsOwner);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.PacketNumber);
			}

			/// <summary>
			/// Reinforcement and Polygon are nested structs. Overload resolution on the out
			/// parameter's type picks the right Deserialize, and each nested call reads and checks
			/// its own version header.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotSingleRebar_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				// The NestedStruct tag is confirmed first, and the recursive call then reads the
				// inner struct's own version and fields.
				c.DeserializeSpecialExpected(FormatSpecifier.NestedStruct);
				Deserialize(c, out value.Reinforcement);
				c.DeserializeAny(out value.StartHook);
				c.DeserializeAny(out value.EndHook);
				c.DeserializeSpecialExpected(FormatSpecifier.NestedStruct);
				Deserialize(c, out value.Polygon);
			}

			/// <summary>
			/// Serialize for the nested Reinforcement writes its own Int tag and ApiVersion. The
			/// wire for that field is therefore NestedStruct, Int, version, followed by its fields,
			/// and the version appears once per struct level.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotSingleRebar_t value)
			{
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.NestedStruct);
				Serialize(c, in value.Reinforcement);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.StartHook);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.EndHook);
				// Polygon is written last, so the hook values sit between the two nested blocks.
				c.SerializeControlData(FormatSpecifier.NestedStruct);
				Serialize(c, in value.Polygon);
			}

			/// <summary>
			/// Seven Int-tagged counters and indexes come first, from SolidId to ShellCount,
			/// followed by VertexPoint. Two nested structs follow, Polygon and Edges, with
			/// FormingStates between them. Four scalars end the record, finishing with ReturnValue.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotSolid_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeAny(out value.SolidId);
				c.DeserializeAny(out value.FaceIndex);
				c.DeserializeAny(out value.LoopIndex);
				c.DeserializeAny(out value.VertexIndex);
				c.DeserializeAny(out value.VertexStartNumber);
				c.DeserializeAny(out value.EdgeIndex);
				c.DeserializeAny(out value.ShellCount);
				c.DeserializeAny(out value.VertexPoint);
				// Polygon is read through the overload for its type, after its NestedStruct tag is
				// checked. It brings its own version check with it.
				c.DeserializeSpecialExpected(FormatSpecifier.NestedStruct);
				Deserialize(c, out value.Polygon);
				c.DeserializeAny(out value.FormingStates);
				c.DeserializeSpecialExpected(FormatSpecifier.NestedStruct);
				Deserialize(c, out value.Edges);
				c.DeserializeAny(out value.AllowFailedSolids);
				c.DeserializeAny(out value.QueryType);
				c.DeserializeAny(out value.CreationType);
				c.DeserializeAny(out value.ReturnValue);
			}

			/// <summary>
			/// Mirrors the Deserialize above field for field. VertexPoint and the trailing scalars
			/// each go out with an Int tag, and Polygon and Edges each go out with a NestedStruct
			/// tag.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotSolid_t value)
			{
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.SolidId);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.FaceIndex);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.LoopIndex);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.VertexIndex);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.VertexStartNumber);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.EdgeIndex);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.ShellCount);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.VertexPoint);
				c.SerializeControlData(FormatSpecifier.NestedStruct);
				Serialize(c, in value.Polygon);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.FormingStates);
				// Edges goes after FormingStates and before AllowFailedSolids, matching the read
				// order.
				c.SerializeControlData(FormatSpecifier.NestedStruct);
				Serialize(c, in value.Edges);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.AllowFailedSolids);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.QueryType);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.CreationType);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.ReturnValue);
			}

			/// <summary>
			/// FatherId is a nested struct and comes first. aName and aValueString follow as tagged
			/// ANSI strings, and the record ends with ValueStringIteration.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotStringProperty_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.NestedStruct);
				Deserialize(c, out value.FatherId);
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.aName);
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.aValueString);
				c.DeserializeAny(out value.ValueStringIteration);
			}

			/// <summary>
			/// Writes the nested FatherId through its own Serialize overload, which adds its
			/// version header, then the two strings and the iteration value.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotStringProperty_t value)
			{
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.NestedStruct);
				Serialize(c, in value.FatherId);
				c.SerializeControlData(FormatSpecifier.StringAnsi);
				c.SerializeString(value.aName);
				c.SerializeControlData(FormatSpecifier.StringAnsi);
				c.SerializeString(value.aValueString);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.ValueStringIteration);
			}

			/// <summary>
			/// Reads the nested ModelObject first, then Polymesh, then three tagged strings (Class,
			/// Name and Type). RelatedObjectId and CreateHoles come last.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotSurfaceObject_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.NestedStruct);
				Deserialize(c, out value.ModelObject);
				c.DeserializeAny(out value.Polymesh);
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.Class);
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.Name);
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.Type);
				c.DeserializeAny(out value.RelatedObjectId);
				c.DeserializeAny(out value.CreateHoles);
			}

			/// <summary>
			/// Keeps the same order as the Deserialize above. The single Int value Polymesh sits
			/// between the nested ModelObject and the three strings.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotSurfaceObject_t value)
			{
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.NestedStruct);
				Serialize(c, in value.ModelObject);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.Polymesh);
				c.SerializeControlData(FormatSpecifier.StringAnsi);
				c.SerializeString(value.Class);
				c.SerializeControlData(FormatSpecifier.StringAnsi);
				c.SerializeString(value.Name);
				c.SerializeControlData(FormatSpecifier.StringAnsi);
				c.SerializeString(value.Type);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.RelatedObjectId);
				c.SerializeControlData(FormatSpecifier.Int);
				c.SerializeUnmanaged(in value.CreateHoles);
			}

			/// <summary>
			/// The record holds three nested structs (ModelObject, Material and Father), each
			/// preceded by a NestedStruct tag check. Position, StartPoint and EndPoint are read
			/// with DeserializeAny. Three ANSI strings and CutByFatherBooleans close the record.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotSurfaceTreatment_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.NestedStruct);
				Deserialize(c, out value.ModelObject);
				c.DeserializeAny(out value.Type);
				c.DeserializeAny(out value.Color);
				c.DeserializeSpecialExpected(FormatSpecifier.NestedStruct);
				Deserialize(c, out value.Material);
				c.DeserializeAny(out value.Position);
				c.DeserializeAny(out value.StartPoint);
				c.DeserializeAny(out value.EndPoint);
				c.DeserializeSpecialExpected(FormatSpecifier.NestedStruct);
				// Father is read between EndPoint and Thickness, and its overload checks its own
				// version before reading its fields.
				Deserialize(c, out value.Father);
				c.DeserializeAny(out value.Thickness);
				// The three strings are read back to back, each after its StringAnsi tag is
				// confirmed. CutByFatherBooleans follows them as the last value.
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.aName);
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.aClass);
				c.DeserializeSpecialExpected(FormatSpecifier.StringAnsi);
				c.DeserializeString(out value.aTypeName);
				c.DeserializeAny(out value.CutByFatherBooleans);
			}
		}
	}
}
