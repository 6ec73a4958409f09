using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tekla.Common.Geometry
{
	#region Data Tuple Class
	/// <summary>
	/// Tuple of two <see cref="double"/>
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	internal struct DoubleTuple : IEquatable<DoubleTuple>
	{
		/// <summary>
		/// Mutable by design so the indexer can write either value; writes through a copy stay on
		/// the copy.
		/// </summary>
		private double _d0;
		private double _d1;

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
				}
				// Only 0 and 1 are valid; any other index throws KeyNotFoundException, as in the
				// setter.
				throw new KeyNotFoundException("DoubleTuple[].get: index out of range");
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
					default:
						throw new KeyNotFoundException("DoubleTuple[].set: index out of range");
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
			// Only a boxed DoubleTuple can compare equal; other types, even with equal numbers,
			// return false.
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			DoubleTuple o = (DoubleTuple)obj;
			return Equals(o);
		}

		/// <summary>
		/// Returns true if this instance is equal to the provided instance, or false otherwise.
		/// </summary>
		/// <param name="other">Instance to compare to</param>
		/// <returns>true if equal, otherwise false.</returns>
		public bool Equals(DoubleTuple other)
		{
			// Uses double ==, so NaN never equals itself and 0.0 equals -0.0, while GetHashCode
			// may give those two zeros different hashes.
			return other._d0 == _d0 && other._d1 == _d1;
		}

		public override int GetHashCode()
		{
			// XOR of the element hashes: (1, 2) and (2, 1) collide, and (x, x) hashes to 0.
			return _d0.GetHashCode() ^ _d1.GetHashCode();
		}
	}
	#endregion Data Tuple Class
}
