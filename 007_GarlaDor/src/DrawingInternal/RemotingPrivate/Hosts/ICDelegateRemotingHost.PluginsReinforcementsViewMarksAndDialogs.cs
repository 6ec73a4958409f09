/*
 * Server-side dispatch stubs that turn incoming remote calls into calls on the hosted object, cast
 * to ICDelegate, and write each outcome back on the same connection. Each Invoke_ method reads its
 * arguments from the connection in parameter order, checking a format tag first where the wire
 * carries one, and then calls exactly one handler inside a try block. If reading or the call
 * fails, the method writes a response header that carries the exception and nothing else. On
 * success it writes a header with no exception, then the return value tagged Primitive, then the
 * current value of each ref argument in parameter order, and flushes the connection. The stubs
 * share no state other than the connection passed in and RealObject.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels.Messages;
using GarlaDor.Drawing;
using GarlaDor.DrawingInternal;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		/// <summary>
		/// Pattern for the pinned-struct stubs: the request must hold a Struct_Pinned tag before
		/// the struct data. Both reads sit inside the try, so a malformed request is reported
		/// through the exception header instead of leaving this method.
		/// </summary>
		void Invoke_0095(IRemoteConnection c, int memberToken)
		{
			int result;
			dotGrViewAttributes_t dotGrViewAttributes_t;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Struct_Pinned);
				SimpleStructSerializer.Deserialize(c, out dotGrViewAttributes_t);
				// The handler takes the struct by ref, so the reply below carries whatever values
				// the handler left in it, not the values the caller sent.
				result = ((ICDelegate)RealObject).ExportViewAttributesHandler(ref dotGrViewAttributes_t);
			}
			catch (Exception x)
			{
				// On the error path the header carries the exception and no result or ref values
				// follow, so a failed call never sends a partial result.
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			// A null exception marks success. From here on nothing is caught, so an exception
			// while writing the reply leaves this method instead of being reported in a header.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// The reply layout is the return value first, then each ref argument in parameter
			// order, each preceded by its format tag. Reordering these writes changes what the
			// receiving side reads.
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref result);
			forward = FormatSpecifier.Struct_Pinned;
			c.SerializeControlData(ref forward);
			// The struct is passed with in, a read-only reference, so serializing it cannot change
			// the local.
			SimpleStructSerializer.Serialize(c, in dotGrViewAttributes_t);
			// Flush ends both the error and success paths, after every part of the reply has been
			// written.
			c.Flush();
		}
		/// <summary>
		/// Same shape as the view-attributes stub: one pinned automation struct as a ref argument
		/// and an int result.
		/// </summary>
		void Invoke_0096(IRemoteConnection c, int memberToken)
		{
			int result;
			dotGrAutomation_t value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Struct_Pinned);
				SimpleStructSerializer.Deserialize(c, out value);
				result = ((ICDelegate)RealObject).ExportAutomationHandler(ref value);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref result);
			forward = FormatSpecifier.Struct_Pinned;
			c.SerializeControlData(ref forward);
			SimpleStructSerializer.Serialize(c, in value);
			c.Flush();
		}
		/// <summary>
		/// The handler returns a ReturnValuesEnum instead of an int. It is still written with the
		/// Primitive tag through SerializeUnmanaged, so it travels as a raw unmanaged value like
		/// the int results elsewhere.
		/// </summary>
		void Invoke_0097(IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum returnValuesEnum;
			dotGrLeaderLine_t dotGrLeaderLine_t;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Struct_Pinned);
				SimpleStructSerializer.Deserialize(c, out dotGrLeaderLine_t);
				returnValuesEnum = ((ICDelegate)RealObject).ExportLeaderLineHandler(ref dotGrLeaderLine_t);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref returnValuesEnum);
			forward = FormatSpecifier.Struct_Pinned;
			c.SerializeControlData(ref forward);
			SimpleStructSerializer.Serialize(c, in dotGrLeaderLine_t);
			c.Flush();
		}
		/// <summary>
		/// Three arguments arrive in order: a pinned struct, a tagged string and a bool. The reply
		/// sends back only the first two, because the bool is passed by value and the handler
		/// cannot change it for the caller.
		/// </summary>
		void Invoke_0098(IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum returnValuesEnum;
			dotGrPlugin_t dotGrPlugin_t;
			string arg_PinnedString_0;
			bool arg_0;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Struct_Pinned);
				SimpleStructSerializer.Deserialize(c, out dotGrPlugin_t);
				// Strings carry their own String tag, which is checked before the string is read.
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out arg_PinnedString_0);
				// The bool has no expected-tag check here; DeserializeAny reads it directly after
				// the string.
				c.DeserializeAny(out arg_0);
				returnValuesEnum = ((ICDelegate)RealObject).ExportPluginHandler(ref dotGrPlugin_t, ref arg_PinnedString_0, arg_0);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref returnValuesEnum);
			forward = FormatSpecifier.Struct_Pinned;
			c.SerializeControlData(ref forward);
			SimpleStructSerializer.Serialize(c, in dotGrPlugin_t);
			// The string is written after the struct, matching its place as the second parameter.
			// If the handler replaced the string, the new one is what is sent.
			forward = FormatSpecifier.String;
			c.SerializeControlData(ref forward);
			c.SerializeString(arg_PinnedString_0);
			c.Flush();
		}
		/// <summary>
		/// The reinforcement argument is read with DeserializeAny and a null second argument
		/// instead of a tag check plus SimpleStructSerializer. It is written back tagged ObjectRef
		/// through SerializeObject, so this type travels as an object rather than as a pinned
		/// struct.
		/// </summary>
		void Invoke_0099(IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum returnValuesEnum;
			dotGrReinforcementBase_t arg_PinnedRef_0;
			try
			{
				c.DeserializeAny(out arg_PinnedRef_0, null);
				returnValuesEnum = ((ICDelegate)RealObject).ExportReinforcementHandler(ref arg_PinnedRef_0);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref returnValuesEnum);
			forward = FormatSpecifier.ObjectRef;
			c.SerializeControlData(ref forward);
			// Sends the value the handler left in the ref argument, which may differ from the one
			// received.
			c.SerializeObject(ref arg_PinnedRef_0);
			c.Flush();
		}
		/// <summary>
		/// Two ref arguments, a pinned identifier struct and a List&lt;int&gt;, are both written
		/// back, struct first. Any change the handler makes to either one, including replacing the
		/// list, reaches the reply.
		/// </summary>
		void Invoke_0100(IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum returnValuesEnum;
			dotGrReinforcementSetGroupIdentifiers_t arg_0;
			System.Collections.Generic.List<int> arg_PinnedRef_0;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Struct_Pinned);
				SimpleStructSerializer.Deserialize(c, out arg_0);
				// The list goes through DeserializeAny with a null second argument, the same route
				// the object-ref arguments use, and is written back tagged ObjectRef.
				c.DeserializeAny(out arg_PinnedRef_0, null);
				returnValuesEnum = ((ICDelegate)RealObject).ExportReinforcementSetGroupGetModelIdentifiers(ref arg_0, ref arg_PinnedRef_0);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref returnValuesEnum);
			forward = FormatSpecifier.Struct_Pinned;
			c.SerializeControlData(ref forward);
			SimpleStructSerializer.Serialize(c, in arg_0);
			forward = FormatSpecifier.ObjectRef;
			c.SerializeControlData(ref forward);
			c.SerializeObject(ref arg_PinnedRef_0);
			c.Flush();
		}
		/// <summary>
		/// A pinned-struct stub with a ReturnValuesEnum result. Read, call and reply follow the
		/// same order as the other pinned-struct stubs.
		/// </summary>
		void Invoke_0101(IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum returnValuesEnum;
			dotGrReinforcementBaseAttributes_t dotGrReinforcementBaseAttributes_t;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Struct_Pinned);
				SimpleStructSerializer.Deserialize(c, out dotGrReinforcementBaseAttributes_t);
				returnValuesEnum = ((ICDelegate)RealObject).ExportReinforcementBaseAttributesHandler(ref dotGrReinforcementBaseAttributes_t);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref returnValuesEnum);
			forward = FormatSpecifier.Struct_Pinned;
			c.SerializeControlData(ref forward);
			SimpleStructSerializer.Serialize(c, in dotGrReinforcementBaseAttributes_t);
			c.Flush();
		}
		/// <summary>
		/// Mirrors the reinforcement stub: an object-style read through DeserializeAny with a null
		/// second argument, written back tagged ObjectRef after the result.
		/// </summary>
		void Invoke_0102(IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum returnValuesEnum;
			dotGrAssociativity_t arg_PinnedRef_0;
			try
			{
				c.DeserializeAny(out arg_PinnedRef_0, null);
				returnValuesEnum = ((ICDelegate)RealObject).ExportAssociativityRuleHandler(ref arg_PinnedRef_0);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref returnValuesEnum);
			forward = FormatSpecifier.ObjectRef;
			c.SerializeControlData(ref forward);
			c.SerializeObject(ref arg_PinnedRef_0);
			c.Flush();
		}
		/// <summary>
		/// A pinned-struct stub: tag check, struct read, handler call, then the result and the
		/// struct after the call.
		/// </summary>
		void Invoke_0103(IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum returnValuesEnum;
			dotGrDetailMark_t dotGrDetailMark_t;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Struct_Pinned);
				SimpleStructSerializer.Deserialize(c, out dotGrDetailMark_t);
				returnValuesEnum = ((ICDelegate)RealObject).ExportDetailMarkHandler(ref dotGrDetailMark_t);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref returnValuesEnum);
			forward = FormatSpecifier.Struct_Pinned;
			c.SerializeControlData(ref forward);
			SimpleStructSerializer.Serialize(c, in dotGrDetailMark_t);
			c.Flush();
		}
		/// <summary>
		/// The result here is an int rather than a ReturnValuesEnum. Both are written the same way,
		/// so only the handler's signature decides which local type is used.
		/// </summary>
		void Invoke_0104(IRemoteConnection c, int memberToken)
		{
			int result;
			dotGrDetailMarkAttributes_t dotGrDetailMarkAttributes_t;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Struct_Pinned);
				SimpleStructSerializer.Deserialize(c, out dotGrDetailMarkAttributes_t);
				result = ((ICDelegate)RealObject).ExportDetailMarkAttributesHandler(ref dotGrDetailMarkAttributes_t);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref result);
			forward = FormatSpecifier.Struct_Pinned;
			c.SerializeControlData(ref forward);
			SimpleStructSerializer.Serialize(c, in dotGrDetailMarkAttributes_t);
			c.Flush();
		}
		/// <summary>
		/// Same pinned-struct round trip as the detail-mark stub, for a section-mark struct.
		/// </summary>
		void Invoke_0105(IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum returnValuesEnum;
			dotGrSectionMark_t dotGrSectionMark_t;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Struct_Pinned);
				SimpleStructSerializer.Deserialize(c, out dotGrSectionMark_t);
				returnValuesEnum = ((ICDelegate)RealObject).ExportSectionMarkHandler(ref dotGrSectionMark_t);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref returnValuesEnum);
			forward = FormatSpecifier.Struct_Pinned;
			c.SerializeControlData(ref forward);
			SimpleStructSerializer.Serialize(c, in dotGrSectionMark_t);
			c.Flush();
		}
		/// <summary>
		/// Same pinned-struct round trip for the section-mark attributes struct, with a
		/// ReturnValuesEnum result.
		/// </summary>
		void Invoke_0106(IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum returnValuesEnum;
			dotGrSectionMarkAttributes_t dotGrSectionMarkAttributes_t;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Struct_Pinned);
				SimpleStructSerializer.Deserialize(c, out dotGrSectionMarkAttributes_t);
				returnValuesEnum = ((ICDelegate)RealObject).ExportSectionMarkAttributesHandler(ref dotGrSectionMarkAttributes_t);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref returnValuesEnum);
			forward = FormatSpecifier.Struct_Pinned;
			c.SerializeControlData(ref forward);
			SimpleStructSerializer.Serialize(c, in dotGrSectionMarkAttributes_t);
			c.Flush();
		}
		/// <summary>
		/// Same pinned-struct round trip for a view-command struct.
		/// </summary>
		void Invoke_0107(IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum returnValuesEnum;
			dotGrViewCommand_t dotGrViewCommand_t;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Struct_Pinned);
				SimpleStructSerializer.Deserialize(c, out dotGrViewCommand_t);
				returnValuesEnum = ((ICDelegate)RealObject).ExportViewCommandHandler(ref dotGrViewCommand_t);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref returnValuesEnum);
			forward = FormatSpecifier.Struct_Pinned;
			c.SerializeControlData(ref forward);
			SimpleStructSerializer.Serialize(c, in dotGrViewCommand_t);
			c.Flush();
		}
		/// <summary>
		/// The queue argument is read with the single-argument DeserializeAny, without a tag check,
		/// but written back tagged Primitive through SerializeUnmanaged. On the way out it is
		/// handled as an unmanaged value, not as a pinned struct or an object.
		/// </summary>
		void Invoke_0108(IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum returnValuesEnum;
			dotGrPluginQueue_t arg_PinnedRootRef_0;
			try
			{
				c.DeserializeAny(out arg_PinnedRootRef_0);
				returnValuesEnum = ((ICDelegate)RealObject).ExportPluginQueueHandler(ref arg_PinnedRootRef_0);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref returnValuesEnum);
			forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			// The explicit type argument fixes which SerializeUnmanaged instantiation writes the
			// value.
			c.SerializeUnmanaged<dotGrPluginQueue_t>(ref arg_PinnedRootRef_0);
			c.Flush();
		}
		/// <summary>
		/// Same read and write-back pattern as the plugin-queue stub, for a picker-command value.
		/// </summary>
		void Invoke_0109(IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum returnValuesEnum;
			dotGrPickerCommand_t arg_PinnedRootRef_0;
			try
			{
				c.DeserializeAny(out arg_PinnedRootRef_0);
				returnValuesEnum = ((ICDelegate)RealObject).ExportPickerCommandHandler(ref arg_PinnedRootRef_0);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref returnValuesEnum);
			forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged<dotGrPickerCommand_t>(ref arg_PinnedRootRef_0);
			c.Flush();
		}
		/// <summary>
		/// Same read and write-back pattern as the plugin-queue stub, for the custom line types
		/// value.
		/// </summary>
		void Invoke_0110(IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum returnValuesEnum;
			dotGrCustomLineTypes_t arg_PinnedRootRef_0;
			try
			{
				c.DeserializeAny(out arg_PinnedRootRef_0);
				returnValuesEnum = ((ICDelegate)RealObject).ExportEnumerateCustomLineTypes(ref arg_PinnedRootRef_0);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref returnValuesEnum);
			forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged<dotGrCustomLineTypes_t>(ref arg_PinnedRootRef_0);
			c.Flush();
		}
		/// <summary>
		/// A pinned-struct stub with an int result. The drawing-attributes struct is written back
		/// after the call, so changes the handler makes to it reach the caller.
		/// </summary>
		void Invoke_0111(IRemoteConnection c, int memberToken)
		{
			int result;
			dotGrDrawingAttributes_t dotGrDrawingAttributes_t;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Struct_Pinned);
				SimpleStructSerializer.Deserialize(c, out dotGrDrawingAttributes_t);
				result = ((ICDelegate)RealObject).ExportGetChangedDrawingForUpdatedEvent(ref dotGrDrawingAttributes_t);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref result);
			forward = FormatSpecifier.Struct_Pinned;
			c.SerializeControlData(ref forward);
			SimpleStructSerializer.Serialize(c, in dotGrDrawingAttributes_t);
			c.Flush();
		}
		/// <summary>
		/// A single int passed by value. Only the result goes back, since the handler cannot change
		/// the caller's copy.
		/// </summary>
		void Invoke_0112(IRemoteConnection c, int memberToken)
		{
			int result;
			int arg_0;
			try
			{
				c.DeserializeAny(out arg_0);
				result = ((ICDelegate)RealObject).ExportSetDrawingPlotDateById(arg_0);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref result);
			c.Flush();
		}
		/// <summary>
		/// The first int is passed by ref and the second by value, so only the first is returned.
		/// For example, if the caller sends 5 and 2 and the handler sets the first to 6 and returns
		/// 0, the reply holds the result 0 and then 6.
		/// </summary>
		void Invoke_0113(IRemoteConnection c, int memberToken)
		{
			int result;
			int arg_PinnedString_0;
			int arg_0;
			try
			{
				// Neither int has a tag check. Both are read with DeserializeAny in parameter
				// order, so swapping these two reads would swap the arguments.
				c.DeserializeAny(out arg_PinnedString_0);
				c.DeserializeAny(out arg_0);
				result = ((ICDelegate)RealObject).ExportGetNextModelObjectIdentifier(ref arg_PinnedString_0, arg_0);
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref result);
			forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref arg_PinnedString_0);
			c.Flush();
		}
		/// <summary>
		/// No arguments: nothing is read before the call, and a successful reply is just the header
		/// plus the int result.
		/// </summary>
		void Invoke_0114(IRemoteConnection c, int memberToken)
		{
			int result;
			try
			{
				result = ((ICDelegate)RealObject).ExportDisplayRevisionDialog();
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref result);
			c.Flush();
		}
		/// <summary>
		/// Same no-argument shape: an int result only, or the exception header if the handler
		/// throws.
		/// </summary>
		void Invoke_0115(IRemoteConnection c, int memberToken)
		{
			int result;
			try
			{
				result = ((ICDelegate)RealObject).ExportDisplayDrawingPropertiesDialog();
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref result);
			c.Flush();
		}
		/// <summary>
		/// Same no-argument shape. The handler's int result is sent unchanged and is not
		/// interpreted here.
		/// </summary>
		void Invoke_0116(IRemoteConnection c, int memberToken)
		{
			int result;
			try
			{
				result = ((ICDelegate)RealObject).ExportArePoursShownInDrawing();
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref result);
			c.Flush();
		}
		/// <summary>
		/// Same no-argument shape, with an int result tagged Primitive.
		/// </summary>
		void Invoke_0117(IRemoteConnection c, int memberToken)
		{
			int result;
			try
			{
				result = ((ICDelegate)RealObject).ExportDisplayDrawingUdaDialog();
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref result);
			c.Flush();
		}
		/// <summary>
		/// Same no-argument shape. The handler takes no input from the request, so the connection
		/// is only written to, never read.
		/// </summary>
		void Invoke_0118(IRemoteConnection c, int memberToken)
		{
			int result;
			try
			{
				result = ((ICDelegate)RealObject).ExportUpdateSelectedDrawings();
			}
			catch (Exception x)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, x);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier forward = FormatSpecifier.Primitive;
			c.SerializeControlData(ref forward);
			c.SerializeUnmanaged(ref result);
			c.Flush();
		}
	}
}
