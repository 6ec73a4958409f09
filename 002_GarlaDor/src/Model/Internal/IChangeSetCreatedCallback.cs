/*
 * Registers a remoting marshaler that ties IChangeSetCreatedCallback to its host and proxy
 * factories. It also supplies a client object that hands each received change set, as raw bytes,
 * to the delegate given at construction.
 */
using Brimeto.Remoting.CodeGeneration;

namespace GarlaDor.Model.Internal
{
    using System;

    using GarlaDor.Model.Internal.RemotingPrivate.Hosts;
    using GarlaDor.Model.Internal.RemotingPrivate.Proxies;

    using Brimeto.Remoting;

    [RemotingServiceMarshaler(typeof(IChangeSetCreatedCallback))]
    internal class IChangeSetCreatedCallbackMarshaler : GeneratedRemotingServiceMarshaler<IChangeSetCreatedCallback, IChangeSetCreatedCallbackRemotingHostFactory, IChangeSetCreatedCallbackRemotingProxyFactory>
    {
    }

    internal class ChangeSetCreatedCallbackClient : MarshalByRefObject, IChangeSetCreatedCallback
    {
        private event LiveSharingChangeSetDelegate callback;

        public ChangeSetCreatedCallbackClient(LiveSharingChangeSetDelegate callback)
        {
            this.callback = callback;
        }

        /// <summary>
        /// The same array reference goes to the delegate. If no delegate is set, the call does
        /// nothing.
        /// </summary>
        public void OnChangeSetCreated(byte[] data)
        {
            if (callback != null)
            {
                callback(data);
            }
        }
    }
}
