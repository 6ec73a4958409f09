using System;

namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Used as a replacement for <see cref="InstanceDecodingMap"/> when reference tracking is disabled.
    /// </summary>
    internal sealed class DummyInstanceDecodingMap : IInstanceDecodingMap
    {
        /// <inheritdoc />
        public int CreateId(Object obj)
        {
            // Every instance gets id 0, which is never stored, so no back-reference can be
            // resolved later.
            return 0;
        }

        /// <inheritdoc />
        public bool TryGetObject(int id, out Object obj)
        {
            // Can not be supported.
            obj = null;
            // Always false, since no id is ever recorded while tracking is disabled.
            return false;
        }

        /// <inheritdoc />
        public Object GetObject(int id)
        {
            // Can not be supported.
            throw new NotSupportedException("Instance reference tracking is disabled.");
        }

        /// <inheritdoc />
        public void UpdateObject(int instanceId, Object obj)
        {
            // Dummy.
        }
    }
}
