using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tekla.Common.Geometry
{
    #region Data Tuple Class
	/// <summary>
	/// Tuple of three <see cref="double"/>
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
    internal struct DoubleTriple : IEquatable<DoubleTriple>
	{
        /// <summary>
        /// Writable fields let the indexer change one component in place; on a copy the change does
        /// not reach the original.
        /// </summary>
        private double _d0;
        private double _d1;
        private double _d2;

        /// <summary>
        /// Constructs a new instance of DoubleTriple
        /// </summary>
        /// <param name="d0">First element of the tuple.</param>
        /// <param name="d1">Second element of the tuple.</param>
        /// <param name="d2">Third element of the tuple.</param>
        public DoubleTriple(double d0, double d1, double d2)
		{
            // Values are stored as given; NaN and infinities are accepted.
            _d0 = d0;
            _d1 = d1;
            _d2 = d2;
		}

		/// <summary>
		/// Returns/sets value in index
		/// </summary>
		/// <param name="index">Position in Tuple</param>
		/// <returns>The value in the position given in index</returns>
		public double this[int index]
		{
			get
			{
				switch (index)
				{
					case 0:
						return _d0;
					case 1:
						return _d1;
					case 2:
						return _d2;
				}
				// Only 0, 1 and 2 are valid; anything else throws KeyNotFoundException.
				throw new KeyNotFoundException("DoubleTriple[].get: index out of range");
			}
			set
			{
				switch (index)
				{
					case 0:
						_d0 = value;
						break;
					case 1:
						_d1 = value;
						break;
					case 2:
						_d2 = value;
						break;
					default:
						throw new KeyNotFoundException("DoubleTriple[].set: index out of range");
				}
			}
		}

		/// <summary>
		/// Returns true if this instance is equal to the provided instance, or false otherwise.
		/// </summary>
		/// <param name="obj">Instance to compare to</param>
		/// <returns>true if equal, otherwise false.</returns>
		public override bool Equals(object obj)
		{
			// A boxed value of any other type, including DoubleTuple, compares unequal.
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			DoubleTriple o = (DoubleTriple)obj;
			return Equals(o);
		}

		/// <summary>
		/// Returns true if this instance is equal to the provided instance, or false otherwise.
		/// </summary>
		/// <param name="other">Instance to compare to</param>
		/// <returns>true if equal, otherwise false.</returns>
        public bool Equals(DoubleTriple other)
		{
			// Double == means NaN components make the triple unequal to itself, and 0.0 and -0.0
			// compare equal.
			return (_d0 == other._d0) && (_d1 == other._d1) && (_d2 == other._d2);
		}

		public override int GetHashCode()
		{
			// XOR is order-free: (1, 2, 3) and (3, 2, 1) collide, and (x, x, y) hashes like y
			// alone.
			return _d0.GetHashCode() ^ _d1.GetHashCode() ^ _d2.GetHashCode();
		}
	}
	#endregion Data Tuple Class 
}
