/*
 * Holds the per-call state for writing a stream, mirroring the deserialization context: a
 * variable-length-integer writer, a type encoding map, an instance encoding map and an optional
 * MarshalByRefObject formatter. Type IDs are shorts handed out from 1 upward, and the config's
 * types take the first ones.
 */
using System;
using System.IO;
using Tekla.Technology.Serialization.IO;

namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Contains data used by instances of <see cref="SimpleBinarySerializer"/>.
    /// </summary>
    internal sealed class SerializationContext : IDisposable
    {
        public TypeEncodingMap TypeMap { get; } = new TypeEncodingMap();

        public SerializationContext(Stream stream, SimpleBinarySerializerConfig config = default)
        {
            Writer = new VarIntBinaryWriter(stream);

            // With tracking off, TryGetId always misses and CreateId returns 0, so the map never
            // reports an instance as already seen.
            if (config.NoReferenceTracking)
            {
                InstanceMap = new DummyInstanceEncodingMap();
            }
            else
            {
                InstanceMap = new InstanceEncodingMap();
            }

            // The types are seeded as 1, 2, … in combined order, and the deserialization context
            // seeds its map from the same call, so both sides agree when their configs match.
            foreach (Type type in config.GetCombinedDefaultAndKnownTypes())
            {
                TypeMap.CreateId(type);
            }

            MarshalByRefObjectFormatter = config.MarshalByRefObjectFormatter;
            LeaveStreamOpen = config.LeaveStreamOpen;
        }

        ~SerializationContext()
        {
            Dispose(false);
        }

        /// <summary>
        /// Gets the binary writer associated with the current context.
        /// </summary>
        public VarIntBinaryWriter Writer { get; }
        public IInstanceEncodingMap InstanceMap { get; }

        /// <summary>
        /// Gets a value indicating whether a MarshalByRefObject formatter is available.
        /// </summary>
        public bool IsMarshalByRefObjectSupported => MarshalByRefObjectFormatter != null;

        private IMarshalByRefObjectFormatter MarshalByRefObjectFormatter { get; }

        private bool LeaveStreamOpen { get; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        internal bool IsMarshalByRefProxy(Object instance)
        {
            return MarshalByRefObjectFormatter?.IsMarshalByRefObjectOrProxy(instance) ?? false;
        }

        internal void SerializeMarshalByRefObject(Type type, Object instance)
        {
            if (MarshalByRefObjectFormatter == null)
            {
                // The message uses the instance's runtime type, not the type that was passed in.
                string typeName = instance.GetType().FullName;
                throw new NotSupportedException("Type " + typeName + " cannot be serialized because there is no MarshalByRefObject formatter.");
            }

            MarshalByRefObjectFormatter.Serialize(Writer, type, instance);
        }

        private void Dispose(bool disposing)
        {
            // The finalizer passes false, so only an explicit Dispose without LeaveStreamOpen
            // closes the writer.
            if (disposing && !LeaveStreamOpen)
            {
                Writer.Dispose();
            }
        }
    }
}
