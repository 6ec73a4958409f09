using System;

namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Represents an encoding map where types are mapped to unique short IDs.
    /// The map helps compress type information when the same type is written
    /// multiple times.
    /// </summary>
    internal sealed class TypeEncodingMap : EncodingMap<short, Type>, ITypeEncodingMap
    {
        /// <summary>
        /// Types compare by default equality. Ids are shorts counted from 1.
        /// </summary>
        public TypeEncodingMap() : base(new ShortIdProvider(), null)
        {
        }
    }
}
