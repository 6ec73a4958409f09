/*
 * Serves one group of incoming remote calls on the host side: each handler reads one call's
 * arguments from the connection, runs the matching ICDelegate method on RealObject, and writes a
 * reply to the same connection. The handlers modify model objects and pours, and add, update or
 * read metadata. They share one sequence: decode the arguments, call, then write a header and
 * values, then flush. If anything in the decode-and-call step throws, a header carrying the
 * exception is the whole reply. Otherwise the return value comes first, followed by every ref
 * argument in parameter order, each value preceded by its own FormatSpecifier tag.
 */
namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	using System;
	using System.Collections.Generic;
	using Brimeto.Remoting;
	using Brimeto.Remoting.Channels;
	using Brimeto.Remoting.Channels.Messages;
	using Brimeto.Remoting.Proxies;
	using GarlaDor.Model;
	using GarlaDor;

	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		// Invocation targets:

		private void Invoke_0137(IRemoteConnection c, Int32 memberToken)
		{
			// These locals hold the decoded arguments. They are passed by ref, so their values
			// after the call, which may differ from the values received, are what gets sent back.
			Int32 ret;
			dotControlObject_t ctrlObj;
			List<dotPolycurvePoint_t> pts;
			FormatSpecifier spec;

			try
			{
				// A format tag comes before the struct body on the wire; this call reads that tag
				// and expects it to be SerializedStruct before the struct itself is read.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				SimpleStructSerializer.Deserialize(c, out ctrlObj);
				// The point list is read through DeserializeAny with null as its second argument,
				// and no expected-tag check comes before it.
				c.DeserializeAny(out pts, null);

				// Decoding and the call sit in the same try block. A malformed argument stream and
				// an exception thrown by the delegate therefore both produce the same error reply.
				ret = ((ICDelegate)RealObject).ExportModifyControlPolycurve(ref ctrlObj, ref pts);
			}
			catch (Exception ex)
			{
				// The error reply is just the header with the exception and memberToken. The
				// return value and the ref arguments are not written. Flushing before the return
				// sends this short reply out.
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			// The success reply writes a null exception in the header, then ret, then ctrlObj,
			// then pts. The caller decodes in this exact order, so swapping any two writes or
			// dropping a tag would misalign everything after it.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			SimpleStructSerializer.Serialize(c, ctrlObj);
			// The list goes out through SerializeObject under a SerializedObject tag, unlike the
			// struct before it, which uses SimpleStructSerializer under SerializedStruct.
			spec = FormatSpecifier.SerializedObject;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeObject(ref pts);
			c.Flush();
		}

		private void Invoke_0138(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			dotControlObject_t ctrlObj;
			List<dotContourPoint_t> pts;
			List<dotContourPoint_t> pts1;
			FormatSpecifier spec;

			try
			{
				// Unlike the polycurve handler, this one reads two point lists after the struct,
				// in the same order as ExportModifyControlSpline's parameters.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				SimpleStructSerializer.Deserialize(c, out ctrlObj);
				c.DeserializeAny(out pts, null);
				c.DeserializeAny(out pts1, null);

				// Both lists go by ref, so the delegate may replace or change either one, and the
				// caller receives whatever they hold afterwards.
				ret = ((ICDelegate)RealObject).ExportModifyControlSpline(ref ctrlObj, ref pts, ref pts1);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			SimpleStructSerializer.Serialize(c, ctrlObj);
			spec = FormatSpecifier.SerializedObject;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeObject(ref pts);
			// The tag is assigned again even though spec already equals SerializedObject. Each
			// value on the wire carries its own tag, so a second tag is written before pts1.
			spec = FormatSpecifier.SerializedObject;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeObject(ref pts1);
			c.Flush();
		}

		private void Invoke_0139(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			dotGridPlane_t gridplane;
			FormatSpecifier spec;

			try
			{
				// The handlers from here through Invoke_0150 take exactly one tagged struct in and
				// send back an Int32 result followed by that same struct.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				SimpleStructSerializer.Deserialize(c, out gridplane);

				// The grid plane is a ref argument, so the struct serialized below is the one
				// after the delegate has run.
				ret = ((ICDelegate)RealObject).ExportModifyGridPlane(ref gridplane);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// The Int32 result is written as a raw unmanaged value under an Unmanaged tag, ahead
			// of the struct.
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			SimpleStructSerializer.Serialize(c, gridplane);
			c.Flush();
		}

		private void Invoke_0140(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			dotGrid_t grid;
			FormatSpecifier spec;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				SimpleStructSerializer.Deserialize(c, out grid);

				// Nothing else is read after the grid struct, so this call consumes exactly one
				// tag and one struct from the request.
				ret = ((ICDelegate)RealObject).ExportModifyGrid(ref grid);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			// This echo of grid is what reports the delegate's changes to the caller; the Int32 in
			// ret alone does not carry them.
			SimpleStructSerializer.Serialize(c, grid);
			c.Flush();
		}

		private void Invoke_0141(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			dotReferenceModel_t rmodel;
			FormatSpecifier spec;

			try
			{
				// The reference model struct is read with the same expected-tag check used for
				// every struct argument in this file.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				SimpleStructSerializer.Deserialize(c, out rmodel);

				ret = ((ICDelegate)RealObject).ExportModifyReferenceModel(ref rmodel);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			// The reply ends with the reference model struct, and the stream is flushed after the
			// last value rather than after each write.
			SimpleStructSerializer.Serialize(c, rmodel);
			c.Flush();
		}

		private void Invoke_0142(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			dotTask_t dtask;
			FormatSpecifier spec;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				// The task struct is decoded before the call; a tag mismatch here throws inside
				// the try, so it is reported as an error reply, not as a result.
				SimpleStructSerializer.Deserialize(c, out dtask);

				ret = ((ICDelegate)RealObject).ExportModifyTask(ref dtask);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			SimpleStructSerializer.Serialize(c, dtask);
			c.Flush();
		}

		private void Invoke_0143(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			dotTaskDependency_t taskdep;
			FormatSpecifier spec;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				SimpleStructSerializer.Deserialize(c, out taskdep);

				// The task dependency is the only argument, so the reply carries two tagged
				// values: ret and taskdep.
				ret = ((ICDelegate)RealObject).ExportModifyTaskDependency(ref taskdep);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			SimpleStructSerializer.Serialize(c, taskdep);
			c.Flush();
		}

		private void Invoke_0144(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			dotTaskWorktype_t dworktype;
			FormatSpecifier spec;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				SimpleStructSerializer.Deserialize(c, out dworktype);

				// The worktype struct is modified in place through ref and echoed after the
				// result, following the same single-struct layout.
				ret = ((ICDelegate)RealObject).ExportModifyTaskWorktype(ref dworktype);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			SimpleStructSerializer.Serialize(c, dworktype);
			c.Flush();
		}

		private void Invoke_0145(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			dotLoadCommonAttributes_t commonAttr;
			dotLoadClassAttributes_t classAttr;
			FormatSpecifier spec;

			try
			{
				// Two structs come in, each with its own SerializedStruct tag, read in parameter
				// order: common attributes, then class attributes.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				SimpleStructSerializer.Deserialize(c, out commonAttr);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				SimpleStructSerializer.Deserialize(c, out classAttr);

				ret = ((ICDelegate)RealObject).ExportModifyLoad(ref commonAttr, ref classAttr);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			// On success both structs are echoed in that same order. Each gets its own tag, so
			// four tagged values follow the header in total.
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			SimpleStructSerializer.Serialize(c, commonAttr);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			SimpleStructSerializer.Serialize(c, classAttr);
			c.Flush();
		}

		private void Invoke_0146(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			dotLoadGroup_t group;
			FormatSpecifier spec;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				// The load group comes in as one struct; as in the other single-struct handlers,
				// nothing else is read.
				SimpleStructSerializer.Deserialize(c, out group);

				ret = ((ICDelegate)RealObject).ExportModifyLoadGroup(ref group);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			SimpleStructSerializer.Serialize(c, group);
			c.Flush();
		}

		private void Invoke_0147(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			dotAssembly_t assembly;
			FormatSpecifier spec;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				SimpleStructSerializer.Deserialize(c, out assembly);

				// The assembly struct goes to the delegate by ref; the Int32 it returns is sent
				// back before the struct.
				ret = ((ICDelegate)RealObject).ExportModifyAssembly(ref assembly);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			SimpleStructSerializer.Serialize(c, assembly);
			c.Flush();
		}

		private void Invoke_0148(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			dotBaseComponent_t comp;
			FormatSpecifier spec;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				SimpleStructSerializer.Deserialize(c, out comp);

				// The component struct uses the same read, call and echo order as the other
				// single-struct handlers.
				ret = ((ICDelegate)RealObject).ExportModifyComponent(ref comp);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			SimpleStructSerializer.Serialize(c, comp);
			c.Flush();
		}

		private void Invoke_0149(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			dotPourObject_t pourObj;
			FormatSpecifier spec;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				SimpleStructSerializer.Deserialize(c, out pourObj);

				// A pour object is modified here; this handler and the pour unit one below use the
				// same single-struct layout.
				ret = ((ICDelegate)RealObject).ExportModifyPourObject(ref pourObj);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			SimpleStructSerializer.Serialize(c, pourObj);
			c.Flush();
		}

		private void Invoke_0150(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			dotPourUnit_t pourUnit;
			FormatSpecifier spec;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				SimpleStructSerializer.Deserialize(c, out pourUnit);

				// The pour unit is echoed after the call, so changes the delegate makes to it
				// reach the caller.
				ret = ((ICDelegate)RealObject).ExportModifyPourUnit(ref pourUnit);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			SimpleStructSerializer.Serialize(c, pourUnit);
			c.Flush();
		}

		private void Invoke_0151(IRemoteConnection c, Int32 memberToken)
		{
			// This handler returns bool rather than Int32, and it also echoes a client id besides
			// the struct.
			bool ret;
			dotPourUnit_t pourUnit;
			dotClientId_t clientId;
			FormatSpecifier spec;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SerializedStruct);
				SimpleStructSerializer.Deserialize(c, out pourUnit);
				// The client id is read with DeserializeAny and no expected-tag call before it. On
				// the way back it is written as an Unmanaged-tagged raw value.
				c.DeserializeAny(out clientId);

				ret = ((ICDelegate)RealObject).ExportAddToPourUnit(ref pourUnit, ref clientId);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			// The bool result uses the same Unmanaged tag and raw write as the Int32 results
			// elsewhere; only the generic type argument changes.
			c.SerializeUnmanaged<bool>(ref ret);
			spec = FormatSpecifier.SerializedStruct;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			SimpleStructSerializer.Serialize(c, pourUnit);
			// After the pour unit struct, clientId is sent back as the third tagged value,
			// matching its place in ExportAddToPourUnit's parameters.
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<dotClientId_t>(ref clientId);
			c.Flush();
		}

		private void Invoke_0152(IRemoteConnection c, Int32 memberToken)
		{
			bool ret;
			dotClientId_t clientId;
			FormatSpecifier spec;

			try
			{
				// The request carries only the client id; no struct or string comes before it.
				c.DeserializeAny(out clientId);

				ret = ((ICDelegate)RealObject).ExportRemoveFromPourUnit(ref clientId);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			// The reply is the bool result followed by the client id, each with its own Unmanaged
			// tag.
			c.SerializeUnmanaged<bool>(ref ret);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<dotClientId_t>(ref clientId);
			c.Flush();
		}

		private void Invoke_0153(IRemoteConnection c, Int32 memberToken)
		{
			bool ret;
			FormatSpecifier spec;

			try
			{

				// Nothing is read from the connection, because ExportCalculatePourUnits takes no
				// arguments; the try still turns a thrown exception into an error reply.
				ret = ((ICDelegate)RealObject).ExportCalculatePourUnits();
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			// With no ref arguments, the bool is the only value after the header.
			c.SerializeUnmanaged<bool>(ref ret);
			c.Flush();
		}

		private void Invoke_0154(IRemoteConnection c, Int32 memberToken)
		{
			bool ret;
			string mdName;
			dotClientId_t clientId;
			FormatSpecifier spec;

			try
			{
				// A string argument is preceded by a String tag, which is checked before
				// DeserializeString reads the text.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out mdName);
				c.DeserializeAny(out clientId);

				// mdName is passed by value, so it is not sent back; only ret and clientId follow
				// the header.
				ret = ((ICDelegate)RealObject).ExportAppendMetadata(mdName, ref clientId);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<bool>(ref ret);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<dotClientId_t>(ref clientId);
			c.Flush();
		}

		private void Invoke_0155(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			string shapeId, mdName;
			dotClientId_t clientId;
			FormatSpecifier spec;

			try
			{
				// Two tagged strings are read in order, shapeId then mdName, and each needs its
				// own String tag check before it.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out shapeId);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out mdName);
				c.DeserializeAny(out clientId);

				// Only clientId is a ref argument. The reply therefore carries the Int32 result
				// and the client id, and neither string.
				ret = ((ICDelegate)RealObject).ExportAddShapeMetadata(shapeId, mdName, ref clientId);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<dotClientId_t>(ref clientId);
			c.Flush();
		}

		private void Invoke_0156(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			string shapeId, mdName;
			dotClientId_t clientId;
			FormatSpecifier spec;

			try
			{
				// This request has the same layout as the add-metadata one; the two differ only in
				// which delegate method is invoked.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out shapeId);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out mdName);
				c.DeserializeAny(out clientId);

				ret = ((ICDelegate)RealObject).ExportUpdateShapeMetadata(shapeId, mdName, ref clientId);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			// The reply layout matches the add-metadata handler: ret, then clientId, each with an
			// Unmanaged tag.
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<dotClientId_t>(ref clientId);
			c.Flush();
		}

		private void Invoke_0157(IRemoteConnection c, Int32 memberToken)
		{
			Int32 ret;
			string shapeId, mdName;
			dotClientId_t clientId;
			FormatSpecifier spec;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out shapeId);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out mdName);
				c.DeserializeAny(out clientId);

				// The request layout is the same again. Whatever this call yields can only reach
				// the caller through ret and the ref clientId, because those are the only values
				// written back.
				ret = ((ICDelegate)RealObject).ExportGetShapeMetadataVal(shapeId, mdName, ref clientId);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			c.SerializeUnmanaged<Int32>(ref ret);
			spec = FormatSpecifier.Unmanaged;
			c.SerializeControlData<FormatSpecifier>(ref spec);
			// The client id is the last value written, and the flush after it completes the reply.
			c.SerializeUnmanaged<dotClientId_t>(ref clientId);
			c.Flush();
		}

	}
}
