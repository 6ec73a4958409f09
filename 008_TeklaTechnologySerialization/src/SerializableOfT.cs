using System;
using System.Runtime.Serialization;
using Tekla.Technology.Serialization.IO;

namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Represents a wrapper for an object to be serialized.
    /// </summary>
    /// <typeparam Name="T">The type of object to serialize.</typeparam>
    [Serializable]
    public sealed class Serializable<T> : ISerializable
    {
        private readonly T _value;

        /// <summary>
        /// Creates a new instance of the <see cref="Serializable{T}" /> class.
        /// </summary>
        /// <param Name="value">The value of the serializable instance.</param>
        public Serializable(T value)
        {
            _value = value;
        }

        /// <summary>
        /// Reconstructs an instance of <see cref="Serializable{T}"/>.
        /// </summary>
        /// <remarks>
        /// This constructor is called by the deserializer to create an instance of the <see cref="Serializable{T}" /> class from a byte[].
        /// </remarks>
        /// <param Name="info">The information needed to reconstruct the instance.</param>
        /// <param Name="context">The context information of the serialized data.</param>
        private Serializable(SerializationInfo info, StreamingContext context)
        {
            // Rebuilds the stream from the chunks that GetObjectData stored in info.
            // Serializable.Config must match the writing side so type ids line up.
            using (var memoryStream = new ChunkedMemoryStream(info, context))
                _value = SimpleBinarySerializer.Deserialize<T>(memoryStream, Serializable.Config);
        }

        /// <summary>
        /// Gets the wrapped value.
        /// </summary>
        public T Value => _value;

        /// <summary>
        /// Unwraps the value from the specified instance.
        /// </summary>
        /// <param Name="instance">The instance of <see cref="Serializable{T}"/> to unwrap.</param>
        public static implicit operator T(Serializable<T> instance)
        {
            // A null wrapper makes this conversion throw a NullReferenceException.
            return instance._value;
        }

        /// <summary>
        /// Wraps the value.
        /// </summary>
        /// <param Name="value">The value to wrap.</param>
        /// <returns>A <see cref="Serializable{T}"/> instance binding to the specified value.</returns>
        public static implicit operator Serializable<T>(T value)
        {
            // Each conversion creates a new wrapper. The value is not serialized until
            // GetObjectData runs.
            return new Serializable<T>(value);
        }

        /// <summary>
        /// Adds the wrapped value to a <see cref="SerializationInfo"/>.
        /// </summary>
        /// <param Name="info">The information needed to serialize the instance.</param>
        /// <param Name="context">The context information of the serialized data.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            using (ChunkedMemoryStream chunk = ChunkedMemoryStream.Create(ChunkedMemoryStream.BufferSize.Small))
            {
                SimpleBinarySerializer.Serialize(chunk, _value, Serializable.Config);
                // The stream stores its own bytes in info, in the form that the constructor above
                // reads back.
                chunk.GetObjectData(info, context);
            }
        }
    }
}
