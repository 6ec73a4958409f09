/*
 * Sends a call to OnChangeSetCreated across a remoting connection. It writes the request header
 * and the byte array under an Array marker, flushes, and then reads the response header, which
 * also updates the stored member token.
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

    internal class IChangeSetCreatedCallbackRemotingProxy : RemotingProxy, IChangeSetCreatedCallback
    {
        public IChangeSetCreatedCallbackRemotingProxy(RemotingProxySetup setup) : base(setup) { }
        
        private static string _signature0001 = "OnChangeSetCreated(System.Byte[]);void;GarlaDor.Model.Internal.IChangeSetCreatedCallback";
        /// <summary>
        /// This token starts at 0. Each response replaces it, and the next request sends the new
        /// value.
        /// </summary>
        private int _memberToken0001;

        void IChangeSetCreatedCallback.OnChangeSetCreated(System.Byte[] arg0) {
            using (var command0001 = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke)) {
                InvokeMemberRequest.SerializeHeader(command0001, this.ObjectId, this._memberToken0001, _signature0001);
                // The whole array goes under one Array marker, and the host reads it back with a
                // single DeserializeAny call.
                command0001.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Array);
                command0001.SerializeUnmanaged(arg0);
                command0001.Flush();
                InvokeMemberResponse.DeserializeHeader(command0001, out this._memberToken0001);
            }
        }
    }
}
