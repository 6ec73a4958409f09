/*
 * Checks the Geometry3d helpers against hand-computed points and lengths. It covers distances,
 * projection, closest points between lines, coordinate-system matrices, a three-point arc and a
 * polycurve built by PolycurveGeometryBuilder. AssertPoint compares with Point.AreEqual and names
 * both points when the check fails.
 */
using System;
using GarlaDor.Geometry3d;
using Xunit;

namespace GarlaDor.Tests
{
    public class GeometryTests
    {
        private static void AssertPoint(double x, double y, double z, Point actual)
        {
            Assert.True(Point.AreEqual(new Point(x, y, z), actual), "expected (" + x + ", " + y + ", " + z + "), got " + actual);
        }

        [Fact]
        public void DistancesIntersectionsProjectionsMatricesArcsAndPolycurves()
        {
            var xAxis = new Line(new Point(0, 0, 0), new Point(10, 0, 0));
            // sqrt(9 + 16 + 144) = 13; further down, (15,3) lies 5 past the segment end (10,0) and
            // 3 off it, so the distance is sqrt(25 + 9).
            Assert.Equal(13.0, Distance.PointToPoint(new Point(0, 0, 0), new Point(3, 4, 12)), 9);
            Assert.Equal(5.0, Distance.PointToLine(new Point(30, 5, 0), xAxis), 9);
            Assert.Equal(Math.Sqrt(34), Distance.PointToLineSegment(new Point(15, 3, 0), new LineSegment(new Point(0, 0, 0), new Point(10, 0, 0))), 9);
            AssertPoint(4, 0, 0, Projection.PointToLine(new Point(4, 5, 6), xAxis));

            // The x axis and a y-direction line through (5,-5,3) are skew. The result joins their
            // nearest points: (5,0,0) on the first and (5,0,3) on the second.
            LineSegment between = Intersection.LineToLine(xAxis, new Line(new Point(5, -5, 3), new Vector(0, 1, 0)));
            AssertPoint(5, 0, 0, between.Point1);
            AssertPoint(5, 0, 3, between.Point2);

            // Origin (100,0,0), local x along world y and local y along world -x: a quarter turn
            // about z. Local (1,0,0) lands at world (100,1,0), and ToCoordinateSystem maps it
            // back.
            var turned = new CoordinateSystem(new Point(100, 0, 0), new Vector(0, 1, 0), new Vector(-1, 0, 0));
            AssertPoint(100, 1, 0, MatrixFactory.FromCoordinateSystem(turned).Transform(new Point(1, 0, 0)));
            AssertPoint(1, 0, 0, MatrixFactory.ToCoordinateSystem(turned).Transform(new Point(100, 1, 0)));
            AssertPoint(0, 1, 0, MatrixFactory.Rotate(Math.PI / 2, new Vector(0, 0, 1)) * new Point(1, 0, 0));

            double r = 10 / Math.Sqrt(2);
            // Start (10,0,0), end (0,10,0) and a middle point at radius 10 on the 45° line make a
            // quarter circle centred on the origin.
            var quarter = new Arc(new Point(10, 0, 0), new Point(0, 10, 0), new Point(r, r, 0));
            AssertPoint(0, 0, 0, quarter.CenterPoint);
            Assert.Equal(10.0, quarter.Radius, 9);
            Assert.Equal(Math.PI / 2, quarter.Angle, 9);
            AssertPoint(0, 10, 0, quarter.EndPoint);

            Polycurve polycurve = new PolycurveGeometryBuilder()
                .Append(new LineSegment(new Point(0, 0, 0), new Point(10, 0, 0)))
                .AppendArc(new Point(15, 5, 0), new Point(10, 10, 0))
                .AppendTangentSegment(10)
                .GetPolycurve();
            // The first segment is 10 long. The half circle through (15,5) has centre (10,5) and
            // radius 5, so it is 5π long. The tangent at (10,10) points along -x, so 10 more ends
            // at (0,10,0).
            Assert.Equal(20 + 5 * Math.PI, polycurve.Length, 9);
            AssertPoint(0, 10, 0, polycurve.EndPoint);
        }

        [Fact]
        public void ParallelLinesHaveNoIntersection()
        {
            // Directions (1,0,0) and (-2,0,0) are parallel though opposite and of different
            // lengths, so LineToLine returns null.
            Assert.Null(Intersection.LineToLine(new Line(new Point(0, 0, 0), new Vector(1, 0, 0)), new Line(new Point(0, 1, 0), new Vector(-2, 0, 0))));
        }

        [Fact]
        public void CoordinateSystemMatricesUndoEachOther()
        {
            var tilted = new CoordinateSystem(new Point(5, -3, 8), new Vector(1, 1, 0), new Vector(0, 0, 2));
            var point = new Point(7, 11, -4);
            // The product should be the identity, so the point comes back unchanged. The axis
            // vectors are neither unit length nor equal in length.
            Matrix back = MatrixFactory.ToCoordinateSystem(tilted) * MatrixFactory.FromCoordinateSystem(tilted);
            AssertPoint(point.X, point.Y, point.Z, back.Transform(point));
            AssertPoint(0, 0, 0, MatrixFactory.ByCoordinateSystems(tilted, tilted).Transform(new Point(0, 0, 0)));
        }

        [Fact]
        public void BuilderRejectsCurvesThatDoNotConnect()
        {
            var builder = new PolycurveGeometryBuilder().Append(new LineSegment(new Point(0, 0, 0), new Point(1, 0, 0)));
            // The curve ends at (1,0,0), but the new segment starts at (2,0,0), so Append throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => builder.Append(new LineSegment(new Point(2, 0, 0), new Point(3, 0, 0))));
        }
    }
}
