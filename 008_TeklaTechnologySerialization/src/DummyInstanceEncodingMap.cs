using System;

namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Used as a replacement for <see cref="InstanceEncodingMap"/> when reference tracking is disabled.
    /// </summary>
    internal sealed class DummyInstanceEncodingMap : IInstanceEncodingMap
    {
        /// <inheritdoc />
        public int CreateId(Object obj)
        {
            return 0;
        }

        /// <inheritdoc />
        public bool TryGetId(Object obj, out int id)
        {
            id = 0;
            // Never finds an instance, so every occurrence is written in full with id 0.
            return false;
        }
    }
}
