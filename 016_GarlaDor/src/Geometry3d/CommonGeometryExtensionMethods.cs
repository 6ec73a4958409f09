/*
 * Extension methods that copy coordinates between this library's Point, Vector, Line, LineSegment
 * and GeometricPlane types and the Vector3, UnitVector3, Line3, Segment3 and Plane3 types, one
 * component at a time. The single-value conversions are the building blocks: the array, line,
 * segment and plane conversions call them on each part.
 */
using System;
using System.Linq;
using Tekla.Common.Geometry;
using GarlaDor.Geometry3d;

namespace GarlaDor.Geometry3d
{
    /// <summary>
    /// Converts between GarlaDor.Geometry3d types and Tekla.Common.Geometry types.
    /// </summary>
    [Serializable]
    internal static class CommonGeometryExtensionMethods
    {
        internal static Point ToPoint(this Vector3 vector3)
        {
            return new Point(vector3.X, vector3.Y, vector3.Z);
        }

        internal static Vector3 ToVector3(this Point point)
        {
            return new Vector3(point.X, point.Y, point.Z);
        }

        internal static UnitVector3 ToUnitVector3(this Vector vector)
        {
            // Normalize is called on the passed vector itself before its components are read, so
            // the UnitVector3 gets the normalized values rather than the raw ones.
            vector.Normalize();
            return new UnitVector3(vector.X, vector.Y, vector.Z);
        }

        internal static Vector ToVector(this UnitVector3 unitVector3)
        {
            return new Vector(unitVector3.X, unitVector3.Y, unitVector3.Z);
        }

        internal static UnitVector3[] ToUnitVector3Array(this Vector[] vectors)
        {
            // Each element goes through ToUnitVector3, so every vector in the array is normalized
            // as well.
            return vectors.Select(vector => vector.ToUnitVector3()).ToArray();
        }

        internal static Point[] ToPointArray(this System.Collections.Generic.IEnumerable<Vector3> vectors3)
        {
            return vectors3.Select(vector3 => vector3.ToPoint()).ToArray();
        }

        internal static Line3 ToLine3(this GarlaDor.Geometry3d.Line line)
        {
            // A missing origin or direction yields a default Line3 instead of calling a conversion
            // on null.
            return line.Origin == null || line.Direction == null ? new Line3() : new Line3(line.Origin.ToVector3(), line.Direction.ToUnitVector3());
        }

        internal static Segment3 ToSegment3(this GarlaDor.Geometry3d.LineSegment lineSegment)
        {
            return new Segment3(lineSegment.Point1.ToVector3(), lineSegment.Point2.ToVector3());
        }

        internal static GarlaDor.Geometry3d.LineSegment ToLineSegment(this Segment3 segment3)
        {
            // NegativeEnd becomes Point1 and PositiveEnd becomes Point2.
            return new GarlaDor.Geometry3d.LineSegment(segment3.NegativeEnd.ToPoint(), segment3.PositiveEnd.ToPoint());
        }

        internal static Plane3 ToPlane3(this GarlaDor.Geometry3d.GeometricPlane geometricPlane)
        {
            return new Plane3(geometricPlane.Normal.ToUnitVector3(), geometricPlane.Origin.ToVector3());
        }
    }
}
