using System;

namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Direction of the plane. The components are stored as given: callers normalize first.
	/// </summary>
	[Serializable]
	public struct UnitVector2
	{
		private readonly double _x;
		private readonly double _y;

		public UnitVector2(double x, double y)
		{
			_x = x;
			_y = y;
		}

		public static UnitVector2 UnitX
		{
			get { return new UnitVector2(1.0, 0.0); }
		}

		public static UnitVector2 UnitY
		{
			get { return new UnitVector2(0.0, 1.0); }
		}

		public double X { get { return _x; } }
		public double Y { get { return _y; } }

		public double Dot(Vector2 other)
		{
			return _x * other.X + _y * other.Y;
		}

		public static implicit operator Vector2(UnitVector2 v)
		{
			return new Vector2(v._x, v._y);
		}
	}
}
