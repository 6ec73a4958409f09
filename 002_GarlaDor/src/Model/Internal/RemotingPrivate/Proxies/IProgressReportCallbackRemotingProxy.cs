/*
 * Sends a call to OnProgressChanged across a remoting connection. It writes the request header,
 * the phase string and the percentage, each after its own format marker. It then flushes and reads
 * the response header, which updates the stored member token.
 */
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

    internal class IProgressReportCallbackRemotingProxy : RemotingProxy, IProgressReportCallback
    {
        public IProgressReportCallbackRemotingProxy(RemotingProxySetup setup) : base(setup) { }
        
        private static string _signature0001 = "OnProgressChanged(System.String,System.Int32);void;GarlaDor.Model.Internal.IProgressReportCallback";
        /// <summary>
        /// This token starts at 0. Each response replaces it, and the next request sends the new
        /// value.
        /// </summary>
        private int _memberToken0001;

        void IProgressReportCallback.OnProgressChanged(System.String arg0, System.Int32 arg1) {
            using (var command0001 = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke)) {
                InvokeMemberRequest.SerializeHeader(command0001, this.ObjectId, this._memberToken0001, _signature0001);
                // The string goes first and the Signed32 value second. The host reads them in this
                // same order.
                command0001.SerializeControlData(Brimeto.Remoting.FormatSpecifier.LengthPrefixedString);
                command0001.SerializeString(arg0);
                command0001.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Signed32);
                command0001.SerializeUnmanaged(in arg1);
                command0001.Flush();
                InvokeMemberResponse.DeserializeHeader(command0001, out this._memberToken0001);
            }
        }
    }
}
