/*
 * Forwards calls made through the ICDelegate interface to a remote object, with one explicit
 * interface member per remote member. Each method opens a request command and writes a header
 * naming the target object, that member's token field and its signature field. It then writes each
 * argument as a format tag followed by the value, flushes, and reads the reply in a fixed order:
 * response header, return value, then every ref argument in declaration order. By-value arguments
 * are sent but never read back. The token fields are shared state, because each reply header
 * overwrites the token that the next call of the same member will send.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Providers.Dispatch;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy : RemotingProxy, GarlaDor.DrawingInternal.ICDelegate
    {
        /// <summary>
        /// Sends the radial set struct as an object handle and waits for the reply. It then
        /// replaces the caller's arg0 with the value read from that reply and returns the int the
        /// remote member produced, so the caller sees both the result code and any changes made
        /// remotely.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportCurvedDimensionSetRadialHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionSetRadial_t arg0)
        {
            // The using block disposes the command connection on every exit path, including when
            // any serialize or deserialize call throws partway through the exchange.
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                // Each method owns a numbered token and signature pair, here 0079. When copying a
                // method, renumber the token, the signature and the out target of the response
                // header together, or two members would read and write one shared token field.
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0079, _signature0079);
                // The tag written just before a value tells the reader how that value is encoded,
                // so tag and value must stay adjacent and in this order.
                FormatSpecifier format = FormatSpecifier.ObjectHandle;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<dotGrCurvedDimensionSetRadial_t>(ref arg0);
                // Everything the request carries must be written before Flush; from this point on
                // the method only reads the reply.
                connection.Flush();
                // The out argument stores the token carried by the reply back into
                // _memberToken0079, so the next call of this member sends that value rather than
                // the one used for this request.
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0079);
                int ret;
                // The return value precedes the ref argument in the reply, so these two reads
                // cannot be swapped without misparsing the stream.
                connection.DeserializeAny<int>(out ret);
                connection.DeserializeAny<dotGrCurvedDimensionSetRadial_t>(out arg0, null);
                return ret;
            }
        }

        /// <summary>
        /// Same object-handle round trip as the radial set handler, applied to the radial
        /// attributes struct with token pair 0080; arg0 is overwritten from the reply before the
        /// int result is returned.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportCurvedDimensionSetRadialAttributesHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionSetRadialAttributes_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0080, _signature0080);
                FormatSpecifier format = FormatSpecifier.ObjectHandle;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<dotGrCurvedDimensionSetRadialAttributes_t>(ref arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0080);
                int ret;
                connection.DeserializeAny<int>(out ret);
                connection.DeserializeAny<dotGrCurvedDimensionSetRadialAttributes_t>(out arg0, null);
                return ret;
            }
        }

        /// <summary>
        /// Object-handle round trip for the orthogonal curved dimension struct on token pair 0081,
        /// returning the remote int and refreshing arg0 from the reply.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportCurvedDimensionOrthogonalHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionOrthogonal_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0081, _signature0081);
                FormatSpecifier format = FormatSpecifier.ObjectHandle;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<dotGrCurvedDimensionOrthogonal_t>(ref arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0081);
                int ret;
                connection.DeserializeAny<int>(out ret);
                connection.DeserializeAny<dotGrCurvedDimensionOrthogonal_t>(out arg0, null);
                return ret;
            }
        }

        /// <summary>
        /// Object-handle round trip for the orthogonal set struct on token pair 0082; the request
        /// carries one tagged argument and the reply carries the int followed by the updated
        /// struct.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportCurvedDimensionSetOrthogonalHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionSetOrthogonal_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0082, _signature0082);
                FormatSpecifier format = FormatSpecifier.ObjectHandle;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<dotGrCurvedDimensionSetOrthogonal_t>(ref arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0082);
                int ret;
                connection.DeserializeAny<int>(out ret);
                connection.DeserializeAny<dotGrCurvedDimensionSetOrthogonal_t>(out arg0, null);
                return ret;
            }
        }

        /// <summary>
        /// Object-handle round trip for the orthogonal set attributes struct on token pair 0083,
        /// with the same read order as the other single-argument handle methods.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportCurvedDimensionSetOrthogonalAttributesHandler(ref GarlaDor.DrawingInternal.dotGrCurvedDimensionSetOrthogonalAttributes_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0083, _signature0083);
                FormatSpecifier format = FormatSpecifier.ObjectHandle;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<dotGrCurvedDimensionSetOrthogonalAttributes_t>(ref arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0083);
                int ret;
                connection.DeserializeAny<int>(out ret);
                connection.DeserializeAny<dotGrCurvedDimensionSetOrthogonalAttributes_t>(out arg0, null);
                return ret;
            }
        }

        /// <summary>
        /// Sends the link struct with the SimpleStruct encoding instead of an object handle. The
        /// value is written and read through SimpleStructSerializer, and the reply must again be
        /// read as int first, then the struct.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportDimensionLinkHandler(ref GarlaDor.DrawingInternal.dotGrDimensionLink_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0084, _signature0084);
                // The tag, the serializer call and the reply reads all have to agree on
                // SimpleStruct; changing only one of them leaves the two ends reading different
                // encodings.
                FormatSpecifier format = FormatSpecifier.SimpleStruct;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                SimpleStructSerializer.Serialize(
                      connection, 
                      arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0084);
                int ret;
                connection.DeserializeAny<int>(out ret);
                // Unlike the handle replies, a SimpleStruct reply has its tag consumed by a
                // separate call before the serializer reads the body. The expected tag given here
                // must match the tag sent in the request.
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Returns a ReturnValuesEnum instead of an int. The enum is read in the same reply
        /// position where the int-returning members read their int, just before the mark struct is
        /// read back by handle.
        /// </summary>
        GarlaDor.DrawingInternal.ReturnValuesEnum GarlaDor.DrawingInternal.ICDelegate.ExportMarkHandler(ref GarlaDor.DrawingInternal.dotGrMarkBase_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0085, _signature0085);
                FormatSpecifier format = FormatSpecifier.ObjectHandle;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                // The mark struct goes out as an object handle under token pair 0085 and is
                // replaced from the reply after the enum result has been read.
                connection.SerializeObject<dotGrMarkBase_t>(ref arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0085);
                ReturnValuesEnum ret;
                connection.DeserializeAny<ReturnValuesEnum>(out ret);
                connection.DeserializeAny<dotGrMarkBase_t>(out arg0, null);
                return ret;
            }
        }

        /// <summary>
        /// Object-handle round trip for the mark attributes struct on token pair 0086, returning an
        /// int code and overwriting arg0 from the reply.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportMarkAttributesHandler(ref GarlaDor.DrawingInternal.dotGrMarkBaseAttributes_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0086, _signature0086);
                FormatSpecifier format = FormatSpecifier.ObjectHandle;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<dotGrMarkBaseAttributes_t>(ref arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0086);
                int ret;
                connection.DeserializeAny<int>(out ret);
                connection.DeserializeAny<dotGrMarkBaseAttributes_t>(out arg0, null);
                return ret;
            }
        }

        /// <summary>
        /// SimpleStruct round trip for the symbol struct on token pair 0087. The reply is read as
        /// enum, then the SimpleStruct tag, then the struct body, in that order.
        /// </summary>
        GarlaDor.DrawingInternal.ReturnValuesEnum GarlaDor.DrawingInternal.ICDelegate.ExportSymbolHandler(ref GarlaDor.DrawingInternal.dotGrSymbol_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0087, _signature0087);
                FormatSpecifier format = FormatSpecifier.SimpleStruct;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                SimpleStructSerializer.Serialize(
                      connection, 
                      arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0087);
                ReturnValuesEnum ret;
                connection.DeserializeAny<ReturnValuesEnum>(out ret);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// SimpleStruct round trip for the symbol attributes struct on token pair 0088, returning
        /// an int; the struct is written without a ref because only its value is serialized.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportSymbolAttributesHandler(ref GarlaDor.DrawingInternal.dotGrSymbolAttributes_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0088, _signature0088);
                FormatSpecifier format = FormatSpecifier.SimpleStruct;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                SimpleStructSerializer.Serialize(
                      connection, 
                      arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0088);
                int ret;
                connection.DeserializeAny<int>(out ret);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// SimpleStruct round trip for the level mark struct on token pair 0089, returning the enum
        /// and refreshing arg0 from the reply.
        /// </summary>
        GarlaDor.DrawingInternal.ReturnValuesEnum GarlaDor.DrawingInternal.ICDelegate.ExportLevelMarkHandler(ref GarlaDor.DrawingInternal.dotGrLevelMark_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0089, _signature0089);
                FormatSpecifier format = FormatSpecifier.SimpleStruct;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                SimpleStructSerializer.Serialize(
                      connection, 
                      arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0089);
                ReturnValuesEnum ret;
                connection.DeserializeAny<ReturnValuesEnum>(out ret);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// SimpleStruct round trip for the level mark attributes on token pair 0090, read back as
        /// int, then tag, then struct body.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportLevelMarkAttributesHandler(ref GarlaDor.DrawingInternal.dotGrLevelMarkAttributes_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0090, _signature0090);
                FormatSpecifier format = FormatSpecifier.SimpleStruct;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                SimpleStructSerializer.Serialize(
                      connection, 
                      arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0090);
                int ret;
                connection.DeserializeAny<int>(out ret);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Sends the drawing object struct by SimpleStruct on token pair 0091 and returns the int
        /// the remote member produces. The struct is also read back, so arg0 may differ after the
        /// call.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportGetDotType(ref GarlaDor.DrawingInternal.dotGrDrawingObject_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0091, _signature0091);
                FormatSpecifier format = FormatSpecifier.SimpleStruct;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                SimpleStructSerializer.Serialize(
                      connection, 
                      arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0091);
                int ret;
                connection.DeserializeAny<int>(out ret);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Object-handle round trip for the picker wrapper on token pair 0092, returning the enum
        /// and replacing arg0 with the value read from the reply.
        /// </summary>
        GarlaDor.DrawingInternal.ReturnValuesEnum GarlaDor.DrawingInternal.ICDelegate.ExportPickerHandler(ref GarlaDor.DrawingInternal.dotDrawingUIPickerWrapper_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0092, _signature0092);
                FormatSpecifier format = FormatSpecifier.ObjectHandle;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<dotDrawingUIPickerWrapper_t>(ref arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0092);
                ReturnValuesEnum ret;
                connection.DeserializeAny<ReturnValuesEnum>(out ret);
                connection.DeserializeAny<dotDrawingUIPickerWrapper_t>(out arg0, null);
                return ret;
            }
        }

        /// <summary>
        /// Request after the header is: SimpleStruct tag, enumerator struct, ObjectHandle tag,
        /// list, Unmanaged tag, bool. The reply is: header, int, SimpleStruct tag, enumerator
        /// struct, list. The bool is never read back, so arg2 changes nothing on the caller's side.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportGetSnapshotFromDatabase(ref GarlaDor.DrawingInternal.dotEnumerator_t arg0, ref List<object> arg1, bool arg2)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0093, _signature0093);
                FormatSpecifier format = FormatSpecifier.SimpleStruct;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                SimpleStructSerializer.Serialize(
                      connection, 
                      arg0);
                // The same format local is reused for every tag; reassigning it before each write
                // is what gives every argument its own encoding marker.
                format = FormatSpecifier.ObjectHandle;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<List<object>>(ref arg1);
                // The by-value bool is written raw with the Unmanaged encoding and carries no
                // reply counterpart.
                format = FormatSpecifier.Unmanaged;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeUnmanaged<bool>(ref arg2);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0093);
                int ret;
                connection.DeserializeAny<int>(out ret);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                // Assigning through out replaces the caller's list reference with whatever
                // DeserializeAny produces, rather than adding items to the list that was passed
                // in.
                connection.DeserializeAny<List<object>>(out arg1, null);
                return ret;
            }
        }

        /// <summary>
        /// Sends the selector struct with the Unmanaged encoding on token pair 0094. It is read
        /// back with DeserializeAny without the null second argument that the handle-based reads
        /// pass.
        /// </summary>
        GarlaDor.DrawingInternal.ReturnValuesEnum GarlaDor.DrawingInternal.ICDelegate.ExportDrawingObjectSelectorHandler(ref GarlaDor.DrawingInternal.dotDrawingObjectSelector_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0094, _signature0094);
                // Unmanaged is used only for this struct argument in the file; the other struct
                // arguments use ObjectHandle or SimpleStruct. The read below therefore has to stay
                // the plain DeserializeAny form.
                FormatSpecifier format = FormatSpecifier.Unmanaged;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeUnmanaged<GarlaDor.DrawingInternal.dotDrawingObjectSelector_t>(ref arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0094);
                ReturnValuesEnum ret;
                connection.DeserializeAny<ReturnValuesEnum>(out ret);
                connection.DeserializeAny<GarlaDor.DrawingInternal.dotDrawingObjectSelector_t>(out arg0);
                return ret;
            }
        }

        /// <summary>
        /// SimpleStruct round trip for the view attributes struct on token pair 0095, returning an
        /// int and refreshing arg0.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportViewAttributesHandler(ref GarlaDor.DrawingInternal.dotGrViewAttributes_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0095, _signature0095);
                FormatSpecifier format = FormatSpecifier.SimpleStruct;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                SimpleStructSerializer.Serialize(
                      connection, 
                      arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0095);
                int ret;
                connection.DeserializeAny<int>(out ret);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// SimpleStruct round trip for the automation struct on token pair 0096, with the int
        /// result read before the tagged struct body.
        /// </summary>
        int GarlaDor.DrawingInternal.ICDelegate.ExportAutomationHandler(ref GarlaDor.DrawingInternal.dotGrAutomation_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0096, _signature0096);
                FormatSpecifier format = FormatSpecifier.SimpleStruct;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                SimpleStructSerializer.Serialize(
                      connection, 
                      arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0096);
                int ret;
                connection.DeserializeAny<int>(out ret);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// SimpleStruct round trip for the leader line struct on token pair 0097, returning the
        /// enum and replacing arg0 from the reply.
        /// </summary>
        GarlaDor.DrawingInternal.ReturnValuesEnum GarlaDor.DrawingInternal.ICDelegate.ExportLeaderLineHandler(ref GarlaDor.DrawingInternal.dotGrLeaderLine_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0097, _signature0097);
                FormatSpecifier format = FormatSpecifier.SimpleStruct;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                SimpleStructSerializer.Serialize(
                      connection, 
                      arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0097);
                ReturnValuesEnum ret;
                connection.DeserializeAny<ReturnValuesEnum>(out ret);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Request after the header is: SimpleStruct tag, plugin struct, String tag, string,
        /// Unmanaged tag, bool. The reply is: header, enum, SimpleStruct tag, struct, String tag,
        /// string. Both ref arguments are refreshed, while the bool is sent only.
        /// </summary>
        GarlaDor.DrawingInternal.ReturnValuesEnum GarlaDor.DrawingInternal.ICDelegate.ExportPluginHandler(ref GarlaDor.DrawingInternal.dotGrPlugin_t arg0, ref string arg1, bool arg2)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0098, _signature0098);
                FormatSpecifier format = FormatSpecifier.SimpleStruct;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                SimpleStructSerializer.Serialize(
                      connection, 
                      arg0);
                // Strings get their own String tag and SerializeString call rather than an object
                // handle, and the reply mirrors this with a matching tag check before
                // DeserializeString.
                format = FormatSpecifier.String;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeString(arg1);
                format = FormatSpecifier.Unmanaged;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeUnmanaged<bool>(ref arg2);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0098);
                ReturnValuesEnum ret;
                connection.DeserializeAny<ReturnValuesEnum>(out ret);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                // The string tag is consumed only after the struct body, because the reply follows
                // argument declaration order; reading the string first would misparse the stream.
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
                connection.DeserializeString(out arg1);
                return ret;
            }
        }

        /// <summary>
        /// Object-handle round trip for the reinforcement base struct on token pair 0099, returning
        /// the enum and replacing arg0 from the reply.
        /// </summary>
        GarlaDor.DrawingInternal.ReturnValuesEnum GarlaDor.DrawingInternal.ICDelegate.ExportReinforcementHandler(ref GarlaDor.DrawingInternal.dotGrReinforcementBase_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0099, _signature0099);
                FormatSpecifier format = FormatSpecifier.ObjectHandle;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<dotGrReinforcementBase_t>(ref arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0099);
                ReturnValuesEnum ret;
                connection.DeserializeAny<ReturnValuesEnum>(out ret);
                connection.DeserializeAny<dotGrReinforcementBase_t>(out arg0, null);
                return ret;
            }
        }

        /// <summary>
        /// Sends the identifiers struct by SimpleStruct and the int list by object handle on token
        /// pair 0100. The reply is read as enum, tagged struct, then list, so arg1 afterwards
        /// refers to the list produced by DeserializeAny.
        /// </summary>
        GarlaDor.DrawingInternal.ReturnValuesEnum GarlaDor.DrawingInternal.ICDelegate.ExportReinforcementSetGroupGetModelIdentifiers(ref GarlaDor.DrawingInternal.dotGrReinforcementSetGroupIdentifiers_t arg0, ref List<int> arg1)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0100, _signature0100);
                FormatSpecifier format = FormatSpecifier.SimpleStruct;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                SimpleStructSerializer.Serialize(
                      connection, 
                      arg0);
                format = FormatSpecifier.ObjectHandle;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<List<int>>(ref arg1);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0100);
                ReturnValuesEnum ret;
                connection.DeserializeAny<ReturnValuesEnum>(out ret);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                connection.DeserializeAny<List<int>>(out arg1, null);
                return ret;
            }
        }

        /// <summary>
        /// SimpleStruct round trip for the reinforcement base attributes on token pair 0101,
        /// returning an enum where the other attribute handlers mostly return an int.
        /// </summary>
        GarlaDor.DrawingInternal.ReturnValuesEnum GarlaDor.DrawingInternal.ICDelegate.ExportReinforcementBaseAttributesHandler(ref GarlaDor.DrawingInternal.dotGrReinforcementBaseAttributes_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0101, _signature0101);
                FormatSpecifier format = FormatSpecifier.SimpleStruct;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                SimpleStructSerializer.Serialize(
                      connection, 
                      arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0101);
                ReturnValuesEnum ret;
                connection.DeserializeAny<ReturnValuesEnum>(out ret);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Object-handle round trip for the associativity struct on token pair 0102, returning the
        /// enum and overwriting arg0 with the reply's value.
        /// </summary>
        GarlaDor.DrawingInternal.ReturnValuesEnum GarlaDor.DrawingInternal.ICDelegate.ExportAssociativityRuleHandler(ref GarlaDor.DrawingInternal.dotGrAssociativity_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0102, _signature0102);
                FormatSpecifier format = FormatSpecifier.ObjectHandle;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                connection.SerializeObject<dotGrAssociativity_t>(ref arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0102);
                ReturnValuesEnum ret;
                connection.DeserializeAny<ReturnValuesEnum>(out ret);
                connection.DeserializeAny<dotGrAssociativity_t>(out arg0, null);
                return ret;
            }
        }

        /// <summary>
        /// SimpleStruct round trip for the detail mark struct on token pair 0103, read back as
        /// enum, then the SimpleStruct tag, then the struct body.
        /// </summary>
        GarlaDor.DrawingInternal.ReturnValuesEnum GarlaDor.DrawingInternal.ICDelegate.ExportDetailMarkHandler(ref GarlaDor.DrawingInternal.dotGrDetailMark_t arg0)
        {
            using (IRemoteConnection connection = base.NewCommand(CommandType.Request))
            {
                InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, _memberToken0103, _signature0103);
                FormatSpecifier format = FormatSpecifier.SimpleStruct;
                connection.SerializeControlData<FormatSpecifier>(ref format);
                SimpleStructSerializer.Serialize(
                      connection, 
                      arg0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0103);
                ReturnValuesEnum ret;
                connection.DeserializeAny<ReturnValuesEnum>(out ret);
                connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }
    }

}
