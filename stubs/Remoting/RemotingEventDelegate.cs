// Stands in for the remoting library's references to objects served on another channel, and to remote event subscribers.
using System;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;

namespace Brimeto.Remoting
{
    /// <summary>
    /// A reference to an object served on a channel. It holds no connection (each call opens its
    /// own), so disposing it releases nothing.
    /// </summary>
    public abstract class RemotingObjectReference : IDisposable
    {
        internal RemotingObjectReference(string channelName, int objectId)
        {
            ChannelName = channelName;
            ObjectId = objectId;
        }

        internal string ChannelName { get; }

        internal int ObjectId { get; }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A subscriber of an event on the far side: the channel and object of its proxy and the event
    /// handler id there. Two references to the same subscriber are equal.
    /// </summary>
    public sealed class RemotingEventDelegate : RemotingObjectReference
    {
        internal RemotingEventDelegate(string channelName, int objectId, int eventHandlerId) : base(channelName, objectId)
        {
            EventHandlerId = eventHandlerId;
        }

        internal int EventHandlerId { get; }

        /// <summary>Opens the call to the subscriber; write the event arguments, then Flush and EndInvocation.</summary>
        public IRemoteConnection BeginInvocation()
        {
            var c = RemoteConnection.ForCall(ChannelName, CommandType.EventGroup);
            InvokeMemberRequest.SerializeHeader(c, ObjectId, EventHandlerId, null);
            return c;
        }

        /// <summary>Reads the subscriber's response, throwing what its handler threw.</summary>
        public void EndInvocation(IRemoteConnection c)
        {
            InvokeMemberResponse.DeserializeHeader(c, out _);
        }

        public override bool Equals(object obj)
        {
            return obj is RemotingEventDelegate other && other.ChannelName == ChannelName && other.ObjectId == ObjectId && other.EventHandlerId == EventHandlerId;
        }

        public override int GetHashCode()
        {
            return ChannelName.GetHashCode() ^ ObjectId ^ (EventHandlerId << 16);
        }
    }
}
