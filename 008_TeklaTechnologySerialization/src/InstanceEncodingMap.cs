using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Represents an encoding map where instances are mapped to unique integer IDs.
    /// The map allows re-use of instances when serializing an arbitrary object graph.
    /// </summary>
    internal sealed class InstanceEncodingMap : EncodingMap<int, Object>, IInstanceEncodingMap
    {
        /// <summary>
        /// Reference comparison keeps distinct objects that are Equal apart, so each instance gets
        /// its own id.
        /// </summary>
        public InstanceEncodingMap() : base(new IntIdProvider(), new ReferenceComparer())
        {
        }

        /// <summary>
        /// A class specifying how objects are compared by reference for equality,
        /// as opposed to using <see cref="Object.GetHashCode"/> and <see cref="Object.Equals(Object)"/>.
        /// </summary>
        private sealed class ReferenceComparer : IEqualityComparer<Object>
        {
            /// <inheritdoc />
            bool IEqualityComparer<Object>.Equals(Object x, Object y)
            {
                // Both operands are typed Object, so == compares references and ignores any Equals
                // override.
                return x == y;
            }

            /// <inheritdoc />
            int IEqualityComparer<Object>.GetHashCode(Object obj)
            {
                // The identity hash ignores GetHashCode overrides and stays consistent with the
                // reference test above.
                return RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
