using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace GarlaDor.Geometry3d
{
	/// <summary>A curve with a start and an end, such as a line segment or an arc.</summary>
	public interface ICurve
	{
		Point StartPoint { get; }

		Point EndPoint { get; }

		double Length { get; }
	}

	/// <summary>An infinite line through Origin along Direction.</summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Line
	{
		public Point Origin { get; set; }

		public Vector Direction { get; set; }

		public Line()
		{
			Origin = new Point();
			Direction = new Vector();
		}

		public Line(Point p1, Point p2)
		{
			Origin = new Point(p1);
			Direction = new Vector(p2 - p1);
		}

		public Line(Point point, Vector direction)
		{
			Origin = new Point(point);
			Direction = new Vector(direction);
		}

		public Line(LineSegment lineSegment) : this(lineSegment.Point1, lineSegment.Point2)
		{
		}

		public override string ToString()
		{
			return "Origin " + Origin + ", direction " + Direction;
		}
	}

	/// <summary>The straight piece between Point1 and Point2.</summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class LineSegment : ICurve
	{
		public Point Point1 { get; set; }

		public Point Point2 { get; set; }

		public LineSegment()
		{
			Point1 = new Point();
			Point2 = new Point();
		}

		public LineSegment(Point Point1, Point Point2)
		{
			this.Point1 = new Point(Point1);
			this.Point2 = new Point(Point2);
		}

		public Point StartPoint => Point1;

		public Point EndPoint => Point2;

		public double Length => Distance.PointToPoint(Point1, Point2);

		public Vector GetDirectionVector()
		{
			return new Vector(Point2 - Point1);
		}

		public override bool Equals(object obj)
		{
			return obj is LineSegment other && Point.AreEqual(Point1, other.Point1) && Point.AreEqual(Point2, other.Point2);
		}

		public override int GetHashCode()
		{
			return Point1.GetHashCode() ^ Point2.GetHashCode();
		}

		public override string ToString()
		{
			return Point1 + " - " + Point2;
		}
	}

	/// <summary>A circular arc from StartPoint to EndPoint around CenterPoint, turning by Angle (radians) about Normal.</summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Arc : ICurve
	{
		private readonly Vector startDirection;

		/// <summary>The arc through three points: start, end and one point on the arc between them.</summary>
		public Arc(Point startPoint, Point endPoint, Point arcMiddlePoint)
		{
			Vector a = new Vector(startPoint - arcMiddlePoint);
			Vector b = new Vector(endPoint - arcMiddlePoint);
			Vector axb = a.Cross(b);
			double denominator = 2.0 * axb.Dot(axb);
			if (denominator < Point.EPSILON_SQUARED)
			{
				// Collinear or coincident points give no circle: the arc stays at the start point.
				CenterPoint = new Point(startPoint);
				Normal = new Vector(0, 0, 1);
				Radius = 0.0;
				Angle = 0.0;
				startDirection = new Vector(1, 0, 0);
				return;
			}
			Vector toCenter = new Vector(a.Dot(a) * b - b.Dot(b) * a).Cross(axb) * (1.0 / denominator);
			CenterPoint = arcMiddlePoint + toCenter;
			// The arc runs start -> middle -> end, so the normal is that turning sense.
			Normal = new Vector(arcMiddlePoint - startPoint).Cross(new Vector(endPoint - arcMiddlePoint)).GetNormal();
			Radius = Distance.PointToPoint(CenterPoint, startPoint);
			startDirection = new Vector(startPoint - CenterPoint).GetNormal();
			Angle = AngleTo(endPoint);
		}

		/// <summary>The arc around centerPoint starting at startPoint and turning by angle about normal.</summary>
		public Arc(Point centerPoint, Point startPoint, Vector normal, double angle)
		{
			CenterPoint = new Point(centerPoint);
			Normal = normal.GetNormal();
			Radius = Distance.PointToPoint(centerPoint, startPoint);
			startDirection = new Vector(startPoint - centerPoint).GetNormal();
			Angle = angle;
		}

		/// <summary>The arc around centerPoint starting along axisX at the given radius and turning by angle about normal.</summary>
		public Arc(Point centerPoint, Vector axisX, Vector normal, double radius, double angle)
		{
			CenterPoint = new Point(centerPoint);
			Normal = normal.GetNormal();
			Radius = radius;
			startDirection = axisX.GetNormal();
			Angle = angle;
		}

		public Point CenterPoint { get; }

		public Vector Normal { get; }

		public double Radius { get; }

		/// <summary>The turning angle in radians.</summary>
		public double Angle { get; }

		public Vector StartDirection => new Vector(startDirection);

		public Point StartPoint => PointAt(0.0);

		public Point EndPoint => PointAt(Angle);

		public Point ArcMiddlePoint => PointAt(Angle / 2.0);

		public double Length => Radius * Math.Abs(Angle);

		private Point PointAt(double angle)
		{
			Vector y = Normal.Cross(startDirection);
			return CenterPoint + (Radius * Math.Cos(angle)) * startDirection + (Radius * Math.Sin(angle)) * y;
		}

		private double AngleTo(Point point)
		{
			Vector d = new Vector(point - CenterPoint);
			double angle = Math.Atan2(Normal.Cross(startDirection).Dot(d), startDirection.Dot(d));
			return angle < 0 ? angle + 2.0 * Math.PI : angle;
		}
	}

	/// <summary>A chain of connected curves.</summary>
	[Serializable]
	public class Polycurve : ICurve, IEnumerable<ICurve>
	{
		private readonly List<ICurve> curves;

		public Polycurve()
		{
			curves = new List<ICurve>();
		}

		public Polycurve(IEnumerable<ICurve> curves)
		{
			this.curves = new List<ICurve>(curves);
		}

		/// <summary>A polycurve of one curve, or a copy of the given polycurve's curves.</summary>
		public Polycurve(ICurve curve)
		{
			curves = curve is Polycurve polycurve ? new List<ICurve>(polycurve) : new List<ICurve> { curve };
		}

		/// <summary>The curves of the chain, in order.</summary>
		internal List<ICurve> InternalGeometry => curves;

		public Point StartPoint => curves.Count == 0 ? null : curves[0].StartPoint;

		public Point EndPoint => curves.Count == 0 ? null : curves[curves.Count - 1].EndPoint;

		public double Length => curves.Sum(curve => curve.Length);

		public IEnumerator<ICurve> GetEnumerator()
		{
			return curves.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
