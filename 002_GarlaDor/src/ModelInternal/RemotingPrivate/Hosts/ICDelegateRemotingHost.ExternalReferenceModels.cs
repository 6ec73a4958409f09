/*
 * Each handler takes a remote call off the connection, runs the matching member on base.RealObject
 * cast to ICDelegate, and writes the reply back. They all keep one order. First they read the
 * arguments in the sequence the caller wrote them, then call the member. Then they write a header
 * echoing memberToken, the Int32 result and any ref arguments in their read order, and flush. An
 * exception thrown while reading arguments or running the member goes into the header instead,
 * followed by a flush and nothing else. The handlers share only the connection and RealObject.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels.Messages;
using GarlaDor.Datatype;
using GarlaDor;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		/// <summary>
		/// Reads seven Remote-tagged structs in a fixed order and passes all of them by ref to
		/// ExportCreateNCStructure. Every one is returned after the result, so the caller sees
		/// whatever the member left in them. Both the read order and the write order must match the
		/// calling side exactly. Swapping two of them would hand one struct's bytes to another
		/// struct's type.
		/// </summary>
		private void Invoke_0260(IRemoteConnection c, int memberToken)
		{
			dotCreateNCFromModel_t ncFromModel;
			dotDstvHeader dDstVHeader;
			dotDstvContours dDstVContours;
			dotDstvHoles dDstVHoles;
			dotDstvMarks dDstVMarks;
			dotDstvBentLines dDstVBentLines;
			dotDstvNumerations dDstVNumerations;
			int returnValue;
			try
			{
				// Each struct argument is preceded on the wire by a Remote format marker, read
				// here before SimpleStructSerializer consumes the struct body.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Remote);
				SimpleStructSerializer.Deserialize(c, out ncFromModel);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Remote);
				SimpleStructSerializer.Deserialize(c, out dDstVHeader);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Remote);
				SimpleStructSerializer.Deserialize(c, out dDstVContours);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Remote);
				SimpleStructSerializer.Deserialize(c, out dDstVHoles);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Remote);
				SimpleStructSerializer.Deserialize(c, out dDstVMarks);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Remote);
				SimpleStructSerializer.Deserialize(c, out dDstVBentLines);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Remote);
				SimpleStructSerializer.Deserialize(c, out dDstVNumerations);
				// The cast through object converts RealObject to ICDelegate whatever its static
				// type. If the wrapped object is not an ICDelegate, the cast throws inside the try
				// and the caller receives that exception in the header.
				returnValue = ((ICDelegate)(object)(base.RealObject)).ExportCreateNCStructure(ref ncFromModel, ref dDstVHeader, ref dDstVContours, ref dDstVHoles, ref dDstVMarks, ref dDstVBentLines, ref dDstVNumerations);
			}
			catch (Exception e)
			{
				// On the error path the header carries the exception in place of a result and
				// nothing else follows, so no return value or updated ref structs are sent after a
				// failed header.
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			// A null exception marks the header as a success. Writes from here on sit outside the
			// try, so an exception while sending the reply leaves this method instead of becoming
			// an error header.
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			// The Int32 result is tagged SimpleStruct and written as raw unmanaged data, unlike
			// the Remote-tagged structs that follow it.
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			// The ref structs go back in the same order they were read, each with its own Remote
			// marker, mirroring the request layout.
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Remote);
			SimpleStructSerializer.Serialize(c, ncFromModel);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Remote);
			SimpleStructSerializer.Serialize(c, dDstVHeader);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Remote);
			SimpleStructSerializer.Serialize(c, dDstVContours);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Remote);
			SimpleStructSerializer.Serialize(c, dDstVHoles);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Remote);
			SimpleStructSerializer.Serialize(c, dDstVMarks);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Remote);
			SimpleStructSerializer.Serialize(c, dDstVBentLines);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Remote);
			SimpleStructSerializer.Serialize(c, dDstVNumerations);
			c.Flush();
		}

		/// <summary>
		/// Single-struct round trip: the model struct goes by ref into ImportExternalRefenceModel
		/// and is written back after the result, so values the member fills in reach the caller.
		/// </summary>
		private void Invoke_0261(IRemoteConnection c, int memberToken)
		{
			dotExternalReferenceModel_t externalRefModel;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Remote);
				SimpleStructSerializer.Deserialize(c, out externalRefModel);
				returnValue = ((ICDelegate)(object)(base.RealObject)).ImportExternalRefenceModel(ref externalRefModel);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Remote);
			SimpleStructSerializer.Serialize(c, externalRefModel);
			c.Flush();
		}

		/// <summary>
		/// The id comes first under a String marker, then the Remote struct. Only the struct is
		/// returned after the result; id is passed by value and is not sent back.
		/// </summary>
		private void Invoke_0262(IRemoteConnection c, int memberToken)
		{
			String id;
			dotExternalReferenceModel_t externalRefModel;
			int returnValue;
			try
			{
				// Strings are preceded by a String format marker, read before DeserializeString
				// takes the text itself.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Remote);
				SimpleStructSerializer.Deserialize(c, out externalRefModel);
				returnValue = ((ICDelegate)(object)(base.RealObject)).GetOverlayModel(id, ref externalRefModel);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Remote);
			SimpleStructSerializer.Serialize(c, externalRefModel);
			c.Flush();
		}

		/// <summary>
		/// dotClientId_t is read with DeserializeAny with no separate marker read beforehand,
		/// unlike the Remote structs above. Yet it is written back with an explicit SimpleStruct
		/// marker and SerializeUnmanaged.
		/// </summary>
		private void Invoke_0263(IRemoteConnection c, int memberToken)
		{
			dotClientId_t externalRefs;
			int returnValue;
			try
			{
				c.DeserializeAny(out externalRefs);
				returnValue = ((ICDelegate)(object)(base.RealObject)).GetImportedExternalReferenceModels(ref externalRefs);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<dotClientId_t>(ref externalRefs);
			c.Flush();
		}

		/// <summary>
		/// Only the id goes in and only the Int32 result comes out, because
		/// RemoveExternalReferenceModel takes nothing by ref.
		/// </summary>
		private void Invoke_0264(IRemoteConnection c, int memberToken)
		{
			String id;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				returnValue = ((ICDelegate)(object)(base.RealObject)).RemoveExternalReferenceModel(id);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.Flush();
		}

		/// <summary>
		/// Arguments arrive as id then viewType. viewType is read with DeserializeAny, so no marker
		/// is read ahead of it the way one is for the string.
		/// </summary>
		private void Invoke_0265(IRemoteConnection c, int memberToken)
		{
			String id;
			int viewType;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				c.DeserializeAny(out viewType);
				returnValue = ((ICDelegate)(object)(base.RealObject)).ShowExternalReferenceModel(id, viewType);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.Flush();
		}

		/// <summary>
		/// Same shape as the remove handler: one String-tagged id in, one Int32 result out.
		/// </summary>
		private void Invoke_0266(IRemoteConnection c, int memberToken)
		{
			String id;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				returnValue = ((ICDelegate)(object)(base.RealObject)).HideExternalReferenceModel(id);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.Flush();
		}

		/// <summary>
		/// Three arguments are read in the order id, viewType, visibleObjects. Only visibleObjects
		/// is passed by ref, so it alone is written back after the result.
		/// </summary>
		private void Invoke_0267(IRemoteConnection c, int memberToken)
		{
			String id;
			int viewType;
			dotClientId_t visibleObjects;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				c.DeserializeAny(out viewType);
				c.DeserializeAny(out visibleObjects);
				returnValue = ((ICDelegate)(object)(base.RealObject)).SetExternalReferenceModelObjectVisibilities(id, viewType, ref visibleObjects);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<dotClientId_t>(ref visibleObjects);
			c.Flush();
		}

		/// <summary>
		/// objIDs is both input and output. The ids read here reach
		/// SelectObjectsInExternalReferenceModel by ref, and whatever it leaves in them is sent
		/// back.
		/// </summary>
		private void Invoke_0268(IRemoteConnection c, int memberToken)
		{
			String id;
			dotClientId_t objIDs;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				c.DeserializeAny(out objIDs);
				returnValue = ((ICDelegate)(object)(base.RealObject)).SelectObjectsInExternalReferenceModel(id, ref objIDs);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<dotClientId_t>(ref objIDs);
			c.Flush();
		}

		/// <summary>
		/// Takes only the String-tagged id, and the reply holds just the Int32 result.
		/// </summary>
		private void Invoke_0269(IRemoteConnection c, int memberToken)
		{
			String id;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				returnValue = ((ICDelegate)(object)(base.RealObject)).ZoomToExternalReferenceModel(id);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.Flush();
		}

		/// <summary>
		/// Same layout as the show handler: id then viewType in, Int32 out.
		/// </summary>
		private void Invoke_0270(IRemoteConnection c, int memberToken)
		{
			String id;
			int viewType;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				c.DeserializeAny(out viewType);
				returnValue = ((ICDelegate)(object)(base.RealObject)).ZoomViewToExternalReferenceModel(id, viewType);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.Flush();
		}

		/// <summary>
		/// One String-tagged id in, one Int32 out; nothing is passed by ref, so nothing else is
		/// returned.
		/// </summary>
		private void Invoke_0271(IRemoteConnection c, int memberToken)
		{
			String id;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				returnValue = ((ICDelegate)(object)(base.RealObject)).SetSelectedExternalReferenceModel(id);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.Flush();
		}

		/// <summary>
		/// visibleLayers is read before the call and written back after it, so whatever
		/// GetExternalReferenceModelLayers leaves in the structure returns to the caller.
		/// </summary>
		private void Invoke_0272(IRemoteConnection c, int memberToken)
		{
			String id;
			dotClientId_t visibleLayers;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				c.DeserializeAny(out visibleLayers);
				returnValue = ((ICDelegate)(object)(base.RealObject)).GetExternalReferenceModelLayers(id, ref visibleLayers);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<dotClientId_t>(ref visibleLayers);
			c.Flush();
		}

		/// <summary>
		/// Same wire layout as the layer getter; the two handlers differ only in the member they
		/// invoke.
		/// </summary>
		private void Invoke_0273(IRemoteConnection c, int memberToken)
		{
			String id;
			dotClientId_t visibleLayers;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				c.DeserializeAny(out visibleLayers);
				returnValue = ((ICDelegate)(object)(base.RealObject)).SetExternalReferenceModelLayerVisibilities(id, ref visibleLayers);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<dotClientId_t>(ref visibleLayers);
			c.Flush();
		}

		/// <summary>
		/// Reads six arguments in a fixed order: id, red, green, blue, transparency, objIDs. The
		/// four doubles are read without marker checks, so a different order on the calling side
		/// would hand each value to the wrong parameter. objIDs is passed by ref and returned after
		/// the result.
		/// </summary>
		private void Invoke_0274(IRemoteConnection c, int memberToken)
		{
			String id;
			double red;
			double green;
			double blue;
			double transparency;
			dotClientId_t objIDs;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				c.DeserializeAny(out red);
				c.DeserializeAny(out green);
				c.DeserializeAny(out blue);
				c.DeserializeAny(out transparency);
				c.DeserializeAny(out objIDs);
				returnValue = ((ICDelegate)(object)(base.RealObject)).SetExternalReferenceModelObjectColoring(id, red, green, blue, transparency, ref objIDs);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<dotClientId_t>(ref objIDs);
			c.Flush();
		}

		/// <summary>
		/// Takes id and objIDs. As with the colouring handler, objIDs is returned after the result.
		/// </summary>
		private void Invoke_0275(IRemoteConnection c, int memberToken)
		{
			String id;
			dotClientId_t objIDs;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				c.DeserializeAny(out objIDs);
				returnValue = ((ICDelegate)(object)(base.RealObject)).ResetExternalReferenceModelColoring(id, ref objIDs);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<dotClientId_t>(ref objIDs);
			c.Flush();
		}

		/// <summary>
		/// Reads eight arguments. id and viewId come first as String-tagged strings. Then minutes,
		/// intervalMinutes, startToleranceX and startToleranceY are read via DeserializeAny,
		/// followed by the two String-tagged path strings. None is passed by ref, so only the
		/// result is returned, and the values reach the member in the order they were read.
		/// </summary>
		private void Invoke_0276(IRemoteConnection c, int memberToken)
		{
			String id;
			String viewId;
			int minutes;
			int intervalMinutes;
			int startToleranceX;
			int startToleranceY;
			String autoUpdatedXrmPath;
			String modifiedXrmPath;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out viewId);
				c.DeserializeAny(out minutes);
				c.DeserializeAny(out intervalMinutes);
				c.DeserializeAny(out startToleranceX);
				c.DeserializeAny(out startToleranceY);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out autoUpdatedXrmPath);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out modifiedXrmPath);
				returnValue = ((ICDelegate)(object)(base.RealObject)).StartExternalReferenceModelChangeDetection(id, viewId, minutes, intervalMinutes, startToleranceX, startToleranceY, autoUpdatedXrmPath, modifiedXrmPath);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.Flush();
		}

		/// <summary>
		/// No arguments are read, so the try guards only the call itself.
		/// </summary>
		private void Invoke_0277(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			try
			{
				returnValue = ((ICDelegate)(object)(base.RealObject)).StopExternalReferenceModelChangeDetection();
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.Flush();
		}

		/// <summary>
		/// selection is read, passed by ref and written back, so the member starts from whatever
		/// the caller sent rather than from a fresh value.
		/// </summary>
		private void Invoke_0278(IRemoteConnection c, int memberToken)
		{
			dotClientId_t selection;
			int returnValue;
			try
			{
				c.DeserializeAny(out selection);
				returnValue = ((ICDelegate)(object)(base.RealObject)).GetExternalReferenceModelSelections(ref selection);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<dotClientId_t>(ref selection);
			c.Flush();
		}

		/// <summary>
		/// The list goes back as a SerializableObject through SerializeObject rather than as an
		/// unmanaged struct, since List&lt;String&gt; is a managed reference type.
		/// </summary>
		private void Invoke_0279(IRemoteConnection c, int memberToken)
		{
			String id;
			List<String> selectedEntityGuids;
			int returnValue;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out id);
				// The list is read with DeserializeAny plus an extra null argument, after the
				// String-tagged id.
				c.DeserializeAny(out selectedEntityGuids, null);
				returnValue = ((ICDelegate)(object)(base.RealObject)).GetOverlayModelSelectedEntityGuids(id, ref selectedEntityGuids);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SerializableObject);
			c.SerializeObject(ref selectedEntityGuids);
			c.Flush();
		}

		/// <summary>
		/// viewType precedes selection on the wire. selection goes in by ref and is returned after
		/// the result.
		/// </summary>
		private void Invoke_0280(IRemoteConnection c, int memberToken)
		{
			int viewType;
			dotClientId_t selection;
			int returnValue;
			try
			{
				c.DeserializeAny(out viewType);
				c.DeserializeAny(out selection);
				returnValue = ((ICDelegate)(object)(base.RealObject)).SelectObjectsFromModel(viewType, ref selection);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<dotClientId_t>(ref selection);
			c.Flush();
		}

		/// <summary>
		/// No arguments. The reply is the Int32 result, or the exception if
		/// LaunchExternalReferenceModelComparisonTolerancesDialog throws.
		/// </summary>
		private void Invoke_0281(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			try
			{
				returnValue = ((ICDelegate)(object)(base.RealObject)).LaunchExternalReferenceModelComparisonTolerancesDialog();
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
			c.SerializeUnmanaged<Int32>(ref returnValue);
			c.Flush();
		}
	}
}
