using System;

namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Represents a decoding map where integer IDs are mapped to instances.
    /// Each decoder must *exactly* reproduce the contents of its corresponding
    /// encoding map in order for decoding to work.
    /// </summary>
    internal sealed class InstanceDecodingMap : DecodingMap<Object>, IInstanceDecodingMap
    {
    }
}
