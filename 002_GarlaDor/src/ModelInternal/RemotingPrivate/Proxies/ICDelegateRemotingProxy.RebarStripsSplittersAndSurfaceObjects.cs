/*
 * Forwards calls on ICDelegate members over a Brimeto remoting connection, one synchronous request
 * and reply per call. The members cover rebar property and end detail strips, rebar splitters,
 * surface and leg surface objects, surfaces created from faces, parent, assembly and surface-type
 * lookups, and conversion links. Each method opens its own Invoke command and writes a request
 * header with ObjectId and that method's own member token and signature fields. It then writes
 * each argument as a format marker followed by the value, flushes, and reads the reply in a fixed
 * order: response header, return value, then every ref argument in parameter order. The argument's
 * type picks one of four encodings: NextArgObject with SerializeObject, NextArgStruct with
 * SimpleStructSerializer, FixedArg with SerializeUnmanaged, or NextArgString with SerializeString.
 */
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    using Runtime = global::Brimeto.Remoting;
    using Brimeto.Remoting.Proxies;
    using GarlaDor.Internal;

    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        /// <summary>
        /// Sends the property strip and the spacing-element list as two object-serialized
        /// arguments. After the int result, both are replaced from the reply, so on return the
        /// caller holds whatever values the reply carried, not the ones sent.
        /// </summary>
        int ICDelegate.ExportSelectRebarPropertyStrip(ref dotRebarPropertyStrip_t arg0, ref System.Collections.Generic.List<dotSpacingElement_t> arg1)
        {
            // A new command is created for every call and none is shared between methods. The
            // using block disposes it both on a normal return and when any serialize or
            // deserialize call inside throws.
            using (Runtime.IRemoteConnection remoteConnection0415 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                // The header is written ahead of all argument data. It pairs ObjectId with the
                // token and signature fields that belong to this method alone, so copying the body
                // to a new member also means giving it its own pair.
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0415, ObjectId, _memberToken0415, _signature0415);
                // Each argument is preceded by its own control marker. NextArgObject marks the
                // value that follows as object-serialized, as opposed to the struct, fixed or
                // string forms used by other methods in this class.
                Runtime.FormatSpecifier format0415 = Runtime.FormatSpecifier.NextArgObject;
                remoteConnection0415.SerializeControlData(ref format0415);
                remoteConnection0415.SerializeObject(ref arg0);
                // The marker variable is passed by ref, so it is set again before the second
                // argument instead of relying on whatever SerializeControlData left in it.
                format0415 = Runtime.FormatSpecifier.NextArgObject;
                remoteConnection0415.SerializeControlData(ref format0415);
                remoteConnection0415.SerializeObject(ref arg1);
                // Every argument write comes before Flush and every reply read after it, so a new
                // argument must be written above this line, never below.
                remoteConnection0415.Flush();
                // The response header is read into _memberToken0415 through out, so after the call
                // the field holds the token from the reply, and the next call of this member sends
                // that value in its header.
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0415, out _memberToken0415);
                int result0415;
                // The reply order is fixed: the int result first, then arg0, then arg1. Reading
                // them in any other order would take bytes meant for one value as another.
                remoteConnection0415.DeserializeAny<int>(out result0415);
                // The object-serialized reads pass null as the second argument to DeserializeAny.
                // This holds for both arguments here and for the returned list in
                // ExportGetAssociateSurfaces.
                remoteConnection0415.DeserializeAny<dotRebarPropertyStrip_t>(out arg0, null);
                remoteConnection0415.DeserializeAny<System.Collections.Generic.List<dotSpacingElement_t>>(out arg1, null);
                return result0415;
            }
        }
        
        /// <summary>
        /// Create, modify and select for end detail strips share one shape. A single object
        /// argument goes out behind NextArgObject and is read back into arg0 after the int result,
        /// so the caller receives whatever the reply put in the strip.
        /// </summary>
        int ICDelegate.ExportCreateRebarEndDetailStrip(ref dotRebarEndDetailStrip_t arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0416 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0416, ObjectId, _memberToken0416, _signature0416);
                Runtime.FormatSpecifier format0416 = Runtime.FormatSpecifier.NextArgObject;
                remoteConnection0416.SerializeControlData(ref format0416);
                remoteConnection0416.SerializeObject(ref arg0);
                remoteConnection0416.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0416, out _memberToken0416);
                int result0416;
                remoteConnection0416.DeserializeAny<int>(out result0416);
                remoteConnection0416.DeserializeAny<dotRebarEndDetailStrip_t>(out arg0, null);
                return result0416;
            }
        }
        
        /// <summary>
        /// Uses the same wire layout as ExportCreateRebarEndDetailStrip and differs only in the
        /// token and signature fields written in the header.
        /// </summary>
        int ICDelegate.ExportModifyRebarEndDetailStrip(ref dotRebarEndDetailStrip_t arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0417 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0417, ObjectId, _memberToken0417, _signature0417);
                Runtime.FormatSpecifier format0417 = Runtime.FormatSpecifier.NextArgObject;
                remoteConnection0417.SerializeControlData(ref format0417);
                remoteConnection0417.SerializeObject(ref arg0);
                remoteConnection0417.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0417, out _memberToken0417);
                int result0417;
                remoteConnection0417.DeserializeAny<int>(out result0417);
                remoteConnection0417.DeserializeAny<dotRebarEndDetailStrip_t>(out arg0, null);
                return result0417;
            }
        }
        
        /// <summary>
        /// Select also sends the strip in and reads it back. Any fields filled in by the call reach
        /// the caller only through the copy assigned to arg0 after the result.
        /// </summary>
        int ICDelegate.ExportSelectRebarEndDetailStrip(ref dotRebarEndDetailStrip_t arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0418 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0418, ObjectId, _memberToken0418, _signature0418);
                Runtime.FormatSpecifier format0418 = Runtime.FormatSpecifier.NextArgObject;
                remoteConnection0418.SerializeControlData(ref format0418);
                remoteConnection0418.SerializeObject(ref arg0);
                remoteConnection0418.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0418, out _memberToken0418);
                int result0418;
                remoteConnection0418.DeserializeAny<int>(out result0418);
                remoteConnection0418.DeserializeAny<dotRebarEndDetailStrip_t>(out arg0, null);
                return result0418;
            }
        }
        
        /// <summary>
        /// Splitters travel as structs. The request writes a NextArgStruct marker and then the
        /// value through SimpleStructSerializer, rather than through SerializeObject.
        /// </summary>
        int ICDelegate.ExportCreateRebarSplitter(ref dotRebarSplitter_t arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0419 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0419, ObjectId, _memberToken0419, _signature0419);
                Runtime.FormatSpecifier format0419 = Runtime.FormatSpecifier.NextArgStruct;
                remoteConnection0419.SerializeControlData(ref format0419);
                // arg0 is passed by value to Serialize here. Only the Deserialize call with out,
                // after the result, changes the caller's splitter.
                SimpleStructSerializer.Serialize(remoteConnection0419, arg0);
                remoteConnection0419.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0419, out _memberToken0419);
                int result0419;
                remoteConnection0419.DeserializeAny<int>(out result0419);
                // The reply must carry a NextArgStruct marker before the returned struct, and
                // DeserializeSpecialExpected consumes it. The struct is read right after, so these
                // two calls must stay in this order and directly follow the int result.
                remoteConnection0419.DeserializeSpecialExpected(Runtime.FormatSpecifier.NextArgStruct);
                SimpleStructSerializer.Deserialize(remoteConnection0419, out arg0);
                return result0419;
            }
        }
        
        /// <summary>
        /// Uses the same struct round trip as ExportCreateRebarSplitter, with this method's own
        /// token and signature fields.
        /// </summary>
        int ICDelegate.ExportModifyRebarSplitter(ref dotRebarSplitter_t arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0420 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0420, ObjectId, _memberToken0420, _signature0420);
                Runtime.FormatSpecifier format0420 = Runtime.FormatSpecifier.NextArgStruct;
                remoteConnection0420.SerializeControlData(ref format0420);
                SimpleStructSerializer.Serialize(remoteConnection0420, arg0);
                remoteConnection0420.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0420, out _memberToken0420);
                int result0420;
                remoteConnection0420.DeserializeAny<int>(out result0420);
                remoteConnection0420.DeserializeSpecialExpected(Runtime.FormatSpecifier.NextArgStruct);
                SimpleStructSerializer.Deserialize(remoteConnection0420, out arg0);
                return result0420;
            }
        }
        
        /// <summary>
        /// Uses the same struct round trip again: the int result, then the expected marker, then
        /// the splitter written back into arg0.
        /// </summary>
        int ICDelegate.ExportSelectRebarSplitter(ref dotRebarSplitter_t arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0421 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0421, ObjectId, _memberToken0421, _signature0421);
                Runtime.FormatSpecifier format0421 = Runtime.FormatSpecifier.NextArgStruct;
                remoteConnection0421.SerializeControlData(ref format0421);
                SimpleStructSerializer.Serialize(remoteConnection0421, arg0);
                remoteConnection0421.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0421, out _memberToken0421);
                int result0421;
                remoteConnection0421.DeserializeAny<int>(out result0421);
                remoteConnection0421.DeserializeSpecialExpected(Runtime.FormatSpecifier.NextArgStruct);
                SimpleStructSerializer.Deserialize(remoteConnection0421, out arg0);
                return result0421;
            }
        }
        
        /// <summary>
        /// The int goes out as a FixedArg through SerializeUnmanaged. Because it is passed by
        /// value, nothing but the int result is read from the reply.
        /// </summary>
        int ICDelegate.ExportSingleRebarGetRebarSet(int arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0422 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0422, ObjectId, _memberToken0422, _signature0422);
                Runtime.FormatSpecifier format0422 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0422.SerializeControlData(ref format0422);
                remoteConnection0422.SerializeUnmanaged(ref arg0);
                remoteConnection0422.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0422, out _memberToken0422);
                int result0422;
                remoteConnection0422.DeserializeAny<int>(out result0422);
                return result0422;
            }
        }
        
        /// <summary>
        /// Mixes two encodings: the string goes first behind NextArgString, then the client id
        /// behind FixedArg. The writes keep the parameter order.
        /// </summary>
        int ICDelegate.ExportGetShapeMetadata(string arg0, ref dotClientId_t arg1)
        {
            using (Runtime.IRemoteConnection remoteConnection0423 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0423, ObjectId, _memberToken0423, _signature0423);
                Runtime.FormatSpecifier format0423 = Runtime.FormatSpecifier.NextArgString;
                remoteConnection0423.SerializeControlData(ref format0423);
                // The string is by value and is not read back. Only arg1 follows the result in the
                // reply.
                remoteConnection0423.SerializeString(arg0);
                format0423 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0423.SerializeControlData(ref format0423);
                remoteConnection0423.SerializeUnmanaged(ref arg1);
                remoteConnection0423.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0423, out _memberToken0423);
                int result0423;
                remoteConnection0423.DeserializeAny<int>(out result0423);
                // DeserializeAny takes no second argument here. Every value in this class that
                // went out as a FixedArg is read back the same way.
                remoteConnection0423.DeserializeAny<dotClientId_t>(out arg1);
                return result0423;
            }
        }
        
        /// <summary>
        /// Surface objects take the struct path used for splitters. The NextArgStruct marker and
        /// SimpleStructSerializer write the request; after the result, an expected NextArgStruct
        /// marker precedes the struct read back into arg0.
        /// </summary>
        int ICDelegate.ExportCreateSurfaceObject(ref dotSurfaceObject_t arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0424 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0424, ObjectId, _memberToken0424, _signature0424);
                Runtime.FormatSpecifier format0424 = Runtime.FormatSpecifier.NextArgStruct;
                remoteConnection0424.SerializeControlData(ref format0424);
                SimpleStructSerializer.Serialize(remoteConnection0424, arg0);
                remoteConnection0424.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0424, out _memberToken0424);
                int result0424;
                remoteConnection0424.DeserializeAny<int>(out result0424);
                remoteConnection0424.DeserializeSpecialExpected(Runtime.FormatSpecifier.NextArgStruct);
                SimpleStructSerializer.Deserialize(remoteConnection0424, out arg0);
                return result0424;
            }
        }
        
        /// <summary>
        /// Select sends the surface object in and replaces arg0 with the struct from the reply.
        /// </summary>
        int ICDelegate.ExportSelectSurfaceObject(ref dotSurfaceObject_t arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0425 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0425, ObjectId, _memberToken0425, _signature0425);
                Runtime.FormatSpecifier format0425 = Runtime.FormatSpecifier.NextArgStruct;
                remoteConnection0425.SerializeControlData(ref format0425);
                SimpleStructSerializer.Serialize(remoteConnection0425, arg0);
                remoteConnection0425.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0425, out _memberToken0425);
                int result0425;
                remoteConnection0425.DeserializeAny<int>(out result0425);
                remoteConnection0425.DeserializeSpecialExpected(Runtime.FormatSpecifier.NextArgStruct);
                SimpleStructSerializer.Deserialize(remoteConnection0425, out arg0);
                return result0425;
            }
        }
        
        /// <summary>
        /// Modify uses the same exchange. On return the caller sees the struct as the reply carried
        /// it, not as it was sent.
        /// </summary>
        int ICDelegate.ExportModifySurfaceObject(ref dotSurfaceObject_t arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0426 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0426, ObjectId, _memberToken0426, _signature0426);
                Runtime.FormatSpecifier format0426 = Runtime.FormatSpecifier.NextArgStruct;
                remoteConnection0426.SerializeControlData(ref format0426);
                SimpleStructSerializer.Serialize(remoteConnection0426, arg0);
                remoteConnection0426.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0426, out _memberToken0426);
                int result0426;
                remoteConnection0426.DeserializeAny<int>(out result0426);
                remoteConnection0426.DeserializeSpecialExpected(Runtime.FormatSpecifier.NextArgStruct);
                SimpleStructSerializer.Deserialize(remoteConnection0426, out arg0);
                return result0426;
            }
        }
        
        /// <summary>
        /// Leg surface objects follow the same struct round trip, with their own struct type and
        /// their own token and signature fields.
        /// </summary>
        int ICDelegate.ExportCreateLegSurfaceObject(ref dotLegSurfaceObject_t arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0427 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0427, ObjectId, _memberToken0427, _signature0427);
                Runtime.FormatSpecifier format0427 = Runtime.FormatSpecifier.NextArgStruct;
                remoteConnection0427.SerializeControlData(ref format0427);
                SimpleStructSerializer.Serialize(remoteConnection0427, arg0);
                remoteConnection0427.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0427, out _memberToken0427);
                int result0427;
                remoteConnection0427.DeserializeAny<int>(out result0427);
                remoteConnection0427.DeserializeSpecialExpected(Runtime.FormatSpecifier.NextArgStruct);
                SimpleStructSerializer.Deserialize(remoteConnection0427, out arg0);
                return result0427;
            }
        }
        
        /// <summary>
        /// Select uses the same struct round trip: the result comes first, then the marker check,
        /// then arg0 is replaced.
        /// </summary>
        int ICDelegate.ExportSelectLegSurfaceObject(ref dotLegSurfaceObject_t arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0428 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0428, ObjectId, _memberToken0428, _signature0428);
                Runtime.FormatSpecifier format0428 = Runtime.FormatSpecifier.NextArgStruct;
                remoteConnection0428.SerializeControlData(ref format0428);
                SimpleStructSerializer.Serialize(remoteConnection0428, arg0);
                remoteConnection0428.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0428, out _memberToken0428);
                int result0428;
                remoteConnection0428.DeserializeAny<int>(out result0428);
                remoteConnection0428.DeserializeSpecialExpected(Runtime.FormatSpecifier.NextArgStruct);
                SimpleStructSerializer.Deserialize(remoteConnection0428, out arg0);
                return result0428;
            }
        }
        
        /// <summary>
        /// Modify uses the same struct round trip. A change that drops the
        /// DeserializeSpecialExpected call would leave the marker unread, so the struct would be
        /// read starting at the marker.
        /// </summary>
        int ICDelegate.ExportModifyLegSurfaceObject(ref dotLegSurfaceObject_t arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0429 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0429, ObjectId, _memberToken0429, _signature0429);
                Runtime.FormatSpecifier format0429 = Runtime.FormatSpecifier.NextArgStruct;
                remoteConnection0429.SerializeControlData(ref format0429);
                SimpleStructSerializer.Serialize(remoteConnection0429, arg0);
                remoteConnection0429.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0429, out _memberToken0429);
                int result0429;
                remoteConnection0429.DeserializeAny<int>(out result0429);
                remoteConnection0429.DeserializeSpecialExpected(Runtime.FormatSpecifier.NextArgStruct);
                SimpleStructSerializer.Deserialize(remoteConnection0429, out arg0);
                return result0429;
            }
        }
        
        /// <summary>
        /// Sends two points and an int, each behind its own FixedArg marker. The points are ref and
        /// come back after the result as arg0 and then arg1; arg2 is by value and is not read back.
        /// </summary>
        int ICDelegate.ExportCreateSurfaceByFace(ref GarlaDor.Internal.dotPoint_t arg0, ref GarlaDor.Internal.dotPoint_t arg1, int arg2)
        {
            using (Runtime.IRemoteConnection remoteConnection0430 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0430, ObjectId, _memberToken0430, _signature0430);
                Runtime.FormatSpecifier format0430 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0430.SerializeControlData(ref format0430);
                remoteConnection0430.SerializeUnmanaged(ref arg0);
                // FixedArg is assigned again before each argument because the marker variable is
                // passed by ref to SerializeControlData.
                format0430 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0430.SerializeControlData(ref format0430);
                remoteConnection0430.SerializeUnmanaged(ref arg1);
                format0430 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0430.SerializeControlData(ref format0430);
                remoteConnection0430.SerializeUnmanaged(ref arg2);
                remoteConnection0430.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0430, out _memberToken0430);
                int result0430;
                remoteConnection0430.DeserializeAny<int>(out result0430);
                // The points are read in parameter order. Swapping these two reads would swap the
                // caller's points.
                remoteConnection0430.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out arg0);
                remoteConnection0430.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out arg1);
                return result0430;
            }
        }
        
        /// <summary>
        /// Works like ExportCreateSurfaceByFace but appends two strings after the int. The strings
        /// are by value, so the reply holds only the result and the two points.
        /// </summary>
        int ICDelegate.ExportCreateSurfaceByFaceAndAttrib(ref GarlaDor.Internal.dotPoint_t arg0, ref GarlaDor.Internal.dotPoint_t arg1, int arg2, string arg3, string arg4)
        {
            using (Runtime.IRemoteConnection remoteConnection0431 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0431, ObjectId, _memberToken0431, _signature0431);
                Runtime.FormatSpecifier format0431 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0431.SerializeControlData(ref format0431);
                remoteConnection0431.SerializeUnmanaged(ref arg0);
                format0431 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0431.SerializeControlData(ref format0431);
                remoteConnection0431.SerializeUnmanaged(ref arg1);
                format0431 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0431.SerializeControlData(ref format0431);
                remoteConnection0431.SerializeUnmanaged(ref arg2);
                // The marker switches to NextArgString for the two string arguments, and the
                // writes keep the parameter order arg0 to arg4.
                format0431 = Runtime.FormatSpecifier.NextArgString;
                remoteConnection0431.SerializeControlData(ref format0431);
                remoteConnection0431.SerializeString(arg3);
                format0431 = Runtime.FormatSpecifier.NextArgString;
                remoteConnection0431.SerializeControlData(ref format0431);
                remoteConnection0431.SerializeString(arg4);
                remoteConnection0431.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0431, out _memberToken0431);
                int result0431;
                remoteConnection0431.DeserializeAny<int>(out result0431);
                remoteConnection0431.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out arg0);
                remoteConnection0431.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out arg1);
                return result0431;
            }
        }
        
        /// <summary>
        /// Sends four fixed arguments: two ref points and two by-value ints. Only the points are
        /// read back after the result, as arg0 and then arg1.
        /// </summary>
        int ICDelegate.ExportCreateLegSurfaceByFace(ref GarlaDor.Internal.dotPoint_t arg0, ref GarlaDor.Internal.dotPoint_t arg1, int arg2, int arg3)
        {
            using (Runtime.IRemoteConnection remoteConnection0432 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0432, ObjectId, _memberToken0432, _signature0432);
                Runtime.FormatSpecifier format0432 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0432.SerializeControlData(ref format0432);
                remoteConnection0432.SerializeUnmanaged(ref arg0);
                format0432 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0432.SerializeControlData(ref format0432);
                remoteConnection0432.SerializeUnmanaged(ref arg1);
                format0432 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0432.SerializeControlData(ref format0432);
                remoteConnection0432.SerializeUnmanaged(ref arg2);
                format0432 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0432.SerializeControlData(ref format0432);
                remoteConnection0432.SerializeUnmanaged(ref arg3);
                remoteConnection0432.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0432, out _memberToken0432);
                int result0432;
                remoteConnection0432.DeserializeAny<int>(out result0432);
                remoteConnection0432.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out arg0);
                remoteConnection0432.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out arg1);
                return result0432;
            }
        }
        
        /// <summary>
        /// The only method in this class without an int result. After the response header, the
        /// reply holds the List&lt;int&gt; itself, read through DeserializeAny with a null second
        /// argument as for the spacing-element list.
        /// </summary>
        System.Collections.Generic.List<int> ICDelegate.ExportGetAssociateSurfaces(int arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0433 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0433, ObjectId, _memberToken0433, _signature0433);
                Runtime.FormatSpecifier format0433 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0433.SerializeControlData(ref format0433);
                remoteConnection0433.SerializeUnmanaged(ref arg0);
                remoteConnection0433.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0433, out _memberToken0433);
                System.Collections.Generic.List<int> result0433;
                // There are no ref arguments, so the list is the last value read and is returned
                // as it was deserialized.
                remoteConnection0433.DeserializeAny<System.Collections.Generic.List<int>>(out result0433, null);
                return result0433;
            }
        }
        
        /// <summary>
        /// Sends one by-value int as a FixedArg and reads back one int result.
        /// </summary>
        int ICDelegate.ExportGetParentObject(int arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0434 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0434, ObjectId, _memberToken0434, _signature0434);
                Runtime.FormatSpecifier format0434 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0434.SerializeControlData(ref format0434);
                remoteConnection0434.SerializeUnmanaged(ref arg0);
                remoteConnection0434.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0434, out _memberToken0434);
                int result0434;
                remoteConnection0434.DeserializeAny<int>(out result0434);
                return result0434;
            }
        }
        
        /// <summary>
        /// arg1 is a ref int, so its current value is sent as a FixedArg and the reply value
        /// replaces it after the result. For example, if the caller passes arg1 = 0 and the reply
        /// carries 5 after the result, arg1 is 5 on return.
        /// </summary>
        int ICDelegate.ExportGetAssemblyId(int arg0, ref int arg1)
        {
            using (Runtime.IRemoteConnection remoteConnection0435 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0435, ObjectId, _memberToken0435, _signature0435);
                Runtime.FormatSpecifier format0435 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0435.SerializeControlData(ref format0435);
                remoteConnection0435.SerializeUnmanaged(ref arg0);
                format0435 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0435.SerializeControlData(ref format0435);
                remoteConnection0435.SerializeUnmanaged(ref arg1);
                remoteConnection0435.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0435, out _memberToken0435);
                int result0435;
                remoteConnection0435.DeserializeAny<int>(out result0435);
                remoteConnection0435.DeserializeAny<int>(out arg1);
                return result0435;
            }
        }
        
        /// <summary>
        /// Uses the same layout as ExportGetAssemblyId: arg0 goes out by value and arg1 goes out
        /// and comes back, read after the int result.
        /// </summary>
        int ICDelegate.ExportGetObjectAssemblyPrimary(int arg0, ref int arg1)
        {
            using (Runtime.IRemoteConnection remoteConnection0436 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0436, ObjectId, _memberToken0436, _signature0436);
                Runtime.FormatSpecifier format0436 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0436.SerializeControlData(ref format0436);
                remoteConnection0436.SerializeUnmanaged(ref arg0);
                format0436 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0436.SerializeControlData(ref format0436);
                remoteConnection0436.SerializeUnmanaged(ref arg1);
                remoteConnection0436.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0436, out _memberToken0436);
                int result0436;
                remoteConnection0436.DeserializeAny<int>(out result0436);
                remoteConnection0436.DeserializeAny<int>(out arg1);
                return result0436;
            }
        }
        
        /// <summary>
        /// Has the same shape as ExportGetParentObject: one by-value int in and one int result out.
        /// </summary>
        int ICDelegate.ExportGetSurfaceGeometryType(int arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0437 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0437, ObjectId, _memberToken0437, _signature0437);
                Runtime.FormatSpecifier format0437 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0437.SerializeControlData(ref format0437);
                remoteConnection0437.SerializeUnmanaged(ref arg0);
                remoteConnection0437.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0437, out _memberToken0437);
                int result0437;
                remoteConnection0437.DeserializeAny<int>(out result0437);
                return result0437;
            }
        }
        
        /// <summary>
        /// Conversion links go out as FixedArg unmanaged values, not through
        /// SimpleStructSerializer. They come back through DeserializeAny without the NextArgStruct
        /// marker check used for splitters and surface objects.
        /// </summary>
        int ICDelegate.ExportSelectConversionLink(ref dotConversionLink_t arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0438 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0438, ObjectId, _memberToken0438, _signature0438);
                Runtime.FormatSpecifier format0438 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0438.SerializeControlData(ref format0438);
                remoteConnection0438.SerializeUnmanaged(ref arg0);
                remoteConnection0438.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0438, out _memberToken0438);
                int result0438;
                remoteConnection0438.DeserializeAny<int>(out result0438);
                remoteConnection0438.DeserializeAny<dotConversionLink_t>(out arg0);
                return result0438;
            }
        }
        
        /// <summary>
        /// Create uses the same exchange as ExportSelectConversionLink: the int result, then the
        /// link read back into arg0.
        /// </summary>
        int ICDelegate.ExportCreateConversionLink(ref dotConversionLink_t arg0)
        {
            using (Runtime.IRemoteConnection remoteConnection0439 = NewCommand(Runtime.Channels.CommandType.Invoke))
            {
                Runtime.Channels.Messages.InvokeMemberRequest.SerializeHeader(remoteConnection0439, ObjectId, _memberToken0439, _signature0439);
                Runtime.FormatSpecifier format0439 = Runtime.FormatSpecifier.FixedArg;
                remoteConnection0439.SerializeControlData(ref format0439);
                remoteConnection0439.SerializeUnmanaged(ref arg0);
                remoteConnection0439.Flush();
                Runtime.Channels.Messages.InvokeMemberResponse.DeserializeHeader(remoteConnection0439, out _memberToken0439);
                int result0439;
                remoteConnection0439.DeserializeAny<int>(out result0439);
                remoteConnection0439.DeserializeAny<dotConversionLink_t>(out arg0);
                return result0439;
            }
        }
    }
}
