/*
 * Holds a 3-space direction whose components are taken as given, converts implicitly to Vector3,
 * and does its dot product, cross product and scaling through that conversion, so all the
 * arithmetic lives in Vector3.
 */
using System;

namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Direction of 3-space. The components are stored as given: callers normalize first.
	/// </summary>
	[Serializable]
	public struct UnitVector3
	{
		private readonly double _x;
		private readonly double _y;
		private readonly double _z;

		public UnitVector3(double x, double y, double z)
		{
			_x = x;
			_y = y;
			_z = z;
		}

		public static UnitVector3 UnitX
		{
			get { return new UnitVector3(1.0, 0.0, 0.0); }
		}

		public static UnitVector3 UnitZ
		{
			get { return new UnitVector3(0.0, 0.0, 1.0); }
		}

		public double X { get { return _x; } }
		public double Y { get { return _y; } }
		public double Z { get { return _z; } }

		public double Dot(Vector3 other)
		{
			return ((Vector3)this).Dot(other);
		}

		public Vector3 Cross(Vector3 other)
		{
			return ((Vector3)this).Cross(other);
		}

		/// <summary>
		/// Cross gives length |this|·|other|·sin(angle), and GetNormalized rescales that to 1:
		/// UnitX with (0,2,0) gives (0,0,2), then UnitZ. A zero or parallel other leaves nothing to
		/// normalize.
		/// </summary>
		public UnitVector3 UnitCross(Vector3 other)
		{
			return Cross(other).GetNormalized();
		}

		public static implicit operator Vector3(UnitVector3 v)
		{
			return new Vector3(v._x, v._y, v._z);
		}

		public static Vector3 operator *(double s, UnitVector3 v)
		{
			return s * (Vector3)v;
		}

		public static Vector3 operator *(UnitVector3 v, double s)
		{
			return s * (Vector3)v;
		}
	}
}
