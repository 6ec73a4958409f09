using System;
using System.Diagnostics;
using System.IO.MemoryMappedFiles;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Represents a wrapper for a value to be serialized.
    /// </summary>
    /// <remarks>
    /// The current instance will serialize the value in <see cref="MmfSerializable{T}.Value"/> using memory mapped files.
    /// </remarks>
    /// <typeparam Name="T">The type to serialize.</typeparam>
    [Serializable]
    public sealed class MmfSerializable<T> : ISerializable
    {
        private readonly T _value;

        /// <summary>
        /// Creates a new instance of the <see cref="MmfSerializable{T}" /> class.
        /// </summary>
        /// <param Name="value"></param>
        public MmfSerializable(T value)
        {
            _value = value;
        }

        /// <summary>
        /// Reconstructs an instance of <see cref="MmfSerializable{T}"/>.
        /// </summary>
        /// <remarks>
        /// This constructor is called by the deserializer to create an instance of the <see cref="MmfSerializable{T}" /> class from a string.
        /// </remarks>
        /// <param Name="info">The information needed to reconstruct the instance.</param>
        /// <param Name="context">The context information of the serialized data.</param>
        private MmfSerializable(SerializationInfo info, StreamingContext context)
        {
            string mmfName = info.GetString("mmf");
            // Must be derived exactly as in GetObjectData, or OpenExisting finds no event.
            string signalName = mmfName + "w";

            using (MemoryMappedViewStream mmv = MemoryMappedFile.OpenExisting(mmfName).CreateViewStream())
            {
                _value = SimpleBinarySerializer.Deserialize<T>(mmv, Serializable.Config);
            }

            // Setting the event tells the writing side that the data has been read and it may
            // release the mapped file. This must come after the deserialize above.
            using (EventWaitHandle waitHandle = EventWaitHandle.OpenExisting(signalName))
            {
                waitHandle.Set();
            }
        }

        public T Value => _value;

        public static implicit operator T(MmfSerializable<T> instance)
        {
            return instance._value;
        }

        public static implicit operator MmfSerializable<T>(T value)
        {
            return new MmfSerializable<T>(value);
        }

        /// <summary>
        /// Adds the underlying <see cref="ISerializable"/> instance to a <see cref="SerializationInfo"/>.
        /// </summary>
        /// <param Name="info">The information needed to serialize the instance.</param>
        /// <param Name="context">The context information of the serialized data.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Process id, thread id and a process-wide counter keep names distinct. For example,
            // the third wrap on thread 7 of process 1234 gives "MmfSerializable_1234_7_3".
            string mmfName = string.Format("MmfSerializable_{0}_{1}_{2}", Process.GetCurrentProcess().Id, Thread.CurrentThread.ManagedThreadId, MmfSerializable.GetNextId());
            info.AddValue("mmf", mmfName);

            string signalName = mmfName + "w";
            // The map has a fixed capacity of 10 MB, and the serialized value must fit within it.
            MemoryMappedFile mmf = MemoryMappedFile.CreateNew(mmfName, 10 * 1024 * 1024); //10MB

            using (MemoryMappedViewStream mmv = mmf.CreateViewStream())
            {
                SimpleBinarySerializer.Serialize(mmv, _value, Serializable.Config);
            }

            // Named after the map plus "w" so the reading constructor can open it. It starts
            // unsignalled and resets after one waiter is released.
            EventWaitHandle waitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, signalName);

            // The mapped file must stay alive until the reader has copied the data, so disposal
            // waits in the background instead of here.
            Task.Factory.StartNew(() =>
                                      {
                                          try
                                          {
                                              // Blocks until the deserializing constructor sets
                                              // the event.
                                              waitHandle.WaitOne();

                                              //This should ensure that the deserializer has read the data from the memory mapped file
                                              mmf.Dispose();
                                          }
                                          finally
                                          {
                                              waitHandle.Dispose();
                                          }
                                      });
        }
    }

    internal static class MmfSerializable
    {
        private static int _index = 0;

        public static int GetNextId()
        {
            // Interlocked keeps ids distinct across threads, and the first id is 1.
            return Interlocked.Increment(ref _index);
        }
    }
}
