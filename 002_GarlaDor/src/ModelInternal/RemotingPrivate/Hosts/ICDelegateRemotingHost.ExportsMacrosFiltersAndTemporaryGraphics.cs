/*
 * Server-side handlers that turn incoming remote calls into calls on the wrapped ICDelegate
 * object. They cover export actions, macros, filters, progress bars and temporary drawing. Each
 * Invoke_NNNN reads its arguments from the connection in a fixed order, checking a format tag
 * before each string and each struct that goes through SimpleStructSerializer. It then casts
 * RealObject to ICDelegate, calls one method and writes a response header carrying memberToken. On
 * success the header is followed by the int return code and then every argument the method takes
 * by ref, in parameter order; on any exception only the header with that exception is written.
 * Values are read and written by position alone, so both sides of the wire must use exactly the
 * same order.
 */
using System;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		/// <summary>
		/// Reads a model file name, a load flag and a selection-info struct, then calls
		/// CreateExportObjectList. The reply is rc followed by selInfo as the callee left it;
		/// aModelFile and doLoadModel are plain inputs and are not sent back.
		/// </summary>
		private void Invoke_0304(IRemoteConnection c, int memberToken)
		{
			// The locals are declared outside the try so the reply code below can use them;
			// because the catch always returns, the compiler treats rc and selInfo as assigned
			// after the try.
			int rc;
			string aModelFile;
			bool doLoadModel;
			dotExportSelectionInfo_t selInfo;
			// Reading, the cast of RealObject and the call all sit inside this try, so a malformed
			// argument stream or a RealObject of another type becomes an error response instead of
			// escaping this handler.
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
				((IRemoteConnection)c).DeserializeString(out aModelFile);
				((IRemoteConnection)c).DeserializeAny<bool>(out doLoadModel);
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				// Struct arguments are read through SimpleStructSerializer after the tag 6 check,
				// whereas the bool above is read with DeserializeAny and no tag check before it.
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out selInfo);
				// selInfo goes by ref, so whatever the callee writes into it is what the client
				// receives after rc.
				rc = ((ICDelegate)this.RealObject).CreateExportObjectList(aModelFile, doLoadModel, ref selInfo);
			}
			catch (Exception ex)
			{
				// On failure the header carries the exception and nothing else follows, so no
				// return code or ref values are on the wire for this call.
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				// Returning here skips the success header, so each call writes exactly one header.
				return;
			}
			// A null exception marks success; the payload then follows in the fixed order rc,
			// selInfo.
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			// In this file tag 2 precedes every value written with SerializeUnmanaged, here the
			// int return code.
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			// The same format variable is reused and set to 6 before the struct, matching the tag
			// checked when the struct was read.
			format = (FormatSpecifier)6;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			// This writes the struct after the call, so changes made by the callee through the ref
			// parameter reach the client.
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, selInfo);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// Sends one settings struct in and back out: ExportCreateIFC receives it by ref, and the
		/// struct as it stands after the call follows rc in the reply.
		/// </summary>
		private void Invoke_0305(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotCreateIFCFromModel_t settings;
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out settings);
				// If ExportCreateIFC throws, settings is not sent back even if the callee changed
				// it before throwing.
				rc = ((ICDelegate)this.RealObject).ExportCreateIFC(ref settings);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)6;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, settings);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// Takes two strings, each checked against tag 4 before it is read, and returns only rc
		/// because ConvertIFC4toSemantic takes neither by ref.
		/// </summary>
		private void Invoke_0306(IRemoteConnection c, int memberToken)
		{
			int rc;
			string aIfc4InputFile;
			string aSemanticOutputFile;
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
				((IRemoteConnection)c).DeserializeString(out aIfc4InputFile);
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
				((IRemoteConnection)c).DeserializeString(out aSemanticOutputFile);
				// The input and output names are passed in the order they were read; swapping the
				// two reads would silently swap the files.
				rc = ((ICDelegate)this.RealObject).ConvertIFC4toSemantic(aIfc4InputFile, aSemanticOutputFile);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			// With no ref arguments the reply ends after rc.
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// Same struct round trip as Invoke_0305 with dotCreateRevitFromModel_t; this handler,
		/// Invoke_0308 and Invoke_0309 differ only in struct type and target method, so a change to
		/// the reply layout has to be made in each one.
		/// </summary>
		private void Invoke_0307(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotCreateRevitFromModel_t settings;
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				// The tag 6 check above must pass before this read, or the call never happens and
				// an error header is returned.
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out settings);
				rc = ((ICDelegate)this.RealObject).ExportCreateRevit(ref settings);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)6;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, settings);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// DGN export follows the same settings-in, rc-and-settings-out layout as the two handlers
		/// around it.
		/// </summary>
		private void Invoke_0308(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotCreateDgnFromModel_t settings;
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out settings);
				rc = ((ICDelegate)this.RealObject).ExportCreateDgn(ref settings);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)6;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, settings);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// DWG export, again with the settings struct echoed after rc.
		/// </summary>
		private void Invoke_0309(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotCreateDwgFromModel_t settings;
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out settings);
				rc = ((ICDelegate)this.RealObject).ExportCreateDwg(ref settings);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)6;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, settings);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// Reads an identifier struct and a coordinate-system value and sends back only the
		/// coordinate system, because anIdentifier is passed to GetDSTVCoordinateSystem by value.
		/// </summary>
		private void Invoke_0310(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotIdentifier_t anIdentifier;
			dotCoordinateSystem_t aCoordinateSystem;
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out anIdentifier);
				((IRemoteConnection)c).DeserializeAny<dotCoordinateSystem_t>(out aCoordinateSystem);
				rc = ((ICDelegate)this.RealObject).GetDSTVCoordinateSystem(anIdentifier, ref aCoordinateSystem);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			// Second tag 2 in the reply, this time for the coordinate system that follows rc.
			format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<dotCoordinateSystem_t>(ref aCoordinateSystem);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// Runs a named macro; the name is checked against tag 4 like every string here, and only
		/// rc comes back.
		/// </summary>
		private void Invoke_0311(IRemoteConnection c, int memberToken)
		{
			int rc;
			string aMacroName;
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
				((IRemoteConnection)c).DeserializeString(out aMacroName);
				rc = ((ICDelegate)this.RealObject).ExportRunMacro(aMacroName);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// IsMacroRunning takes no arguments, so nothing is read and the try guards only the cast
		/// and the call; rc is the whole reply.
		/// </summary>
		private void Invoke_0312(IRemoteConnection c, int memberToken)
		{
			int rc;
			try
			{
				rc = ((ICDelegate)this.RealObject).IsMacroRunning();
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// Web-model settings make the usual struct round trip: tag 6 and the struct in, then rc,
		/// tag 6 and the updated struct out.
		/// </summary>
		private void Invoke_0313(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotSaveAsWebModel_t settings;
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out settings);
				rc = ((ICDelegate)this.RealObject).ExportSaveAsWebModel(ref settings);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)6;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, settings);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// Both ints are read with DeserializeAny and no tag check. Only aModelObjectId is passed
		/// by ref, so only it follows rc. For example, if the client sends 17 and 0 and the callee
		/// sets aModelObjectId to 42, the reply holds rc and then 42.
		/// </summary>
		private void Invoke_0314(IRemoteConnection c, int memberToken)
		{
			int rc;
			int anInputObjectId;
			int aModelObjectId;
			try
			{
				((IRemoteConnection)c).DeserializeAny<int>(out anInputObjectId);
				((IRemoteConnection)c).DeserializeAny<int>(out aModelObjectId);
				// anInputObjectId goes by value, so any value the callee computes from it reaches
				// the client only through aModelObjectId or rc.
				rc = ((ICDelegate)this.RealObject).ExportConvertPartToItem(anInputObjectId, ref aModelObjectId);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref aModelObjectId);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// The shape string is both input and output. It is read after tag 4, passed by ref, and
		/// written back after tag 4 with SerializeString, so a callee that replaces it returns the
		/// new text.
		/// </summary>
		private void Invoke_0315(IRemoteConnection c, int memberToken)
		{
			int rc;
			int inputObject;
			string aSerializedShape;
			try
			{
				((IRemoteConnection)c).DeserializeAny<int>(out inputObject);
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
				((IRemoteConnection)c).DeserializeString(out aSerializedShape);
				rc = ((ICDelegate)this.RealObject).ExportCreateShapeFromGeometry(inputObject, ref aSerializedShape);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)4;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeString(aSerializedShape);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// The manipulation struct goes to ExportManipulateObject by ref and is echoed after rc, so
		/// the client sees any fields the callee filled in.
		/// </summary>
		private void Invoke_0316(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotManipulateObject_t manipulateObj;
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out manipulateObj);
				rc = ((ICDelegate)this.RealObject).ExportManipulateObject(ref manipulateObj);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)6;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, manipulateObj);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// The client id is read with no tag check and echoed after tag 2 because it is passed by
		/// ref; the filter name is passed by value and is not returned.
		/// </summary>
		private void Invoke_0317(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotClientId_t aClientId;
			string aFilterName;
			try
			{
				((IRemoteConnection)c).DeserializeAny<dotClientId_t>(out aClientId);
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
				((IRemoteConnection)c).DeserializeString(out aFilterName);
				// The argument order here is client id then filter name, and it must match the
				// order in which the client proxy wrote them.
				rc = ((ICDelegate)this.RealObject).ExportObjectsMatchToFilter(ref aClientId, aFilterName);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<dotClientId_t>(ref aClientId);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// Differs from Invoke_0317 in that the first argument is an identifier struct. It is read
		/// and written through SimpleStructSerializer with tag 6 rather than as an unmanaged value
		/// with tag 2.
		/// </summary>
		private void Invoke_0318(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotIdentifier_t anIdentifier;
			string aFilterName;
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out anIdentifier);
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
				((IRemoteConnection)c).DeserializeString(out aFilterName);
				// Because anIdentifier goes by ref, the reply carries the struct as left by
				// ExportObjectMatchesToFilter, not the copy received.
				rc = ((ICDelegate)this.RealObject).ExportObjectMatchesToFilter(ref anIdentifier, aFilterName);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)6;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, anIdentifier);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// This handler and Invoke_0320 take no arguments and return only rc, one for
		/// ExportInitFilterCache and one for ExportClearFilterCache.
		/// </summary>
		private void Invoke_0319(IRemoteConnection c, int memberToken)
		{
			int rc;
			try
			{
				rc = ((ICDelegate)this.RealObject).ExportInitFilterCache();
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// Only the method differs from Invoke_0319; the empty request and rc-only reply are the
		/// same.
		/// </summary>
		private void Invoke_0320(IRemoteConnection c, int memberToken)
		{
			int rc;
			try
			{
				rc = ((ICDelegate)this.RealObject).ExportClearFilterCache();
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// The progress-bar struct is passed by ref to ExportProgressBarOperation and written back
		/// after rc, so values the callee sets in it reach the client.
		/// </summary>
		private void Invoke_0321(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotProgressBar_t progressBar;
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out progressBar);
				rc = ((ICDelegate)this.RealObject).ExportProgressBarOperation(ref progressBar);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)6;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, progressBar);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// Temporary text struct in, rc and the struct as it stands after the call out; the layout
		/// matches the other tag 6 struct handlers.
		/// </summary>
		private void Invoke_0322(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotDrawText_t aText;
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out aText);
				rc = ((ICDelegate)this.RealObject).ExportDrawTemporaryText(ref aText);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)6;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, aText);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// Like Invoke_0322, plus a view id read after the text struct. The id goes by value, so
		/// only the text struct follows rc in the reply.
		/// </summary>
		private void Invoke_0323(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotDrawText_t aText;
			int currentViewId;
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out aText);
				((IRemoteConnection)c).DeserializeAny<int>(out currentViewId);
				rc = ((ICDelegate)this.RealObject).ExportDrawTemporaryTextToView(ref aText, currentViewId);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)6;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, aText);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// Temporary polyline struct, read and written through SimpleStructSerializer with tag 6
		/// around it.
		/// </summary>
		private void Invoke_0324(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotDrawPolyLine_t data;
			try
			{
				((IRemoteConnection)c).DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out data);
				rc = ((ICDelegate)this.RealObject).ExportDrawTemporaryPolyLine(ref data);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)6;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, data);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// Unlike Invoke_0324, this polyline struct is read with DeserializeAny and no tag check,
		/// and returned as an unmanaged value after tag 2, so its encoding differs from the struct
		/// handlers that use SimpleStructSerializer.
		/// </summary>
		private void Invoke_0325(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotGraphicPolyLine_t data;
			try
			{
				((IRemoteConnection)c).DeserializeAny<dotGraphicPolyLine_t>(out data);
				// The struct goes by ref, so whatever ExportDrawTemporaryPolyLineWithId writes
				// into it is what follows rc in the reply.
				rc = ((ICDelegate)this.RealObject).ExportDrawTemporaryPolyLineWithId(ref data);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<dotGraphicPolyLine_t>(ref data);
			((IRemoteConnection)c).Flush();
		}

		/// <summary>
		/// Removes temporary graphics for a client id. The id is read with no tag check, passed by
		/// ref, and echoed after rc with tag 2, the same encoding Invoke_0317 uses for this type.
		/// </summary>
		private void Invoke_0326(IRemoteConnection c, int memberToken)
		{
			int rc;
			dotClientId_t aClientId;
			try
			{
				((IRemoteConnection)c).DeserializeAny<dotClientId_t>(out aClientId);
				rc = ((ICDelegate)this.RealObject).ExportRemoveTemporaryGraphicsObjects(ref aClientId);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				((IRemoteConnection)c).Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, (Exception)null);
			FormatSpecifier format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<int>(ref rc);
			format = (FormatSpecifier)2;
			((IRemoteConnection)c).SerializeControlData<FormatSpecifier>(ref format);
			((IRemoteConnection)c).SerializeUnmanaged<dotClientId_t>(ref aClientId);
			((IRemoteConnection)c).Flush();
		}
	}
}
