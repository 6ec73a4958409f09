using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tekla.Common.Geometry
{
	#region Data Tuple Class
	/// <summary>
	/// Tuple of two Vector2
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	internal struct Vector2Tuple : IEquatable<Vector2Tuple>
	{
		/// <summary>
		/// Mutable fields on purpose: the indexer setter writes them in place, so a tuple held in a
		/// readonly field or returned by value is changed only as a copy.
		/// </summary>
		private Vector2 _v0;
		private Vector2 _v1;

		/// <summary>
		/// Returns/sets value in index
		/// </summary>
		/// <param name="index">Position (0 or 1) in Tuple</param>
		/// <returns>The value in the position given in index</returns>
		public Vector2 this[int index]
		{
			get
			{
				switch (index)
				{
					case 0:
						return _v0;
					case 1:
						return _v1;
				}
				// Any index other than 0 or 1, negative ones included, ends up here; callers get
				// KeyNotFoundException, not IndexOutOfRangeException.
				throw new KeyNotFoundException("Vector2Tuple[].get: index out of range");
			}
			set
			{
				switch (index)
				{
					case 0:
						_v0 = value;
						break;
					case 1:
						_v1 = value;
						break;
					default:
						throw new KeyNotFoundException("Vector2Tuple[].set: index out of range");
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
			// The exact type check also rejects a boxed value of any other type, so a tuple never
			// equals a different tuple type holding the same vectors.
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}
			Vector2Tuple o = (Vector2Tuple)obj;
			return Equals(o);
		}

		/// <summary>
		/// Returns true if this instance is equal to the provided instance, or false otherwise.
		/// </summary>
		/// <param name="other">Instance to compare to</param>
		/// <returns>true if equal, otherwise false.</returns>
		public bool Equals(Vector2Tuple other)
		{
			return _v0.Equals(other._v0) && _v1.Equals(other._v1);
		}

		/// <summary>
		/// XOR lets swapped pairs hash alike, and two equal vectors hash to 0, so (a, a) and (b, b)
		/// collide.
		/// </summary>
		public override int GetHashCode()
		{
			return _v0.GetHashCode() ^ _v1.GetHashCode();
		}
	}
	#endregion Data Tuple Class
}
