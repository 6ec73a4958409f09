/*
 * A mutable 3D point whose equality is tolerant: ==, !=, Equals and CompareTo all reduce to
 * AreEqual, which compares the squared distance with EPSILON_SQUARED. The arithmetic operators
 * return new points, while Translate and Zero change the instance in place.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Geometry3d
{
	/// <summary>
	/// A point in 3D space; Vector derives from it. Points closer than COMPARISON_TOLERANCE count as equal.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Point : IComparable
	{
		/// <summary>
		/// EPSILON_SQUARED is 0.000001, so AreEqual needs no square root. For example, (0,0,0) and
		/// (0.0006,0.0006,0) give 0.00000072 and count as equal, while (0.001,0,0) gives exactly
		/// 0.000001 and does not.
		/// </summary>
		public const double COMPARISON_TOLERANCE = 0.001;
		public const double EPSILON_SQUARED = COMPARISON_TOLERANCE * COMPARISON_TOLERANCE;

		public double X;
		public double Y;
		public double Z;

		public Point()
		{
		}

		public Point(double X, double Y) : this(X, Y, 0.0)
		{
		}

		public Point(double X, double Y, double Z)
		{
			this.X = X;
			this.Y = Y;
			this.Z = Z;
		}

		public Point(Point Point) : this(Point.X, Point.Y, Point.Z)
		{
		}

		public void Translate(double X, double Y, double Z)
		{
			this.X += X;
			this.Y += Y;
			this.Z += Z;
		}

		public void Zero()
		{
			X = Y = Z = 0.0;
		}

		/// <summary>True when both are null, or when their squared distance is below EPSILON_SQUARED.</summary>
		public static bool AreEqual(Point Point1, Point Point2)
		{
			// The object casts keep this check from calling the overloaded == again, which would
			// recurse.
			if ((object)Point1 == null || (object)Point2 == null)
				return (object)Point1 == (object)Point2;
			double dx = Point1.X - Point2.X, dy = Point1.Y - Point2.Y, dz = Point1.Z - Point2.Z;
			return dx * dx + dy * dy + dz * dz < EPSILON_SQUARED;
		}

		public static Point operator +(Point Point1, Point Point2)
		{
			return new Point(Point1.X + Point2.X, Point1.Y + Point2.Y, Point1.Z + Point2.Z);
		}

		public static Point operator -(Point Point1, Point Point2)
		{
			return new Point(Point1.X - Point2.X, Point1.Y - Point2.Y, Point1.Z - Point2.Z);
		}

		public static Point operator *(Point Point, double Multiplier)
		{
			return new Point(Point.X * Multiplier, Point.Y * Multiplier, Point.Z * Multiplier);
		}

		public static Point operator *(double Multiplier, Point Point)
		{
			return Point * Multiplier;
		}

		public static bool operator ==(Point Point1, Point Point2)
		{
			return AreEqual(Point1, Point2);
		}

		public static bool operator !=(Point Point1, Point Point2)
		{
			return !AreEqual(Point1, Point2);
		}

		public override bool Equals(object obj)
		{
			return obj is Point point && AreEqual(this, point);
		}

		/// <summary>Hashes the coordinates rounded to the tolerance, so points equal within it usually hash alike.</summary>
		public override int GetHashCode()
		{
			// Rounding can split equal points: X values of 0.0004 and 0.0006 are only 0.0002 apart
			// but round to 0 and 1, so they hash differently.
			return Math.Round(X / COMPARISON_TOLERANCE).GetHashCode() ^ (Math.Round(Y / COMPARISON_TOLERANCE).GetHashCode() << 1) ^ (Math.Round(Z / COMPARISON_TOLERANCE).GetHashCode() << 2);
		}

		/// <summary>Orders by X, then Y, then Z.</summary>
		public int CompareTo(object obj)
		{
			Point other = (Point)obj;
			if (AreEqual(this, other))
				return 0;
			// An axis decides only when its gap reaches the tolerance. For (1.0,5,0) against
			// (1.0005,2,0), X differs by 0.0005, so Y decides and the result is positive.
			if (Math.Abs(X - other.X) >= COMPARISON_TOLERANCE)
				return X.CompareTo(other.X);
			if (Math.Abs(Y - other.Y) >= COMPARISON_TOLERANCE)
				return Y.CompareTo(other.Y);
			// This is reached when X and Y are within tolerance but the points are not equal, so Z
			// is compared exactly.
			return Z.CompareTo(other.Z);
		}

		public override string ToString()
		{
			return string.Format("({0:0.000}, {1:0.000}, {2:0.000})", X, Y, Z);
		}
	}
}
