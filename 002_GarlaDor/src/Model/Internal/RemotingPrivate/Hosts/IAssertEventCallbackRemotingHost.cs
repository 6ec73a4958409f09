/*
 * Receives remote calls to IAssertEventCallback.OnAssertOccured. It reads the event struct from
 * the connection and invokes the real object. It then writes a response header that carries either
 * null or the exception that was thrown. The order of the fields and format markers read here must
 * match what IAssertEventCallbackRemotingProxy writes, or the read fails or picks up the wrong
 * values.
 */
using System.Security.Cryptography;

using GarlaDor.Model.Internal;

using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;

namespace GarlaDor.Model.Internal.RemotingPrivate.Hosts
{
    using System;

    using Brimeto.Remoting;
    using Brimeto.Remoting.Channels.Messages;
    using Brimeto.Remoting.Proxies;

    internal class IAssertEventCallbackRemotingHost : RemotingHost
    {
        /// <summary>
        /// This single signature is the same string that the proxy sends with its request.
        /// </summary>
        protected override string[] Signatures { get; } = new[] { "OnAssertOccured(GarlaDor.Model.Internal.dotAssertEvent_t);void;GarlaDor.Model.Internal.IAssertEventCallback" };

        public IAssertEventCallbackRemotingHost(RemotingHostSetup setup) : base(setup) { }

        private void Invoke_0001(Brimeto.Remoting.IRemoteConnection c, int memberToken)
        {
            try {
                // The Opaque marker is expected before the struct, which matches the marker the
                // proxy writes before serializing it.
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Opaque);
                dotAssertEvent_t arg0; SimpleStructSerializer.Deserialize(c, out arg0);
                ((IAssertEventCallback)this.RealObject).OnAssertOccured(arg0);
            } catch (Exception exception) {
                // Any exception, including one from a malformed message or from the callback
                // itself, goes back to the caller inside the response instead of escaping this
                // method. The flush sends it right away.
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            // A null exception in the header reports that the call succeeded.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
        {
            if (memberToken == 1)
            {
                this.Invoke_0001(c, memberToken);
                return;
            }
            // Only member token 1 is known. Any other token throws here instead of writing a
            // response.
            throw new System.InvalidOperationException("Target member not found.");
        }

        private static class SimpleStructSerializer
        {
            /// <summary>
            /// This field is never assigned in this class, and the proxy's serializer declares it
            /// the same way, so both sides compare equal values.
            /// </summary>
            private static readonly int ApiVersion;

            public static void Deserialize(IRemoteConnection c, out dotAssertEvent_t value)
            {
                // The version is read first, so a mismatch stops the read before any string is
                // consumed.
                c.DeserializeAny(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(
                        $"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }

                // The fields are read in a fixed order: EventName, EventMessage, UpTime, then five
                // more strings. Each string is preceded by a LengthPrefixedString marker. Changing
                // the order on only one side breaks the pairing.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LengthPrefixedString);
                c.DeserializeString(out value.EventName);

                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LengthPrefixedString);
                c.DeserializeString(out value.EventMessage);

                // UpTime is read with DeserializeAny, which pairs with the Signed32 value that the
                // proxy writes.
                c.DeserializeAny(out value.UpTime);

                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LengthPrefixedString);
                c.DeserializeString(out value.CallStack);

                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LengthPrefixedString);
                c.DeserializeString(out value.Modules);

                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LengthPrefixedString);
                c.DeserializeString(out value.LastCommand);

                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LengthPrefixedString);
                c.DeserializeString(out value.CrashHandlers);

                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.LengthPrefixedString);
                c.DeserializeString(out value.LastLogEntries);
            }
        }
    }
}
