/*
 * Serves remote calls to ICDelegate members on the host side. Each Invoke_ method reads its
 * arguments from connection c, calls the matching Export method on RealObject cast to ICDelegate,
 * and writes a response tagged with memberToken. The members here cover clip planes, temporary
 * states, colors and visibility, view cameras, and several allow switches. Reading the arguments
 * and making the call both happen inside a try, so any exception, including one from a malformed
 * argument, goes into the response header and is flushed with nothing after it. On success the
 * header carries null, then the int result, then every ref argument in declaration order, each
 * preceded by a FormatSpecifier marker; by-value arguments are not echoed.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels.Messages;
using GarlaDor.Model;
using GarlaDor.Internal;
using GarlaDor.Datatype;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		/// <summary>
		/// Handles ExportDeleteClipPlane. The view is read as a simple struct behind a SimpleStruct
		/// marker, while the clip plane is read with DeserializeAny, so the two arguments arrive in
		/// different encodings. Both are passed by ref, so whatever the callee leaves in them is
		/// sent back.
		/// </summary>
		private void Invoke_0348(IRemoteConnection c, int memberToken)
		{
			// Declared outside the try so it can be used after it. The catch always returns, so
			// the compiler treats it as assigned on the success path.
			int local_result;
			dotView_t local_v;
			dotClipPlane_t local_p;
			try
			{
				// Consumes the SimpleStruct marker that sits ahead of the view's fields;
				// SimpleStructSerializer then reads the fields themselves.
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_v);
				c.DeserializeAny(out local_p);
				local_result = ((ICDelegate)RealObject).ExportDeleteClipPlane(ref local_v, ref local_p);
			}
			catch (Exception e)
			{
				// Failure path: only the header carrying the exception is flushed. No result or
				// ref values follow, so the caller receives nothing partial.
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			// A null exception marks success. The payload below keeps a fixed order, result first
			// and then the ref arguments as declared, and reordering these writes changes the
			// layout of the response.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			// SerializeControlData takes the marker by ref, so a local is reassigned before each
			// value instead of passing a constant.
			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			// The view goes out in the same SimpleStruct form in which it arrived.
			SimpleStructSerializer.Serialize(c, in local_v);
			format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			// The clip plane was read with DeserializeAny but is written back explicitly as an
			// unmanaged instance.
			c.SerializeUnmanaged(ref local_p);
			c.Flush();
		}
		/// <summary>
		/// Same request and response layout as Invoke_0348, but calls ExportModifyClipPlane. The
		/// plane written back is whatever the callee left in the ref argument.
		/// </summary>
		private void Invoke_0349(IRemoteConnection c, int memberToken)
		{
			int local_result;
			dotView_t local_v;
			dotClipPlane_t local_p;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_v);
				c.DeserializeAny(out local_p);
				local_result = ((ICDelegate)RealObject).ExportModifyClipPlane(ref local_v, ref local_p);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_v);
			format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_p);
			c.Flush();
		}
		/// <summary>
		/// ExportSetTransformPlaneAsWorkFloor takes no arguments. Nothing is read before the call,
		/// and the response holds only the header and the int result.
		/// </summary>
		private void Invoke_0350(IRemoteConnection c, int memberToken)
		{
			int local_result;
			try
			{
				local_result = ((ICDelegate)RealObject).ExportSetTransformPlaneAsWorkFloor();
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportSetTemporaryState. The identifier is a simple struct behind its marker,
		/// and the state enum follows through DeserializeAny. Both are echoed: the identifier as
		/// SimpleStruct, the enum as UnmanagedInstance.
		/// </summary>
		private void Invoke_0351(IRemoteConnection c, int memberToken)
		{
			int local_result;
			dotIdentifier_t local_Identifier;
			dotTemporaryStatesEnum local_States;
			try
			{
				// The identifier must come before the enum in the request, because the reads run
				// in this order.
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_Identifier);
				c.DeserializeAny(out local_States);
				local_result = ((ICDelegate)RealObject).ExportSetTemporaryState(ref local_Identifier, ref local_States);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_Identifier);
			format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_States);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportSetTemporaryStates with one struct argument. The response is the result
		/// followed by that struct in SimpleStruct form.
		/// </summary>
		private void Invoke_0352(IRemoteConnection c, int memberToken)
		{
			int local_result;
			dotSetTemporaryStates_t local_Struct;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_Struct);
				local_result = ((ICDelegate)RealObject).ExportSetTemporaryStates(ref local_Struct);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_Struct);
			c.Flush();
		}
		/// <summary>
		/// _FAST variant of Invoke_0352. A list of Identifier comes ahead of the struct, and both
		/// are ref arguments that are echoed after the result.
		/// </summary>
		private void Invoke_0353(IRemoteConnection c, int memberToken)
		{
			int local_result;
			List<Identifier> local_Identifiers;
			dotSetTemporaryStates_t local_Struct;
			try
			{
				// The list is read first, with DeserializeAny and a null second argument. The
				// struct's SimpleStruct marker must follow it in the stream.
				c.DeserializeAny(out local_Identifiers, null);
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_Struct);
				local_result = ((ICDelegate)RealObject).ExportSetTemporaryStates_FAST(ref local_Identifiers, ref local_Struct);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			// The list is a managed object, so it is marked ManagedInstance and written with
			// SerializeObject rather than SerializeUnmanaged. Because it is passed by ref, the
			// callee may replace it, and whichever list local_Identifiers then holds is the one
			// sent.
			format = FormatSpecifier.ManagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref local_Identifiers);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_Struct);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportSetTemporaryColor. The identifier arrives as a simple struct and the color
		/// through DeserializeAny. Both are echoed, the color as UnmanagedInstance.
		/// </summary>
		private void Invoke_0354(IRemoteConnection c, int memberToken)
		{
			int local_result;
			dotIdentifier_t local_Identifier;
			dotColor_t local_Color;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_Identifier);
				c.DeserializeAny(out local_Color);
				local_result = ((ICDelegate)RealObject).ExportSetTemporaryColor(ref local_Identifier, ref local_Color);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_Identifier);
			format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_Color);
			c.Flush();
		}
		/// <summary>
		/// Even though ExportGetTemporaryColor is a getter, the color is read from the request
		/// because it is a ref argument. The caller must send a value, and the callee can overwrite
		/// it before it is echoed.
		/// </summary>
		private void Invoke_0355(IRemoteConnection c, int memberToken)
		{
			int local_result;
			dotIdentifier_t local_Identifier;
			dotColor_t local_Color;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_Identifier);
				c.DeserializeAny(out local_Color);
				local_result = ((ICDelegate)RealObject).ExportGetTemporaryColor(ref local_Identifier, ref local_Color);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_Identifier);
			format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_Color);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportSetTemporaryColors with a single struct argument, echoed back as
		/// SimpleStruct after the result.
		/// </summary>
		private void Invoke_0356(IRemoteConnection c, int memberToken)
		{
			int local_result;
			dotSetTemporaryColors_t local_Struct;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_Struct);
				local_result = ((ICDelegate)RealObject).ExportSetTemporaryColors(ref local_Struct);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_Struct);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportGetTemporaryColors. The struct is sent in and written back, so any values
		/// the callee fills in reach the caller through the echoed struct.
		/// </summary>
		private void Invoke_0357(IRemoteConnection c, int memberToken)
		{
			int local_result;
			dotGetTemporaryColors_t local_Struct;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_Struct);
				local_result = ((ICDelegate)RealObject).ExportGetTemporaryColors(ref local_Struct);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_Struct);
			c.Flush();
		}
		/// <summary>
		/// ExportSetTemporaryVisibility takes the same dotSetTemporaryStates_t struct as
		/// Invoke_0352, and its wire layout is identical; only the member called differs.
		/// </summary>
		private void Invoke_0358(IRemoteConnection c, int memberToken)
		{
			int local_result;
			dotSetTemporaryStates_t local_Struct;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_Struct);
				local_result = ((ICDelegate)RealObject).ExportSetTemporaryVisibility(ref local_Struct);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_Struct);
			c.Flush();
		}
		/// <summary>
		/// Mirror of Invoke_0358 that calls ExportResetTemporaryVisibility with the same struct
		/// type and the same response layout.
		/// </summary>
		private void Invoke_0359(IRemoteConnection c, int memberToken)
		{
			int local_result;
			dotSetTemporaryStates_t local_Struct;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_Struct);
				local_result = ((ICDelegate)RealObject).ExportResetTemporaryVisibility(ref local_Struct);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_Struct);
			c.Flush();
		}
		/// <summary>
		/// _FAST variant of Invoke_0356. The Identifier list is read before the color struct, and
		/// the response writes result, list and struct in that order, as in Invoke_0353.
		/// </summary>
		private void Invoke_0360(IRemoteConnection c, int memberToken)
		{
			int local_result;
			List<Identifier> local_Identifiers;
			dotSetTemporaryColors_t local_Struct;
			try
			{
				c.DeserializeAny(out local_Identifiers, null);
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_Struct);
				local_result = ((ICDelegate)RealObject).ExportSetTemporaryColors_FAST(ref local_Identifiers, ref local_Struct);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			// As in Invoke_0353, the list needs the ManagedInstance marker and SerializeObject
			// because it is not an unmanaged value.
			format = FormatSpecifier.ManagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref local_Identifiers);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_Struct);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportClearTemporaryState for one identifier. The identifier is echoed back as
		/// SimpleStruct after the result.
		/// </summary>
		private void Invoke_0361(IRemoteConnection c, int memberToken)
		{
			int local_result;
			dotIdentifier_t local_Identifier;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_Identifier);
				local_result = ((ICDelegate)RealObject).ExportClearTemporaryState(ref local_Identifier);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_Identifier);
			c.Flush();
		}
		/// <summary>
		/// Same layout as Invoke_0361, but calls ExportClearTemporaryColor.
		/// </summary>
		private void Invoke_0362(IRemoteConnection c, int memberToken)
		{
			int local_result;
			dotIdentifier_t local_Identifier;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_Identifier);
				local_result = ((ICDelegate)RealObject).ExportClearTemporaryColor(ref local_Identifier);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_Identifier);
			c.Flush();
		}
		/// <summary>
		/// ExportClearAllTemporaryStates takes no arguments. The response is only the header and
		/// the result.
		/// </summary>
		private void Invoke_0363(IRemoteConnection c, int memberToken)
		{
			int local_result;
			try
			{
				local_result = ((ICDelegate)RealObject).ExportClearAllTemporaryStates();
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			c.Flush();
		}
		/// <summary>
		/// ExportUnhideParts takes no arguments, so it uses the same minimal response as
		/// Invoke_0363.
		/// </summary>
		private void Invoke_0364(IRemoteConnection c, int memberToken)
		{
			int local_result;
			try
			{
				local_result = ((ICDelegate)RealObject).ExportUnhideParts();
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportGetViewCamera. The camera is sent in through DeserializeAny because it is
		/// a ref argument, and it is echoed as UnmanagedInstance after the view, so filled-in
		/// properties reach the caller.
		/// </summary>
		private void Invoke_0365(IRemoteConnection c, int memberToken)
		{
			int local_result;
			dotView_t local_v;
			dotCamera_t local_CameraProps;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_v);
				c.DeserializeAny(out local_CameraProps);
				local_result = ((ICDelegate)RealObject).ExportGetViewCamera(ref local_v, ref local_CameraProps);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_v);
			format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_CameraProps);
			c.Flush();
		}
		/// <summary>
		/// Same layout as Invoke_0474's handler, Invoke_0365, but calls ExportSetViewCamera. Both
		/// the view and the camera go back after the result.
		/// </summary>
		private void Invoke_0366(IRemoteConnection c, int memberToken)
		{
			int local_result;
			dotView_t local_v;
			dotCamera_t local_CameraProps;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(c, out local_v);
				c.DeserializeAny(out local_CameraProps);
				local_result = ((ICDelegate)RealObject).ExportSetViewCamera(ref local_v, ref local_CameraProps);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			format = FormatSpecifier.SimpleStruct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in local_v);
			format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_CameraProps);
			c.Flush();
		}
		/// <summary>
		/// The bool is passed by value to ExportAllowAutoSave, so unlike ref arguments it is not
		/// written back. The response is only the header and the result.
		/// </summary>
		private void Invoke_0367(IRemoteConnection c, int memberToken)
		{
			int local_result;
			bool local_bAllowSave;
			try
			{
				// DeserializeAny reads the bool directly, with no expected-marker check before it,
				// unlike the simple structs above.
				c.DeserializeAny(out local_bAllowSave);
				local_result = ((ICDelegate)RealObject).ExportAllowAutoSave(local_bAllowSave);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			c.Flush();
		}
		/// <summary>
		/// Same shape as Invoke_0367 for ExportChangeManagerAllowSave: one by-value bool in, the
		/// int result out.
		/// </summary>
		private void Invoke_0368(IRemoteConnection c, int memberToken)
		{
			int local_result;
			bool local_bAllow;
			try
			{
				c.DeserializeAny(out local_bAllow);
				local_result = ((ICDelegate)RealObject).ExportChangeManagerAllowSave(local_bAllow);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			c.Flush();
		}
		/// <summary>
		/// Same shape as Invoke_0368 for ExportChangeManagerAllowNumbering. The bool is consumed
		/// and not echoed.
		/// </summary>
		private void Invoke_0369(IRemoteConnection c, int memberToken)
		{
			int local_result;
			bool local_bAllow;
			try
			{
				c.DeserializeAny(out local_bAllow);
				local_result = ((ICDelegate)RealObject).ExportChangeManagerAllowNumbering(local_bAllow);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);

			FormatSpecifier format = FormatSpecifier.UnmanagedInstance;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref local_result);
			// The flush ends the response. Without it the buffered result would not be sent, and
			// every path in these methods, error or success, finishes with one.
			c.Flush();
		}
	}
}
