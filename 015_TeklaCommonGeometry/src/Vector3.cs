/*
 * Holds a 3-space vector or point with the arithmetic that UnitVector3 borrows through its
 * implicit conversion. Normalizing goes through TryGetNormalized, which refuses vectors shorter
 * than MathBase.ZeroTolerance. GetNormalized wraps that in MathBase.Assert for callers that expect
 * a direction.
 */
using System;

namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Vector (or point) of 3-space.
	/// </summary>
	[Serializable]
	public struct Vector3
	{
		private readonly double _x;
		private readonly double _y;
		private readonly double _z;

		public Vector3(double x, double y, double z)
		{
			_x = x;
			_y = y;
			_z = z;
		}

		public static Vector3 Zero
		{
			get { return new Vector3(0.0, 0.0, 0.0); }
		}

		public double X { get { return _x; } }
		public double Y { get { return _y; } }
		public double Z { get { return _z; } }

		public double SquaredLength
		{
			get { return Dot(this); }
		}

		public double Length
		{
			get { return Math.Sqrt(SquaredLength); }
		}

		public double Dot(Vector3 other)
		{
			return _x * other._x + _y * other._y + _z * other._z;
		}

		public Vector3 Cross(Vector3 other)
		{
			// Right-handed cross product: (1,0,0) × (0,1,0) = (0,0,1).
			return new Vector3(_y * other._z - _z * other._y,
							   _z * other._x - _x * other._z,
							   _x * other._y - _y * other._x);
		}

		/// <summary>
		/// Gives false, and leaves normalized at its default, for a vector too short to give a
		/// direction.
		/// </summary>
		public bool TryGetNormalized(out UnitVector3 normalized)
		{
			double length = Length;
			// The length itself, not SquaredLength, is compared with the tolerance. (3,4,0) has
			// length 5 and becomes (0.6,0.8,0).
			if (length < MathBase.ZeroTolerance)
			{
				normalized = default(UnitVector3);
				return false;
			}
			normalized = new UnitVector3(_x / length, _y / length, _z / length);
			return true;
		}

		public UnitVector3 GetNormalized()
		{
			UnitVector3 normalized;
			// For a too-short vector, Assert receives false. If Assert returns, the default
			// UnitVector3 with all components zero comes back.
			MathBase.Assert(TryGetNormalized(out normalized), "Vector3.GetNormalized: zero length.");
			return normalized;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a._x + b._x, a._y + b._y, a._z + b._z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a._x - b._x, a._y - b._y, a._z - b._z);
		}

		public static Vector3 operator *(double s, Vector3 v)
		{
			return new Vector3(s * v._x, s * v._y, s * v._z);
		}

		public static Vector3 operator *(Vector3 v, double s)
		{
			// Forwards to the scalar-first operator, so both orders give the same result.
			return s * v;
		}
	}
}
