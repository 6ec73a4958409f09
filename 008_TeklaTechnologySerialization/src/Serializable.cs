namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Provides configuration for <see cref="Serializable{T}"/>.
    /// </summary>
    public static class Serializable
    {
        /// <summary>
        /// CommonTypes are pre-registered in both type maps, so writer and reader must use this
        /// same config to agree on type ids.
        /// </summary>
        private static readonly SimpleBinarySerializerConfig ConfigField = new SimpleBinarySerializerConfig
        {
            KnownTypes = SimpleBinarySerializer.CommonTypes
        };

        /// <summary>
        /// Gets the serialization configuration used for serializing wrapped objects.
        /// </summary>
        public static SimpleBinarySerializerConfig Config => ConfigField;

        /// <summary>
        /// Lets type inference supply T instead of naming it at the call site.
        /// </summary>
        public static Serializable<T> Wrap<T>(T value)
        {
            return new Serializable<T>(value);
        }
    }
}
