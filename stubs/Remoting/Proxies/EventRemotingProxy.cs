// Stands in for the remoting library's base of the generated proxies of interfaces with events.
using System;
using System.Collections.Generic;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;

namespace Brimeto.Remoting.Proxies
{
    /// <summary>
    /// A proxy whose local event handlers are called by the remote side: the first handler of an
    /// event subscribes this proxy there, and the remote side's invocations arrive through
    /// InvokePrivateMemberCore with the event handler id as token.
    /// </summary>
    public abstract class EventRemotingProxy : RemotingProxy
    {
        private readonly Dictionary<int, Delegate> handlers = new Dictionary<int, Delegate>();

        protected EventRemotingProxy(RemotingProxySetup setup) : base(setup) { }

        protected void AddEventHandler(int eventHandlerId, Delegate handler, string signature, ref int memberToken)
        {
            bool first;
            lock (handlers)
            {
                handlers.TryGetValue(eventHandlerId, out var current);
                first = current == null;
                handlers[eventHandlerId] = Delegate.Combine(current, handler);
            }
            if (first)
            {
                SendSubscription(eventHandlerId, signature, ref memberToken);
            }
        }

        protected void RemoveEventHandler(int eventHandlerId, Delegate handler, string signature, ref int memberToken)
        {
            bool last;
            lock (handlers)
            {
                if (!handlers.TryGetValue(eventHandlerId, out var current) || current == null)
                {
                    return;
                }
                var rest = Delegate.Remove(current, handler);
                handlers[eventHandlerId] = rest;
                last = rest == null;
            }
            if (last)
            {
                SendSubscription(eventHandlerId, signature, ref memberToken);
            }
        }

        protected Delegate GetEventHandler(int eventHandlerId)
        {
            lock (handlers)
            {
                handlers.TryGetValue(eventHandlerId, out var handler);
                return handler;
            }
        }

        protected virtual void InvokePrivateMemberCore(IRemoteConnection c, int memberToken)
        {
            throw new RemotingException("Target member not found: event handler " + memberToken);
        }

        internal void InvokeEvent(IRemoteConnection c, int eventHandlerId)
        {
            InvokePrivateMemberCore(c, eventHandlerId);
        }

        private void SendSubscription(int eventHandlerId, string signature, ref int memberToken)
        {
            var service = RemotingService.Local;
            var subscriber = new RemotingEventDelegate(service.ChannelName, service.Register(this, null), eventHandlerId);
            using (var c = NewCommand(CommandType.EventGroup))
            {
                InvokeMemberRequest.SerializeHeader(c, ObjectId, memberToken, signature);
                c.SerializeControlData(FormatSpecifier.RemoteEvent);
                c.SerializeObject(subscriber);
                c.Flush();
                InvokeMemberResponse.DeserializeHeader(c, out memberToken);
            }
        }
    }
}
