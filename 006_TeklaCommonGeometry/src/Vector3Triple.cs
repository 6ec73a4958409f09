/*
 * Three-slot counterpart of Vector2Tuple that stores three Vector3 values addressed by index 0 to
 * 2, with slot-by-slot value equality and a hash built from all three.
 */
using System;
using System.Collections.Generic;

namespace Tekla.Common.Geometry
{
    [Serializable]
    internal struct Vector3Triple
    {
        private Vector3 v0;
        private Vector3 v1;
        private Vector3 v2;

        public Vector3 this[int index]
        {
            get
            {
                // Indices outside 0–2 throw KeyNotFoundException, in the getter and the setter
                // alike.
                switch (index)
                {
                    case 0:
                        return this.v0;
                    case 1:
                        return this.v1;
                    case 2:
                        return this.v2;
                    default:
                        throw new KeyNotFoundException("Vector3Triple[].get: index out of range");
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
                    case 2:
                        this.v2 = value;
                        break;
                    default:
                        throw new KeyNotFoundException("Vector3Triple[].set: index out of range");
                }
            }
        }

        public override bool Equals(object obj)
        {
            // A null or differently typed object is unequal; otherwise the boxed value is unboxed
            // and compared slot by slot.
            if (null == obj || GetType() != obj.GetType())
            {
                return false;
            }

            return Equals((Vector3Triple)(obj));
        }

        public bool Equals(Vector3Triple other)
        {
            return this.v0.Equals(other.v0) && this.v1.Equals(other.v1) && this.v2.Equals(other.v2);
        }

        public override int GetHashCode()
        {
            // XOR does not depend on order, and equal pairs cancel, so (a,a,b) hashes exactly like
            // b on its own; Equals settles such collisions.
            return this.v0.GetHashCode() ^ this.v1.GetHashCode() ^ this.v2.GetHashCode();
        }
    }
}
