/*
 * Forwards each ICDelegate call over a remote connection as a request-and-reply exchange and
 * returns the remote result to the caller. Every method opens a connection with NewCommand and
 * writes a header with this object's ObjectId, a member token field and a signature. It then
 * writes each argument after a format specifier, flushes, and reads the reply. The reply header
 * writes a token back into the same field, so the next call sends the updated value. After the int
 * result, by-ref arguments are read back in declaration order; by-value arguments are never read.
 */
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    using Brimeto.Remoting;
    using Brimeto.Remoting.Channels;
    using Brimeto.Remoting.Channels.Messages;
    using Brimeto.Remoting.Proxies;

    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        /// <summary>
        /// Sends arg0 as a Structure1-tagged struct and overwrites it with the struct the reply
        /// carries, so values set remotely reach the caller. Returns the int from the reply.
        /// </summary>
        int ICDelegate.ExportDrawTemporaryText(ref dotDrawText_t arg0)
        {
            // The using block disposes the connection on return or on any exception thrown while
            // writing or reading, so each call holds the connection for just one exchange.
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                // The header carries ObjectId so the remote side can address the target object,
                // plus the current values of _memberToken0322 and _signature0322 for the member
                // being invoked.
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0322, _signature0322);
                // Structure1 tags the next value as a struct written by SimpleStructSerializer
                // rather than as a raw unmanaged value. The specifier is written before the value
                // it describes.
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                // SimpleStructSerializer writes arg0 onto the same connection directly after its
                // specifier.
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                // Nothing from the reply is read until the complete request has been flushed.
                remoteConnection.Flush();
                // The out argument stores the token from the reply header in _memberToken0322,
                // replacing the value just sent. The next call of this method therefore sends the
                // token from the latest reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0322);
                int retVal0;
                // The int result comes first in the reply, before any by-ref argument.
                remoteConnection.DeserializeAny<int>(out retVal0);
                // Expects a Structure1 specifier in the reply ahead of the struct; arg0 is then
                // rebuilt from the reply by SimpleStructSerializer.
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                // Deserialize writes through its out parameter straight into the caller's ref
                // arg0. The caller's struct is therefore replaced by the reply's copy even when
                // the remote side made no change.
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// Same exchange as ExportDrawTemporaryText with an extra by-value int. With arg1 = 3, for
        /// example, the request holds Structure1, arg0, Any and 3. The reply holds only the result
        /// and the new arg0, so arg1 is never updated.
        /// </summary>
        int ICDelegate.ExportDrawTemporaryTextToView(ref dotDrawText_t arg0, int arg1)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0323, _signature0323);
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                // The specifier variable is reused: each argument gets its own specifier written
                // just before it, here Any for the raw int.
                formatSpecifier = FormatSpecifier.Any;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeUnmanaged(ref arg1);
                remoteConnection.Flush();
                // Reads the token for this member into _memberToken0323; only arg0, not arg1,
                // follows the result in the reply.
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0323);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// Laid out like ExportDrawTemporaryText: arg0 travels as a Structure1 struct in both
        /// directions, and the reply's int is returned.
        /// </summary>
        int ICDelegate.ExportDrawTemporaryPolyLine(ref dotDrawPolyLine_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0324, _signature0324);
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0324);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// Unlike the Structure1 methods, arg0 is written raw with SerializeUnmanaged under an Any
        /// specifier. The reply's copy is read with DeserializeAny, with no
        /// DeserializeSpecialExpected call before it.
        /// </summary>
        int ICDelegate.ExportDrawTemporaryPolyLineWithId(ref dotGraphicPolyLine_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0325, _signature0325);
                FormatSpecifier formatSpecifier = FormatSpecifier.Any;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeUnmanaged(ref arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0325);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                // The reply's copy replaces the caller's arg0, and it is read only after the int
                // result.
                remoteConnection.DeserializeAny<dotGraphicPolyLine_t>(out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// Uses the raw Any encoding for the client id in both directions. The caller's arg0 is
        /// replaced by the value read after the result.
        /// </summary>
        int ICDelegate.ExportRemoveTemporaryGraphicsObjects(ref dotClientId_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0326, _signature0326);
                FormatSpecifier formatSpecifier = FormatSpecifier.Any;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeUnmanaged(ref arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0326);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeAny<dotClientId_t>(out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// arg0 is sent and returned as a Structure1 struct, so the caller ends up with whatever
        /// struct the reply carries, not the one passed in.
        /// </summary>
        int ICDelegate.ExportDrawTemporaryPolygonSurface(ref dotDrawPolygonSurface_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0327, _signature0327);
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0327);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// Same Structure1 round trip as the other single-struct methods, using its own token
        /// field, _memberToken0328.
        /// </summary>
        int ICDelegate.ExportSetObjectPhase(ref dotPhase_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0328, _signature0328);
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0328);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// Round-trips arg0 as a Structure1 struct, so any values the remote side writes into arg0
        /// come back to the caller.
        /// </summary>
        int ICDelegate.ExportSetGetPhaseProperty(ref dotSetGetProperty_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0329, _signature0329);
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0329);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// Same wire layout as ExportSetObjectPhase; only the member token field and the signature
        /// differ.
        /// </summary>
        int ICDelegate.ExportGetObjectPhase(ref dotPhase_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0330, _signature0330);
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0330);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// Three by-ref arguments in mixed encodings. The request writes Structure1 then arg0, Any
        /// then arg1, and Any then arg2. The reply is read as the result, a Structure1 check, arg0,
        /// then arg1 and arg2 through DeserializeAny, so all three are overwritten in that order.
        /// </summary>
        int ICDelegate.ExportGetObjectLastModified(ref GarlaDor.Internal.dotIdentifier_t arg0, ref int arg1, ref bool arg2)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0331, _signature0331);
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                formatSpecifier = FormatSpecifier.Any;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeUnmanaged(ref arg1);
                // The variable already holds Any, but SerializeControlData is still called, so
                // arg2 gets its own specifier in the request.
                formatSpecifier = FormatSpecifier.Any;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeUnmanaged(ref arg2);
                remoteConnection.Flush();
                // Reading starts only after all three arguments are flushed; the token from the
                // header replaces _memberToken0331.
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0331);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                // The Structure1 check comes only before the struct. The int and bool that follow
                // are read with DeserializeAny, with no separate expected-specifier call.
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                remoteConnection.DeserializeAny<int>(out arg1);
                remoteConnection.DeserializeAny<bool>(out arg2);
                return retVal0;
            }
        }

        /// <summary>
        /// Like ExportGetObjectLastModified without the int: arg0 goes as a Structure1 struct and
        /// arg1 as a raw bool. Both are replaced from the reply after the result.
        /// </summary>
        int ICDelegate.ExportGetObjectNumberedStatus(ref GarlaDor.Internal.dotIdentifier_t arg0, ref bool arg1)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0332, _signature0332);
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                formatSpecifier = FormatSpecifier.Any;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeUnmanaged(ref arg1);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0332);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                // arg1 is the last value read, after arg0, matching the order in which they were
                // sent.
                remoteConnection.DeserializeAny<bool>(out arg1);
                return retVal0;
            }
        }

        /// <summary>
        /// Structure1 round trip of a single struct; the caller's arg0 is replaced by the reply's
        /// copy.
        /// </summary>
        int ICDelegate.ExportGetPhaseNumbers(ref dotPhaseNumbers_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0333, _signature0333);
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0333);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// Raw Any encoding in both directions. The stamp in the reply replaces the caller's arg0
        /// after the result is read.
        /// </summary>
        int ICDelegate.ExportGetModificationStamp(ref dotModificationStamp_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0334, _signature0334);
                FormatSpecifier formatSpecifier = FormatSpecifier.Any;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeUnmanaged(ref arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0334);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeAny<dotModificationStamp_t>(out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// The two ints are by value and are sent first as Any values; only arg2 is sent as a
        /// Structure1 struct and read back. With arg0 = 1 and arg1 = 2, the reply carries the
        /// result and a new arg2, and nothing for the ints.
        /// </summary>
        int ICDelegate.ExportInsertView(int arg0, int arg1, ref dotView_t arg2)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0335, _signature0335);
                FormatSpecifier formatSpecifier = FormatSpecifier.Any;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeUnmanaged(ref arg0);
                formatSpecifier = FormatSpecifier.Any;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeUnmanaged(ref arg1);
                // Switching from Any to Structure1 marks that arg2 is written by
                // SimpleStructSerializer instead of as a raw value.
                formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg2);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0335);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg2);
                return retVal0;
            }
        }

        /// <summary>
        /// arg0 is written with the String specifier and SerializeString and is not read back. Only
        /// arg1 returns from the reply, as a Structure1 struct.
        /// </summary>
        int ICDelegate.ExportInsertViewByStandardFile(string arg0, ref dotView_t arg1)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0336, _signature0336);
                FormatSpecifier formatSpecifier = FormatSpecifier.String;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeString(arg0);
                formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg1);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0336);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                // arg1 is replaced by the reply's struct; the string arg0 has no counterpart in
                // the reply.
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg1);
                return retVal0;
            }
        }

        /// <summary>
        /// A single Structure1 struct in both directions, with token field _memberToken0337; the
        /// returned int is passed through unchanged.
        /// </summary>
        int ICDelegate.ExportModifyView(ref dotView_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0337, _signature0337);
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0337);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// Same layout as ExportModifyView; only the member token field and signature sent differ.
        /// </summary>
        int ICDelegate.ExportSelectView(ref dotView_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0338, _signature0338);
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0338);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// The selector is sent raw under Any and read back with DeserializeAny, so the caller
        /// receives the selector exactly as the reply supplies it.
        /// </summary>
        int ICDelegate.ExportGetViews(ref dotViewSelector_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0339, _signature0339);
                FormatSpecifier formatSpecifier = FormatSpecifier.Any;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeUnmanaged(ref arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0339);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeAny<dotViewSelector_t>(out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// The caller's current arg0 is sent as a Structure1 struct even though the reply
        /// overwrites it, so the remote side receives its contents.
        /// </summary>
        int ICDelegate.ExportGetCurrentView(ref dotView_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0340, _signature0340);
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0340);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// Same exchange as ExportGetCurrentView: arg0 goes out and comes back as a Structure1
        /// struct under its own token field.
        /// </summary>
        int ICDelegate.ExportGetActiveView(ref dotView_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0341, _signature0341);
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0341);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// The point is sent raw under Any and replaced by the raw point in the reply.
        /// </summary>
        int ICDelegate.ExportGetViewPointFromCurrentView(ref GarlaDor.Internal.dotPoint_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0342, _signature0342);
                FormatSpecifier formatSpecifier = FormatSpecifier.Any;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeUnmanaged(ref arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0342);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out arg0);
                return retVal0;
            }
        }

        /// <summary>
        /// Only a string goes out and only the int result comes back, so nothing the caller passed
        /// is modified.
        /// </summary>
        int ICDelegate.ExportSetRepresentation(string arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0343, _signature0343);
                FormatSpecifier formatSpecifier = FormatSpecifier.String;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeString(arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0343);
                int retVal0;
                // No by-ref argument follows the result, so the int is the last value this method
                // reads from the reply.
                remoteConnection.DeserializeAny<int>(out retVal0);
                return retVal0;
            }
        }

        /// <summary>
        /// Two bools are written, each after its own Any specifier, and neither is read back; the
        /// call returns just the reply's int.
        /// </summary>
        int ICDelegate.ExportViewHideUnselected(bool arg0, bool arg1)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0344, _signature0344);
                FormatSpecifier formatSpecifier = FormatSpecifier.Any;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeUnmanaged(ref arg0);
                formatSpecifier = FormatSpecifier.Any;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeUnmanaged(ref arg1);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0344);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                return retVal0;
            }
        }

        /// <summary>
        /// Two Structure1 structs go out in parameter order and come back in the same order, each
        /// behind its own expected-specifier check. arg0 is replaced before arg1.
        /// </summary>
        int ICDelegate.ExportGetClipPlanes(ref dotView_t arg0, ref dotGetClipPlanes_t arg1)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0345, _signature0345);
                FormatSpecifier formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                formatSpecifier = FormatSpecifier.Structure1;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                SimpleStructSerializer.Serialize(remoteConnection, arg1);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0345);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                // A second Structure1 specifier must come before arg1 in the reply; the first was
                // consumed before arg0.
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Structure1);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg1);
                return retVal0;
            }
        }

        /// <summary>
        /// Raw Any encoding in both directions; after the result, the reply's box data replaces
        /// arg0.
        /// </summary>
        int ICDelegate.ExportGetObjectExtremaBoxData(ref dotGetObjectExtremaBoxData_t arg0)
        {
            using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMemberAsRequest))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0346, _signature0346);
                FormatSpecifier formatSpecifier = FormatSpecifier.Any;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeUnmanaged(ref arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0346);
                int retVal0;
                remoteConnection.DeserializeAny<int>(out retVal0);
                // The reply's copy is read through DeserializeAny directly into the caller's arg0,
                // after the int result.
                remoteConnection.DeserializeAny<dotGetObjectExtremaBoxData_t>(out arg0);
                return retVal0;
            }
        }
    }
}
