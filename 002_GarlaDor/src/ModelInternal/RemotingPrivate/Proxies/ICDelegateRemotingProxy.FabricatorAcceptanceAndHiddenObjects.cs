/*
 * Each method here forwards one ICDelegate call to a remote object as a single request and reply
 * over a connection opened by NewCommand. Every call follows the same fixed order: write a header
 * naming ObjectId plus that member's token and signature; write each argument after a format
 * specifier; flush; read the reply header; then read the return value. Reading the reply header
 * writes back into the same _memberTokenNNNN field the request used, so each member's token field
 * is shared state that every reply to that member can replace. Arguments and results must be
 * written and read in exactly the order the other side expects, or later values are misread.
 */
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using GarlaDor.ModelInternal;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies {
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate {
        /// <summary>
        /// Sends one string and returns the boolean the remote side answers with; the profile
        /// check, finish check and the single-string add and delete methods below use this same
        /// exchange with their own token and signature fields.
        /// </summary>
        bool GarlaDor.ModelInternal.ICDelegate.IsProfileAccepted(string arg0) {
            // The using block disposes the connection on every exit path, including when
            // serializing or deserializing throws, so a failed call does not leave a command open.
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                // The header goes first so the receiver knows which object and which member the
                // following argument values belong to.
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0496, _signature0496);
                // Every argument is preceded by a control value telling the receiver how to decode
                // what follows; here that is a string.
                FormatSpecifier formatSpecifier = FormatSpecifier.String;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeString(arg0);
                // Flush sends the buffered request before any reply is read; reading first would
                // wait on a reply to a request that was never sent.
                remoteConnection.Flush();
                // Passing the field as out replaces the stored token with whatever the reply
                // header carries, so the next call to this member sends that value.
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0496);
                // The return value is read only after the reply header, because it follows the
                // header in the reply.
                remoteConnection.DeserializeAny(out bool result);
                return result;
            }
        }

        /// <summary>
        /// Two-string variant: each argument gets its own format specifier followed by its value,
        /// in parameter order, arg0 then arg1.
        /// </summary>
        bool GarlaDor.ModelInternal.ICDelegate.IsMaterialAccepted(string arg0, string arg1) {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0497, _signature0497);
                FormatSpecifier formatSpecifier = FormatSpecifier.String;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeString(arg0);
                // The specifier is passed by ref, so the first call may have changed it; setting
                // it back to String keeps the second argument tagged correctly.
                formatSpecifier = FormatSpecifier.String;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeString(arg1);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0497);
                remoteConnection.DeserializeAny(out bool result);
                return result;
            }
        }

        bool GarlaDor.ModelInternal.ICDelegate.IsFinishAccepted(string arg0) {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0498, _signature0498);
                FormatSpecifier formatSpecifier = FormatSpecifier.String;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeString(arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0498);
                remoteConnection.DeserializeAny(out bool result);
                return result;
            }
        }

        bool GarlaDor.ModelInternal.ICDelegate.AddAcceptedProfile(string arg0) {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0499, _signature0499);
                FormatSpecifier formatSpecifier = FormatSpecifier.String;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeString(arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0499);
                remoteConnection.DeserializeAny(out bool result);
                return result;
            }
        }

        /// <summary>
        /// Same two-string exchange as the material check, sent under the _memberToken0500 and
        /// _signature0500 pair, returning the remote boolean.
        /// </summary>
        bool GarlaDor.ModelInternal.ICDelegate.AddAcceptedMaterial(string arg0, string arg1) {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0500, _signature0500);
                FormatSpecifier formatSpecifier = FormatSpecifier.String;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeString(arg0);
                formatSpecifier = FormatSpecifier.String;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeString(arg1);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0500);
                remoteConnection.DeserializeAny(out bool result);
                return result;
            }
        }

        bool GarlaDor.ModelInternal.ICDelegate.AddAcceptedFinish(string arg0) {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0501, _signature0501);
                FormatSpecifier formatSpecifier = FormatSpecifier.String;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeString(arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0501);
                remoteConnection.DeserializeAny(out bool result);
                return result;
            }
        }

        bool GarlaDor.ModelInternal.ICDelegate.DeleteAcceptedProfile(string arg0) {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0502, _signature0502);
                FormatSpecifier formatSpecifier = FormatSpecifier.String;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeString(arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0502);
                remoteConnection.DeserializeAny(out bool result);
                return result;
            }
        }

        /// <summary>
        /// The delete variant for materials repeats the two-argument layout, so arg0 and arg1 must
        /// keep this order to match the receiver.
        /// </summary>
        bool GarlaDor.ModelInternal.ICDelegate.DeleteAcceptedMaterial(string arg0, string arg1) {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0503, _signature0503);
                FormatSpecifier formatSpecifier = FormatSpecifier.String;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeString(arg0);
                formatSpecifier = FormatSpecifier.String;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeString(arg1);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0503);
                remoteConnection.DeserializeAny(out bool result);
                return result;
            }
        }

        bool GarlaDor.ModelInternal.ICDelegate.DeleteAcceptedFinish(string arg0) {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0504, _signature0504);
                FormatSpecifier formatSpecifier = FormatSpecifier.String;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeString(arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0504);
                remoteConnection.DeserializeAny(out bool result);
                return result;
            }
        }

        /// <summary>
        /// Takes no arguments, so the request is only the header; the reply carries an int instead
        /// of a bool.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ClearVirtualBarCache() {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                // With no argument values to write, nothing sits between the header and the flush.
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0505, _signature0505);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0505);
                remoteConnection.DeserializeAny(out int result);
                return result;
            }
        }

        /// <summary>
        /// The list is passed by ref, so it travels both ways: it is sent with the request and then
        /// replaced by the list that comes back in the reply.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.GetHiddenObjects(ref List<int> arg0) {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0506, _signature0506);
                // The list is tagged Object rather than String, so it is written with
                // SerializeObject instead of SerializeString.
                FormatSpecifier formatSpecifier = FormatSpecifier.Object;
                remoteConnection.SerializeControlData(ref formatSpecifier);
                remoteConnection.SerializeObject(ref arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0506);
                // The int result comes before the list in the reply, so it must be read first;
                // swapping these two reads would misread both values.
                remoteConnection.DeserializeAny(out int result);
                // This assignment overwrites the caller's variable through ref, so after the call
                // the caller holds the list read from the reply, not the one it passed in.
                remoteConnection.DeserializeAny(out arg0, null);
                return result;
            }
        }
    }
}
