// Stands in for the remoting library's request and response headers of a member call.
using System;

namespace Brimeto.Remoting.Channels.Messages
{
    /// <summary>Request header: the target object, the member token the caller holds and the member's signature.</summary>
    public static class InvokeMemberRequest
    {
        public static void SerializeHeader(IRemoteConnection c, int objectId, int memberToken, string signature)
        {
            var w = RemoteConnection.Of(c).Writer;
            w.Write(objectId);
            w.Write(memberToken);
            w.Write(signature != null);
            if (signature != null)
            {
                w.Write(signature);
            }
        }

        internal static void DeserializeHeader(RemoteConnection c, out int objectId, out int memberToken, out string signature)
        {
            var r = c.Reader;
            objectId = r.ReadInt32();
            memberToken = r.ReadInt32();
            signature = r.ReadBoolean() ? r.ReadString() : null;
        }
    }

    /// <summary>Response header: the member token for later calls and the exception the member threw, if any.</summary>
    public static class InvokeMemberResponse
    {
        public static void SerializeHeader(IRemoteConnection c, int memberToken, Exception exception = null)
        {
            var connection = RemoteConnection.Of(c);
            connection.Writer.Write(memberToken);
            connection.WriteException(exception);
        }

        /// <summary>Reads the header and throws the exception the remote member threw.</summary>
        public static void DeserializeHeader(IRemoteConnection c, out int memberToken)
        {
            var connection = RemoteConnection.Of(c);
            memberToken = connection.Reader.ReadInt32();
            var exception = connection.ReadException();
            if (exception != null)
            {
                throw exception;
            }
        }
    }
}
