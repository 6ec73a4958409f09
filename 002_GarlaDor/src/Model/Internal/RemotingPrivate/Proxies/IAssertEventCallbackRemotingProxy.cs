/*
 * Sends a call to OnAssertOccured across a remoting connection. It writes a request header, an
 * Opaque marker and the event struct field by field, flushes, and then reads the response header.
 * IAssertEventCallbackRemotingHost reads the same fields in the same order.
 */
using System.Security.Cryptography;

using GarlaDor.Model.Internal;

using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;

namespace GarlaDor.Model.Internal.RemotingPrivate.Proxies
{
    using GarlaDor.Model.Internal.RemotingPrivate.Hosts;

    using Brimeto.Remoting;
    using Brimeto.Remoting.Channels.Messages;
    using Brimeto.Remoting.Proxies;

    internal class IAssertEventCallbackRemotingProxy : RemotingProxy, IAssertEventCallback
    {
        public IAssertEventCallbackRemotingProxy(RemotingProxySetup setup) : base(setup) { }

        private static string _signature0001 = "OnAssertOccured(GarlaDor.Model.Internal.dotAssertEvent_t);void;GarlaDor.Model.Internal.IAssertEventCallback";
        /// <summary>
        /// This token starts at 0. After each call it holds the token read from the response
        /// header, and the next request sends that token along with the signature.
        /// </summary>
        private int _memberToken0001;

        void IAssertEventCallback.OnAssertOccured(GarlaDor.Model.Internal.dotAssertEvent_t arg0)
        {
            // The command is disposed when the call ends, even if serialization or the response
            // read throws.
            using (var command0001 = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(command0001, this.ObjectId, this._memberToken0001, _signature0001);
                command0001.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Opaque);
                SimpleStructSerializer.Serialize(command0001, arg0);
                command0001.Flush();
                // The response is read only after the flush, so the call waits for the host to
                // answer. Reading it also stores the returned member token.
                InvokeMemberResponse.DeserializeHeader(command0001, out this._memberToken0001);
            }
        }

        private static class SimpleStructSerializer
        {
            /// <summary>
            /// This field is never assigned here, and the host's serializer declares it the same
            /// way, so the version check passes when both sides compare it.
            /// </summary>
            private static readonly int ApiVersion;


            public static void Serialize(IRemoteConnection c, in dotAssertEvent_t value)
            {
                c.SerializeControlData(FormatSpecifier.Signed32);
                // The version is written first so that the host can reject a mismatched layout
                // before it reads any field.
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.LengthPrefixedString);
                c.SerializeString(value.EventName);

                c.SerializeControlData(FormatSpecifier.LengthPrefixedString);
                c.SerializeString(value.EventMessage);

                c.SerializeControlData(FormatSpecifier.Signed32);
                // UpTime is the only non-string field. It is written under a Signed32 marker
                // between EventMessage and CallStack.
                c.SerializeUnmanaged(in value.UpTime);

                c.SerializeControlData(FormatSpecifier.LengthPrefixedString);
                c.SerializeString(value.CallStack);

                c.SerializeControlData(FormatSpecifier.LengthPrefixedString);
                c.SerializeString(value.Modules);

                c.SerializeControlData(FormatSpecifier.LengthPrefixedString);
                c.SerializeString(value.LastCommand);

                c.SerializeControlData(FormatSpecifier.LengthPrefixedString);
                c.SerializeString(value.CrashHandlers);

                c.SerializeControlData(FormatSpecifier.LengthPrefixedString);
                c.SerializeString(value.LastLogEntries);
            }
        }
    }
}
