/*
 * Forwards each ICDelegate call over a remoting connection to the remote object named by ObjectId
 * and returns the int the remote side answers with. Every method runs the same sequence: open an
 * InvokeMember command, write a request header holding the object id and that member's token and
 * signature, write each argument behind a format marker, flush, then read the response header, the
 * int result and the new values of any ref arguments. The per-member _memberToken fields are
 * shared state: each call sends the stored token, and the response header overwrites it. Reads
 * must follow the exact order of the values in the reply, because the connection is consumed in
 * sequence.
 */
using System;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;

#pragma warning disable 1591, 219
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy : Brimeto.Remoting.Proxies.RemotingProxy, ICDelegate 
    {
        #region ICDelegate Implementation
        /// <summary>
        /// Sends an identifier struct and a color struct, both by ref. It then replaces both of the
        /// caller's variables with the values from the reply before returning the remote int.
        /// </summary>
        int ICDelegate.ExportGetColorRepresentationForObject(ref dotIdentifier_t arg0, ref dotColor_t arg1)
        {
            // The using block disposes the connection on every exit path. That includes a
            // serialize or deserialize call that throws, so a failed call does not leave its
            // command undisposed.
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                // The header binds the request to this proxy's remote object and to one member.
                // Token and signature 0372 are used only by this method, and the two must stay
                // paired.
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0372, _signature0372);
        
                // Structs written by SimpleStructSerializer are announced with StringReference.
                // Values written by SerializeUnmanaged are announced with Reference. Each marker
                // is written directly before its value.
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);

                conn.SerializeControlData(FormatSpecifier.Reference);
                // arg1 is written as the raw unmanaged bytes of dotColor_t, so both ends must
                // agree on that struct's layout.
                conn.SerializeUnmanaged<dotColor_t>(ref arg1);
                         
                // Nothing is read until the request is flushed. Reading before this point would
                // wait for a reply to a request that has not been sent.
                conn.Flush();
        
                // The out parameter is the token field itself, so the value returned here is what
                // the next call of this method sends in its header.
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0372);
                 int _returnVal0372;
                // The int result comes before any ref argument values in the reply. It is
                // therefore read first, even though it is returned last.
                conn.DeserializeAny<int>(out _returnVal0372);

                // A struct written by SimpleStructSerializer comes back behind a StringReference
                // marker. The marker is consumed here, before the struct itself is read.
                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                // The color is read back with DeserializeAny and no marker step, matching how it
                // was written with SerializeUnmanaged. Skipping this read would leave the caller
                // with the old color.
                conn.DeserializeAny(out arg1);
                return _returnVal0372;
            }
        }
        
        /// <summary>
        /// arg0 is a plain int passed by value, so it is sent but never read back; only arg1
        /// returns with the remote value. For example, a call with arg0 = 5 sends 5 under the
        /// Reference marker, and the caller's 5 is unchanged afterwards.
        /// </summary>
        int ICDelegate.ExportGetReferenceModelObjectByExternalGuid(int arg0, ref dotIdentifier_t arg1)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0373, _signature0373);
        
                conn.SerializeControlData(FormatSpecifier.Reference);
                // SerializeUnmanaged needs a ref. Here that ref points at the method's own copy of
                // arg0, not at any variable of the caller.
                conn.SerializeUnmanaged<System.Int32>(ref arg0);
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg1);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0373);
                 int _returnVal0373;
                // The result is read before the identifier, following the same reply order as
                // every other method here.
                conn.DeserializeAny<int>(out _returnVal0373);

                // The marker read keeps the stream aligned before the identifier struct in arg1 is
                // read.
                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg1);
                return _returnVal0373;
            }
        }
        
        /// <summary>
        /// Both identifiers go out and come back in the same order, arg0 then arg1, each behind its
        /// own StringReference marker.
        /// </summary>
        int ICDelegate.ExportCheckObject1ModifiedAfterObject2(ref dotIdentifier_t arg0, ref dotIdentifier_t arg1)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0374, _signature0374);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg1);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0374);
                 int _returnVal0374;
                // The int result is read first, ahead of both identifiers.
                conn.DeserializeAny<int>(out _returnVal0374);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                // A second marker is consumed for arg1. Leaving it out would make the struct read
                // start on the marker instead of the data.
                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg1);
                return _returnVal0374;
            }
        }
        
        /// <summary>
        /// This is the single-struct round trip that most methods below repeat. The struct is sent,
        /// the int result is read, then the struct is read back over the caller's variable.
        /// </summary>
        int ICDelegate.ExportObjectIncludedToCopyOrMoveOperation(ref dotIdentifier_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0375, _signature0375);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0375);
                 int _returnVal0375;
                // With one ref struct, the reply holds exactly the result and then that struct.
                conn.DeserializeAny<int>(out _returnVal0375);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0375;
            }
        }
        
        /// <summary>
        /// dotClientId_t is sent as unmanaged bytes under the Reference marker. On the way back it
        /// is read without a marker step, unlike the identifier structs.
        /// </summary>
        int ICDelegate.ExportObjectsIncludedToCopyOrMoveOperation(ref dotClientId_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0376, _signature0376);
        
                conn.SerializeControlData(FormatSpecifier.Reference);
                conn.SerializeUnmanaged<dotClientId_t>(ref arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0376);
                 int _returnVal0376;
                conn.DeserializeAny<int>(out _returnVal0376);

                // The caller's client id is replaced by the value from the reply after the result
                // has been read.
                conn.DeserializeAny(out arg0);
                return _returnVal0376;
            }
        }
        
        /// <summary>
        /// The option struct is sent and then read back whole. Any fields changed on the remote
        /// side appear in the caller's variable once this returns.
        /// </summary>
        int ICDelegate.ExportSetAdvancedOption(ref dotGetAdvancedOption_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0377, _signature0377);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0377);
                 int _returnVal0377;
                conn.DeserializeAny<int>(out _returnVal0377);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0377;
            }
        }
        
        /// <summary>
        /// The box struct makes the full round trip. The value read from the reply, not the one
        /// passed in, is what the caller sees afterwards.
        /// </summary>
        int ICDelegate.ExportGetBeamPositioningBox(ref dotBeamPositioningBox_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0378, _signature0378);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0378);
                 int _returnVal0378;
                conn.DeserializeAny<int>(out _returnVal0378);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0378;
            }
        }
        
        /// <summary>
        /// The only argument is an int passed by value and there are no ref parameters. So after
        /// the header, just the int result is read.
        /// </summary>
        int ICDelegate.GrdrShowPreviewDrawing(int arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0379, _signature0379);
        
                conn.SerializeControlData(FormatSpecifier.Reference);
                // As in the other by-value int case, the ref refers to the local copy of arg0.
                conn.SerializeUnmanaged<System.Int32>(ref arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0379);
                 int _returnVal0379;
                conn.DeserializeAny<int>(out _returnVal0379);

                return _returnVal0379;
            }
        }
        
        /// <summary>
        /// Both strings are sent with the SimpleReference marker through SerializeString. Strings
        /// are not ref parameters here, so nothing after the result is read back.
        /// </summary>
        int ICDelegate.ExportDasStartCommand(System.String arg0, System.String arg1)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0380, _signature0380);
        
                conn.SerializeControlData(FormatSpecifier.SimpleReference);
                conn.SerializeString(arg0);
                conn.SerializeControlData(FormatSpecifier.SimpleReference);
                conn.SerializeString(arg1);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0380);
                 int _returnVal0380;
                // With no ref arguments, the result is the last value read from the reply.
                conn.DeserializeAny<int>(out _returnVal0380);

                return _returnVal0380;
            }
        }
        
        /// <summary>
        /// On the wire this request matches ExportDasStartCommand. Only the member token and
        /// signature in the header tell the two apart.
        /// </summary>
        int ICDelegate.ExportDasStartAction(System.String arg0, System.String arg1)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0381, _signature0381);
        
                conn.SerializeControlData(FormatSpecifier.SimpleReference);
                conn.SerializeString(arg0);
                conn.SerializeControlData(FormatSpecifier.SimpleReference);
                conn.SerializeString(arg1);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0381);
                 int _returnVal0381;
                conn.DeserializeAny<int>(out _returnVal0381);

                return _returnVal0381;
            }
        }
        
        /// <summary>
        /// The save operation struct travels out and back under StringReference. The caller
        /// receives the reply's version of it.
        /// </summary>
        int ICDelegate.ExportSaveOperation(ref dotSaveOperation_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0382, _signature0382);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0382);
                 int _returnVal0382;
                conn.DeserializeAny<int>(out _returnVal0382);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0382;
            }
        }
        
        /// <summary>
        /// The undo operation struct follows the same round trip. Its reply value replaces the
        /// caller's struct after the int result.
        /// </summary>
        int ICDelegate.ExportUndoOperation(ref dotUndoOperation_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0383, _signature0383);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0383);
                 int _returnVal0383;
                conn.DeserializeAny<int>(out _returnVal0383);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0383;
            }
        }
        
        /// <summary>
        /// The model info struct is sent and read back. Any fields the remote side fills in reach
        /// the caller through the ref parameter.
        /// </summary>
        int ICDelegate.ExportGetDataBaseVersionInfoFromModel(ref dotModelInfo_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0384, _signature0384);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0384);
                 int _returnVal0384;
                conn.DeserializeAny<int>(out _returnVal0384);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0384;
            }
        }
        
        /// <summary>
        /// Both arguments are unmanaged values written under Reference. Both are read back with
        /// DeserializeAny in write order, client id first and point second.
        /// </summary>
        int ICDelegate.ExportBhMoveObjects(ref dotClientId_t arg0, ref dotPoint_t arg1)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0385, _signature0385);
        
                conn.SerializeControlData(FormatSpecifier.Reference);
                conn.SerializeUnmanaged<dotClientId_t>(ref arg0);
                conn.SerializeControlData(FormatSpecifier.Reference);
                conn.SerializeUnmanaged<dotPoint_t>(ref arg1);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0385);
                 int _returnVal0385;
                conn.DeserializeAny<int>(out _returnVal0385);

                // Reading arg1 before arg0 would take the client id bytes as the point, so this
                // order must match the writes.
                conn.DeserializeAny(out arg0);
                conn.DeserializeAny(out arg1);
                return _returnVal0385;
            }
        }
        
        /// <summary>
        /// This uses the same dotModelInfo_t round trip as ExportGetDataBaseVersionInfoFromModel.
        /// Only token and signature 0386 set this member apart.
        /// </summary>
        int ICDelegate.ExportCreateNewModel(ref dotModelInfo_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0386, _signature0386);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0386);
                 int _returnVal0386;
                conn.DeserializeAny<int>(out _returnVal0386);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0386;
            }
        }
        
        /// <summary>
        /// The sharing operation struct makes the standard single-struct round trip: marker,
        /// struct, flush, result, marker, struct.
        /// </summary>
        int ICDelegate.ExportSharingOperation(ref dotSharingOperation_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0387, _signature0387);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0387);
                 int _returnVal0387;
                conn.DeserializeAny<int>(out _returnVal0387);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0387;
            }
        }
        
        /// <summary>
        /// The model operation struct is handled like the other operation structs, and the caller's
        /// copy is overwritten by the reply.
        /// </summary>
        int ICDelegate.ExportModel2Operation(ref dotModel2Operation_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0388, _signature0388);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0388);
                 int _returnVal0388;
                conn.DeserializeAny<int>(out _returnVal0388);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0388;
            }
        }
        
        /// <summary>
        /// The external draw operation struct is written by SimpleStructSerializer and read back
        /// behind its StringReference marker.
        /// </summary>
        int ICDelegate.ExportExternalDrawOperation(ref dotExternalDrawOperation_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0389, _signature0389);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0389);
                 int _returnVal0389;
                conn.DeserializeAny<int>(out _returnVal0389);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0389;
            }
        }
        
        /// <summary>
        /// The label struct goes out and its reply value comes back, so any result placed in the
        /// struct reaches the caller.
        /// </summary>
        int ICDelegate.ExportTranslateLabel(ref dotTranslateLabel_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0390, _signature0390);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0390);
                 int _returnVal0390;
                conn.DeserializeAny<int>(out _returnVal0390);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0390;
            }
        }
        
        /// <summary>
        /// Six list handlers follow. Each sends its list struct through SimpleStructSerializer and
        /// reads the reply's version back, and each Export and Import pair for a list type has the
        /// same layout apart from token and signature.
        /// </summary>
        int ICDelegate.ExportIntListHandler(ref dotnetIntList_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0391, _signature0391);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0391);
                 int _returnVal0391;
                conn.DeserializeAny<int>(out _returnVal0391);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                // The caller's int list struct is replaced by the one read from the reply.
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0391;
            }
        }
        
        /// <summary>
        /// Import of the int list uses token and signature 0392, which is all that separates it
        /// from the export request above.
        /// </summary>
        int ICDelegate.ImportIntListHandler(ref dotnetIntList_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0392, _signature0392);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0392);
                 int _returnVal0392;
                conn.DeserializeAny<int>(out _returnVal0392);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0392;
            }
        }
        
        /// <summary>
        /// The double list struct gets the same marker and struct round trip as the int list.
        /// </summary>
        int ICDelegate.ExportDoubleListHandler(ref dotnetDoubleList_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0393, _signature0393);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0393);
                 int _returnVal0393;
                conn.DeserializeAny<int>(out _returnVal0393);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0393;
            }
        }
        
        /// <summary>
        /// The double list import differs from its export only in the header token and signature.
        /// </summary>
        int ICDelegate.ImportDoubleListHandler(ref dotnetDoubleList_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0394, _signature0394);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0394);
                 int _returnVal0394;
                conn.DeserializeAny<int>(out _returnVal0394);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0394;
            }
        }
        
        /// <summary>
        /// The string list struct is also sent through SimpleStructSerializer. It is handled with
        /// the StringReference marker, not with SerializeString.
        /// </summary>
        int ICDelegate.ExportStringListHandler(ref dotnetStringList_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0395, _signature0395);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0395);
                 int _returnVal0395;
                conn.DeserializeAny<int>(out _returnVal0395);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                return _returnVal0395;
            }
        }
        
        /// <summary>
        /// The string list import closes the set. It sends the struct, reads the int result, then
        /// the marker, then the struct back into the caller's variable.
        /// </summary>
        int ICDelegate.ImportStringListHandler(ref dotnetStringList_t arg0)
        {
            using (IRemoteConnection conn = NewCommand(CommandType.InvokeMember))
            {
        
                InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0396, _signature0396);
        
                conn.SerializeControlData(FormatSpecifier.StringReference);
                SimpleStructSerializer.Serialize(conn, arg0);
                         
                conn.Flush();
        
                InvokeMemberResponse.DeserializeHeader(conn, out _memberToken0396);
                 int _returnVal0396;
                conn.DeserializeAny<int>(out _returnVal0396);

                conn.DeserializeSpecialExpected(FormatSpecifier.StringReference);
                SimpleStructSerializer.Deserialize(conn, out arg0);
                // The result was read before the list, but it is returned only after the list has
                // been copied back.
                return _returnVal0396;
            }
        }
        #endregion ICDelegate Implementation
    }
}
#pragma warning restore 1591, 219
