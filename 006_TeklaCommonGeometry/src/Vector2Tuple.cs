/*
 * Holds exactly two Vector2 values reached by index, with value equality over both slots; the
 * segment–box intersection uses it to return its contact points.
 */
using System;
using System.Collections.Generic;

namespace Tekla.Common.Geometry
{
    [Serializable]
    internal struct Vector2Tuple
    {
        private Vector2 v0;
        private Vector2 v1;

        public Vector2 this[int index]
        {
            get
            {
                // Only 0 and 1 are valid; any other index throws KeyNotFoundException rather than
                // an out-of-range exception.
                switch (index)
                {
                    case 0:
                        return this.v0;
                    case 1:
                        return this.v1;
                    default:
                        throw new KeyNotFoundException("Vector2Tuple[].get: index out of range");
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        this.v0 = value;
                        break;
                    case 1:
                        this.v1 = value;
                        break;
                    default:
                        throw new KeyNotFoundException("Vector2Tuple[].set: index out of range");
                }
            }
        }

        public override bool Equals (object obj)
        {
            // Requires the exact runtime type, so only a boxed Vector2Tuple can compare equal.
            if (null == obj || GetType() != obj.GetType())
            {
                return false;
            }

            return Equals((Vector2Tuple)(obj));
        }

        public bool Equals (Vector2Tuple other)
        {
            return this.v0.Equals (other.v0) && this.v1.Equals (other.v1);
        }

        public override int GetHashCode ()
        {
            // XOR ignores order, so (a,b) and (b,a) share a hash even though Equals tells them
            // apart.
            return this.v0.GetHashCode() ^ this.v1.GetHashCode();
        }
    }
}
