/*
 * Each handler serves one remote call to the object held in RealObject, cast to ICDelegate. It
 * reads the call's arguments from connection c, passes them to the matching Export method, and
 * writes a reply for memberToken. The reply holds a header, the int return value and then the
 * final value of every ref argument, in parameter order. If reading or the call throws, the header
 * carries the exception and nothing else follows. The only state used is RealObject and the
 * connection. Read and write order must match what the calling side writes and reads.
 */
using System;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : Brimeto.Remoting.Proxies.RemotingHost
	{
		/// <summary>
		/// Serves ExportGetSolidSerialized, which takes one solid struct and four lists. All five
		/// go by ref, so whatever the callee leaves in them is sent back after the int result.
		/// </summary>
		private void Invoke_0201(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			GarlaDor.ModelInternal.dotSolid_t iTmp_0;
			System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t>>> iTmp_1;
			System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t> iTmp_2;
			System.Collections.Generic.List<System.Int32> iTmp_3;
			System.Collections.Generic.List<System.Int32> iTmp_4;
			try
			{
				// A struct argument comes after a marker that DeserializeSpecialExpected takes
				// with S_STRUCT, before the struct serializer reads it. The lists that follow are
				// read with DeserializeAny and no such marker call, with null as its second
				// argument.
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out iTmp_0);
				c.DeserializeAny(out iTmp_1, null);
				c.DeserializeAny(out iTmp_2, null);
				c.DeserializeAny(out iTmp_3, null);
				c.DeserializeAny(out iTmp_4, null);
				// The locals are sent back after this call, so the reply holds the values as the
				// callee left them, not as they arrived.
				iRetValue0 = ((ICDelegate)RealObject).ExportGetSolidSerialized(ref iTmp_0, ref iTmp_1, ref iTmp_2, ref iTmp_3, ref iTmp_4);
			}
			catch (System.Exception e)
			{
				// Reached on any exception from the reads or from the call. The exception goes
				// into the response header and the method returns without writing a result or
				// arguments, so the reply is only the header. Flush pushes that header out before
				// returning.
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			// The success header passes null where the failure path passes the exception.
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// Every value in the reply follows a control marker that names its format. The int
			// result uses S_VALUE_TYPE, the solid uses S_STRUCT and each list uses
			// S_SERIALIZATION_STREAM. The reader needs the marker to know how to decode the next
			// value.
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in iTmp_0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_SERIALIZATION_STREAM);
			// The lists are written with SerializeObject after a stream marker, not with
			// SerializeUnmanaged as the plain values are.
			c.SerializeObject(ref iTmp_1);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_SERIALIZATION_STREAM);
			c.SerializeObject(ref iTmp_2);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_SERIALIZATION_STREAM);
			c.SerializeObject(ref iTmp_3);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_SERIALIZATION_STREAM);
			c.SerializeObject(ref iTmp_4);
			// This flush ends the success reply. Every handler here ends both paths with a flush.
			c.Flush();
		}

		/// <summary>
		/// Serves ExportGetSolidMerged with a solid struct and a polymesh value, both passed by ref
		/// and both sent back.
		/// </summary>
		private void Invoke_0202(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			GarlaDor.ModelInternal.dotSolid_t iTmp_0;
			GarlaDor.ModelInternal.dotPolymesh_t iTmp_1;
			try
			{
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out iTmp_0);
				c.DeserializeAny(out iTmp_1);
				iRetValue0 = ((ICDelegate)RealObject).ExportGetSolidMerged(ref iTmp_0, ref iTmp_1);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in iTmp_0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iTmp_1);
			c.Flush();
		}

		/// <summary>
		/// Serves ExportGetCutSolidSerialized with two solid structs and seven lists.
		/// </summary>
		private void Invoke_0203(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			GarlaDor.ModelInternal.dotSolid_t iTmp_0;
			GarlaDor.ModelInternal.dotSolid_t iTmp_1;
			System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t>>> iTmp_2;
			System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t> iTmp_3;
			System.Collections.Generic.List<System.Int32> iTmp_4;
			System.Collections.Generic.List<System.Int32> iTmp_5;
			System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t> iTmp_6;
			System.Collections.Generic.List<System.Int32> iTmp_7;
			System.Collections.Generic.List<System.Int32> iTmp_8;
			try
			{
				// Each of the two structs gets its own marker call. The first struct read here is
				// iTmp_0, and the reply sends it first too.
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out iTmp_0);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out iTmp_1);
				c.DeserializeAny(out iTmp_2, null);
				c.DeserializeAny(out iTmp_3, null);
				c.DeserializeAny(out iTmp_4, null);
				c.DeserializeAny(out iTmp_5, null);
				c.DeserializeAny(out iTmp_6, null);
				c.DeserializeAny(out iTmp_7, null);
				c.DeserializeAny(out iTmp_8, null);
				iRetValue0 = ((ICDelegate)RealObject).ExportGetCutSolidSerialized(ref iTmp_0, ref iTmp_1, ref iTmp_2, ref iTmp_3, ref iTmp_4, ref iTmp_5, ref iTmp_6, ref iTmp_7, ref iTmp_8);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in iTmp_0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in iTmp_1);
			// Each of the seven lists needs its own stream marker. If one is dropped, the reader
			// would take the next list's data as the marker.
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_SERIALIZATION_STREAM);
			c.SerializeObject(ref iTmp_2);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_SERIALIZATION_STREAM);
			c.SerializeObject(ref iTmp_3);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_SERIALIZATION_STREAM);
			c.SerializeObject(ref iTmp_4);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_SERIALIZATION_STREAM);
			c.SerializeObject(ref iTmp_5);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_SERIALIZATION_STREAM);
			c.SerializeObject(ref iTmp_6);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_SERIALIZATION_STREAM);
			c.SerializeObject(ref iTmp_7);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_SERIALIZATION_STREAM);
			c.SerializeObject(ref iTmp_8);
			c.Flush();
		}

		/// <summary>
		/// Serves ExportGetSolid, which has one struct argument and sends it back after the result.
		/// </summary>
		private void Invoke_0204(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			GarlaDor.ModelInternal.dotSolid_t iTmp_0;
			try
			{
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out iTmp_0);
				// The struct goes by ref, so fields the callee fills in reach the caller in the
				// reply.
				iRetValue0 = ((ICDelegate)RealObject).ExportGetSolid(ref iTmp_0);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in iTmp_0);
			c.Flush();
		}

		/// <summary>
		/// Serves ExportGetIntersectionSolid. The pattern is the same as the single-struct handler
		/// above, but the argument is an intersection-solid struct.
		/// </summary>
		private void Invoke_0205(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			GarlaDor.ModelInternal.dotIntersectionSolid_t iTmp_0;
			try
			{
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out iTmp_0);
				iRetValue0 = ((ICDelegate)RealObject).ExportGetIntersectionSolid(ref iTmp_0);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in iTmp_0);
			c.Flush();
		}

		/// <summary>
		/// Serves ExportGetIntersectionPoints with one intersection-points struct, read and sent
		/// back the same way.
		/// </summary>
		private void Invoke_0206(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			GarlaDor.ModelInternal.dotIntersectionPoints_t iTmp_0;
			try
			{
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out iTmp_0);
				iRetValue0 = ((ICDelegate)RealObject).ExportGetIntersectionPoints(ref iTmp_0);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in iTmp_0);
			c.Flush();
		}

		/// <summary>
		/// Serves ExportCommitChanges with one model-commit struct, passed by ref and sent back
		/// after the result.
		/// </summary>
		private void Invoke_0207(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			GarlaDor.ModelInternal.dotModelCommit_t iTmp_0;
			try
			{
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out iTmp_0);
				iRetValue0 = ((ICDelegate)RealObject).ExportCommitChanges(ref iTmp_0);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in iTmp_0);
			c.Flush();
		}

		/// <summary>
		/// Serves ExportRunOrStopClashCheck with a single bool argument.
		/// </summary>
		private void Invoke_0208(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			System.Boolean iTmp_0;
			try
			{
				// A bool is read with DeserializeAny and no marker call, as the other plain values
				// are.
				c.DeserializeAny(out iTmp_0);
				// The bool goes by value, not by ref, so nothing but the int result is written
				// back.
				iRetValue0 = ((ICDelegate)RealObject).ExportRunOrStopClashCheck(iTmp_0);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			// With no ref arguments, the success reply is the header plus one marker and the int.
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.Flush();
		}

		/// <summary>
		/// Serves ExportRunClashCheckWithOptions with four ints and one double, all passed by
		/// value.
		/// </summary>
		private void Invoke_0209(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			System.Int32 iTmp_0;
			System.Int32 iTmp_1;
			System.Int32 iTmp_2;
			System.Double iTmp_3;
			System.Int32 iTmp_4;
			try
			{
				// The reads follow parameter order: three ints, then the double, then the last
				// int. Swapping the double's position would misread the stream.
				c.DeserializeAny(out iTmp_0);
				c.DeserializeAny(out iTmp_1);
				c.DeserializeAny(out iTmp_2);
				c.DeserializeAny(out iTmp_3);
				c.DeserializeAny(out iTmp_4);
				// No argument is by ref, so the reply carries only the result, as in the bool
				// handler above.
				iRetValue0 = ((ICDelegate)RealObject).ExportRunClashCheckWithOptions(iTmp_0, iTmp_1, iTmp_2, iTmp_3, iTmp_4);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.Flush();
		}

		/// <summary>
		/// Serves ExportGetIntersectionBoundingBoxes with two identifier structs and a client id.
		/// </summary>
		private void Invoke_0210(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			GarlaDor.Internal.dotIdentifier_t iTmp_0;
			GarlaDor.Internal.dotIdentifier_t iTmp_1;
			GarlaDor.ModelInternal.dotClientId_t iTmp_2;
			try
			{
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out iTmp_0);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out iTmp_1);
				// The client id is read with DeserializeAny and no marker call, but the reply
				// writes it with SerializeUnmanaged after an S_VALUE_TYPE marker.
				c.DeserializeAny(out iTmp_2);
				iRetValue0 = ((ICDelegate)RealObject).ExportGetIntersectionBoundingBoxes(ref iTmp_0, ref iTmp_1, ref iTmp_2);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			// The reply sends four values: the result, both identifiers as structs, then the
			// client id as a value type.
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in iTmp_0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in iTmp_1);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iTmp_2);
			c.Flush();
		}

		/// <summary>
		/// Serves ExportGetDetectedClash with one clash struct, passed by ref and sent back.
		/// </summary>
		private void Invoke_0211(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			GarlaDor.ModelInternal.dotClash_t iTmp_0;
			try
			{
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out iTmp_0);
				iRetValue0 = ((ICDelegate)RealObject).ExportGetDetectedClash(ref iTmp_0);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in iTmp_0);
			c.Flush();
		}

		/// <summary>
		/// Serves ExportGetNumberOfClashes with one int passed by ref.
		/// </summary>
		private void Invoke_0212(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			System.Int32 iTmp_0;
			try
			{
				c.DeserializeAny(out iTmp_0);
				// The int is by ref, so the caller gets two ints in the reply: first the call's
				// return value, then the argument as the callee left it.
				iRetValue0 = ((ICDelegate)RealObject).ExportGetNumberOfClashes(ref iTmp_0);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iTmp_0);
			c.Flush();
		}

		/// <summary>
		/// Serves ExportGetCommandStatus with two strings and a bool, all by ref.
		/// </summary>
		private void Invoke_0213(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			System.String iTmp_0;
			System.String iTmp_1;
			System.Boolean iTmp_2;
			try
			{
				// Each string comes after a marker that DeserializeSpecialExpected takes with
				// S_STRING, and is then read with DeserializeString. The bool after them has no
				// marker call.
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRING);
				c.DeserializeString(out iTmp_0);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRING);
				c.DeserializeString(out iTmp_1);
				c.DeserializeAny(out iTmp_2);
				iRetValue0 = ((ICDelegate)RealObject).ExportGetCommandStatus(ref iTmp_0, ref iTmp_1, ref iTmp_2);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			// The reply sends the result, the two strings after S_STRING markers, then the bool as
			// a value type. The order matches the reads.
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRING);
			c.SerializeString(iTmp_0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRING);
			c.SerializeString(iTmp_1);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iTmp_2);
			c.Flush();
		}

		/// <summary>
		/// Serves ExportGetTrackEvent with three strings, all by ref. Each one is read after its
		/// own S_STRING marker call.
		/// </summary>
		private void Invoke_0214(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			System.String iTmp_0;
			System.String iTmp_1;
			System.String iTmp_2;
			try
			{
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRING);
				c.DeserializeString(out iTmp_0);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRING);
				c.DeserializeString(out iTmp_1);
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRING);
				c.DeserializeString(out iTmp_2);
				// Since all three strings are by ref, the reply sends back the values the callee
				// left in the locals, not the values it received.
				iRetValue0 = ((ICDelegate)RealObject).ExportGetTrackEvent(ref iTmp_0, ref iTmp_1, ref iTmp_2);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRING);
			c.SerializeString(iTmp_0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRING);
			c.SerializeString(iTmp_1);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRING);
			c.SerializeString(iTmp_2);
			c.Flush();
		}

		/// <summary>
		/// Serves ExportGetViewIdFromCameraChangedEvent with one int by ref. The reply sends the
		/// result, then that int.
		/// </summary>
		private void Invoke_0215(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			System.Int32 iTmp_0;
			try
			{
				c.DeserializeAny(out iTmp_0);
				iRetValue0 = ((ICDelegate)RealObject).ExportGetViewIdFromCameraChangedEvent(ref iTmp_0);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iTmp_0);
			c.Flush();
		}

		/// <summary>
		/// Serves ExportGetCommitData with an identifier struct and four ints, all by ref.
		/// </summary>
		private void Invoke_0216(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
		{
			System.Int32 iRetValue0;
			GarlaDor.Internal.dotIdentifier_t iTmp_0;
			System.Int32 iTmp_1;
			System.Int32 iTmp_2;
			System.Int32 iTmp_3;
			System.Int32 iTmp_4;
			try
			{
				// The identifier is read first, after its struct marker. The four ints follow
				// through DeserializeAny in parameter order.
				c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out iTmp_0);
				c.DeserializeAny(out iTmp_1);
				c.DeserializeAny(out iTmp_2);
				c.DeserializeAny(out iTmp_3);
				c.DeserializeAny(out iTmp_4);
				iRetValue0 = ((ICDelegate)RealObject).ExportGetCommitData(ref iTmp_0, ref iTmp_1, ref iTmp_2, ref iTmp_3, ref iTmp_4);
			}
			catch (System.Exception e)
			{
				Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			// The reply sends six values after the header: the result, the identifier as a struct,
			// then the four ints, each after its own S_VALUE_TYPE marker.
			Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iRetValue0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_STRUCT);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in iTmp_0);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iTmp_1);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iTmp_2);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iTmp_3);
			c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.S_VALUE_TYPE);
			c.SerializeUnmanaged(ref iTmp_4);
			c.Flush();
		}
	}
}
