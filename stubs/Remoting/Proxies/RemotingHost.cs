// Stands in for the remoting library's base of the generated hosts: resolves member tokens and keeps remote event subscribers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Remoting.Proxies
{
    /// <summary>
    /// Receiving side of a remote object. A request names its member by token and signature; a
    /// token is the 1-based index of the signature in Signatures.
    /// </summary>
    public abstract class RemotingHost : IRemotingHost
    {
        private readonly Dictionary<int, List<RemotingEventDelegate>> eventHandlers = new Dictionary<int, List<RemotingEventDelegate>>();

        protected RemotingHost(RemotingHostSetup setup)
        {
            RealObject = setup.RealObject;
        }

        protected object RealObject { get; }

        protected abstract string[] Signatures { get; }

        protected abstract void InvokeMemberCore(IRemoteConnection c, int memberToken);

        internal object Target => RealObject;

        /// <summary>Runs the member named by the request; the token sent is kept only while it still names the signature.</summary>
        internal void Invoke(IRemoteConnection c, int memberToken, string signature)
        {
            var signatures = Signatures;
            if (memberToken < 1 || memberToken > signatures.Length || signatures[memberToken - 1] != signature)
            {
                memberToken = Array.IndexOf(signatures, signature) + 1;
                if (memberToken == 0)
                {
                    throw new RemotingException("Target member not found: " + signature);
                }
            }
            InvokeMemberCore(c, memberToken);
        }

        protected void AddEventHandler(int eventHandlerId, RemotingEventDelegate handler, out bool firstHandler)
        {
            lock (eventHandlers)
            {
                if (!eventHandlers.TryGetValue(eventHandlerId, out var list))
                {
                    eventHandlers[eventHandlerId] = list = new List<RemotingEventDelegate>();
                }
                firstHandler = list.Count == 0;
                list.Add(handler);
            }
        }

        protected void RemoveEventHandler(int eventHandlerId, RemotingEventDelegate handler, out bool lastHandler)
        {
            lock (eventHandlers)
            {
                lastHandler = eventHandlers.TryGetValue(eventHandlerId, out var list) && list.Remove(handler) && list.Count == 0;
            }
        }

        protected IEnumerable<RemotingEventDelegate> GetEventHandlers(int eventHandlerId)
        {
            lock (eventHandlers)
            {
                return eventHandlers.TryGetValue(eventHandlerId, out var list) ? list.ToArray() : new RemotingEventDelegate[0];
            }
        }
    }
}
