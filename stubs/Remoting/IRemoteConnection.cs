// Stands in for the remoting library's connection through which a call's arguments and results travel.
using System;

namespace Brimeto.Remoting
{
    /// <summary>
    /// One call on a channel. Values are written as a marker (SerializeControlData) followed by the
    /// value; DeserializeAny reads a marker and a value, DeserializeSpecialExpected checks a marker.
    /// On the calling side Flush sends the request and reads the response; on the serving side Flush
    /// sends the response.
    /// </summary>
    public interface IRemoteConnection : IDisposable
    {
        void SerializeControlData<T>(in T controlData) where T : struct;

        void SerializeSpecial<T>(in T controlData) where T : struct;

        void SerializeUnmanaged<T>(in T value);

        void SerializeUnmanaged<T>(T[] value);

        void SerializeString(string value);

        void SerializeObject<T>(in T value);

        void SerializeException(Exception exception);

        void DeserializeSpecialExpected<T>(T expected) where T : struct;

        void DeserializeAny<T>(out T value, object state = null);

        void DeserializeAny<T>(out T[] value, object state = null);

        void DeserializeString(out string value);

        void DeserializeException(out Exception exception);

        void Flush();
    }
}
