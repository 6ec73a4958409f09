/*
 * Forwards a group of ICDelegate calls to a remote object over a Brimeto remoting connection; the
 * calls cover clip planes, temporary states and colors, view cameras, save and numbering switches,
 * and area shadowing. Each method opens its own command connection and writes a request header
 * carrying ObjectId plus that method's numbered token and signature fields. It then writes the
 * arguments, each preceded by a format marker, and calls Flush. It then reads the response header,
 * which overwrites the method's token field, followed by the int result and then the new value of
 * each ref argument in the order they were sent. The int result is returned as read, and the ref
 * arguments end up holding what the remote side sent back.
 */
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        /// <summary>
        /// Sends the view and the clip plane, then replaces both with the values from the response.
        /// The view travels as a length-prefixed blob through SimpleStructSerializer, while the
        /// clip plane is written as a raw unmanaged value. The delete and modify calls below use
        /// this same two-argument layout, and so do the temporary state, temporary color and camera
        /// calls, so a change to the wire layout here would leave them out of step unless it is
        /// repeated in each.
        /// </summary>
        int ICDelegate.ExportCreateClipPlane(ref dotView_t arg0, ref dotClipPlane_t arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            // The header names the target by ObjectId and the member by _memberToken0347 and
            // _signature0347. Each method has its own numbered pair, so a copied method must be
            // switched to new fields for both the token and the signature.
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0347, _signature0347);
            // Each argument is preceded by a FormatSpecifier marker for how the following bytes
            // are written. LengthPrefixedBlob pairs with SimpleStructSerializer, and DirectValue
            // pairs with SerializeUnmanaged.
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            // The clip plane goes out through SerializeUnmanaged as its in-memory value rather
            // than through SimpleStructSerializer, so its marker is DirectValue.
            remoteConnection.SerializeControlData(FormatSpecifier.DirectValue);
            remoteConnection.SerializeUnmanaged(ref arg1);
            // Flush ends the request; every step after it reads the response.
            remoteConnection.Flush();
            // The response header is read into the same _memberToken0347 field that the request
            // used. The value stored there afterwards is therefore the one the next
            // ExportCreateClipPlane call sends.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0347);
            // The result is read before any ref argument, matching the order in which the response
            // carries them. The response is consumed in sequence, so moving this read after the
            // argument reads would decode the wrong bytes.
            remoteConnection.DeserializeAny(out int result);
            // Blob-encoded values are read back behind an explicit LengthPrefixedBlob marker
            // check. The DirectValue clip plane below is instead read with DeserializeAny, without
            // naming a format.
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            // This overwrites the caller's clip plane, so a caller that keeps using the variable
            // it passed in sees the remote side's version after the call.
            remoteConnection.DeserializeAny(out arg1);
            return result;
        }

        /// <summary>
        /// Uses the same layout as the create call, bound to the 0348 token and signature fields.
        /// Both the view and the clip plane are read back even though this call deletes, so the
        /// caller's variables are overwritten with whatever the response holds.
        /// </summary>
        int ICDelegate.ExportDeleteClipPlane(ref dotView_t arg0, ref dotClipPlane_t arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0348, _signature0348);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.SerializeControlData(FormatSpecifier.DirectValue);
            remoteConnection.SerializeUnmanaged(ref arg1);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0348);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            remoteConnection.DeserializeAny(out arg1);
            return result;
        }

        /// <summary>
        /// Uses the same layout again, with the 0349 fields. The returned clip plane replaces the
        /// one passed in, so a caller reading it afterwards gets what the remote side sent back.
        /// </summary>
        int ICDelegate.ExportModifyClipPlane(ref dotView_t arg0, ref dotClipPlane_t arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0349, _signature0349);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.SerializeControlData(FormatSpecifier.DirectValue);
            remoteConnection.SerializeUnmanaged(ref arg1);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0349);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            remoteConnection.DeserializeAny(out arg1);
            return result;
        }

        /// <summary>
        /// Takes no arguments, so the request is only the header, and the response is only the
        /// header and the int result.
        /// </summary>
        int ICDelegate.ExportSetTransformPlaneAsWorkFloor()
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0350, _signature0350);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0350);
            remoteConnection.DeserializeAny(out int result);
            return result;
        }

        /// <summary>
        /// Sends the identifier as a blob and the dotTemporaryStatesEnum value as a raw unmanaged
        /// value, mirroring the view and clip plane layout above. Both come back in the response
        /// and overwrite the caller's variables.
        /// </summary>
        int ICDelegate.ExportSetTemporaryState(ref GarlaDor.Internal.dotIdentifier_t arg0, ref dotTemporaryStatesEnum arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0351, _signature0351);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.SerializeControlData(FormatSpecifier.DirectValue);
            remoteConnection.SerializeUnmanaged(ref arg1);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0351);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            remoteConnection.DeserializeAny(out arg1);
            return result;
        }

        /// <summary>
        /// Has a single blob argument, which is written once and read back after the result behind
        /// the same marker check.
        /// </summary>
        int ICDelegate.ExportSetTemporaryStates(ref dotSetTemporaryStates_t arg0)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0352, _signature0352);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0352);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            return result;
        }

        /// <summary>
        /// Sends the identifier list first, under the ComplexValue marker through SerializeObject,
        /// followed by the states struct as a blob. On the way back the list is read with
        /// DeserializeAny right after the result and before the blob, so the reads keep the order
        /// of the request.
        /// </summary>
        int ICDelegate.ExportSetTemporaryStates_FAST(ref List<Identifier> arg0, ref dotSetTemporaryStates_t arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0353, _signature0353);
            remoteConnection.SerializeControlData(FormatSpecifier.ComplexValue);
            remoteConnection.SerializeObject(ref arg0);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg1);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0353);
            remoteConnection.DeserializeAny(out int result);
            // Assigns arg0 from the response, so afterwards the caller's variable holds the list
            // that DeserializeAny produced.
            remoteConnection.DeserializeAny(out arg0);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg1);
            return result;
        }

        /// <summary>
        /// Sends the identifier as a blob and the color as a raw unmanaged value; the shape is the
        /// same as the temporary state call, bound to the 0354 fields.
        /// </summary>
        int ICDelegate.ExportSetTemporaryColor(ref GarlaDor.Internal.dotIdentifier_t arg0, ref dotColor_t arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0354, _signature0354);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.SerializeControlData(FormatSpecifier.DirectValue);
            remoteConnection.SerializeUnmanaged(ref arg1);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0354);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            remoteConnection.DeserializeAny(out arg1);
            return result;
        }

        /// <summary>
        /// Has the same request shape as the set call, so the color passed in is still sent. The
        /// color in the response replaces it, and the caller's color variable holds the returned
        /// value after the call.
        /// </summary>
        int ICDelegate.ExportGetTemporaryColor(ref GarlaDor.Internal.dotIdentifier_t arg0, ref dotColor_t arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0355, _signature0355);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.SerializeControlData(FormatSpecifier.DirectValue);
            remoteConnection.SerializeUnmanaged(ref arg1);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0355);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            remoteConnection.DeserializeAny(out arg1);
            return result;
        }

        /// <summary>
        /// Sends one blob argument and reads it back, using the 0356 fields.
        /// </summary>
        int ICDelegate.ExportSetTemporaryColors(ref dotSetTemporaryColors_t arg0)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0356, _signature0356);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0356);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            return result;
        }

        /// <summary>
        /// Uses the same single-blob layout as the set-colors call. The returned struct overwrites
        /// the one passed in, so apart from the int result, data from the remote side arrives only
        /// through arg0.
        /// </summary>
        int ICDelegate.ExportGetTemporaryColors(ref dotGetTemporaryColors_t arg0)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0357, _signature0357);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0357);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            return result;
        }

        /// <summary>
        /// Takes the same dotSetTemporaryStates_t struct as ExportSetTemporaryStates but is bound
        /// to the 0358 fields. The member invoked remotely is therefore selected by the token and
        /// signature, not by the argument type.
        /// </summary>
        int ICDelegate.ExportSetTemporaryVisibility(ref dotSetTemporaryStates_t arg0)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0358, _signature0358);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0358);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            return result;
        }

        /// <summary>
        /// Takes the same argument type as the visibility setter, bound to the 0359 fields; on the
        /// wire the two differ only in the header token and signature.
        /// </summary>
        int ICDelegate.ExportResetTemporaryVisibility(ref dotSetTemporaryStates_t arg0)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0359, _signature0359);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0359);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            return result;
        }

        /// <summary>
        /// Follows the list-plus-blob layout of the states _FAST call, here with
        /// dotSetTemporaryColors_t and the 0360 fields. The request carries the list and then the
        /// blob; the response carries the result, the list and then the blob.
        /// </summary>
        int ICDelegate.ExportSetTemporaryColors_FAST(ref List<Identifier> arg0, ref dotSetTemporaryColors_t arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0360, _signature0360);
            remoteConnection.SerializeControlData(FormatSpecifier.ComplexValue);
            remoteConnection.SerializeObject(ref arg0);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg1);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0360);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeAny(out arg0);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg1);
            return result;
        }

        /// <summary>
        /// Sends only the identifier blob and reads it back after the result.
        /// </summary>
        int ICDelegate.ExportClearTemporaryState(ref GarlaDor.Internal.dotIdentifier_t arg0)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0361, _signature0361);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0361);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            return result;
        }

        /// <summary>
        /// Matches the clear-state call except for the 0362 fields.
        /// </summary>
        int ICDelegate.ExportClearTemporaryColor(ref GarlaDor.Internal.dotIdentifier_t arg0)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0362, _signature0362);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0362);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            return result;
        }

        /// <summary>
        /// Sends a header-only request and reads a result-only response, like the work-floor call.
        /// </summary>
        int ICDelegate.ExportClearAllTemporaryStates()
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0363, _signature0363);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0363);
            remoteConnection.DeserializeAny(out int result);
            return result;
        }

        /// <summary>
        /// Sends a header-only request with the 0364 fields; the int result is the only data
        /// returned.
        /// </summary>
        int ICDelegate.ExportUnhideParts()
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0364, _signature0364);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0364);
            remoteConnection.DeserializeAny(out int result);
            return result;
        }

        /// <summary>
        /// Sends the view as a blob and the camera as a raw unmanaged value. The camera passed in
        /// is sent and then replaced by the one in the response, so the caller's camera variable
        /// holds the returned value.
        /// </summary>
        int ICDelegate.ExportGetViewCamera(ref dotView_t arg0, ref dotCamera_t arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0365, _signature0365);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.SerializeControlData(FormatSpecifier.DirectValue);
            remoteConnection.SerializeUnmanaged(ref arg1);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0365);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            remoteConnection.DeserializeAny(out arg1);
            return result;
        }

        /// <summary>
        /// Uses the same layout as the camera getter, bound to the 0366 fields. The view and camera
        /// are also read back, so after the call they hold the response's values rather than
        /// necessarily what was sent.
        /// </summary>
        int ICDelegate.ExportSetViewCamera(ref dotView_t arg0, ref dotCamera_t arg1)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0366, _signature0366);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.SerializeControlData(FormatSpecifier.DirectValue);
            remoteConnection.SerializeUnmanaged(ref arg1);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0366);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            remoteConnection.DeserializeAny(out arg1);
            return result;
        }

        /// <summary>
        /// Writes the flag as a raw unmanaged value under DirectValue. Because it is a by-value
        /// parameter, nothing is read back for it, and the response carries only the result.
        /// </summary>
        int ICDelegate.ExportAllowAutoSave(bool arg0)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0367, _signature0367);
            remoteConnection.SerializeControlData(FormatSpecifier.DirectValue);
            // SerializeUnmanaged takes the value by ref, but arg0 is the method's own copy of the
            // bool, so the caller's variable cannot be affected.
            remoteConnection.SerializeUnmanaged(ref arg0);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0367);
            remoteConnection.DeserializeAny(out int result);
            return result;
        }

        /// <summary>
        /// Uses the same by-value flag layout as the auto-save call, bound to the 0368 fields.
        /// </summary>
        int ICDelegate.ExportChangeManagerAllowSave(bool arg0)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0368, _signature0368);
            remoteConnection.SerializeControlData(FormatSpecifier.DirectValue);
            remoteConnection.SerializeUnmanaged(ref arg0);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0368);
            remoteConnection.DeserializeAny(out int result);
            return result;
        }

        /// <summary>
        /// Uses the same single-flag layout again, with the 0369 fields.
        /// </summary>
        int ICDelegate.ExportChangeManagerAllowNumbering(bool arg0)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0369, _signature0369);
            remoteConnection.SerializeControlData(FormatSpecifier.DirectValue);
            remoteConnection.SerializeUnmanaged(ref arg0);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0369);
            remoteConnection.DeserializeAny(out int result);
            return result;
        }

        /// <summary>
        /// Sends the polygon struct as a blob; after the result is read, the response's version
        /// replaces it.
        /// </summary>
        int ICDelegate.ExportShadowArea(ref dotAreaPolygons_t arg0)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0370, _signature0370);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0370);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            return result;
        }

        /// <summary>
        /// Uses the same layout as the shadow call, with the 0371 fields. The header token and
        /// signature are the only thing on the wire that distinguishes this call from that one.
        /// </summary>
        int ICDelegate.ExportShadowAreaComplement(ref dotAreaPolygons_t arg0)
        {
            using IRemoteConnection remoteConnection = NewCommand();
            Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0371, _signature0371);
            remoteConnection.SerializeControlData(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Serialize(remoteConnection, in arg0);
            remoteConnection.Flush();
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0371);
            remoteConnection.DeserializeAny(out int result);
            remoteConnection.DeserializeSpecialExpected(FormatSpecifier.LengthPrefixedBlob);
            SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
            return result;
        }
    }
}
