/*
 * Client-side remote call layer: each ICDelegate member implemented here forwards to a private
 * proxy method that packs its arguments onto an IRemoteConnection, sends them and unpacks the
 * reply into the same ref variables. Every proxy follows one sequence. It writes a request header
 * naming this.ObjectId with a per-member token and signature, then for each argument a
 * FormatSpecifier marker followed by its payload, then calls Flush. It then reads the response
 * header, the int result, and every ref argument back in the order it was written. Three payload
 * encodings appear: NewObject with SimpleStructSerializer for the path, point and edge lists,
 * stamps and rebar set additions; String for the two stamp GUID calls; and Object with
 * SerializeObject and DeserializeAny for rebar sets, property strips and every List argument. The
 * per-member _memberToken fields are the only state written here, and each response header
 * rewrites its own field.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Formatters;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        /// <summary>
        /// Explicit implementation, so it is reachable only through an ICDelegate reference. It
        /// hands the caller's variable on by ref so the proxy can replace it with the value read
        /// back from the reply. Every member down to ExportModifyRebarPropertyStrip has this same
        /// one-line forwarding shape.
        /// </summary>
        int ICDelegate.ExportPathListHandler(ref dotnetPathList_t arg0)
        {
            return ExportPathListHandler_2d2_Proxy(ref arg0);
        }

        /// <summary>
        /// Same wire layout as the export variant; only _memberToken0398 and _signature0398 tell
        /// the remote end which member to run.
        /// </summary>
        int ICDelegate.ImportPathListHandler(ref dotnetPathList_t arg0)
        {
            return ImportPathListHandler_2d2_Proxy(ref arg0);
        }

        /// <summary>
        /// Point-list counterpart of the path-list pair, sent as a single NewObject struct through
        /// ExportPointListHandler_2d2_Proxy.
        /// </summary>
        int ICDelegate.ExportPointListHandler(ref dotnetPointList_t arg0)
        {
            return ExportPointListHandler_2d2_Proxy(ref arg0);
        }

        /// <summary>
        /// Differs from the export point call only in token 0400 and its signature.
        /// </summary>
        int ICDelegate.ImportPointListHandler(ref dotnetPointList_t arg0)
        {
            return ImportPointListHandler_2d2_Proxy(ref arg0);
        }

        /// <summary>
        /// Edge lists use the same single-struct NewObject exchange as paths and points.
        /// </summary>
        int ICDelegate.ExportEdgeListHandler(ref dotnetEdgeList_t arg0)
        {
            return ExportEdgeListHandler_2d2_Proxy(ref arg0);
        }

        /// <summary>
        /// Import edge call bound to token 0402; the argument is overwritten by the reply like
        /// every other ref here.
        /// </summary>
        int ICDelegate.ImportEdgeListHandler(ref dotnetEdgeList_t arg0)
        {
            return ImportEdgeListHandler_2d2_Proxy(ref arg0);
        }

        /// <summary>
        /// The string goes out and comes back through the String encoding, and the caller's
        /// variable is reassigned to the string read from the reply.
        /// </summary>
        int ICDelegate.ExportGetModificationStampGuid(ref string arg0)
        {
            return ExportGetModificationStampGuid_2d2_Proxy(ref arg0);
        }

        /// <summary>
        /// Same string round trip as the modification stamp call, bound to token 0404.
        /// </summary>
        int ICDelegate.ExportGetWriteOutStampGuid(ref string arg0)
        {
            return ExportGetWriteOutStampGuid_2d2_Proxy(ref arg0);
        }

        /// <summary>
        /// Six ref arguments travel in this fixed order, and the reply reassigns all six. The
        /// caller's variables, including each List reference, are replaced by what the reply holds.
        /// </summary>
        int ICDelegate.ExportCreateRebarSet(ref dotRebarSet_t arg0, ref global::System.Collections.Generic.List<dotLegFace_t> arg1, ref global::System.Collections.Generic.List<dotGuideline_t> arg2, ref global::System.Collections.Generic.List<dotContourPoint_t> arg3, ref global::System.Collections.Generic.List<dotSpacingZone_t> arg4, ref global::System.Collections.Generic.List<dotSpacingElement_t> arg5)
        {
            return ExportCreateRebarSet_2d2_Proxy(ref arg0, ref arg1, ref arg2, ref arg3, ref arg4, ref arg5);
        }

        /// <summary>
        /// Identical argument list and wire layout to the create call; only token 0406 selects the
        /// remote member.
        /// </summary>
        int ICDelegate.ExportModifyRebarSet(ref dotRebarSet_t arg0, ref global::System.Collections.Generic.List<dotLegFace_t> arg1, ref global::System.Collections.Generic.List<dotGuideline_t> arg2, ref global::System.Collections.Generic.List<dotContourPoint_t> arg3, ref global::System.Collections.Generic.List<dotSpacingZone_t> arg4, ref global::System.Collections.Generic.List<dotSpacingElement_t> arg5)
        {
            return ExportModifyRebarSet_2d2_Proxy(ref arg0, ref arg1, ref arg2, ref arg3, ref arg4, ref arg5);
        }

        /// <summary>
        /// Same six-argument Object exchange, bound to token 0407.
        /// </summary>
        int ICDelegate.ExportSelectRebarSet(ref dotRebarSet_t arg0, ref global::System.Collections.Generic.List<dotLegFace_t> arg1, ref global::System.Collections.Generic.List<dotGuideline_t> arg2, ref global::System.Collections.Generic.List<dotContourPoint_t> arg3, ref global::System.Collections.Generic.List<dotSpacingZone_t> arg4, ref global::System.Collections.Generic.List<dotSpacingElement_t> arg5)
        {
            return ExportSelectRebarSet_2d2_Proxy(ref arg0, ref arg1, ref arg2, ref arg3, ref arg4, ref arg5);
        }

        /// <summary>
        /// Additions carry three arguments. The first is sent as a NewObject struct, not as an
        /// Object like the rebar set, so the two families are not interchangeable on the wire.
        /// </summary>
        int ICDelegate.ExportCreateRebarSetAddition(ref dotRebarSetAddition_t arg0, ref global::System.Collections.Generic.List<dotLegFace_t> arg1, ref global::System.Collections.Generic.List<dotContourPoint_t> arg2)
        {
            return ExportCreateRebarSetAddition_2d2_Proxy(ref arg0, ref arg1, ref arg2);
        }

        /// <summary>
        /// Same mixed struct-plus-lists layout as the create addition call, using token 0409.
        /// </summary>
        int ICDelegate.ExportModifyRebarSetAddition(ref dotRebarSetAddition_t arg0, ref global::System.Collections.Generic.List<dotLegFace_t> arg1, ref global::System.Collections.Generic.List<dotContourPoint_t> arg2)
        {
            return ExportModifyRebarSetAddition_2d2_Proxy(ref arg0, ref arg1, ref arg2);
        }

        /// <summary>
        /// Select addition call on token 0410; all three ref arguments are replaced from the reply.
        /// </summary>
        int ICDelegate.ExportSelectRebarSetAddition(ref dotRebarSetAddition_t arg0, ref global::System.Collections.Generic.List<dotLegFace_t> arg1, ref global::System.Collections.Generic.List<dotContourPoint_t> arg2)
        {
            return ExportSelectRebarSetAddition_2d2_Proxy(ref arg0, ref arg1, ref arg2);
        }

        /// <summary>
        /// Single-struct NewObject exchange; the stamp read back from the reply replaces the
        /// caller's value.
        /// </summary>
        int ICDelegate.ExportGetSetModstamp(ref dotModStamp_t arg0)
        {
            return ExportGetSetModstamp_2d2_Proxy(ref arg0);
        }

        /// <summary>
        /// Compare struct sent and returned the same way as the stamp, bound to token 0412.
        /// </summary>
        int ICDelegate.ExportModStampCompare(ref dotModStampCompare_t arg0)
        {
            return ExportModStampCompare_2d2_Proxy(ref arg0);
        }

        /// <summary>
        /// Strip plus one spacing-element list, both sent with the Object encoding.
        /// </summary>
        int ICDelegate.ExportCreateRebarPropertyStrip(ref dotRebarPropertyStrip_t arg0, ref global::System.Collections.Generic.List<dotSpacingElement_t> arg1)
        {
            return ExportCreateRebarPropertyStrip_2d2_Proxy(ref arg0, ref arg1);
        }

        /// <summary>
        /// Same two-argument Object exchange as the create strip call, using token 0414.
        /// </summary>
        int ICDelegate.ExportModifyRebarPropertyStrip(ref dotRebarPropertyStrip_t arg0, ref global::System.Collections.Generic.List<dotSpacingElement_t> arg1)
        {
            return ExportModifyRebarPropertyStrip_2d2_Proxy(ref arg0, ref arg1);
        }


        /// <summary>
        /// Round trip for one struct argument. It writes the marker and the struct, flushes, then
        /// reads the result and the struct back. The returned int is passed through uninterpreted,
        /// so its meaning is up to the callers of ICDelegate.
        /// </summary>
        private int ExportPathListHandler_2d2_Proxy(ref dotnetPathList_t arg0)
        {
            // Each call asks NewCommand for its own connection, and the using block disposes it on
            // every exit path, including an exception thrown while writing or reading.
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                // ObjectId says which remote instance to call; the token and signature pair says
                // which member of it.
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0397, _signature0397);
                // The marker must come before its payload, because the reply mirrors this
                // marker-then-value layout.
                FormatSpecifier format = FormatSpecifier.NewObject;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                // Ends the request; everything after this point reads the reply.
                connection.Flush();

                // The token field is passed as out, so a token returned in this header replaces
                // the stored one and is the value the next call of this member sends.
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0397);
                int ret;
                // The result is read before any argument because the reply carries it first;
                // swapping these reads would misalign the stream.
                connection.DeserializeAny(out ret);
                // Consumes the NewObject marker that precedes the returned struct, matching the
                // marker written on the request side.
                connection.DeserializeSpecialExpected(FormatSpecifier.NewObject);
                // Reassigns the caller's struct through ref. If this read throws, the exception
                // leaves the method after the result has already been read but not returned.
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Same exchange as ExportPathListHandler_2d2_Proxy, step for step; only token 0398 and its
        /// signature differ.
        /// </summary>
        private int ImportPathListHandler_2d2_Proxy(ref dotnetPathList_t arg0)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0398, _signature0398);
                FormatSpecifier format = FormatSpecifier.NewObject;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();

                // Updates _memberToken0398 from the reply, as the export path writes its own 0397
                // field.
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0398);
                int ret;
                connection.DeserializeAny(out ret);
                connection.DeserializeSpecialExpected(FormatSpecifier.NewObject);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Point-list exchange, identical in layout to the path-list proxies, bound to token 0399.
        /// </summary>
        private int ExportPointListHandler_2d2_Proxy(ref dotnetPointList_t arg0)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0399, _signature0399);
                FormatSpecifier format = FormatSpecifier.NewObject;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();

                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0399);
                int ret;
                connection.DeserializeAny(out ret);
                // The reply must carry a NewObject marker here before the point list struct.
                connection.DeserializeSpecialExpected(FormatSpecifier.NewObject);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Import point exchange on token 0400.
        /// </summary>
        private int ImportPointListHandler_2d2_Proxy(ref dotnetPointList_t arg0)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0400, _signature0400);
                FormatSpecifier format = FormatSpecifier.NewObject;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();

                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0400);
                int ret;
                connection.DeserializeAny(out ret);
                connection.DeserializeSpecialExpected(FormatSpecifier.NewObject);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Edge-list exchange on token 0401, same single-struct layout.
        /// </summary>
        private int ExportEdgeListHandler_2d2_Proxy(ref dotnetEdgeList_t arg0)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0401, _signature0401);
                FormatSpecifier format = FormatSpecifier.NewObject;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();

                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0401);
                int ret;
                connection.DeserializeAny(out ret);
                connection.DeserializeSpecialExpected(FormatSpecifier.NewObject);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Import edge exchange on token 0402.
        /// </summary>
        private int ImportEdgeListHandler_2d2_Proxy(ref dotnetEdgeList_t arg0)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0402, _signature0402);
                FormatSpecifier format = FormatSpecifier.NewObject;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();

                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0402);
                int ret;
                connection.DeserializeAny(out ret);
                connection.DeserializeSpecialExpected(FormatSpecifier.NewObject);
                // The edge list struct from the reply replaces the caller's variable.
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Uses the String marker and the connection's own string calls instead of
        /// SimpleStructSerializer, because the argument is a string rather than a struct.
        /// </summary>
        private int ExportGetModificationStampGuid_2d2_Proxy(ref string arg0)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0403, _signature0403);
                FormatSpecifier format = FormatSpecifier.String;
                connection.SerializeControlData(ref format);
                // The caller's current string is sent first, so the remote member sees the input
                // value before it supplies the output.
                connection.SerializeString(arg0);
                connection.Flush();

                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0403);
                int ret;
                connection.DeserializeAny(out ret);
                // The reply carries a String marker ahead of the returned string, mirroring the
                // request.
                connection.DeserializeSpecialExpected(FormatSpecifier.String);
                // Reassigns the caller's string from the reply.
                connection.DeserializeString(out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Same string round trip as the modification stamp proxy, bound to token 0404.
        /// </summary>
        private int ExportGetWriteOutStampGuid_2d2_Proxy(ref string arg0)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0404, _signature0404);
                FormatSpecifier format = FormatSpecifier.String;
                connection.SerializeControlData(ref format);
                connection.SerializeString(arg0);
                connection.Flush();

                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0404);
                int ret;
                connection.DeserializeAny(out ret);
                connection.DeserializeSpecialExpected(FormatSpecifier.String);
                connection.DeserializeString(out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Six-argument exchange in which every argument, the rebar set included, uses the Object
        /// encoding. Each one gets its own marker and SerializeObject call, in order arg0 to arg5.
        /// </summary>
        private int ExportCreateRebarSet_2d2_Proxy(ref dotRebarSet_t arg0, ref List<dotLegFace_t> arg1, ref List<dotGuideline_t> arg2, ref List<dotContourPoint_t> arg3, ref List<dotSpacingZone_t> arg4, ref List<dotSpacingElement_t> arg5)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0405, _signature0405);
                FormatSpecifier format = FormatSpecifier.Object;
                // SerializeControlData takes the marker by ref, so the callee may change the
                // local.
                connection.SerializeControlData(ref format);
                // SerializeObject also takes its argument by ref, so it may touch the caller's
                // variable during sending as well as after the reply.
                connection.SerializeObject(ref arg0);
                // Resetting format before each argument makes every marker Object, whatever the
                // previous call left in the local.
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg1);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg2);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg3);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg4);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg5);
                // All six arguments must be written before the flush; the remote side reads them
                // as one request.
                connection.Flush();

                // Refreshes _memberToken0405 for the next create call.
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0405);
                int ret;
                connection.DeserializeAny(out ret);
                // Object arguments come back through DeserializeAny with a null second argument
                // and no separate marker check, unlike the NewObject path. They must be read in
                // the same arg0 to arg5 order used when writing.
                connection.DeserializeAny<dotRebarSet_t>(out arg0, null);
                connection.DeserializeAny<List<dotLegFace_t>>(out arg1, null);
                connection.DeserializeAny<List<dotGuideline_t>>(out arg2, null);
                connection.DeserializeAny<List<dotContourPoint_t>>(out arg3, null);
                connection.DeserializeAny<List<dotSpacingZone_t>>(out arg4, null);
                // If an earlier read throws, the arguments already read stay reassigned in the
                // caller, and the later ones keep their old values.
                connection.DeserializeAny<List<dotSpacingElement_t>>(out arg5, null);
                return ret;
            }
        }

        /// <summary>
        /// Same six-argument Object exchange as the create proxy, bound to token 0406.
        /// </summary>
        private int ExportModifyRebarSet_2d2_Proxy(ref dotRebarSet_t arg0, ref List<dotLegFace_t> arg1, ref List<dotGuideline_t> arg2, ref List<dotContourPoint_t> arg3, ref List<dotSpacingZone_t> arg4, ref List<dotSpacingElement_t> arg5)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0406, _signature0406);
                FormatSpecifier format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg0);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg1);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg2);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg3);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg4);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg5);
                connection.Flush();

                // Stores the token from the modify reply in _memberToken0406.
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0406);
                int ret;
                connection.DeserializeAny(out ret);
                // Reads back the rebar set and its five lists in the order they were sent.
                connection.DeserializeAny<dotRebarSet_t>(out arg0, null);
                connection.DeserializeAny<List<dotLegFace_t>>(out arg1, null);
                connection.DeserializeAny<List<dotGuideline_t>>(out arg2, null);
                connection.DeserializeAny<List<dotContourPoint_t>>(out arg3, null);
                connection.DeserializeAny<List<dotSpacingZone_t>>(out arg4, null);
                connection.DeserializeAny<List<dotSpacingElement_t>>(out arg5, null);
                return ret;
            }
        }

        /// <summary>
        /// Select variant of the rebar set exchange on token 0407, with the same write and read
        /// order.
        /// </summary>
        private int ExportSelectRebarSet_2d2_Proxy(ref dotRebarSet_t arg0, ref List<dotLegFace_t> arg1, ref List<dotGuideline_t> arg2, ref List<dotContourPoint_t> arg3, ref List<dotSpacingZone_t> arg4, ref List<dotSpacingElement_t> arg5)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0407, _signature0407);
                FormatSpecifier format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg0);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg1);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg2);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg3);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg4);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg5);
                connection.Flush();

                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0407);
                int ret;
                connection.DeserializeAny(out ret);
                // As in create and modify, the select reply replaces all six caller variables.
                connection.DeserializeAny<dotRebarSet_t>(out arg0, null);
                connection.DeserializeAny<List<dotLegFace_t>>(out arg1, null);
                connection.DeserializeAny<List<dotGuideline_t>>(out arg2, null);
                connection.DeserializeAny<List<dotContourPoint_t>>(out arg3, null);
                connection.DeserializeAny<List<dotSpacingZone_t>>(out arg4, null);
                connection.DeserializeAny<List<dotSpacingElement_t>>(out arg5, null);
                return ret;
            }
        }

        /// <summary>
        /// Mixed encoding: the addition struct goes as NewObject through SimpleStructSerializer,
        /// then the two lists as Object. The reply must follow this same order: NewObject marker
        /// and struct, then the two lists.
        /// </summary>
        private int ExportCreateRebarSetAddition_2d2_Proxy(ref dotRebarSetAddition_t arg0, ref List<dotLegFace_t> arg1, ref List<dotContourPoint_t> arg2)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0408, _signature0408);
                // The NewObject marker applies only to the struct that follows; the lists get
                // their own Object markers below.
                FormatSpecifier format = FormatSpecifier.NewObject;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                // format is reassigned here because it was last set to NewObject and was passed by
                // ref.
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg1);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg2);
                connection.Flush();

                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0408);
                int ret;
                connection.DeserializeAny(out ret);
                // The struct comes back behind an explicit NewObject marker check, while the
                // following lists are read with DeserializeAny.
                connection.DeserializeSpecialExpected(FormatSpecifier.NewObject);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                // Leg faces are read before contour points, matching the request order.
                connection.DeserializeAny<List<dotLegFace_t>>(out arg1, null);
                connection.DeserializeAny<List<dotContourPoint_t>>(out arg2, null);
                return ret;
            }
        }

        /// <summary>
        /// Same mixed struct-plus-lists exchange as the create addition, bound to token 0409.
        /// </summary>
        private int ExportModifyRebarSetAddition_2d2_Proxy(ref dotRebarSetAddition_t arg0, ref List<dotLegFace_t> arg1, ref List<dotContourPoint_t> arg2)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0409, _signature0409);
                FormatSpecifier format = FormatSpecifier.NewObject;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg1);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg2);
                connection.Flush();

                // Refreshes _memberToken0409 from the modify addition reply.
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0409);
                int ret;
                connection.DeserializeAny(out ret);
                connection.DeserializeSpecialExpected(FormatSpecifier.NewObject);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                connection.DeserializeAny<List<dotLegFace_t>>(out arg1, null);
                connection.DeserializeAny<List<dotContourPoint_t>>(out arg2, null);
                return ret;
            }
        }

        /// <summary>
        /// Select addition exchange on token 0410, with the same three-part order.
        /// </summary>
        private int ExportSelectRebarSetAddition_2d2_Proxy(ref dotRebarSetAddition_t arg0, ref List<dotLegFace_t> arg1, ref List<dotContourPoint_t> arg2)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0410, _signature0410);
                FormatSpecifier format = FormatSpecifier.NewObject;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg1);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg2);
                connection.Flush();

                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0410);
                int ret;
                connection.DeserializeAny(out ret);
                connection.DeserializeSpecialExpected(FormatSpecifier.NewObject);
                // Struct first, behind its NewObject marker, then the two lists.
                SimpleStructSerializer.Deserialize(connection, out arg0);
                connection.DeserializeAny<List<dotLegFace_t>>(out arg1, null);
                connection.DeserializeAny<List<dotContourPoint_t>>(out arg2, null);
                return ret;
            }
        }

        /// <summary>
        /// Single-struct stamp exchange on token 0411, laid out like the list handlers.
        /// </summary>
        private int ExportGetSetModstamp_2d2_Proxy(ref dotModStamp_t arg0)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0411, _signature0411);
                FormatSpecifier format = FormatSpecifier.NewObject;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();

                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0411);
                int ret;
                connection.DeserializeAny(out ret);
                connection.DeserializeSpecialExpected(FormatSpecifier.NewObject);
                // The stamp read from the reply replaces the caller's value, so a value passed in
                // is overwritten on success.
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Compare struct exchange on token 0412, same layout.
        /// </summary>
        private int ExportModStampCompare_2d2_Proxy(ref dotModStampCompare_t arg0)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0412, _signature0412);
                FormatSpecifier format = FormatSpecifier.NewObject;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();

                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0412);
                int ret;
                connection.DeserializeAny(out ret);
                connection.DeserializeSpecialExpected(FormatSpecifier.NewObject);
                // Whatever the remote member writes into the compare struct reaches the caller
                // here; only the int result is returned.
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Two-argument Object exchange. Unlike the addition struct, the strip goes through
        /// SerializeObject, so it comes back through DeserializeAny rather than
        /// SimpleStructSerializer.
        /// </summary>
        private int ExportCreateRebarPropertyStrip_2d2_Proxy(ref dotRebarPropertyStrip_t arg0, ref List<dotSpacingElement_t> arg1)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0413, _signature0413);
                FormatSpecifier format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg0);
                // Reset before the list argument, as in the rebar set proxies, because the marker
                // local was passed by ref.
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg1);
                connection.Flush();

                // Stores the token from the create strip reply in _memberToken0413.
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0413);
                int ret;
                connection.DeserializeAny(out ret);
                // The strip is read before its spacing elements, matching the send order.
                connection.DeserializeAny<dotRebarPropertyStrip_t>(out arg0, null);
                connection.DeserializeAny<List<dotSpacingElement_t>>(out arg1, null);
                return ret;
            }
        }

        /// <summary>
        /// Modify strip exchange on token 0414, identical in layout to the create strip proxy.
        /// </summary>
        private int ExportModifyRebarPropertyStrip_2d2_Proxy(ref dotRebarPropertyStrip_t arg0, ref List<dotSpacingElement_t> arg1)
        {
            using (IRemoteConnection connection = this.NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberToken0414, _signature0414);
                FormatSpecifier format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg0);
                format = FormatSpecifier.Object;
                connection.SerializeControlData(ref format);
                connection.SerializeObject(ref arg1);
                connection.Flush();

                // Refreshes _memberToken0414 for the next modify strip call.
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0414);
                int ret;
                connection.DeserializeAny(out ret);
                // Reassigns the strip and then its spacing-element list from the reply, in the
                // order they were written.
                connection.DeserializeAny<dotRebarPropertyStrip_t>(out arg0, null);
                connection.DeserializeAny<List<dotSpacingElement_t>>(out arg1, null);
                return ret;
            }
        }

    }
}
