/*
 * Converts a set of fixed-layout structs to and from a remote connection's stream, one overload
 * pair per struct type. Each Serialize overload writes a version header and then each field. Every
 * payload is preceded by a format tag: BYTE for scalars, STRING for strings,
 * VARIABLE_LENGTH_MEMBER for nested structs and UINT32 for the two object-id members. Each
 * Deserialize overload checks the version, then reads the same fields in the same order, so a
 * field added, removed or reordered on one side must change on the other too. Nested structs are
 * handled by calling back into the Serialize or Deserialize overload that matches the field's
 * static type.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Xml.Serialization;
using GarlaDor;
using GarlaDor.Filtering.Categories;
using GarlaDor.Model;
using GarlaDor.ModelInternal.RemotingPrivate.Proxies;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies;

internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
{
	private static partial class SimpleStructSerializer
	{
		/// <summary>
		/// Writes the version header and then seven fields: the name, the property and operation
		/// kinds, the phase number, the int and double values, and the string value.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotSetGetProperty_t value)
		{
			// The version always goes first so that the reader can reject a message from a
			// mismatched peer before it interprets any field.
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			// Unsafe.AsRef(in ...) turns the readonly reference into a writable ref without
			// copying, so the field can be passed to a ref parameter. The in modifier only blocks
			// assignment at compile time, so anything written through this ref would land in the
			// caller's struct.
			c.SerializeUnmanaged(ref Unsafe.AsRef(in ApiVersion));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.STRING));
			// Strings carry a STRING tag rather than BYTE; the reader checks for it with
			// DeserializeSpecialExpected before calling DeserializeString.
			c.SerializeString(value.aName);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.PropertyType));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.OperationType));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.PhaseNumber));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.IntValue));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.DoubleValue));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.STRING));
			c.SerializeString(value.aStringValue);
		}

		/// <summary>
		/// Reads a dotSetProperty_t field by field, in exactly the order the matching Serialize
		/// overload below writes it: name, Type, Source, nested FatherId, IntValue, DoubleValue and
		/// the string value.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotSetProperty_t value)
		{
			// DeserializeAny reads the version as an int, without a separate tag check in this
			// code.
			c.DeserializeAny(out int version);
			// If a peer sends version 3 and ApiVersion is any other value, the method throws here.
			// No field is read, and the caller gets the exception instead of a value.
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			// Scalars are read with DeserializeAny alone, but strings and nested members need an
			// explicit tag check first, matching the control data the writer emits.
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.aName);
			c.DeserializeAny(out value.Type);
			c.DeserializeAny(out value.Source);
			// A nested struct is announced by a VARIABLE_LENGTH_MEMBER marker. The recursive call
			// then resolves to the Deserialize overload for FatherId's declared type.
			c.DeserializeSpecialExpected(FormatSpecifier.VARIABLE_LENGTH_MEMBER);
			Deserialize(c, out value.FatherId);
			c.DeserializeAny(out value.IntValue);
			c.DeserializeAny(out value.DoubleValue);
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.aStringValue);
		}

		/// <summary>
		/// Writes a dotSetProperty_t, mirroring the reader above field for field; the order of
		/// these calls is the wire format.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotSetProperty_t value)
		{
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in ApiVersion));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.STRING));
			c.SerializeString(value.aName);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.Type));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.Source));
			// Writes the marker that the reader checks with DeserializeSpecialExpected, then hands
			// the nested member to the overload that matches its type.
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.VARIABLE_LENGTH_MEMBER));
			Serialize(c, in value.FatherId);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.IntValue));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.DoubleValue));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.STRING));
			c.SerializeString(value.aStringValue);
		}

		/// <summary>
		/// Reads a dotSetTemporaryColors_t: the version, then Color, nObjects, AllObjects and the
		/// two id members. All of them are read through DeserializeAny.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotSetTemporaryColors_t value)
		{
			c.DeserializeAny(out int version);
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			// This method reads nObjects and the id members separately and does not relate them to
			// each other.
			c.DeserializeAny(out value.Color);
			c.DeserializeAny(out value.nObjects);
			c.DeserializeAny(out value.AllObjects);
			c.DeserializeAny(out value.aObjectIDs);
			c.DeserializeAny(out value.aObjectSubIDs);
		}

		/// <summary>
		/// Writes the color, the object count, the AllObjects flag and the two id members, in the
		/// order the reader above expects.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotSetTemporaryColors_t value)
		{
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in ApiVersion));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.Color));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.nObjects));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.AllObjects));
			// The id members are tagged UINT32 and passed without ref. That selects a different
			// SerializeUnmanaged overload from the one used for the single scalar fields.
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.UINT32));
			c.SerializeUnmanaged(value.aObjectIDs);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.UINT32));
			c.SerializeUnmanaged(value.aObjectSubIDs);
		}

		/// <summary>
		/// Reads a dotSetTemporaryStates_t. The layout matches the temporary-colors struct, except
		/// that State and Transparency take the place of Color.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotSetTemporaryStates_t value)
		{
			c.DeserializeAny(out int version);
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			c.DeserializeAny(out value.State);
			c.DeserializeAny(out value.Transparency);
			c.DeserializeAny(out value.nObjects);
			c.DeserializeAny(out value.AllObjects);
			c.DeserializeAny(out value.aObjectIDs);
			c.DeserializeAny(out value.aObjectSubIDs);
		}

		/// <summary>
		/// Writes the state and transparency ahead of the count, the AllObjects flag and the two
		/// UINT32-tagged id members, matching the reader above.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotSetTemporaryStates_t value)
		{
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in ApiVersion));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.State));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.Transparency));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.nObjects));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.AllObjects));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.UINT32));
			c.SerializeUnmanaged(value.aObjectIDs);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.UINT32));
			c.SerializeUnmanaged(value.aObjectSubIDs);
		}

		/// <summary>
		/// Reads a dotSharingOperation_t. It starts with the operation scalar, then seven strings,
		/// then five scalars, one more string, and finally IsOwner and PacketNumber. Each string is
		/// guarded by its STRING tag check.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotSharingOperation_t value)
		{
			c.DeserializeAny(out int version);
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			c.DeserializeAny(out value.Operation);
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.aGuid);
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.aPacketPath);
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.aModuleName);
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.aOldBaseline);
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.aNewBaseline);
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.aMessage);
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.aProfileId);
			// The run of scalars between the two groups of strings carries no tag check of its
			// own; an extra or missing field before this point shifts every later read.
			c.DeserializeAny(out value.Status);
			c.DeserializeAny(out value.IsRevertPossible);
			c.DeserializeAny(out value.Joining);
			c.DeserializeAny(out value.CommandId);
			c.DeserializeAny(out value.ErrorCode);
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.aErrorDetail);
			c.DeserializeAny(out value.IsOwner);
			c.DeserializeAny(out value.PacketNumber);
		}

		/// <summary>
		/// Writes the sharing operation in the same order the reader consumes it: seven strings
		/// after Operation, then Status through ErrorCode, the error detail, IsOwner and
		/// PacketNumber.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotSharingOperation_t value)
		{
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in ApiVersion));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.Operation));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.STRING));
			c.SerializeString(value.aGuid);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.STRING));
			c.SerializeString(value.aPacketPath);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.STRING));
			c.SerializeString(value.aModuleName);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.STRING));
			c.SerializeString(value.aOldBaseline);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.STRING));
			c.SerializeString(value.aNewBaseline);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.STRING));
			c.SerializeString(value.aMessage);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.STRING));
			c.SerializeString(value.aProfileId);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.Status));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.IsRevertPossible));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.Joining));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.CommandId));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.ErrorCode));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.STRING));
			c.SerializeString(value.aErrorDetail);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.IsOwner));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.PacketNumber));
		}

		/// <summary>
		/// Reads a dotSingleRebar_t: a nested Reinforcement member, the StartHook and EndHook
		/// scalars, and a nested Polygon. Each nested member follows its own VARIABLE_LENGTH_MEMBER
		/// check.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotSingleRebar_t value)
		{
			c.DeserializeAny(out int version);
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			c.DeserializeSpecialExpected(FormatSpecifier.VARIABLE_LENGTH_MEMBER);
			Deserialize(c, out value.Reinforcement);
			c.DeserializeAny(out value.StartHook);
			c.DeserializeAny(out value.EndHook);
			c.DeserializeSpecialExpected(FormatSpecifier.VARIABLE_LENGTH_MEMBER);
			Deserialize(c, out value.Polygon);
		}

		/// <summary>
		/// Writes the rebar in the same four-part order: the nested Reinforcement, the two hook
		/// values and then the nested Polygon.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotSingleRebar_t value)
		{
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in ApiVersion));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.VARIABLE_LENGTH_MEMBER));
			Serialize(c, in value.Reinforcement);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.StartHook));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.EndHook));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.VARIABLE_LENGTH_MEMBER));
			Serialize(c, in value.Polygon);
		}

		/// <summary>
		/// Reads a dotSolid_t: eight index and count scalars up to VertexPoint, the nested Polygon,
		/// FormingStates, the nested Edges, and then four trailing scalars ending with ReturnValue.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotSolid_t value)
		{
			c.DeserializeAny(out int version);
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			c.DeserializeAny(out value.SolidId);
			c.DeserializeAny(out value.FaceIndex);
			c.DeserializeAny(out value.LoopIndex);
			c.DeserializeAny(out value.VertexIndex);
			c.DeserializeAny(out value.VertexStartNumber);
			c.DeserializeAny(out value.EdgeIndex);
			c.DeserializeAny(out value.ShellCount);
			c.DeserializeAny(out value.VertexPoint);
			// Polygon and Edges are the only nested members of this struct, and each one goes
			// through the overload that matches its declared type.
			c.DeserializeSpecialExpected(FormatSpecifier.VARIABLE_LENGTH_MEMBER);
			Deserialize(c, out value.Polygon);
			c.DeserializeAny(out value.FormingStates);
			c.DeserializeSpecialExpected(FormatSpecifier.VARIABLE_LENGTH_MEMBER);
			Deserialize(c, out value.Edges);
			c.DeserializeAny(out value.AllowFailedSolids);
			c.DeserializeAny(out value.QueryType);
			c.DeserializeAny(out value.CreationType);
			c.DeserializeAny(out value.ReturnValue);
		}

		/// <summary>
		/// Writes the solid in the reader's order. The two nested members sit between BYTE-tagged
		/// scalars, so moving one of them changes how the reader interprets every later field.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotSolid_t value)
		{
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in ApiVersion));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.SolidId));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.FaceIndex));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.LoopIndex));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.VertexIndex));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.VertexStartNumber));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.EdgeIndex));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.ShellCount));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.VertexPoint));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.VARIABLE_LENGTH_MEMBER));
			Serialize(c, in value.Polygon);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.FormingStates));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.VARIABLE_LENGTH_MEMBER));
			Serialize(c, in value.Edges);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.AllowFailedSolids));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.QueryType));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.CreationType));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.ReturnValue));
		}

		/// <summary>
		/// Reads a dotStringProperty_t: the nested FatherId first, then the name and value strings,
		/// then the ValueStringIteration scalar.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotStringProperty_t value)
		{
			c.DeserializeAny(out int version);
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			c.DeserializeSpecialExpected(FormatSpecifier.VARIABLE_LENGTH_MEMBER);
			Deserialize(c, out value.FatherId);
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.aName);
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.aValueString);
			c.DeserializeAny(out value.ValueStringIteration);
		}

		/// <summary>
		/// Writes the string property with FatherId leading, the same order the reader above
		/// requires.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotStringProperty_t value)
		{
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in ApiVersion));
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.VARIABLE_LENGTH_MEMBER));
			Serialize(c, in value.FatherId);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.STRING));
			c.SerializeString(value.aName);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.STRING));
			c.SerializeString(value.aValueString);
			c.SerializeControlData(ref Unsafe.AsRef(FormatSpecifier.BYTE));
			c.SerializeUnmanaged(ref Unsafe.AsRef(in value.ValueStringIteration));
		}

		/// <summary>
		/// Reads a dotSurfaceObject_t: a nested ModelObject, the Polymesh scalar, three strings
		/// (Class, Name and Type), then RelatedObjectId and CreateHoles.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotSurfaceObject_t value)
		{
			c.DeserializeAny(out int version);
			if (version != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
			}
			// ModelObject is nested, so its fields are consumed by that type's overload before
			// Polymesh is read.
			c.DeserializeSpecialExpected(FormatSpecifier.VARIABLE_LENGTH_MEMBER);
			Deserialize(c, out value.ModelObject);
			c.DeserializeAny(out value.Polymesh);
			// Each of the three strings is checked for its STRING tag before it is read, as in the
			// other string members of this class.
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.Class);
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.Name);
			c.DeserializeSpecialExpected(FormatSpecifier.STRING);
			c.DeserializeString(out value.Type);
			c.DeserializeAny(out value.RelatedObjectId);
			c.DeserializeAny(out value.CreateHoles);
		}
	}
}
