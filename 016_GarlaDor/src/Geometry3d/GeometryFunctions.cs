using System;

namespace GarlaDor.Geometry3d
{
	/// <summary>Distances between points, lines and segments.</summary>
	public static class Distance
	{
		public static double PointToPoint(Point Point1, Point Point2)
		{
			return new Vector(Point2 - Point1).GetLength();
		}

		public static double PointToLine(Point Point, Line Line)
		{
			return PointToPoint(Point, Projection.PointToLine(Point, Line));
		}

		public static double PointToLineSegment(Point Point, LineSegment LineSegment)
		{
			Vector direction = LineSegment.GetDirectionVector();
			double lengthSquared = direction.Dot(direction);
			if (lengthSquared < Point.EPSILON_SQUARED)
				return PointToPoint(Point, LineSegment.Point1);
			double t = Math.Max(0.0, Math.Min(1.0, new Vector(Point - LineSegment.Point1).Dot(direction) / lengthSquared));
			return PointToPoint(Point, LineSegment.Point1 + t * direction);
		}

		public static double PointToPlane(Point Point, GeometricPlane Plane)
		{
			return Math.Abs(new Vector(Point - Plane.Origin).Dot(Plane.GetNormal()));
		}
	}

	/// <summary>Projections of points onto lines and planes.</summary>
	public static class Projection
	{
		/// <summary>The foot of the perpendicular from Point to Line; the line's origin when it has no direction.</summary>
		public static Point PointToLine(Point Point, Line Line)
		{
			Vector direction = Line.Direction.GetNormal();
			return Line.Origin + new Vector(Point - Line.Origin).Dot(direction) * direction;
		}

		public static Point PointToPlane(Point Point, GeometricPlane Plane)
		{
			Vector normal = Plane.GetNormal();
			return Point - new Vector(Point - Plane.Origin).Dot(normal) * normal;
		}
	}

	/// <summary>Parallelism tests.</summary>
	public static class Parallel
	{
		private const double AngularTolerance = 0.0001;

		public static bool VectorToVector(Vector Vector1, Vector Vector2)
		{
			return VectorToVector(Vector1, Vector2, AngularTolerance);
		}

		/// <summary>True when the angle between the vectors is within Tolerance (radians) of 0 or pi.</summary>
		public static bool VectorToVector(Vector Vector1, Vector Vector2, double Tolerance)
		{
			double angle = Vector1.GetAngleBetween(Vector2);
			return angle <= Tolerance || Math.PI - angle <= Tolerance;
		}

		public static bool LineToLine(Line Line1, Line Line2)
		{
			return VectorToVector(Line1.Direction, Line2.Direction);
		}
	}

	/// <summary>Intersections.</summary>
	public static class Intersection
	{
		/// <summary>
		/// The shortest segment between two lines: Point1 on Line1, Point2 on Line2 (one point twice when they
		/// cross); null for parallel lines.
		/// </summary>
		public static LineSegment LineToLine(Line Line1, Line Line2)
		{
			Vector d1 = Line1.Direction, d2 = Line2.Direction;
			Vector r = new Vector(Line1.Origin - Line2.Origin);
			double a = d1.Dot(d1), b = d1.Dot(d2), c = d2.Dot(d2), d = d1.Dot(r), e = d2.Dot(r);
			double denominator = a * c - b * b;
			if (a < Point.EPSILON_SQUARED || c < Point.EPSILON_SQUARED || Parallel.LineToLine(Line1, Line2))
				return null;
			double s = (b * e - c * d) / denominator;
			double t = (a * e - b * d) / denominator;
			return new LineSegment(Line1.Origin + s * d1, Line2.Origin + t * d2);
		}

		/// <summary>Where the line crosses the plane; null when they are parallel.</summary>
		public static Point LineToPlane(Line Line, GeometricPlane Plane)
		{
			Vector normal = Plane.GetNormal();
			double along = Line.Direction.Dot(normal);
			if (Math.Abs(along) < Point.EPSILON_SQUARED)
				return null;
			double t = new Vector(Plane.Origin - Line.Origin).Dot(normal) / along;
			return Line.Origin + t * Line.Direction;
		}
	}
}
