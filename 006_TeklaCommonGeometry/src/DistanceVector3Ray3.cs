/*
 * Measures the distance from a point to a Ray3 in the constructor, clamping the projection
 * parameter so the nearest point never lies behind the ray origin.
 */
using System;

namespace Tekla.Common.Geometry
{
    internal struct DistanceVector3Ray3
    {
        public DistanceVector3Ray3 (Vector3 vector, Ray3 ray)
            : this()
        {
            Vector3 diff = vector - ray.Origin;

            this.RayParameter = ray.Direction.Dot (diff);
            // A parameter of zero or less means the point lies behind the origin, so the origin is
            // the nearest ray point; origin (0,0,0), direction (1,0,0) and point (-2,1,0) give -2,
            // which is clamped to 0, for a squared distance of 5.
            if (this.RayParameter > 0)
            {
                this.ClosestPointOnRay = ray.Origin + this.RayParameter*ray.Direction;
            }
            else
            {
                this.ClosestPointOnRay = ray.Origin;
                this.RayParameter = 0;
            }

            this.ClosestPointOnVector = vector;
            diff = this.ClosestPointOnRay - this.ClosestPointOnVector;
            this.SquaredDistance = diff.SquaredLength;
        }

        public double SquaredDistance { get; private set; }

        public double Distance
        {
            get { return Math.Sqrt (this.SquaredDistance); }
        }

        public double RayParameter { get; private set; }

        public Vector3 ClosestPointOnVector { get; private set; }

        public Vector3 ClosestPointOnRay { get; private set; }
    }
}
