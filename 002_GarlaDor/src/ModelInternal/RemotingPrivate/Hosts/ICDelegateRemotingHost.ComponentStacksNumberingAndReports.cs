/*
 * Server-side handlers that each take one remote request for a member of ICDelegate, read its
 * arguments from the connection, run that member on RealObject and write the reply back on the
 * same connection. Every handler follows one order: read any arguments, make the call, write a
 * response header carrying memberToken, then the tagged return value, then each by-ref argument in
 * declaration order, then Flush. An exception thrown while reading arguments or during the call is
 * sent instead as the header's exception, with no payload after it. The only state the handlers
 * share is RealObject and the connection they are handed.
 */
using System;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		/// <summary>
		/// Reads a Generic-tagged dotFabricatorProject_t and passes it by ref to
		/// ExportModifyFabricatorProject. It sends back the int result followed by the struct as it
		/// stands after the call, so any change the implementation makes to the project reaches the
		/// caller.
		/// </summary>
		private void Invoke_0238(IRemoteConnection c, int memberToken)
		{
			int exportModifyFabricatorProjectRet;
			dotFabricatorProject_t exportModifyFabricatorProjectProject;

			try
			{
				// Checks that the next control tag is Generic before the struct is read. A
				// different tag, like any other read failure, throws inside the try and is
				// reported through the catch below, so a malformed request gets an error response
				// and the member is never called.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportModifyFabricatorProjectProject);
				// The cast requires RealObject to implement ICDelegate; if it does not, the
				// InvalidCastException is caught and returned to the caller like any other
				// failure.
				exportModifyFabricatorProjectRet = ((ICDelegate)RealObject).ExportModifyFabricatorProject(ref exportModifyFabricatorProjectProject);
			}
			catch (Exception exportModifyFabricatorProjectEx)
			{
				// The exception travels in the header and nothing follows it, so whoever reads the
				// reply must stop after a header that carries an exception.
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportModifyFabricatorProjectEx);
				// Flushes before the early return so the error reply is pushed out; the success
				// path ends with its own Flush.
				c.Flush();
				return;
			}
			// A null exception marks success. The payload that follows is read by position, so the
			// order of the writes below is part of the wire format.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// Return values are sent as UnmanagedStruct: a tag written with SerializeControlData,
			// then the raw value written with SerializeUnmanaged.
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportModifyFabricatorProjectRet);
			// format is passed by ref, so it is set again before each tag; this keeps every tag
			// the one named here, whatever the previous call left in the variable.
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			// Structs that arrived through SimpleStructSerializer go back the same way under a
			// Generic tag, mirroring how they were read.
			SimpleStructSerializer.Serialize(c, exportModifyFabricatorProjectProject);
			// Writing the reply is outside the try, so an error raised while serializing
			// propagates out of the handler and does not become an error response.
			c.Flush();
		}

		/// <summary>
		/// Takes no arguments, so nothing is read before the call. The reply is the header plus one
		/// UnmanagedStruct-tagged int from ExportInitializeComponentStacks.
		/// </summary>
		private void Invoke_0239(IRemoteConnection c, int memberToken)
		{
			int exportInitializeComponentStacksRet;

			try
			{
				// With no read before the call, this try guards only the call itself.
				exportInitializeComponentStacksRet = ((ICDelegate)RealObject).ExportInitializeComponentStacks();
			}
			catch (Exception exportInitializeComponentStacksEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportInitializeComponentStacksEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportInitializeComponentStacksRet);
			c.Flush();
		}

		/// <summary>
		/// Has the same shape as Invoke_0238, applied to a dotComponentAttribute_t passed to
		/// ExportAddComponentAttributeToStack. The int result goes first, then the attribute as the
		/// call left it.
		/// </summary>
		private void Invoke_0240(IRemoteConnection c, int memberToken)
		{
			int exportAddComponentAttributeToStackRet;
			dotComponentAttribute_t exportAddComponentAttributeToStackAttribute;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportAddComponentAttributeToStackAttribute);
				exportAddComponentAttributeToStackRet = ((ICDelegate)RealObject).ExportAddComponentAttributeToStack(ref exportAddComponentAttributeToStackAttribute);
			}
			catch (Exception exportAddComponentAttributeToStackEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportAddComponentAttributeToStackEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportAddComponentAttributeToStackRet);
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			// Because the attribute is written after the call, the reply reflects whatever the
			// implementation stored in it rather than the copy from the request.
			SimpleStructSerializer.Serialize(c, exportAddComponentAttributeToStackAttribute);
			c.Flush();
		}

		/// <summary>
		/// Sends a dotComponentInputObject_t to ExportAddComponentInputToStack and returns the int
		/// result followed by the input object as it stands after the call.
		/// </summary>
		private void Invoke_0241(IRemoteConnection c, int memberToken)
		{
			int exportAddComponentInputToStackRet;
			dotComponentInputObject_t exportAddComponentInputToStackComponentInput;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportAddComponentInputToStackComponentInput);
				exportAddComponentInputToStackRet = ((ICDelegate)RealObject).ExportAddComponentInputToStack(ref exportAddComponentInputToStackComponentInput);
			}
			catch (Exception exportAddComponentInputToStackEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportAddComponentInputToStackEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportAddComponentInputToStackRet);
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			SimpleStructSerializer.Serialize(c, exportAddComponentInputToStackComponentInput);
			c.Flush();
		}

		/// <summary>
		/// Uses the same type and wire layout as Invoke_0241 but calls ExportGetComponentInput. The
		/// struct that arrives in the request is the one passed by ref, and the reply returns it
		/// after the int.
		/// </summary>
		private void Invoke_0242(IRemoteConnection c, int memberToken)
		{
			int exportGetComponentInputRet;
			dotComponentInputObject_t exportGetComponentInputComponentInput;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportGetComponentInputComponentInput);
				exportGetComponentInputRet = ((ICDelegate)RealObject).ExportGetComponentInput(ref exportGetComponentInputComponentInput);
			}
			catch (Exception exportGetComponentInputEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportGetComponentInputEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportGetComponentInputRet);
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			SimpleStructSerializer.Serialize(c, exportGetComponentInputComponentInput);
			c.Flush();
		}

		/// <summary>
		/// Reads a dotBaseComponent_t, hands it by ref to ExportLoadComponentAttributes, and
		/// replies with the int result and the component after the call.
		/// </summary>
		private void Invoke_0243(IRemoteConnection c, int memberToken)
		{
			int exportLoadComponentAttributesRet;
			dotBaseComponent_t exportLoadComponentAttributesComponent;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportLoadComponentAttributesComponent);
				exportLoadComponentAttributesRet = ((ICDelegate)RealObject).ExportLoadComponentAttributes(ref exportLoadComponentAttributesComponent);
			}
			catch (Exception exportLoadComponentAttributesEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportLoadComponentAttributesEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportLoadComponentAttributesRet);
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			SimpleStructSerializer.Serialize(c, exportLoadComponentAttributesComponent);
			c.Flush();
		}

		/// <summary>
		/// Takes two by-ref arguments, each preceded by its own Generic tag. They must arrive name
		/// first, then attribute, matching the order of the reads.
		/// </summary>
		private void Invoke_0244(IRemoteConnection c, int memberToken)
		{
			int exportGetComponentAttributeRet;
			dotIdentifier_t exportGetComponentAttributeName;
			dotComponentAttribute_t exportGetComponentAttributeComponentAttribute;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportGetComponentAttributeName);
				// The second tag check comes only after the first struct is fully read. If the
				// name fails to read, the attribute is never read and the catch replies with the
				// error.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportGetComponentAttributeComponentAttribute);
				exportGetComponentAttributeRet = ((ICDelegate)RealObject).ExportGetComponentAttribute(ref exportGetComponentAttributeName, ref exportGetComponentAttributeComponentAttribute);
			}
			catch (Exception exportGetComponentAttributeEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportGetComponentAttributeEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportGetComponentAttributeRet);
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			// Both arguments are written back after the int result, the name as well as the
			// attribute, in the same order they were read.
			SimpleStructSerializer.Serialize(c, exportGetComponentAttributeName);
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			SimpleStructSerializer.Serialize(c, exportGetComponentAttributeComponentAttribute);
			c.Flush();
		}

		/// <summary>
		/// Reads dotNumberingQuery_t with DeserializeAny. Unlike the Generic structs elsewhere
		/// here, no separate tag check comes before it.
		/// </summary>
		private void Invoke_0245(IRemoteConnection c, int memberToken)
		{
			int exportGetNumberingUpToDateRet;
			dotNumberingQuery_t exportGetNumberingUpToDateQuery;

			try
			{
				c.DeserializeAny(out exportGetNumberingUpToDateQuery);
				exportGetNumberingUpToDateRet = ((ICDelegate)RealObject).ExportGetNumberingUpToDate(ref exportGetNumberingUpToDateQuery);
			}
			catch (Exception exportGetNumberingUpToDateEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportGetNumberingUpToDateEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportGetNumberingUpToDateRet);
			format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			// On the way back, the query is written as an UnmanagedStruct tag plus the raw value,
			// not through SimpleStructSerializer.
			c.SerializeUnmanaged<dotNumberingQuery_t>(ref exportGetNumberingUpToDateQuery);
			c.Flush();
		}

		/// <summary>
		/// Takes no parameters, like Invoke_0239. The reply is only the header and the int from
		/// ExportGetIsNumberingAllowed.
		/// </summary>
		private void Invoke_0246(IRemoteConnection c, int memberToken)
		{
			int exportGetIsNumberingAllowedRet;

			try
			{
				exportGetIsNumberingAllowedRet = ((ICDelegate)RealObject).ExportGetIsNumberingAllowed();
			}
			catch (Exception exportGetIsNumberingAllowedEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportGetIsNumberingAllowedEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportGetIsNumberingAllowedRet);
			c.Flush();
		}

		/// <summary>
		/// Mixes both argument styles. The name arrives as a Generic struct read by
		/// SimpleStructSerializer, and the client id arrives through DeserializeAny.
		/// </summary>
		private void Invoke_0247(IRemoteConnection c, int memberToken)
		{
			int exportGetSimilarNumberedObjectsRet;
			dotIdentifier_t exportGetSimilarNumberedObjectsName;
			dotClientId_t exportGetSimilarNumberedObjectsClientId;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportGetSimilarNumberedObjectsName);
				c.DeserializeAny(out exportGetSimilarNumberedObjectsClientId);
				exportGetSimilarNumberedObjectsRet = ((ICDelegate)RealObject).ExportGetSimilarNumberedObjects(ref exportGetSimilarNumberedObjectsName, ref exportGetSimilarNumberedObjectsClientId);
			}
			catch (Exception exportGetSimilarNumberedObjectsEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportGetSimilarNumberedObjectsEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportGetSimilarNumberedObjectsRet);
			// The reply keeps each argument's own style: Generic for the name, then
			// UnmanagedStruct for the dotClientId_t, both after the int result.
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			SimpleStructSerializer.Serialize(c, exportGetSimilarNumberedObjectsName);
			format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<dotClientId_t>(ref exportGetSimilarNumberedObjectsClientId);
			c.Flush();
		}

		/// <summary>
		/// Reads four by-ref arguments in order. The name and type come as Generic structs, then
		/// the main and sub dotCoordinateSystem_t values come via DeserializeAny.
		/// </summary>
		private void Invoke_0248(IRemoteConnection c, int memberToken)
		{
			int exportNumGetObjectsTransformationRet;
			dotIdentifier_t exportNumGetObjectsTransformationName;
			dotIdentifier_t exportNumGetObjectsTransformationType;
			dotCoordinateSystem_t exportNumGetObjectsTransformationMain;
			dotCoordinateSystem_t exportNumGetObjectsTransformationSub;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportNumGetObjectsTransformationName);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportNumGetObjectsTransformationType);
				c.DeserializeAny(out exportNumGetObjectsTransformationMain);
				c.DeserializeAny(out exportNumGetObjectsTransformationSub);
				// All four arguments are passed by ref, so the implementation may change any of
				// them; each one is written back after the call.
				exportNumGetObjectsTransformationRet = ((ICDelegate)RealObject).ExportNumGetObjectsTransformation(ref exportNumGetObjectsTransformationName, ref exportNumGetObjectsTransformationType, ref exportNumGetObjectsTransformationMain, ref exportNumGetObjectsTransformationSub);
			}
			catch (Exception exportNumGetObjectsTransformationEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportNumGetObjectsTransformationEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportNumGetObjectsTransformationRet);
			// The response order is the int result, then name, type, main and sub, each behind its
			// own tag. The two dotIdentifier_t values use Generic and the two
			// dotCoordinateSystem_t values use UnmanagedStruct.
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			SimpleStructSerializer.Serialize(c, exportNumGetObjectsTransformationName);
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			SimpleStructSerializer.Serialize(c, exportNumGetObjectsTransformationType);
			format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<dotCoordinateSystem_t>(ref exportNumGetObjectsTransformationMain);
			format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<dotCoordinateSystem_t>(ref exportNumGetObjectsTransformationSub);
			c.Flush();
		}

		/// <summary>
		/// Reads a dotCreateReportFromModel_t, calls ExportCreateReport with it by ref, and returns
		/// the int result followed by the struct after the call.
		/// </summary>
		private void Invoke_0249(IRemoteConnection c, int memberToken)
		{
			int exportCreateReportRet;
			dotCreateReportFromModel_t exportCreateReportModel;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportCreateReportModel);
				exportCreateReportRet = ((ICDelegate)RealObject).ExportCreateReport(ref exportCreateReportModel);
			}
			catch (Exception exportCreateReportEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportCreateReportEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportCreateReportRet);
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			SimpleStructSerializer.Serialize(c, exportCreateReportModel);
			c.Flush();
		}

		/// <summary>
		/// A string argument is checked for a String tag and read with DeserializeString. The
		/// string is passed by value, so the reply carries only the int result and does not echo
		/// the filename.
		/// </summary>
		private void Invoke_0250(IRemoteConnection c, int memberToken)
		{
			int exportDisplayReportRet;
			string reportFilename;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out reportFilename);
				// reportFilename is passed on exactly as read; this handler does no check of its
				// own for null or empty text.
				exportDisplayReportRet = ((ICDelegate)RealObject).ExportDisplayReport(reportFilename);
			}
			catch (Exception exportDisplayReportEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportDisplayReportEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportDisplayReportRet);
			c.Flush();
		}

		/// <summary>
		/// Has the same layout as Invoke_0250: one String-tagged argument in, one
		/// UnmanagedStruct-tagged int out, here from ExportDisplayPrompt.
		/// </summary>
		private void Invoke_0251(IRemoteConnection c, int memberToken)
		{
			int exportDisplayPromptRet;
			string promptMessage;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out promptMessage);
				exportDisplayPromptRet = ((ICDelegate)RealObject).ExportDisplayPrompt(promptMessage);
			}
			catch (Exception exportDisplayPromptEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportDisplayPromptEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportDisplayPromptRet);
			c.Flush();
		}

		/// <summary>
		/// Reads a dotGetAttributeFiles_t and passes it by ref to ExportGetAttributeFiles. The
		/// reply holds the int result and then the struct as the call left it, so any field the
		/// implementation set travels back.
		/// </summary>
		private void Invoke_0252(IRemoteConnection c, int memberToken)
		{
			int exportGetAttributeFilesRet;
			dotGetAttributeFiles_t exportGetAttributeFilesCriteria;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportGetAttributeFilesCriteria);
				exportGetAttributeFilesRet = ((ICDelegate)RealObject).ExportGetAttributeFiles(ref exportGetAttributeFilesCriteria);
			}
			catch (Exception exportGetAttributeFilesEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportGetAttributeFilesEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportGetAttributeFilesRet);
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			SimpleStructSerializer.Serialize(c, exportGetAttributeFilesCriteria);
			c.Flush();
		}

		/// <summary>
		/// Has the same wire layout and struct type as Invoke_0252; only the target member,
		/// ExportGetAttributeFilesWithPrefix, differs.
		/// </summary>
		private void Invoke_0253(IRemoteConnection c, int memberToken)
		{
			int exportGetAttributeFilesWithPrefixRet;
			dotGetAttributeFiles_t exportGetAttributeFilesWithPrefixCriteria;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportGetAttributeFilesWithPrefixCriteria);
				exportGetAttributeFilesWithPrefixRet = ((ICDelegate)RealObject).ExportGetAttributeFilesWithPrefix(ref exportGetAttributeFilesWithPrefixCriteria);
			}
			catch (Exception exportGetAttributeFilesWithPrefixEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportGetAttributeFilesWithPrefixEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportGetAttributeFilesWithPrefixRet);
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			SimpleStructSerializer.Serialize(c, exportGetAttributeFilesWithPrefixCriteria);
			c.Flush();
		}

		/// <summary>
		/// Returns a bool rather than an int. It is still tagged UnmanagedStruct and written raw
		/// with SerializeUnmanaged&lt;bool&gt;, so the reader must expect a bool-sized value in
		/// this position.
		/// </summary>
		private void Invoke_0254(IRemoteConnection c, int memberToken)
		{
			bool exportTryGetSubdirectoryFromFileNameRet;
			dotTryGetSubdirectoryFromFileName_t exportTryGetSubdirectoryFromFileNameData;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportTryGetSubdirectoryFromFileNameData);
				exportTryGetSubdirectoryFromFileNameRet = ((ICDelegate)RealObject).ExportTryGetSubdirectoryFromFileName(ref exportTryGetSubdirectoryFromFileNameData);
			}
			catch (Exception exportTryGetSubdirectoryFromFileNameEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportTryGetSubdirectoryFromFileNameEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<bool>(ref exportTryGetSubdirectoryFromFileNameRet);
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			// The dotTryGetSubdirectoryFromFileName_t goes back after the bool, carrying whatever
			// ExportTryGetSubdirectoryFromFileName wrote into it.
			SimpleStructSerializer.Serialize(c, exportTryGetSubdirectoryFromFileNameData);
			c.Flush();
		}

		/// <summary>
		/// Reuses dotTryGetSubdirectoryFromFileName_t for ExportSetAttributeFileSubdirectory, with
		/// the same bool-then-struct reply as Invoke_0254.
		/// </summary>
		private void Invoke_0255(IRemoteConnection c, int memberToken)
		{
			bool exportSetAttributeFileSubdirectoryRet;
			dotTryGetSubdirectoryFromFileName_t exportSetAttributeFileSubdirectoryData;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportSetAttributeFileSubdirectoryData);
				exportSetAttributeFileSubdirectoryRet = ((ICDelegate)RealObject).ExportSetAttributeFileSubdirectory(ref exportSetAttributeFileSubdirectoryData);
			}
			catch (Exception exportSetAttributeFileSubdirectoryEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportSetAttributeFileSubdirectoryEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<bool>(ref exportSetAttributeFileSubdirectoryRet);
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			SimpleStructSerializer.Serialize(c, exportSetAttributeFileSubdirectoryData);
			c.Flush();
		}

		/// <summary>
		/// Takes no arguments and answers with just a tagged bool from
		/// ExportClearAttributeFileCache.
		/// </summary>
		private void Invoke_0256(IRemoteConnection c, int memberToken)
		{
			bool exportClearAttributeFileCacheRet;

			try
			{
				exportClearAttributeFileCacheRet = ((ICDelegate)RealObject).ExportClearAttributeFileCache();
			}
			catch (Exception exportClearAttributeFileCacheEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportClearAttributeFileCacheEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<bool>(ref exportClearAttributeFileCacheRet);
			c.Flush();
		}

		/// <summary>
		/// Takes one String-tagged message in and sends a tagged int out. Because the string is
		/// passed by value, the message is not echoed back.
		/// </summary>
		private void Invoke_0257(IRemoteConnection c, int memberToken)
		{
			int exportWriteToSessionLogRet;
			string messageWrite;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out messageWrite);
				exportWriteToSessionLogRet = ((ICDelegate)RealObject).ExportWriteToSessionLog(messageWrite);
			}
			catch (Exception exportWriteToSessionLogEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportWriteToSessionLogEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportWriteToSessionLogRet);
			c.Flush();
		}

		/// <summary>
		/// Has the same layout as Invoke_0257 but calls ExportWriteErrorToSessionLog.
		/// </summary>
		private void Invoke_0258(IRemoteConnection c, int memberToken)
		{
			int exportWriteErrorToSessionLogRet;
			string messageWrite;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out messageWrite);
				exportWriteErrorToSessionLogRet = ((ICDelegate)RealObject).ExportWriteErrorToSessionLog(messageWrite);
			}
			catch (Exception exportWriteErrorToSessionLogEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportWriteErrorToSessionLogEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportWriteErrorToSessionLogRet);
			c.Flush();
		}

		/// <summary>
		/// Reads a dotCreateNCFromModel_t, passes it by ref to ExportCreateNC, and replies with the
		/// int result followed by the struct after the call.
		/// </summary>
		private void Invoke_0259(IRemoteConnection c, int memberToken)
		{
			int exportCreateNCRet;
			dotCreateNCFromModel_t exportCreateNCModel;

			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Generic);
				SimpleStructSerializer.Deserialize(c, out exportCreateNCModel);
				exportCreateNCRet = ((ICDelegate)RealObject).ExportCreateNC(ref exportCreateNCModel);
			}
			catch (Exception exportCreateNCEx)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exportCreateNCEx);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.UnmanagedStruct;
			c.SerializeControlData<FormatSpecifier>(ref format);
			c.SerializeUnmanaged<int>(ref exportCreateNCRet);
			format = FormatSpecifier.Generic;
			c.SerializeControlData<FormatSpecifier>(ref format);
			SimpleStructSerializer.Serialize(c, exportCreateNCModel);
			c.Flush();
		}
	}
}
