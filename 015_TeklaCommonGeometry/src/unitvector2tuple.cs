using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tekla.Common.Geometry
{
	#region Data Tuple Class
	/// <summary>
	/// Tuple of two UnitVector2
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	internal struct UnitVector2Tuple : IEquatable<UnitVector2Tuple>
	{
		/// <summary>
		/// Fields stay mutable so the indexer setter can replace either element; changes made
		/// through a copy do not reach the original.
		/// </summary>
		private UnitVector2 _v0;
		private UnitVector2 _v1;

		/// <summary>
		/// Returns/sets value in index
		/// </summary>
		/// <param name="index">Position (0 or 1) in Tuple</param>
		/// <returns>The value in the position given in index</returns>
		public UnitVector2 this[int index]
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
				// Reached for every index except 0 and 1; the getter throws KeyNotFoundException
				// rather than IndexOutOfRangeException, matching the setter.
				throw new KeyNotFoundException("UnitVector2Tuple[].get: index out of range");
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
						throw new KeyNotFoundException("UnitVector2Tuple[].set: index out of range");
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
			// Comparing runtime types keeps a boxed Vector2Tuple or any other struct from counting
			// as equal, even when its elements would match.
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}
			UnitVector2Tuple o = (UnitVector2Tuple)obj;
			return Equals(o);
		}

		/// <summary>
		/// Returns true if this instance is equal to the provided instance, or false otherwise.
		/// </summary>
		/// <param name="other">Instance to compare to</param>
		/// <returns>true if equal, otherwise false.</returns>
		public bool Equals(UnitVector2Tuple other)
		{
			return _v0.Equals(other._v0) && _v1.Equals(other._v1);
		}

		public override int GetHashCode()
		{
			// XOR is symmetric, so (a, b) and (b, a) share a hash, and any tuple with two equal
			// elements hashes to 0.
			return _v0.GetHashCode() ^ _v1.GetHashCode();
		}
	}
	#endregion Data Tuple Class 
}
