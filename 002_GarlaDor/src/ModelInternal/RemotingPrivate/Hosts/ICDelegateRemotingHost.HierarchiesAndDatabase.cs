/*
 * Server-side handlers that each serve one remote call on the wrapped ICDelegate object: they read
 * the call's arguments from the connection, run the matching Export method on base.RealObject, and
 * write a reply to the same connection. Every handler keeps the same order: read arguments in the
 * order and with the format markers the caller wrote them, make the call, write a response header
 * with a null exception, then the return value, then every by-ref argument again, and flush. If
 * reading or the call throws, only a header carrying the exception is written and flushed, so the
 * caller gets no return value or by-ref data for that call. Handlers share no state beyond the
 * connection and RealObject, and the member token is only echoed back in the header.
 */
using System;
using System.Collections.Generic;
using GarlaDor.Internal;
using GarlaDor.Model;
using Tekla.Technology.Serialization;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		/// <summary>
		/// Reads an int, two strings and an int, in that order, and replies with the int result
		/// only, since no argument is passed by reference.
		/// </summary>
		private void Invoke_0181(IRemoteConnection c, int memberToken)
		{
			int num3;
			string text;
			string text2;
			try
			{
				c.DeserializeAny<int>(out int value);
				// Each string is preceded by a String format marker that must be present before
				// the raw string read, while the ints are read through DeserializeAny without a
				// separate marker check here.
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out text);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out text2);
				c.DeserializeAny<int>(out int value2);
				// The double cast goes through object, so RealObject must really be an ICDelegate;
				// otherwise the cast throws and the catch below reports it like any other failure.
				num3 = ((ICDelegate)(object)base.RealObject).ExportDaoFindObject(value, text, text2, value2);
			}
			catch (Exception ex)
			{
				// Failures while reading arguments land here too, so a malformed request still
				// gets a reply, carrying the exception, rather than leaving the caller waiting.
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			// A null exception in the header marks success; the int result follows as an Unmanaged
			// control marker plus the raw value, and the caller must read it in that order.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num3);
			c.Flush();
		}

		/// <summary>
		/// Reads a bool and then a String-marked string, and replies with the int result only;
		/// neither argument is written back.
		/// </summary>
		private void Invoke_0182(IRemoteConnection c, int memberToken)
		{
			int num2;
			try
			{
				c.DeserializeAny<bool>(out bool value);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out var text);
				num2 = ((ICDelegate)(object)base.RealObject).ExportCleanDrawingFiles(value, text);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			c.Flush();
		}

		/// <summary>
		/// The struct goes to the callee by ref, so after the int result it is written back,
		/// letting the caller see any changes the callee made to it.
		/// </summary>
		private void Invoke_0183(IRemoteConnection c, int memberToken)
		{
			int num2;
			dotHierarchicDefinition_t value;
			try
			{
				// A struct argument must be announced by a ValueWithCustomSerializer marker before
				// SimpleStructSerializer reads its fields.
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				num2 = ((ICDelegate)(object)base.RealObject).ExportHierarchicDefinition(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			// The reply order is fixed: int result first, then the struct under its own
			// ValueWithCustomSerializer marker; swapping them would break the caller's read.
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			c.Flush();
		}

		/// <summary>
		/// Same shape as the handler above: one ref struct in, int result and the struct back out.
		/// </summary>
		private void Invoke_0184(IRemoteConnection c, int memberToken)
		{
			int num2;
			dotHierarchicObject_t value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				num2 = ((ICDelegate)(object)base.RealObject).ExportHierarchicObject(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			c.Flush();
		}

		/// <summary>
		/// One ref struct in; after the call, the int result is written, then the struct.
		/// </summary>
		private void Invoke_0185(IRemoteConnection c, int memberToken)
		{
			int num2;
			dotHierarchicList_t value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				num2 = ((ICDelegate)(object)base.RealObject).ExportHierarchicObjectChildrenOperation(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			c.Flush();
		}

		/// <summary>
		/// Uses the same struct type as the next handler, but the two are separate tokens calling
		/// different Export methods; the caller picks one by the member token.
		/// </summary>
		private void Invoke_0186(IRemoteConnection c, int memberToken)
		{
			int num2;
			dotBuildingHierarchyOperation_t value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				num2 = ((ICDelegate)(object)base.RealObject).ExportGetBuildingHierarchyChildObjectGuids(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			c.Flush();
		}

		/// <summary>
		/// Same wire format as the previous handler; only the method called differs.
		/// </summary>
		private void Invoke_0187(IRemoteConnection c, int memberToken)
		{
			int num2;
			dotBuildingHierarchyOperation_t value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				num2 = ((ICDelegate)(object)base.RealObject).ExportBuildingHierarchyOperation(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			c.Flush();
		}

		/// <summary>
		/// One ref struct in; int result and the struct returned after the call.
		/// </summary>
		private void Invoke_0188(IRemoteConnection c, int memberToken)
		{
			int num2;
			dotBuildingHierarchySiteOperation_t value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				num2 = ((ICDelegate)(object)base.RealObject).ExportBuildingHierarchySiteOperation(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			c.Flush();
		}

		/// <summary>
		/// Takes a ref struct followed by a ref list of contour points; both are written back after
		/// the int result, in the same order they were read.
		/// </summary>
		private void Invoke_0189(IRemoteConnection c, int memberToken)
		{
			int num2;
			dotBuildingHierarchyBuildingOperation_t value;
			List<dotContourPoint_t> value2;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				// The list comes right after the struct with no explicit marker check here; it is
				// read through DeserializeAny.
				c.DeserializeAny<List<dotContourPoint_t>>(out value2);
				num2 = ((ICDelegate)(object)base.RealObject).ExportBuildingHierarchyBuildingOperation(ref value, ref value2);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			// The list goes back under an Object marker via SerializeObject, unlike the struct,
			// which uses the custom struct serializer.
			format = FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref value2);
			c.Flush();
		}

		/// <summary>
		/// One ref struct in; int result then the struct out.
		/// </summary>
		private void Invoke_0190(IRemoteConnection c, int memberToken)
		{
			int num2;
			dotBuildingHierarchyStoreyOperation_t value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				num2 = ((ICDelegate)(object)base.RealObject).ExportBuildingHierarchyStoreyOperation(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			c.Flush();
		}

		/// <summary>
		/// One ref struct in; int result then the struct out.
		/// </summary>
		private void Invoke_0191(IRemoteConnection c, int memberToken)
		{
			int num2;
			dotBuildingHierarchyOverrideOperation_t value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				num2 = ((ICDelegate)(object)base.RealObject).ExportBuildingHierarchyOverrideOperation(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			c.Flush();
		}

		/// <summary>
		/// One ref struct in; the struct is written back after the int, so any values the callee
		/// stores in it reach the caller.
		/// </summary>
		private void Invoke_0192(IRemoteConnection c, int memberToken)
		{
			int num2;
			dotBuildingHierarchyGetObjectsOperation_t value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				num2 = ((ICDelegate)(object)base.RealObject).ExportBuildingHierarchyGetObjectsOperation(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			c.Flush();
		}

		/// <summary>
		/// Same wire format as the building operation handler: struct then contour point list in,
		/// int result, struct and list back out.
		/// </summary>
		private void Invoke_0193(IRemoteConnection c, int memberToken)
		{
			int num2;
			dotBuildingSpacesSpaceOperation_t value;
			List<dotContourPoint_t> value2;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				c.DeserializeAny<List<dotContourPoint_t>>(out value2);
				num2 = ((ICDelegate)(object)base.RealObject).ExportBuildingSpacesOperation(ref value, ref value2);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			format = FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref value2);
			c.Flush();
		}

		/// <summary>
		/// The identifier struct is passed by ref and written back after the int result, even
		/// though the call deletes an object.
		/// </summary>
		private void Invoke_0194(IRemoteConnection c, int memberToken)
		{
			int num2;
			dotIdentifier_t value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				num2 = ((ICDelegate)(object)base.RealObject).ExportDeleteObject(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			c.Flush();
		}

		/// <summary>
		/// The enumerator struct is written back after the call, so any state the callee stores in
		/// it reaches the caller for a later call.
		/// </summary>
		private void Invoke_0195(IRemoteConnection c, int memberToken)
		{
			int num2;
			dotEnumerator_t value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				num2 = ((ICDelegate)(object)base.RealObject).ExportEnumerateObjects(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			c.Flush();
		}

		/// <summary>
		/// Reads a ref struct and a ref list of strings; the reply carries the int result, the
		/// struct, and then the list under an Object marker.
		/// </summary>
		private void Invoke_0196(IRemoteConnection c, int memberToken)
		{
			int num2;
			dotStringProperty_t value;
			List<string> value2;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				c.DeserializeAny<List<string>>(out value2);
				num2 = ((ICDelegate)(object)base.RealObject).ExportSetStringPropertyToDatabase(ref value, ref value2);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref num2);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			format = FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref value2);
			c.Flush();
		}

		/// <summary>
		/// Same wire format as the set handler above; the result variable has a different name but
		/// is written the same way.
		/// </summary>
		private void Invoke_0197(IRemoteConnection c, int memberToken)
		{
			int value3;
			dotStringProperty_t value;
			List<string> value2;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				c.DeserializeAny<List<string>>(out value2);
				value3 = ((ICDelegate)(object)base.RealObject).ExportGetStringPropertyFromDatabase(ref value, ref value2);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Unmanaged;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref value3);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			format = FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref value2);
			c.Flush();
		}

		/// <summary>
		/// Returns an object rather than an int: the reply starts with the snapshot under an Object
		/// marker, then the enumerator struct; the bool is passed by value and is not written back.
		/// </summary>
		private void Invoke_0198(IRemoteConnection c, int memberToken)
		{
			Serializable<List<ModelObject>> value3;
			dotEnumerator_t value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.ValueWithCustomSerializer);
				SimpleStructSerializer.Deserialize(c, out value);
				c.DeserializeAny<bool>(out bool value2);
				value3 = ((ICDelegate)(object)base.RealObject).ExportGetSnapshotFromDatabase(ref value, value2);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// The result is a reference type, so it is sent with an Object marker and
			// SerializeObject instead of the Unmanaged raw write used for ints.
			FormatSpecifier format = FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref value3);
			format = FormatSpecifier.ValueWithCustomSerializer;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in value);
			c.Flush();
		}

		/// <summary>
		/// Reads a ref list of strings and a bool; the reply is the fetched object list followed by
		/// the string list, and the bool is not returned.
		/// </summary>
		private void Invoke_0199(IRemoteConnection c, int memberToken)
		{
			Serializable<List<ModelObject>> value3;
			List<string> value;
			try
			{
				c.DeserializeAny<List<string>>(out value);
				c.DeserializeAny<bool>(out bool value2);
				value3 = ((ICDelegate)(object)base.RealObject).ExportFetchFromDatabase(ref value, value2);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref value3);
			format = FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref value);
			c.Flush();
		}

		/// <summary>
		/// Same as the string-keyed fetch but with a ref list of ints; the reply is the result
		/// object followed by the int list, both under Object markers.
		/// </summary>
		private void Invoke_0200(IRemoteConnection c, int memberToken)
		{
			Serializable<List<ModelObject>> value3;
			List<int> value;
			try
			{
				c.DeserializeAny<List<int>>(out value);
				c.DeserializeAny<bool>(out bool value2);
				value3 = ((ICDelegate)(object)base.RealObject).ExportFetchFromDatabaseWithIds(ref value, value2);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref value3);
			format = FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref value);
			c.Flush();
		}
	}
}
