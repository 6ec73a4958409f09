/*
 * Receives remote calls to IProgressReportCallback.OnProgressChanged. It reads a phase string and
 * an integer percentage, invokes the real object, and writes a response header with either null or
 * the exception that was thrown.
 */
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

    internal class IProgressReportCallbackRemotingHost : RemotingHost
    {
        protected override string[] Signatures { get; } = new[] { "OnProgressChanged(System.String,System.Int32);void;GarlaDor.Model.Internal.IProgressReportCallback" };

        public IProgressReportCallbackRemotingHost(RemotingHostSetup setup) : base(setup) { }

        private void Invoke_0001(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            try {
                // Reads the string marker, then the phase, then the percentage, the same order the
                // proxy writes them in. Swapping them on only one side would corrupt both values.
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.LengthPrefixedString);
                System.String arg0; c.DeserializeString(out arg0);
                System.Int32 arg1; c.DeserializeAny(out arg1);
                ((IProgressReportCallback)this.RealObject).OnProgressChanged(arg0,arg1);
            } catch (Exception exception) {
                // Exceptions from reading or from the callback are returned to the caller in the
                // response header.
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.Flush();
        }

        protected override void InvokeMemberCore(IRemoteConnection c, int memberToken) {
            if (memberToken == 1) {
                this.Invoke_0001(c, memberToken);
                return;
            }
            // Only member token 1 is known. Any other token throws.
            throw new System.InvalidOperationException("Target member not found.");
        }
    }
}
