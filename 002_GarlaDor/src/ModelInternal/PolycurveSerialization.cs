using System.Collections.Generic;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// A polycurve as the host stores it: a list of points, each tagged by its role. The first
    /// point starts the curve; a LINE_POINT ends a straight segment from the point before it; an
    /// ARC_MIDDLE_POINT lies on an arc that the next point ends.
    /// </summary>
    internal static class PolycurveSerialization
    {
        internal const int START_POINT = 0;
        internal const int LINE_POINT = 1;
        internal const int ARC_MIDDLE_POINT = 2;

        internal static List<dotPolycurvePoint_t> SerializeGeometries(Polycurve polycurve)
        {
            List<dotPolycurvePoint_t> points = new List<dotPolycurvePoint_t>();
            foreach (ICurve curve in polycurve)
            {
                if (points.Count == 0)
                {
                    points.Add(NewPoint(curve.StartPoint, START_POINT));
                }
                Arc arc = curve as Arc;
                if (arc != null)
                {
                    points.Add(NewPoint(arc.ArcMiddlePoint, ARC_MIDDLE_POINT));
                }
                points.Add(NewPoint(curve.EndPoint, LINE_POINT));
            }
            return points;
        }

        internal static Polycurve DeserializeGeometries(List<dotPolycurvePoint_t> points)
        {
            List<ICurve> curves = new List<ICurve>();
            Point previous = null;
            Point middle = null;
            foreach (dotPolycurvePoint_t p in points)
            {
                Point point = new Point(p.Point.X, p.Point.Y, p.Point.Z);
                if (p.Type == ARC_MIDDLE_POINT)
                {
                    middle = point;
                    continue;
                }
                if (previous != null && p.Type == LINE_POINT)
                {
                    curves.Add(middle != null ? (ICurve)new Arc(previous, point, middle) : new LineSegment(previous, point));
                }
                middle = null;
                previous = point;
            }
            return new Polycurve(curves);
        }

        private static dotPolycurvePoint_t NewPoint(Point point, int type)
        {
            return new dotPolycurvePoint_t { Point = new dotPoint_t(point), Type = type };
        }
    }
}
