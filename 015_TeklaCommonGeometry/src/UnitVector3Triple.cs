using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tekla.Common.Geometry
{
	#region Data Tuple Class
	/// <summary>
	/// Tuple of three <see cref="UnitVector3"/>
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	internal struct UnitVector3Triple : IEquatable<UnitVector3Triple>
	{
		/// <summary>
		/// Fields stay writable so the indexer can set any of the three positions; a copy changed
		/// this way leaves the source untouched.
		/// </summary>
		private UnitVector3 _v0;
		private UnitVector3 _v1;
		private UnitVector3 _v2;

		/// <summary>
		/// Returns/sets value in index
		/// </summary>
		/// <param name="index">Position (0 to 2) in Tuple</param>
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
					case 2:
						return _v2;
				}
				// Any index outside 0 to 2 throws KeyNotFoundException; the message uses the name
				// Vector3Triple, not the struct name.
				throw new KeyNotFoundException("Vector3Triple[].get: index out of range");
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
					case 2:
						_v2 = value;
						break;
					default:
						// This setter message says ".get" and Vector3Triple, so it reads like the
						// getter's message for the same bad index.
						throw new KeyNotFoundException("Vector3Triple[].get: index out of range");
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
			// Exact type equality: a boxed UnitVector3Tuple or any other type never matches, even
			// when its first two elements are equal.
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			UnitVector3Triple o = (UnitVector3Triple)obj;
			return Equals(o);
		}

		/// <summary>
		/// Returns true if this instance is equal to the provided instance, or false otherwise.
		/// </summary>
		/// <param name="other">Instance to compare to</param>
		/// <returns>true if equal, otherwise false.</returns>
		public bool Equals(UnitVector3Triple other)
		{
			// Order matters here: (a, b, c) and (b, a, c) are unequal although they hash alike.
			return _v0.Equals(other._v0) && _v1.Equals(other._v1) && _v2.Equals(other._v2);
		}

		public override int GetHashCode()
		{
			// XOR of three hashes ignores order, and (a, a, b) hashes the same as b alone.
			return _v0.GetHashCode() ^ _v1.GetHashCode() ^ _v2.GetHashCode();
		}
	}
	#endregion Data Tuple Class
}
