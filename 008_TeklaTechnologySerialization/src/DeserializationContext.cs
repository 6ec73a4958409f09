/*
 * Holds the per-call state for reading a stream: a variable-length-integer reader, a type decoding
 * map seeded from the config, an instance map for back-references, a type resolver and an optional
 * MarshalByRefObject formatter. The type map must be filled in the same order as the serializer's
 * encoding map so that IDs agree. For example, the first combined default or known type gets ID 1
 * and the second ID 2, and types first met in the stream continue from there.
 */
using System;
using System.IO;
using Tekla.Technology.Serialization.IO;
using Tekla.Technology.Serialization.TypeResolvers;

namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Contains data used by instances of <see cref="SimpleBinaryDeserializer"/>.
    /// </summary>
    internal sealed class DeserializationContext : IDisposable
    {
        public TypeDecodingMap TypeMap { get; } = new TypeDecodingMap();

        public DeserializationContext(Stream stream, SimpleBinarySerializerConfig config = default)
        {
            Reader = new VarIntBinaryReader(stream);

            // With tracking off, the dummy map hands out ID 0 for every instance and throws
            // NotSupportedException when a back-reference is looked up, so the stream must have
            // been written with the same setting.
            if (config.NoReferenceTracking)
            {
                InstanceMap = new DummyInstanceDecodingMap();
            }
            else
            {
                InstanceMap = new InstanceDecodingMap();
            }

            foreach (Type type in config.GetCombinedDefaultAndKnownTypes())
            {
                TypeMap.CreateId(type);
            }

            // A null resolver in the config falls back to LegacyTypeResolver.
            TypeResolver = config.TypeResolver ?? new LegacyTypeResolver();
            MarshalByRefObjectFormatter = config.MarshalByRefObjectFormatter;
            LeaveStreamOpen = config.LeaveStreamOpen;
        }

        /// <summary>
        /// The finalizer passes false, so the reader is never disposed from here; only an explicit
        /// Dispose can close it.
        /// </summary>
        ~DeserializationContext()
        {
            Dispose(false);
        }

        /// <summary>
        /// Gets the binary reader associated with the current context.
        /// </summary>
        public VarIntBinaryReader Reader { get; }
        public ITypeResolver TypeResolver { get; }
        public IInstanceDecodingMap InstanceMap { get; }

        /// <summary>
        /// Gets or sets the instance being deserialized by the current instance of <see cref="SimpleBinaryDeserializer"/>.
        /// </summary>
        public Object Instance { get; set; }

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

        public Type ResolveType(string typeName)
        {
            // A failed lookup is not passed on as null; it becomes an InvalidOperationException
            // that names the type.
            Type type = TypeResolver.GetType(typeName);
            if (type == null)
            {
                throw new InvalidOperationException("Failed to resolve type '" + typeName + "'");
            }

            return type;
        }

        internal bool IsMarshalByRefProxy(Object instance)
        {
            // Without a formatter, nothing counts as a proxy and the result is false.
            return MarshalByRefObjectFormatter?.IsMarshalByRefObjectOrProxy(instance) ?? false;
        }

        internal void DeserializeMarshalByRefObject(Type interfaceType, out Object instance)
        {
            if (MarshalByRefObjectFormatter == null)
            {
                throw new NotSupportedException("Type cannot be deserialized because there is no MarshalByRefObject formatter.");
            }

            MarshalByRefObjectFormatter.Deserialize(Reader, interfaceType, out instance);
        }

        private void Dispose(bool disposing)
        {
            // The reader, and with it the stream, is closed only on an explicit Dispose when
            // LeaveStreamOpen is false.
            if (disposing && !LeaveStreamOpen)
            {
                Reader.Dispose();
            }
        }
    }
}
