using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tekla.Common.Geometry
{
	#region Data Tuple Class
	/// <summary>
	/// Tuple of two Vector3
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	internal struct Vector3Tuple : IEquatable<Vector3Tuple>
	{
		/// <summary>
		/// Both fields are writable so the indexer can assign either position; assigning through a
		/// copy of the struct leaves the source unchanged.
		/// </summary>
		private Vector3 _v0;
		private Vector3 _v1;

		/// <summary>
		/// Returns/sets value in index
		/// </summary>
		/// <param name="index">Position (0 or 1) in Tuple</param>
		/// <returns>The value in the position given in index</returns>
		public Vector3 this[int index]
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
				// Any index outside 0 and 1 throws KeyNotFoundException, the same exception type
				// the setter uses.
				throw new KeyNotFoundException("Vector3Tuple[].get: index out of range");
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
						throw new KeyNotFoundException("Vector3Tuple[].set: index out of range");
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
			// The exact runtime type must match; a boxed value of another tuple type is unequal
			// even if its contents match.
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			Vector3Tuple o = (Vector3Tuple)obj;
			return Equals(o);
		}

		/// <summary>
		/// Returns true if this instance is equal to the provided instance, or false otherwise.
		/// </summary>
		/// <param name="other">Instance to compare to</param>
		/// <returns>true if equal, otherwise false.</returns>
		public bool Equals(Vector3Tuple other)
		{
			return _v0.Equals(other._v0) && _v1.Equals(other._v1);
		}

		public override int GetHashCode()
		{
			// Element order is lost by XOR: swapped pairs hash the same, and a pair of identical
			// vectors hashes to 0.
			return _v0.GetHashCode() ^ _v1.GetHashCode();
		}
	}
	#endregion Data Tuple Class
}
