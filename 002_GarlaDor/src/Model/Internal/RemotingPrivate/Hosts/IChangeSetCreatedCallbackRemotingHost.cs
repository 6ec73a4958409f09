/*
 * Receives remote calls to IChangeSetCreatedCallback.OnChangeSetCreated. It reads the byte array
 * argument and invokes the real object. It then writes a response header with either null or the
 * exception that was thrown.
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

    internal class IChangeSetCreatedCallbackRemotingHost : RemotingHost
    {
        protected override string[] Signatures { get; } = new[] { "OnChangeSetCreated(System.Byte[]);void;GarlaDor.Model.Internal.IChangeSetCreatedCallback" };

        public IChangeSetCreatedCallbackRemotingHost(RemotingHostSetup setup) : base(setup) { }

        private void Invoke_0001(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            try {
                // The array is read with DeserializeAny, which pairs with the Array marker and the
                // SerializeUnmanaged call on the proxy side.
                System.Byte[] arg0; c.DeserializeAny(out arg0);
                ((IChangeSetCreatedCallback)this.RealObject).OnChangeSetCreated(arg0);
            } catch (Exception exception) {
                // A failure in reading the data or in the callback is returned in the response, so
                // it does not propagate on this side.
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
