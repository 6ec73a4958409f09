/*
 * Computes, once in the constructor, the nearest point on an unbounded Line3 to a given point and
 * the distance between them.
 */
using System;

namespace Tekla.Common.Geometry
{
    internal struct DistanceVector3Line3
    {
        public DistanceVector3Line3 (Vector3 vector, Line3 line)
            : this()
        {
            Vector3 diff = vector - line.Origin;
            // Projection of the offset onto Direction; with origin (0,0,0), unit direction (1,0,0)
            // and point (3,4,0) this is 3, giving closest point (3,0,0) and squared distance 16.
            this.LineParameter = line.Direction.Dot (diff);
            this.ClosestPointOnVector = vector;
            this.ClosestPointOnLine = line.Origin + this.LineParameter*line.Direction;
            diff = this.ClosestPointOnLine - this.ClosestPointOnVector;
            this.SquaredDistance = diff.SquaredLength;
        }

        public double SquaredDistance { get; private set; }

        public double Distance
        {
            get { return Math.Sqrt (this.SquaredDistance); }
        }

        public double LineParameter { get; private set; }

        public Vector3 ClosestPointOnVector { get; private set; }

        public Vector3 ClosestPointOnLine { get; private set; }
    }
}
