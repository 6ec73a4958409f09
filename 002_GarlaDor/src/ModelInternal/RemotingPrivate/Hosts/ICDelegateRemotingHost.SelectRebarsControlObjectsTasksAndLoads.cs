/*
 * Serves incoming remote calls on the host side. Each private handler reads the arguments of one
 * call from the connection, passes them by reference to the matching method of the wrapped
 * ICDelegate object, and writes a reply. A reply starts with a header carrying the member token,
 * then the int result, then every by-reference argument again in the order it was read, so changes
 * made by the called method reach the caller. An exception raised while reading or calling is sent
 * in the header instead, with nothing after it. Every handler ends by flushing the connection, so
 * the reply goes out only once it is complete.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		/// <summary>
		/// Handles a call whose arguments are a plugin-data struct followed by three double lists.
		/// All four go back to the caller after the call, because ExportGetRebarPluginData takes
		/// them by reference and may fill or replace them.
		/// </summary>
		private void Invoke_0098(IRemoteConnection c, int memberToken)
		{
			// Keeps 0 only on paths that never reach the reply payload; once the call returns, it
			// holds the delegate's own int result.
			int result = 0;
			dotRebarPluginData_t pluginData;
			IList<double> points;
			IList<double> xAxisPoints;
			IList<double> yAxisPoints;
			try
			{
				// Reads a format specifier and requires it to be 6 before the struct. A mismatch
				// throws inside the try, so it becomes an error reply rather than escaping. Only
				// the struct is guarded this way; the lists that follow are read with
				// DeserializeAny and no check.
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out pluginData);
				// The request is positional, so the three lists must be read in this order:
				// points, then the x axis list, then the y axis list.
				c.DeserializeAny<IList<double>>(out points, null);
				c.DeserializeAny<IList<double>>(out xAxisPoints, null);
				c.DeserializeAny<IList<double>>(out yAxisPoints, null);
				// The explicit cast throws InvalidCastException if RealObject is not an
				// ICDelegate. Because the cast sits inside the try, that failure is also reported
				// to the caller as an error reply.
				result = ((ICDelegate)this.RealObject).ExportGetRebarPluginData(ref pluginData, ref points, ref xAxisPoints, ref yAxisPoints);
			}
			catch (Exception responseException)
			{
				// On the error path the header carries the exception instead of null, and nothing
				// follows it, so the reply holds no result and no argument values. The flush is
				// needed here because the early return skips the flush at the end of the method.
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			// The success path starts outside the try, so an exception thrown while writing the
			// reply is not caught here and leaves the method.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// Each value in the reply is preceded by its own specifier: 2 before the int result, 6
			// before a struct and 1 before a list. For example, Invoke_0104 writes header, 2, int,
			// 6, struct, 1, list. The same variable is reset before each write because it is
			// passed by ref.
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			// Writes the struct as it stands after the call, so any field changes made by
			// ExportGetRebarPluginData are returned.
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in pluginData);
			formatSpecifier = (FormatSpecifier)1;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			// SerializeObject writes whatever list the argument refers to now. If the delegate
			// replaced the list through the ref parameter, this can be a different instance from
			// the one that was read.
			c.SerializeObject<IList<double>>(ref points);
			formatSpecifier = (FormatSpecifier)1;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeObject<IList<double>>(ref xAxisPoints);
			formatSpecifier = (FormatSpecifier)1;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeObject<IList<double>>(ref yAxisPoints);
			c.Flush();
		}

		/// <summary>
		/// Handles a lookup by identifier. The identifier struct and an int list go in, and both
		/// are written back after ExportGetVirtualBarIdentifiersByGuid, behind its int result.
		/// </summary>
		private void Invoke_0099(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotIdentifier_t ident;
			IList<int> creatorIds;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out ident);
				// The list is read with no specifier check, but it is written after specifier 1.
				// The reply therefore carries whatever the delegate left in creatorIds.
				c.DeserializeAny<IList<int>>(out creatorIds, null);
				result = ((ICDelegate)this.RealObject).ExportGetVirtualBarIdentifiersByGuid(ref ident, ref creatorIds);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in ident);
			formatSpecifier = (FormatSpecifier)1;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeObject<IList<int>>(ref creatorIds);
			c.Flush();
		}

		/// <summary>
		/// Handles a single-struct call for a rebar mesh. It reads a struct guarded by specifier 6,
		/// calls ExportSelectRebarMesh with it by reference, then returns the int result and the
		/// struct as the delegate left it.
		/// </summary>
		private void Invoke_0100(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotRebarMesh_t rebarMesh;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out rebarMesh);
				// The local struct is passed by ref, so the value serialized below is this same
				// local, including any edits the delegate made.
				result = ((ICDelegate)this.RealObject).ExportSelectRebarMesh(ref rebarMesh);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in rebarMesh);
			c.Flush();
		}

		/// <summary>
		/// Follows the same single-struct shape as Invoke_0100, here with a strand struct. The
		/// local named value has the role that result has elsewhere: it holds the int returned by
		/// ExportSelectRebarStrand.
		/// </summary>
		private void Invoke_0101(IRemoteConnection c, int memberToken)
		{
			int value = 0;
			dotRebarStrand_t strand;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out strand);
				value = ((ICDelegate)this.RealObject).ExportSelectRebarStrand(ref strand);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref value);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in strand);
			c.Flush();
		}

		/// <summary>
		/// Round-trips one splice struct through ExportSelectRebarSplice. A failure in reading, in
		/// the cast or in the call produces an error reply with the exception and no struct.
		/// </summary>
		private void Invoke_0102(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotRebarSplice_t splice;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out splice);
				result = ((ICDelegate)this.RealObject).ExportSelectRebarSplice(ref splice);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in splice);
			c.Flush();
		}

		/// <summary>
		/// Round-trips a control-object struct through ExportSelectControlPlane. Apart from the int
		/// result, that struct is the only data in the reply.
		/// </summary>
		private void Invoke_0103(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotControlObject_t controlObject;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out controlObject);
				result = ((ICDelegate)this.RealObject).ExportSelectControlPlane(ref controlObject);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in controlObject);
			c.Flush();
		}

		/// <summary>
		/// Takes a control-object struct and a list of polycurve points. Both go back after
		/// ExportSelectControlPolycurve, the struct after specifier 6 and the list after specifier
		/// 1, in the same order they were read.
		/// </summary>
		private void Invoke_0104(IRemoteConnection c, int memberToken)
		{
			int value = 0;
			dotControlObject_t controlObject;
			List<dotPolycurvePoint_t> points;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out controlObject);
				// Unlike the struct before it, the list is read without a specifier check. As in
				// every list read here, null is passed as the second argument to DeserializeAny.
				c.DeserializeAny<List<dotPolycurvePoint_t>>(out points, null);
				value = ((ICDelegate)this.RealObject).ExportSelectControlPolycurve(ref controlObject, ref points);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref value);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in controlObject);
			formatSpecifier = (FormatSpecifier)1;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeObject<List<dotPolycurvePoint_t>>(ref points);
			c.Flush();
		}

		/// <summary>
		/// Takes a control-object struct and two contour-point lists, defining points first and
		/// focus points second, and returns all three after ExportSelectControlSpline. Swapping
		/// either the two reads or the two writes would change which list the caller receives in
		/// which position.
		/// </summary>
		private void Invoke_0105(IRemoteConnection c, int memberToken)
		{
			int value = 0;
			dotControlObject_t controlObject;
			List<dotContourPoint_t> definingPoints;
			List<dotContourPoint_t> focusPoints;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out controlObject);
				c.DeserializeAny<List<dotContourPoint_t>>(out definingPoints, null);
				c.DeserializeAny<List<dotContourPoint_t>>(out focusPoints, null);
				// Both lists go by ref, so the delegate may replace them, and whatever they refer
				// to afterwards is what gets serialized.
				value = ((ICDelegate)this.RealObject).ExportSelectControlSpline(ref controlObject, ref definingPoints, ref focusPoints);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref value);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in controlObject);
			formatSpecifier = (FormatSpecifier)1;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeObject<List<dotContourPoint_t>>(ref definingPoints);
			formatSpecifier = (FormatSpecifier)1;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeObject<List<dotContourPoint_t>>(ref focusPoints);
			c.Flush();
		}

		/// <summary>
		/// Round-trips a grid-plane struct through ExportSelectGridPlane. The reply is the int
		/// result after specifier 2, then the struct after specifier 6, then a flush.
		/// </summary>
		private void Invoke_0106(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotGridPlane_t gridPlane;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out gridPlane);
				result = ((ICDelegate)this.RealObject).ExportSelectGridPlane(ref gridPlane);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in gridPlane);
			c.Flush();
		}

		/// <summary>
		/// Performs the same single-struct round trip for a grid struct through ExportSelectGrid.
		/// If any exception occurs before the call returns, only the header with the exception is
		/// sent.
		/// </summary>
		private void Invoke_0107(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotGrid_t grid;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out grid);
				result = ((ICDelegate)this.RealObject).ExportSelectGrid(ref grid);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in grid);
			c.Flush();
		}

		/// <summary>
		/// Performs the single-struct round trip for a reference model through
		/// ExportSelectReferenceModel. The struct written back is the local the delegate received
		/// by reference, so its edits are included.
		/// </summary>
		private void Invoke_0108(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotReferenceModel_t referenceModel;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out referenceModel);
				result = ((ICDelegate)this.RealObject).ExportSelectReferenceModel(ref referenceModel);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in referenceModel);
			c.Flush();
		}

		/// <summary>
		/// Performs the single-struct round trip for a reference model object through
		/// ExportSelectReferenceModelObject, with the same error reply and flush as the other
		/// handlers.
		/// </summary>
		private void Invoke_0109(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotReferenceModelObject_t referenceModelObject;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out referenceModelObject);
				result = ((ICDelegate)this.RealObject).ExportSelectReferenceModelObject(ref referenceModelObject);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in referenceModelObject);
			c.Flush();
		}

		/// <summary>
		/// Performs the single-struct round trip for a task struct through ExportSelectTask. The
		/// int result is always written ahead of the struct.
		/// </summary>
		private void Invoke_0110(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotTask_t task;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out task);
				result = ((ICDelegate)this.RealObject).ExportSelectTask(ref task);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in task);
			c.Flush();
		}

		/// <summary>
		/// Performs the single-struct round trip for a task dependency struct through
		/// ExportSelectTaskDependency.
		/// </summary>
		private void Invoke_0111(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotTaskDependency_t taskDependency;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out taskDependency);
				result = ((ICDelegate)this.RealObject).ExportSelectTaskDependency(ref taskDependency);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in taskDependency);
			c.Flush();
		}

		/// <summary>
		/// Performs the single-struct round trip for a task worktype struct through
		/// ExportSelectTaskWorktype.
		/// </summary>
		private void Invoke_0112(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotTaskWorktype_t taskWorktype;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out taskWorktype);
				result = ((ICDelegate)this.RealObject).ExportSelectTaskWorktype(ref taskWorktype);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in taskWorktype);
			c.Flush();
		}

		/// <summary>
		/// This is the only handler here that takes two structs. Each is read after its own
		/// specifier-6 check, common attributes first and class attributes second, and both are
		/// written back in that order after ExportSelectLoad.
		/// </summary>
		private void Invoke_0113(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotLoadCommonAttributes_t commonAttributes;
			dotLoadClassAttributes_t classAttributes;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out commonAttributes);
				// Each struct in the request is preceded by its own specifier, so the check is
				// repeated before the second struct.
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out classAttributes);
				result = ((ICDelegate)this.RealObject).ExportSelectLoad(ref commonAttributes, ref classAttributes);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in commonAttributes);
			// The reply mirrors the request: a fresh specifier 6 precedes the second struct here
			// too.
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in classAttributes);
			c.Flush();
		}

		/// <summary>
		/// Performs the single-struct round trip for a load group struct through
		/// ExportSelectLoadGroup.
		/// </summary>
		private void Invoke_0114(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotLoadGroup_t loadGroup;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out loadGroup);
				result = ((ICDelegate)this.RealObject).ExportSelectLoadGroup(ref loadGroup);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in loadGroup);
			c.Flush();
		}

		/// <summary>
		/// Performs the single-struct round trip for an assembly struct through
		/// ExportSelectAssembly.
		/// </summary>
		private void Invoke_0115(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotAssembly_t assembly;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out assembly);
				result = ((ICDelegate)this.RealObject).ExportSelectAssembly(ref assembly);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in assembly);
			c.Flush();
		}

		/// <summary>
		/// Performs the single-struct round trip for a base component struct through
		/// ExportSelectComponent. On success it writes the header, result and struct, and the flush
		/// sends the reply.
		/// </summary>
		private void Invoke_0116(IRemoteConnection c, int memberToken)
		{
			int result = 0;
			dotBaseComponent_t baseComponent;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out baseComponent);
				result = ((ICDelegate)this.RealObject).ExportSelectComponent(ref baseComponent);
			}
			catch (Exception responseException)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, responseException);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier formatSpecifier = (FormatSpecifier)2;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			c.SerializeUnmanaged<int>(ref result);
			formatSpecifier = (FormatSpecifier)6;
			c.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in baseComponent);
			c.Flush();
		}
	}
}
