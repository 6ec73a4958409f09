/*
 * Holds a plane vector or point with the sums, differences, scaling and dot product that Segment2
 * uses to find its centre, direction and half-length.
 */
using System;

namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Vector (or point) of the plane.
	/// </summary>
	[Serializable]
	public struct Vector2
	{
		private readonly double _x;
		private readonly double _y;

		public Vector2(double x, double y)
		{
			_x = x;
			_y = y;
		}

		public double X { get { return _x; } }
		public double Y { get { return _y; } }

		public double Length
		{
			// Square root of the dot product with itself: (3,4) gives sqrt(9+16) = 5.
			get { return Math.Sqrt(Dot(this)); }
		}

		public double Dot(Vector2 other)
		{
			return _x * other._x + _y * other._y;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b)
		{
			return new Vector2(a._x + b._x, a._y + b._y);
		}

		public static Vector2 operator -(Vector2 a, Vector2 b)
		{
			return new Vector2(a._x - b._x, a._y - b._y);
		}

		public static Vector2 operator *(double s, Vector2 v)
		{
			return new Vector2(s * v._x, s * v._y);
		}
	}
}
