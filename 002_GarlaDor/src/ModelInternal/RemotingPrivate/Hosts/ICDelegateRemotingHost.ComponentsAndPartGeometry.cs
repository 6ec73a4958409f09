/*
 * Serves remote calls on an ICDelegate object. Each method handles one call: it reads the
 * arguments from the connection in a fixed order, calls the matching Export method on RealObject
 * cast to ICDelegate, and then writes a response header. After the header it writes the return
 * value and every argument passed by ref, each preceded by a format marker. If reading or the call
 * throws, the header carries the exception and no values follow it. The caller must write the
 * arguments in the order these methods read them, and must read the results in the order they are
 * written.
 */
using System;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using GarlaDor.Datatype;
using GarlaDor.Internal;
namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		/// <summary>
		/// Handles ExportGetBentPlateMinimumRadius. It reads one Int32 and returns a double.
		/// virtualId0 is declared inside the try because it is not sent back, while returnValue is
		/// declared outside so the code after the catch can use it.
		/// </summary>
		private void Invoke_0060(IRemoteConnection c, int memberToken)
		{
			double returnValue;
			try
			{
				Int32 virtualId0;
				c.DeserializeAny<Int32>(out virtualId0);
				// returnValue is assigned only here. The compiler accepts its use after the catch
				// only because the catch always returns.
				returnValue = ((ICDelegate)RealObject).ExportGetBentPlateMinimumRadius(virtualId0);
			}
			catch (Exception e)
			{
				// The exception goes in the header in place of results. The flush must happen here
				// because the normal path's flush is skipped by the return.
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			// A null exception marks success, so the values written after it are read as results.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// Every written value is preceded by a marker naming its format. The marker and the
			// write call must match, here Unmanaged_type with SerializeUnmanaged.
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<double>(ref returnValue);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportGetBentPlateMaximumRadiuses. id1 is passed by ref, so it is declared
		/// before the try and sent back after the returned pair.
		/// </summary>
		private void Invoke_0061(IRemoteConnection c, int memberToken)
		{
			Tuple<double, double> returnValue;
			Int32 virtualId0;
			dotClientId_t id1;
			try
			{
				c.DeserializeAny<Int32>(out virtualId0);
				c.DeserializeAny<dotClientId_t>(out id1);
				returnValue = ((ICDelegate)RealObject).ExportGetBentPlateMaximumRadiuses(virtualId0, ref id1);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// The Tuple is not an unmanaged type, so it goes out with the Object marker and
			// SerializeObject instead of the unmanaged path.
			c.SerializeControlData(FormatSpecifier.Object);
			c.SerializeObject<Tuple<double, double>>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			// id1 is written after the return value. The caller must read the pair first and then
			// the updated id1.
			c.SerializeUnmanaged<dotClientId_t>(ref id1);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportGetSpiralBeamEndPoint. The two doubles are passed by value, while the last
		/// four values are passed by ref and all four are sent back.
		/// </summary>
		private void Invoke_0062(IRemoteConnection c, int memberToken)
		{
			bool returnValue;
			double virtualId0;
			double virtualId1;
			dotPoint_t virtualId2;
			dotPoint_t virtualId3;
			dotVector_t virtualId4;
			dotPoint_t virtualId5;
			try
			{
				c.DeserializeAny<double>(out virtualId0);
				c.DeserializeAny<double>(out virtualId1);
				c.DeserializeAny<dotPoint_t>(out virtualId2);
				c.DeserializeAny<dotPoint_t>(out virtualId3);
				c.DeserializeAny<dotVector_t>(out virtualId4);
				c.DeserializeAny<dotPoint_t>(out virtualId5);
				returnValue = ((ICDelegate)RealObject).ExportGetSpiralBeamEndPoint(virtualId0, virtualId1, ref virtualId2, ref virtualId3, ref virtualId4, ref virtualId5);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			// The response carries five marker and value pairs: the bool result, then virtualId2,
			// virtualId3, virtualId4 and virtualId5, in the same order as the parameters.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<bool>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<dotPoint_t>(ref virtualId2);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<dotPoint_t>(ref virtualId3);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<dotVector_t>(ref virtualId4);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<dotPoint_t>(ref virtualId5);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportDisplayComponentHelp. It takes one dotBaseComponent_t by ref and returns
		/// an int followed by the component as it stands after the call.
		/// </summary>
		private void Invoke_0063(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotBaseComponent_t virtualId0;
			try
			{
				// dotBaseComponent_t uses the custom struct path. The Custom_type marker is read
				// and checked before SimpleStructSerializer reads the fields, so both steps must
				// stay in this order.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Custom_type);
				SimpleStructSerializer.Deserialize(c, out virtualId0);
				returnValue = ((ICDelegate)RealObject).ExportDisplayComponentHelp(ref virtualId0);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<int>(ref returnValue);
			// The Custom_type marker comes before the struct is written out again, mirroring how
			// it was read.
			c.SerializeControlData(FormatSpecifier.Custom_type);
			SimpleStructSerializer.Serialize(c, in virtualId0);
			c.Flush();
		}
		/// <summary>
		/// Works like the previous handler but calls ExportDisplayAutoDefaultSettings. The request
		/// and response have the same shape.
		/// </summary>
		private void Invoke_0064(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotBaseComponent_t virtualId0;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Custom_type);
				SimpleStructSerializer.Deserialize(c, out virtualId0);
				returnValue = ((ICDelegate)RealObject).ExportDisplayAutoDefaultSettings(ref virtualId0);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<int>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Custom_type);
			SimpleStructSerializer.Serialize(c, in virtualId0);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportStartCustomComponentCreation. It takes one string by value, so only the
		/// int result is sent back.
		/// </summary>
		private void Invoke_0065(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			try
			{
				// A String_type marker is expected before the string itself.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String_type);
				c.DeserializeString(out string virtualId0);
				returnValue = ((ICDelegate)RealObject).ExportStartCustomComponentCreation(virtualId0);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<int>(ref returnValue);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportStartPluginCreation. Like the previous handler, it takes a string by value
		/// and returns only an int.
		/// </summary>
		private void Invoke_0066(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String_type);
				c.DeserializeString(out string virtualId0);
				returnValue = ((ICDelegate)RealObject).ExportStartPluginCreation(virtualId0);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<int>(ref returnValue);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportComponentGetAttributeFileExtension. Both the component and the string are
		/// passed by ref, and both are sent back after the bool result.
		/// </summary>
		private void Invoke_0067(IRemoteConnection c, int memberToken)
		{
			bool returnValue;
			dotBaseComponent_t virtualId0;
			string virtualId1;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Custom_type);
				SimpleStructSerializer.Deserialize(c, out virtualId0);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String_type);
				c.DeserializeString(out virtualId1);
				returnValue = ((ICDelegate)RealObject).ExportComponentGetAttributeFileExtension(ref virtualId0, ref virtualId1);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<bool>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Custom_type);
			SimpleStructSerializer.Serialize(c, in virtualId0);
			// Because the string is a ref argument, the value written here is whatever the call
			// left in virtualId1.
			c.SerializeControlData(FormatSpecifier.String_type);
			c.SerializeString(virtualId1);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportComponentSaveAppliedAttributes. The string is passed by value and declared
		/// inline, so only the bool and the component are sent back.
		/// </summary>
		private void Invoke_0068(IRemoteConnection c, int memberToken)
		{
			bool returnValue;
			dotBaseComponent_t virtualId0;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Custom_type);
				SimpleStructSerializer.Deserialize(c, out virtualId0);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String_type);
				c.DeserializeString(out string virtualId1);
				returnValue = ((ICDelegate)RealObject).ExportComponentSaveAppliedAttributes(ref virtualId0, virtualId1);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<bool>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Custom_type);
			SimpleStructSerializer.Serialize(c, in virtualId0);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportComponentLoadAndSaveToAppliedAttributes. It has the same request and
		/// response shape as the save handler above.
		/// </summary>
		private void Invoke_0069(IRemoteConnection c, int memberToken)
		{
			bool returnValue;
			dotBaseComponent_t virtualId0;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Custom_type);
				SimpleStructSerializer.Deserialize(c, out virtualId0);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String_type);
				c.DeserializeString(out string virtualId1);
				returnValue = ((ICDelegate)RealObject).ExportComponentLoadAndSaveToAppliedAttributes(ref virtualId0, virtualId1);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<bool>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Custom_type);
			SimpleStructSerializer.Serialize(c, in virtualId0);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportComponentGetAppliedAttributes. The component and both lists are passed by
		/// ref and sent back. The trailing bool is passed by value and is not sent back.
		/// </summary>
		private void Invoke_0070(IRemoteConnection c, int memberToken)
		{
			bool returnValue;
			dotBaseComponent_t virtualId0;
			List<object> virtualId1;
			List<object> virtualId2;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Custom_type);
				SimpleStructSerializer.Deserialize(c, out virtualId0);
				// The lists are read with DeserializeAny, passing null as its extra argument, and
				// are not preceded by an explicit marker check the way the custom struct is.
				c.DeserializeAny<List<object>>(out virtualId1, null);
				c.DeserializeAny<List<object>>(out virtualId2, null);
				c.DeserializeAny<bool>(out bool virtualId3);
				returnValue = ((ICDelegate)RealObject).ExportComponentGetAppliedAttributes(ref virtualId0, ref virtualId1, ref virtualId2, virtualId3);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<bool>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Custom_type);
			SimpleStructSerializer.Serialize(c, in virtualId0);
			// Each list goes out with the Object marker. The response order is bool, component,
			// first list, second list.
			c.SerializeControlData(FormatSpecifier.Object);
			c.SerializeObject<List<object>>(ref virtualId1);
			c.SerializeControlData(FormatSpecifier.Object);
			c.SerializeObject<List<object>>(ref virtualId2);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportComponentSetAppliedAttributes. It reads and writes in the same layout as
		/// the get handler above, so a caller can use one framing for both.
		/// </summary>
		private void Invoke_0071(IRemoteConnection c, int memberToken)
		{
			bool returnValue;
			dotBaseComponent_t virtualId0;
			List<object> virtualId1;
			List<object> virtualId2;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Custom_type);
				SimpleStructSerializer.Deserialize(c, out virtualId0);
				c.DeserializeAny<List<object>>(out virtualId1, null);
				c.DeserializeAny<List<object>>(out virtualId2, null);
				c.DeserializeAny<bool>(out bool virtualId3);
				returnValue = ((ICDelegate)RealObject).ExportComponentSetAppliedAttributes(ref virtualId0, ref virtualId1, ref virtualId2, virtualId3);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<bool>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Custom_type);
			SimpleStructSerializer.Serialize(c, in virtualId0);
			c.SerializeControlData(FormatSpecifier.Object);
			c.SerializeObject<List<object>>(ref virtualId1);
			c.SerializeControlData(FormatSpecifier.Object);
			c.SerializeObject<List<object>>(ref virtualId2);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportComponentDeleteAttributes. It passes the component and a list of strings
		/// by ref and sends both back after the bool.
		/// </summary>
		private void Invoke_0072(IRemoteConnection c, int memberToken)
		{
			bool returnValue;
			dotBaseComponent_t virtualId0;
			List<string> virtualId1;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Custom_type);
				SimpleStructSerializer.Deserialize(c, out virtualId0);
				c.DeserializeAny<List<string>>(out virtualId1, null);
				returnValue = ((ICDelegate)RealObject).ExportComponentDeleteAttributes(ref virtualId0, ref virtualId1);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<bool>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Custom_type);
			SimpleStructSerializer.Serialize(c, in virtualId0);
			c.SerializeControlData(FormatSpecifier.Object);
			c.SerializeObject<List<string>>(ref virtualId1);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportValidatePolymesh. The Int32 is passed by value. The mesh and the
		/// validation info are passed by ref and are written back as unmanaged values after the
		/// bool.
		/// </summary>
		private void Invoke_0073(IRemoteConnection c, int memberToken)
		{
			bool returnValue;
			Int32 virtualId0;
			dotPolymesh_t virtualId1;
			dotPolymeshValidateInvalidInfo_t virtualId2;
			try
			{
				c.DeserializeAny<Int32>(out virtualId0);
				c.DeserializeAny<dotPolymesh_t>(out virtualId1);
				c.DeserializeAny<dotPolymeshValidateInvalidInfo_t>(out virtualId2);
				returnValue = ((ICDelegate)RealObject).ExportValidatePolymesh(virtualId0, ref virtualId1, ref virtualId2);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<bool>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<dotPolymesh_t>(ref virtualId1);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<dotPolymeshValidateInvalidInfo_t>(ref virtualId2);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportGetSolidBrep. Both dotPolymesh_t values are passed by ref, and both are
		/// sent back in argument order after the bool result.
		/// </summary>
		private void Invoke_0074(IRemoteConnection c, int memberToken)
		{
			bool returnValue;
			dotPolymesh_t virtualId0;
			dotPolymesh_t virtualId1;
			try
			{
				c.DeserializeAny<dotPolymesh_t>(out virtualId0);
				c.DeserializeAny<dotPolymesh_t>(out virtualId1);
				returnValue = ((ICDelegate)RealObject).ExportGetSolidBrep(ref virtualId0, ref virtualId1);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<bool>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<dotPolymesh_t>(ref virtualId0);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<dotPolymesh_t>(ref virtualId1);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportCreatePourBreak. It uses the custom struct path for dotPolymeshObject_t,
		/// both to read it and to send it back.
		/// </summary>
		private void Invoke_0075(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotPolymeshObject_t virtualId0;
			try
			{
				// dotPolymeshObject_t is read through SimpleStructSerializer after a checked
				// Custom_type marker, just as dotBaseComponent_t is in the handlers above.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Custom_type);
				SimpleStructSerializer.Deserialize(c, out virtualId0);
				returnValue = ((ICDelegate)RealObject).ExportCreatePourBreak(ref virtualId0);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<int>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Custom_type);
			SimpleStructSerializer.Serialize(c, in virtualId0);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportSplitPart. The Int32 is passed by value and declared inside the try.
		/// virtualId1 is passed by ref and declared outside so it is still in scope when it is sent
		/// back.
		/// </summary>
		private void Invoke_0076(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotPolymeshObject_t virtualId1;
			try
			{
				Int32 virtualId0;
				c.DeserializeAny<Int32>(out virtualId0);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Custom_type);
				SimpleStructSerializer.Deserialize(c, out virtualId1);
				returnValue = ((ICDelegate)RealObject).ExportSplitPart(virtualId0, ref virtualId1);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<int>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Custom_type);
			SimpleStructSerializer.Serialize(c, in virtualId1);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportGetFatherComponent. The first Int32 is passed by value. The second is
		/// passed by ref and is sent back after the int result.
		/// </summary>
		private void Invoke_0077(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			Int32 virtualId0;
			Int32 virtualId1;
			try
			{
				c.DeserializeAny<Int32>(out virtualId0);
				c.DeserializeAny<Int32>(out virtualId1);
				returnValue = ((ICDelegate)RealObject).ExportGetFatherComponent(virtualId0, ref virtualId1);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<int>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			// virtualId1 is declared as Int32 and written as int. Both names refer to the same
			// type, so the layout matches what was read.
			c.SerializeUnmanaged<int>(ref virtualId1);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportGetPolybeamCoordinateSystem. The three Int32 values are passed by value.
		/// The three points are passed by ref, and the call's values for them are returned after
		/// the int result.
		/// </summary>
		private void Invoke_0078(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			Int32 virtualId0;
			Int32 virtualId1;
			Int32 virtualId2;
			dotPoint_t virtualId3;
			dotPoint_t virtualId4;
			dotPoint_t virtualId5;
			try
			{
				c.DeserializeAny<Int32>(out virtualId0);
				c.DeserializeAny<Int32>(out virtualId1);
				c.DeserializeAny<Int32>(out virtualId2);
				c.DeserializeAny<dotPoint_t>(out virtualId3);
				c.DeserializeAny<dotPoint_t>(out virtualId4);
				c.DeserializeAny<dotPoint_t>(out virtualId5);
				returnValue = ((ICDelegate)RealObject).ExportGetPolybeamCoordinateSystem(virtualId0, virtualId1, virtualId2, ref virtualId3, ref virtualId4, ref virtualId5);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// The response has four marker and value pairs: the int, then virtualId3, virtualId4
			// and virtualId5. The caller must read them in that order.
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<int>(ref returnValue);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<dotPoint_t>(ref virtualId3);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<dotPoint_t>(ref virtualId4);
			c.SerializeControlData(FormatSpecifier.Unmanaged_type);
			c.SerializeUnmanaged<dotPoint_t>(ref virtualId5);
			c.Flush();
		}
	}
}
