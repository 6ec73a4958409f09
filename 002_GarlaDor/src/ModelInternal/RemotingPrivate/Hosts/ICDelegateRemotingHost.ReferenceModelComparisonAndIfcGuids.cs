/*
 * Serves one block of remote calls on the receiving side. Each Invoke_ method reads a call's
 * arguments from the connection, runs the matching member on the wrapped object cast to
 * ICDelegate, and writes the reply on the same connection. Every method has the same shape: the
 * arguments are read inside the try block in the order the caller wrote them, so a failed read and
 * a failed call both end in the exception branch. That branch writes only a response header that
 * carries the exception, then flushes. On success a header without an exception is written, then
 * the int result, then each ref argument, with a format tag before each value.
 */
using System;
using System.Collections.Generic;
using GarlaDor.Internal;
using GarlaDor.Model.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		/// <summary>
		/// Handles a call with no arguments, so the reply is the header, an invariant tag and the
		/// int result, in that order.
		/// </summary>
		private void Invoke_0282(IRemoteConnection c, int memberToken)
		{
			int result;
			// Only the call sits in this try block because there is nothing to read, so an
			// exception here can only come from the wrapped object.
			try
			{
				result = ((ICDelegate)base.RealObject).LaunchExternalReferenceModelComparisonSetsDialog();
			}
			catch (Exception ex)
			{
				// The exception goes into the header in place of any values, and the reply ends
				// there with no tag or result after it.
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				// Flush sends the short error reply; without it the header could stay buffered and
				// the caller would wait for it.
				c.Flush();
				return;
			}
			// A null exception marks the call as successful and tells the reader that tagged
			// values follow.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// The invariant tag goes before each fixed-size value so that the reader can check the
			// kind of the next item before it reads the raw bytes.
			FormatSpecifier value = FormatSpecifier._invariant;
			c.SerializeControlData(ref value);
			c.SerializeUnmanaged(ref result);
			c.Flush();
		}

		/// <summary>
		/// Reads one dotClientId_t in-out argument and passes it by ref. The reply carries the
		/// result and then the value as the call left it.
		/// </summary>
		private void Invoke_0283(IRemoteConnection c, int memberToken)
		{
			int result;
			dotClientId_t value;
			try
			{
				// DeserializeAny takes its type from the out variable, so the caller must have
				// written a dotClientId_t at this point.
				c.DeserializeAny(out value);
				result = ((ICDelegate)base.RealObject).GetExternalReferenceModelComparisonTolerances(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			// This point is reached only when the argument read and the call both succeeded.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref result);
			// The tag variable is reused and set again, so the second value on the wire carries
			// its own tag.
			value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			// The ref argument comes after the result. The caller reads the two in this order, so
			// swapping these blocks would corrupt the reply.
			c.SerializeUnmanaged(ref value);
			c.Flush();
		}

		/// <summary>
		/// Uses the same wire layout as Invoke_0283: one ref dotClientId_t goes in, and the result
		/// and the updated value come out.
		/// </summary>
		private void Invoke_0284(IRemoteConnection c, int memberToken)
		{
			int result;
			dotClientId_t value;
			try
			{
				c.DeserializeAny(out value);
				result = ((ICDelegate)base.RealObject).GetExternalReferenceModelComparisonSets(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref result);
			value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref value);
			c.Flush();
		}

		/// <summary>
		/// Takes no arguments and replies with the header, a tag and the int result only, as
		/// Invoke_0282 does.
		/// </summary>
		private void Invoke_0285(IRemoteConnection c, int memberToken)
		{
			int result;
			try
			{
				result = ((ICDelegate)base.RealObject).ChangeDetectionInitInProgress();
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value = FormatSpecifier._invariant;
			c.SerializeControlData(ref value);
			c.SerializeUnmanaged(ref result);
			c.Flush();
		}

		/// <summary>
		/// Takes no arguments and replies with the result only, the same layout as Invoke_0285.
		/// </summary>
		private void Invoke_0286(IRemoteConnection c, int memberToken)
		{
			int result;
			try
			{
				result = ((ICDelegate)base.RealObject).CancelChangeDetectionInit();
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value = FormatSpecifier._invariant;
			c.SerializeControlData(ref value);
			c.SerializeUnmanaged(ref result);
			c.Flush();
		}

		/// <summary>
		/// Reads a string and a dotClientId_t. The string is input only, so only the ref value is
		/// sent back after the result.
		/// </summary>
		private void Invoke_0287(IRemoteConnection c, int memberToken)
		{
			int result;
			string comparisonType;
			dotClientId_t value;
			try
			{
				// Each string on the wire has a tag in front of it, and that tag is read and
				// checked before the string itself.
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out comparisonType);
				c.DeserializeAny(out value);
				result = ((ICDelegate)base.RealObject).GetExternalReferenceModelPath(comparisonType, ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref result);
			value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref value);
			c.Flush();
		}

		/// <summary>
		/// Uses the Invoke_0283 layout: one ref dotClientId_t in, then the result and the updated
		/// value out.
		/// </summary>
		private void Invoke_0288(IRemoteConnection c, int memberToken)
		{
			int result;
			dotClientId_t value;
			try
			{
				c.DeserializeAny(out value);
				result = ((ICDelegate)base.RealObject).GetHiddenExternalObjects(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref result);
			value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref value);
			c.Flush();
		}

		/// <summary>
		/// Reads a string and a list of strings. The list is passed by ref and goes back as an
		/// object under the special-expected tag, not as raw bytes.
		/// </summary>
		private void Invoke_0289(IRemoteConnection c, int memberToken)
		{
			int result;
			string comparisonType;
			List<string> value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out comparisonType);
				// The null second argument is passed on to DeserializeAny. The same variable then
				// holds whatever list the call assigns through ref.
				c.DeserializeAny(out value, null);
				result = ((ICDelegate)base.RealObject).GetOverlayModelHiddenEntityGuids(comparisonType, ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref result);
			// Reference-typed outputs switch to the special-expected tag and SerializeObject,
			// while the int result above keeps the invariant tag.
			value2 = FormatSpecifier._specialExpected;
			c.SerializeControlData(ref value2);
			c.SerializeObject(ref value);
			c.Flush();
		}

		/// <summary>
		/// A string goes in and an int comes out. No value is echoed because no argument is passed
		/// by ref.
		/// </summary>
		private void Invoke_0290(IRemoteConnection c, int memberToken)
		{
			int result;
			string comparisonType;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out comparisonType);
				result = ((ICDelegate)base.RealObject).GetExternalReferenceModelEntitiesCount(comparisonType);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value = FormatSpecifier._invariant;
			c.SerializeControlData(ref value);
			c.SerializeUnmanaged(ref result);
			c.Flush();
		}

		/// <summary>
		/// Reads a string and a dotClientId_t. The string goes in by value, and only the ref value
		/// comes back after the result.
		/// </summary>
		private void Invoke_0291(IRemoteConnection c, int memberToken)
		{
			int result;
			string tsGuid;
			dotClientId_t value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out tsGuid);
				c.DeserializeAny(out value);
				result = ((ICDelegate)base.RealObject).ConvertTsGuidToIfcGuid(tsGuid, ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref result);
			value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref value);
			c.Flush();
		}

		/// <summary>
		/// Does the reverse conversion of Invoke_0291 and keeps exactly its wire layout.
		/// </summary>
		private void Invoke_0292(IRemoteConnection c, int memberToken)
		{
			int result;
			string ifcGuid;
			dotClientId_t value;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out ifcGuid);
				c.DeserializeAny(out value);
				result = ((ICDelegate)base.RealObject).ConvertIfcGuidToTsGuid(ifcGuid, ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref result);
			value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref value);
			c.Flush();
		}

		/// <summary>
		/// Reads a string and two lists. The first list is passed by value and not returned; only
		/// the second, passed by ref, is written back after the result.
		/// </summary>
		private void Invoke_0293(IRemoteConnection c, int memberToken)
		{
			int result;
			string comparisonType;
			List<string> value;
			List<int> value2;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out comparisonType);
				// The reads must stay in this order (string, input list, output list) to match
				// both the caller's writes and the parameter order of the call.
				c.DeserializeAny(out value, null);
				c.DeserializeAny(out value2, null);
				result = ((ICDelegate)base.RealObject).GetOverlayModelEntityIdsFromIfcGuids(comparisonType, value, ref value2);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value3 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value3);
			c.SerializeUnmanaged(ref result);
			value3 = FormatSpecifier._specialExpected;
			c.SerializeControlData(ref value3);
			// Only value2 is written here, so any changes the call makes to value do not reach the
			// caller.
			c.SerializeObject(ref value2);
			c.Flush();
		}

		/// <summary>
		/// Same layout as Invoke_0293 with the element types swapped: a list of ints goes in by
		/// value and a list of strings comes back by ref.
		/// </summary>
		private void Invoke_0294(IRemoteConnection c, int memberToken)
		{
			int result;
			string comparisonType;
			List<int> value;
			List<string> value2;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out comparisonType);
				c.DeserializeAny(out value, null);
				c.DeserializeAny(out value2, null);
				result = ((ICDelegate)base.RealObject).GetOverlayModelEntitiesIfcGuidsFromIds(comparisonType, value, ref value2);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value3 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value3);
			c.SerializeUnmanaged(ref result);
			value3 = FormatSpecifier._specialExpected;
			c.SerializeControlData(ref value3);
			c.SerializeObject(ref value2);
			c.Flush();
		}

		/// <summary>
		/// Reads an int and a dotClientId_t. The int is input only, and the ref value comes back
		/// after the result.
		/// </summary>
		private void Invoke_0295(IRemoteConnection c, int memberToken)
		{
			int result;
			int objectId;
			dotClientId_t value;
			try
			{
				c.DeserializeAny(out objectId);
				c.DeserializeAny(out value);
				result = ((ICDelegate)base.RealObject).GetReferenceModelObjectAttributes(objectId, ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref result);
			value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref value);
			c.Flush();
		}

		/// <summary>
		/// Reads three strings. The first is input only. The other two go in by ref and come back
		/// after the result, each under the boxed-or-null string tag.
		/// </summary>
		private void Invoke_0296(IRemoteConnection c, int memberToken)
		{
			int result;
			string comparisonType;
			string tcId;
			string versionId;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out comparisonType);
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out tcId);
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out versionId);
				result = ((ICDelegate)base.RealObject).GetOverlayModelTCIdAndVersionId(comparisonType, ref tcId, ref versionId);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value = FormatSpecifier._invariant;
			c.SerializeControlData(ref value);
			c.SerializeUnmanaged(ref result);
			// String outputs use the same tag on the way out as on the way in, followed by
			// SerializeString rather than SerializeObject.
			value = FormatSpecifier._boxedOrNullString;
			c.SerializeControlData(ref value);
			c.SerializeString(tcId);
			value = FormatSpecifier._boxedOrNullString;
			c.SerializeControlData(ref value);
			c.SerializeString(versionId);
			c.Flush();
		}

		/// <summary>
		/// Uses the Invoke_0283 layout: one ref dotClientId_t goes in, and the result and the
		/// updated value come out.
		/// </summary>
		private void Invoke_0297(IRemoteConnection c, int memberToken)
		{
			int result;
			dotClientId_t value;
			try
			{
				c.DeserializeAny(out value);
				result = ((ICDelegate)base.RealObject).GetAllowedReferenceModelFileExtensions(ref value);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref result);
			value2 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value2);
			c.SerializeUnmanaged(ref value);
			c.Flush();
		}

		/// <summary>
		/// Reads an int, a dotIdentifier_t and a dotClientId_t. Both structs are passed by ref and
		/// both come back after the result, in parameter order.
		/// </summary>
		private void Invoke_0298(IRemoteConnection c, int memberToken)
		{
			int result;
			int objectId;
			dotIdentifier_t value;
			dotClientId_t value2;
			try
			{
				c.DeserializeAny(out objectId);
				// The dotIdentifier_t travels with the simple-struct tag and its own serializer,
				// while dotClientId_t uses the invariant tag and raw bytes. The reply below keeps
				// the same pairing for each type.
				c.DeserializeSpecialExpected(FormatSpecifier._simpleStruct);
				SimpleStructSerializer.Deserialize(c, out value);
				c.DeserializeAny(out value2);
				result = ((ICDelegate)base.RealObject).GetReferenceModelObjectFaces(objectId, ref value, ref value2);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value3 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value3);
			c.SerializeUnmanaged(ref result);
			value3 = FormatSpecifier._simpleStruct;
			c.SerializeControlData(ref value3);
			SimpleStructSerializer.Serialize(c, in value);
			value3 = FormatSpecifier._invariant;
			c.SerializeControlData(ref value3);
			c.SerializeUnmanaged(ref value2);
			c.Flush();
		}

		/// <summary>
		/// A single string goes in by value and only the int result comes back.
		/// </summary>
		private void Invoke_0299(IRemoteConnection c, int memberToken)
		{
			int result;
			string profileString;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out profileString);
				result = ((ICDelegate)base.RealObject).IsValidProfile(profileString);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value = FormatSpecifier._invariant;
			c.SerializeControlData(ref value);
			c.SerializeUnmanaged(ref result);
			c.Flush();
		}

		/// <summary>
		/// Reads a string, an int and a bool, all by value, in that order. The reply carries only
		/// the result.
		/// </summary>
		private void Invoke_0300(IRemoteConnection c, int memberToken)
		{
			int result;
			string filename;
			int dotSettings_LoggingLevel;
			bool removePreveousHierarchy;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out filename);
				c.DeserializeAny(out dotSettings_LoggingLevel);
				c.DeserializeAny(out removePreveousHierarchy);
				result = ((ICDelegate)base.RealObject).ImportBuildingHierarchyDataFromReferenceModel(filename, dotSettings_LoggingLevel, removePreveousHierarchy);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value = FormatSpecifier._invariant;
			c.SerializeControlData(ref value);
			c.SerializeUnmanaged(ref result);
			c.Flush();
		}

		/// <summary>
		/// Reads two strings, two structs and three doubles. Only the two structs are passed by
		/// ref, so the reply has the result followed by them; the strings and offsets are input
		/// only.
		/// </summary>
		private void Invoke_0301(IRemoteConnection c, int memberToken)
		{
			int result;
			string modelID;
			string trimbleConnectProjectName;
			dotClientId_t oErrorCallback;
			dotSemanticConversionSettings_t tSemanticSettings;
			double xGlobalOffset;
			double yGlobalOffset;
			double zGlobalOffset;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out modelID);
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out trimbleConnectProjectName);
				c.DeserializeAny(out oErrorCallback);
				c.DeserializeAny(out tSemanticSettings);
				// The three offsets are read as separate doubles in x, y, z order and passed to
				// the call in that same order.
				c.DeserializeAny(out xGlobalOffset);
				c.DeserializeAny(out yGlobalOffset);
				c.DeserializeAny(out zGlobalOffset);
				result = ((ICDelegate)base.RealObject).ImportSemantic(modelID, trimbleConnectProjectName, ref oErrorCallback, ref tSemanticSettings, xGlobalOffset, yGlobalOffset, zGlobalOffset);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value = FormatSpecifier._invariant;
			c.SerializeControlData(ref value);
			c.SerializeUnmanaged(ref result);
			value = FormatSpecifier._invariant;
			c.SerializeControlData(ref value);
			c.SerializeUnmanaged(ref oErrorCallback);
			value = FormatSpecifier._invariant;
			c.SerializeControlData(ref value);
			c.SerializeUnmanaged(ref tSemanticSettings);
			c.Flush();
		}

		/// <summary>
		/// Reads five strings, an int, a struct and a callback. Only the struct is passed by ref,
		/// so it alone follows the result in the reply.
		/// </summary>
		private void Invoke_0302(IRemoteConnection c, int memberToken)
		{
			int result;
			string filename;
			string calcReportXml;
			string filterStr;
			string trimBimInfoXml;
			string uniqueId;
			int dotSettings_LoggingLevel;
			dotCreateTrimBimFromModel_t dotCreateTrimBimFromModel_t;
			IProgressReportCallback progressCallback;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out filename);
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out calcReportXml);
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out filterStr);
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out trimBimInfoXml);
				c.DeserializeSpecialExpected(FormatSpecifier._boxedOrNullString);
				c.DeserializeString(out uniqueId);
				c.DeserializeAny(out dotSettings_LoggingLevel);
				// This struct uses the simple-struct tag and serializer both when read and when
				// written back below.
				c.DeserializeSpecialExpected(FormatSpecifier._simpleStruct);
				SimpleStructSerializer.Deserialize(c, out dotCreateTrimBimFromModel_t);
				// The callback is read with a null second argument, like the lists above. It is
				// passed to the call unchanged and is not part of the reply.
				c.DeserializeAny(out progressCallback, null);
				result = ((ICDelegate)base.RealObject).ExportModel(filename, calcReportXml, filterStr, trimBimInfoXml, uniqueId, dotSettings_LoggingLevel, ref dotCreateTrimBimFromModel_t, progressCallback);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value = FormatSpecifier._invariant;
			c.SerializeControlData(ref value);
			c.SerializeUnmanaged(ref result);
			value = FormatSpecifier._simpleStruct;
			c.SerializeControlData(ref value);
			SimpleStructSerializer.Serialize(c, in dotCreateTrimBimFromModel_t);
			c.Flush();
		}

		/// <summary>
		/// Takes no arguments, so the reply is the header, a tag and the int result.
		/// </summary>
		private void Invoke_0303(IRemoteConnection c, int memberToken)
		{
			int result;
			try
			{
				result = ((ICDelegate)base.RealObject).ConvertReferenceModels();
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier value = FormatSpecifier._invariant;
			c.SerializeControlData(ref value);
			c.SerializeUnmanaged(ref result);
			c.Flush();
		}
	}
}
