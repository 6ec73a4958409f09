/*
 * Server-side handlers for remote calls. Each Invoke_ method reads one call's arguments from the
 * connection in a fixed order, passes them to the ICDelegate held in RealObject, and writes a
 * reply. A reply starts with a header carrying the member token. On success, the integer return
 * value follows, then every by-ref argument as it stands after the call, in parameter order, each
 * preceded by a format tag. If reading or the call throws, the header carries the exception and
 * nothing else follows. Both paths end with Flush.
 */
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using System;
using GarlaDor.Geometry3d;
using GarlaDor.Model.RemotingPrivate;
using GarlaDor.Internal;
using GarlaDor;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
  internal partial class ICDelegateRemotingHost: RemotingHost
  {
    #region Member methods


    /// <summary>
    /// Reads one struct, passes it by ref to ExportDrawTemporaryPolygonSurface, and returns both
    /// the result code and the struct as the delegate left it, so changes made during the call
    /// reach the caller.
    /// </summary>
    private void Invoke_0327(IRemoteConnection c, int memberToken)
    {
			// Declared outside the try so the success path after the catch can still write them;
			// the compiler allows this only because the catch returns.
			int aRetVal;
			dotDrawPolygonSurface_t aSurface;
			try
			{
				// Checks that the next control marker is StructRestore before the struct payload
				// is read. A mismatch throws and is reported through the catch below, so the read
				// order here must match the order in which the caller writes the arguments.
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aSurface);
				// The cast sits inside the try, so an InvalidCastException from RealObject, like
				// any exception thrown by the delegate, becomes an error reply instead of escaping
				// the handler.
				aRetVal = ((ICDelegate)this.RealObject).ExportDrawTemporaryPolygonSurface(ref aSurface);
			}
			catch (Exception tE_EXc)
			{
				// On failure only the exception header is sent; the return value and struct are
				// not written, since they may never have been assigned.
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			// Success header, then each value in the order the caller reads it back: result code
			// first, then the by-ref arguments.
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			// One format local is reused as the tag for every item that follows: Integer before a
			// value written raw with SerializeUnmanaged, StructSave before a struct written by
			// SimpleStructSerializer.
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			// Echoes the struct after the call so any fields the delegate changed go back to the
			// caller.
			SimpleStructSerializer.Serialize(c, aSurface);
			c.Flush();
		}

		/// <summary>
		/// Same shape as the handler above: a phase struct is read behind a StructRestore check,
		/// passed by ref to ExportSetObjectPhase, and echoed back after the result code.
		/// </summary>
		private void Invoke_0328(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotPhase_t aPhase;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aPhase);
				aRetVal = ((ICDelegate)this.RealObject).ExportSetObjectPhase(ref aPhase);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aPhase);
			c.Flush();
		}

		/// <summary>
		/// Reads a property struct, passes it by ref to ExportSetGetPhaseProperty, and sends it
		/// back after the call. The caller therefore sees whatever the delegate wrote into it.
		/// </summary>
		private void Invoke_0329(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotSetGetProperty_t aProperty;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aProperty);
				aRetVal = ((ICDelegate)this.RealObject).ExportSetGetPhaseProperty(ref aProperty);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aProperty);
			c.Flush();
		}

		/// <summary>
		/// The incoming phase struct is both the input to ExportGetObjectPhase and the carrier of
		/// its output; the reply returns it after the result code.
		/// </summary>
		private void Invoke_0330(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotPhase_t aPhase;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aPhase);
				aRetVal = ((ICDelegate)this.RealObject).ExportGetObjectPhase(ref aPhase);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aPhase);
			c.Flush();
		}

		/// <summary>
		/// Takes three by-ref arguments: an identifier struct, a timestamp int and a modified flag.
		/// The reply echoes all three after the result code, in the same order they were read.
		/// </summary>
		private void Invoke_0331(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotIdentifier_t aIdentifier;
			int aTimeStamp;
			bool aModified;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aIdentifier);
				// Plain values are read with DeserializeAny and have no expected-marker check in
				// front of them; only struct payloads get the StructRestore check.
				c.DeserializeAny(out aTimeStamp);
				c.DeserializeAny(out aModified);
				aRetVal = ((ICDelegate)this.RealObject).ExportGetObjectLastModified(ref aIdentifier, ref aTimeStamp, ref aModified);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aIdentifier);
			// Each raw value gets its own Integer tag, even when the same tag was just written.
			format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aTimeStamp);
			// The bool is tagged Integer like the int before it and written raw with
			// SerializeUnmanaged.
			format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aModified);
			c.Flush();
		}

		/// <summary>
		/// Reads an identifier struct and a bool flag, calls ExportGetObjectNumberedStatus with
		/// both by ref, and returns the result code, the struct and the flag in that order.
		/// </summary>
		private void Invoke_0332(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotIdentifier_t aIdentifier;
			bool aIsNumbered;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aIdentifier);
				c.DeserializeAny(out aIsNumbered);
				aRetVal = ((ICDelegate)this.RealObject).ExportGetObjectNumberedStatus(ref aIdentifier, ref aIsNumbered);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aIdentifier);
			format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aIsNumbered);
			c.Flush();
		}

		/// <summary>
		/// Reads a phase-numbers struct behind a StructRestore check, passes it by ref to
		/// ExportGetPhaseNumbers, and returns it after the result code.
		/// </summary>
		private void Invoke_0333(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotPhaseNumbers_t aPhaseNumbers;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aPhaseNumbers);
				aRetVal = ((ICDelegate)this.RealObject).ExportGetPhaseNumbers(ref aPhaseNumbers);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aPhaseNumbers);
			c.Flush();
		}

		/// <summary>
		/// The modification stamp takes no StructRestore check on input. On output it is written
		/// raw under an Integer tag with SerializeUnmanaged, not through SimpleStructSerializer, so
		/// both sides handle it as an unmanaged value.
		/// </summary>
		private void Invoke_0334(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotModificationStamp_t aStamp;
			try
			{
				c.DeserializeAny(out aStamp);
				aRetVal = ((ICDelegate)this.RealObject).ExportGetModificationStamp(ref aStamp);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aStamp);
			c.Flush();
		}

		/// <summary>
		/// Two ints are read before the view struct and passed by value. Only the view is echoed in
		/// the reply, because the ints are not by-ref.
		/// </summary>
		private void Invoke_0335(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			int aInsertionViewNumber;
			int aInsertionViewType;
			dotView_t aView;
			try
			{
				// These two reads must come before the StructRestore check, because the arguments
				// arrive in parameter order.
				c.DeserializeAny(out aInsertionViewNumber);
				c.DeserializeAny(out aInsertionViewType);
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aView);
				aRetVal = ((ICDelegate)this.RealObject).ExportInsertView(aInsertionViewNumber, aInsertionViewType, ref aView);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aView);
			c.Flush();
		}

		/// <summary>
		/// A template file name is read after an EnsureString marker check, then a view struct is
		/// read. The string is passed by value and is not echoed; only the view comes back.
		/// </summary>
		private void Invoke_0336(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			string aTemplateFile;
			dotView_t aView;
			try
			{
				// EnsureString plays the same role for the string that StructRestore plays for
				// structs: it checks the marker before DeserializeString reads the payload.
				c.DeserializeSpecialExpected(FormatSpecifier.EnsureString);
				c.DeserializeString(out aTemplateFile);
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aView);
				aRetVal = ((ICDelegate)this.RealObject).ExportInsertViewByStandardFile(aTemplateFile, ref aView);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aView);
			c.Flush();
		}

		/// <summary>
		/// Reads a view struct, passes it by ref to ExportModifyView, and returns it after the
		/// result code.
		/// </summary>
		private void Invoke_0337(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotView_t aView;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aView);
				aRetVal = ((ICDelegate)this.RealObject).ExportModifyView(ref aView);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aView);
			c.Flush();
		}

		/// <summary>
		/// Reads a view struct, passes it by ref to ExportSelectView, and echoes it back so the
		/// caller gets any fields the delegate filled in.
		/// </summary>
		private void Invoke_0338(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotView_t aView;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aView);
				aRetVal = ((ICDelegate)this.RealObject).ExportSelectView(ref aView);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aView);
			c.Flush();
		}

		/// <summary>
		/// The view selector is read with DeserializeAny and no marker check. It comes back raw
		/// under an Integer tag, as the stamp does in Invoke_0334.
		/// </summary>
		private void Invoke_0339(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotViewSelector_t aViewSelector;
			try
			{
				c.DeserializeAny(out aViewSelector);
				aRetVal = ((ICDelegate)this.RealObject).ExportGetViews(ref aViewSelector);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aViewSelector);
			c.Flush();
		}

		/// <summary>
		/// Reads a view struct, passes it by ref to ExportGetCurrentView, and returns it after the
		/// result code.
		/// </summary>
		private void Invoke_0340(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotView_t aView;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aView);
				aRetVal = ((ICDelegate)this.RealObject).ExportGetCurrentView(ref aView);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aView);
			c.Flush();
		}

		/// <summary>
		/// Same exchange as the handler above, but the call goes to ExportGetActiveView.
		/// </summary>
		private void Invoke_0341(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotView_t aView;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aView);
				aRetVal = ((ICDelegate)this.RealObject).ExportGetActiveView(ref aView);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aView);
			c.Flush();
		}

		/// <summary>
		/// The coordinates value is read raw, passed by ref to ExportGetViewPointFromCurrentView,
		/// and sent back raw under an Integer tag after the result code.
		/// </summary>
		private void Invoke_0342(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			GarlaDor.Internal.dotPoint_t aCoordinates;
			try
			{
				c.DeserializeAny(out aCoordinates);
				aRetVal = ((ICDelegate)this.RealObject).ExportGetViewPointFromCurrentView(ref aCoordinates);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aCoordinates);
			c.Flush();
		}

		/// <summary>
		/// Takes one string by value after an EnsureString check. The reply holds only the result
		/// code, since nothing is passed by ref.
		/// </summary>
		private void Invoke_0343(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			string aViewRepresentation;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.EnsureString);
				c.DeserializeString(out aViewRepresentation);
				aRetVal = ((ICDelegate)this.RealObject).ExportSetRepresentation(aViewRepresentation);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			c.Flush();
		}

		/// <summary>
		/// Two bools are read raw and passed by value to ExportViewHideUnselected. As in the
		/// handler above, the reply holds only the result code.
		/// </summary>
		private void Invoke_0344(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			bool aAllowComponentHiding;
			bool aAllowMeshHiding;
			try
			{
				c.DeserializeAny(out aAllowComponentHiding);
				c.DeserializeAny(out aAllowMeshHiding);
				aRetVal = ((ICDelegate)this.RealObject).ExportViewHideUnselected(aAllowComponentHiding, aAllowMeshHiding);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			c.Flush();
		}

		/// <summary>
		/// Reads two structs, a view and a clip-plane result, passes both by ref to
		/// ExportGetClipPlanes, and returns both after the result code in the order they were read.
		/// </summary>
		private void Invoke_0345(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotView_t aView;
			dotGetClipPlanes_t aResult;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aView);
				// Each struct payload needs its own StructRestore check; one check does not cover
				// the two structs that follow.
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aResult);
				aRetVal = ((ICDelegate)this.RealObject).ExportGetClipPlanes(ref aView, ref aResult);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aView);
			// The tag is written again before the second struct, because each serialized item
			// carries its own tag.
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aResult);
			c.Flush();
		}

		/// <summary>
		/// The extrema-box data is read with DeserializeAny and no marker check, passed by ref, and
		/// returned raw under an Integer tag.
		/// </summary>
		private void Invoke_0346(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotGetObjectExtremaBoxData_t aData;
			try
			{
				c.DeserializeAny(out aData);
				aRetVal = ((ICDelegate)this.RealObject).ExportGetObjectExtremaBoxData(ref aData);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aData);
			c.Flush();
		}

		/// <summary>
		/// Mixes both encodings. The view goes through the StructRestore check and
		/// SimpleStructSerializer, while the plane is read raw with DeserializeAny. The reply
		/// mirrors this split: StructSave and the serializer for the view, then Integer and
		/// SerializeUnmanaged for the plane.
		/// </summary>
		private void Invoke_0347(IRemoteConnection c, int memberToken)
		{
			int aRetVal;
			dotView_t aView;
			dotClipPlane_t aPlane;
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.StructRestore);
				SimpleStructSerializer.Deserialize(c, out aView);
				c.DeserializeAny(out aPlane);
				aRetVal = ((ICDelegate)this.RealObject).ExportCreateClipPlane(ref aView, ref aPlane);
			}
			catch (Exception tE_EXc)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, tE_EXc);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			FormatSpecifier format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aRetVal);
			format = FormatSpecifier.StructSave;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, aView);
			// The plane goes back raw under an Integer tag, matching the raw way it was read.
			format = FormatSpecifier.Integer;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref aPlane);
			c.Flush();
		}

		#endregion
	}
}
