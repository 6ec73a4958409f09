/*
 * Registers a remoting marshaler that ties IAssertEventCallback to its host and proxy factories.
 * It also supplies a client object that passes each received assert event on to a delegate given
 * at construction.
 */
namespace GarlaDor.Model.Internal
{
    using System;

    using GarlaDor.Model.Internal.RemotingPrivate.Hosts;
    using GarlaDor.Model.Internal.RemotingPrivate.Proxies;

    using Brimeto.Remoting;
    using Brimeto.Remoting.CodeGeneration;

    [RemotingServiceMarshaler(typeof(IAssertEventCallback))]
    internal class IAssertEventCallbackMarshaler : GeneratedRemotingServiceMarshaler<IAssertEventCallback, IAssertEventCallbackRemotingHostFactory, IAssertEventCallbackRemotingProxyFactory>
    {
    }

    internal class AssertEventCallbackClient : MarshalByRefObject, IAssertEventCallback
    {
        private event AssertEventDelegate callback;

        public AssertEventCallbackClient(AssertEventDelegate callback)
        {
            this.callback = callback;
        }

        /// <summary>
        /// If no delegate was supplied, the call does nothing instead of throwing.
        /// </summary>
        public void OnAssertOccured(dotAssertEvent_t assertEvent)
        {
            if (callback != null)
            {
                callback(assertEvent);
            }
        }
    }
}
