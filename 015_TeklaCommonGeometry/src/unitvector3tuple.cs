using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tekla.Common.Geometry
{
	#region Data Tuple Class
	/// <summary>
	/// Tuple of two UnitVector3
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	internal struct UnitVector3Tuple : IEquatable<UnitVector3Tuple>
	{
		/// <summary>
		/// Writable fields let the indexer set either element in place; a copy of the struct
		/// changed this way does not affect the original.
		/// </summary>
		private UnitVector3 _v0;
		private UnitVector3 _v1;

		/// <summary>
		/// Returns/sets value in index
		/// </summary>
		/// <param name="index">Position (0 or 1) in Tuple</param>
		/// <returns>The value in the position given in index</returns>
		public UnitVector3 this[int index]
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
				// Every index other than 0 or 1 arrives here, so negative and large values alike
				// give KeyNotFoundException.
				throw new KeyNotFoundException("UnitVector3Tuple[].get: index out of range");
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
						throw new KeyNotFoundException("UnitVector3Tuple[].set: index out of range");
				}
			}
		}

		/// <summary>
		/// Constructs a <see cref="UnitVector3Tuple"/> instance
		/// </summary>
		/// <param name="v0">First vector of tuple</param>
		/// <param name="v1">Second vector of tuple</param>
		public UnitVector3Tuple(UnitVector3 v0, UnitVector3 v1)
		{
			// Both elements are stored as given; no check is made that they differ or relate to
			// each other.
			_v0 = v0;
			_v1 = v1;
		}

		/// <summary>
		/// Returns true if this instance is equal to the provided instance, or false otherwise.
		/// </summary>
		/// <param name="obj">Instance to compare to</param>
		/// <returns>true if equal, otherwise false.</returns>
		public override bool Equals(object obj)
		{
			// Requiring the exact runtime type keeps this from equalling a UnitVector2Tuple or any
			// other boxed struct.
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			UnitVector3Tuple o = (UnitVector3Tuple)obj;
			return Equals(o);
		}

		/// <summary>
		/// Returns true if this instance is equal to the provided instance, or false otherwise.
		/// </summary>
		/// <param name="other">Instance to compare to</param>
		/// <returns>true if equal, otherwise false.</returns>
		public bool Equals(UnitVector3Tuple other)
		{
			return _v0.Equals(other._v0) && _v1.Equals(other._v1);
		}

		public override int GetHashCode()
		{
			// XOR ignores order, so (a, b) and (b, a) collide, and two equal elements hash to 0.
			return _v0.GetHashCode() ^ _v1.GetHashCode();
		}
	}
	#endregion Data Tuple Class
}
