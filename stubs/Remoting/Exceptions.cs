// Stands in for the remoting library's exceptions.
using System;
using System.Runtime.Serialization;

namespace Brimeto.Remoting
{
    /// <summary>A remote call could not be carried out.</summary>
    [Serializable]
    public class RemotingException : Exception
    {
        public RemotingException(string message) : base(message) { }

        public RemotingException(string message, Exception innerException) : base(message, innerException) { }

        protected RemotingException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>The channel is not served, or the connection to it broke.</summary>
    [Serializable]
    public class RemotingIOException : RemotingException
    {
        public RemotingIOException(string message) : base(message) { }

        public RemotingIOException(string message, Exception innerException) : base(message, innerException) { }

        protected RemotingIOException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
