/*
 * Checks the point-to-line and point-to-ray distance queries against hand-worked projections,
 * including the clamp to the ray's origin for a point behind it.
 */
using Tekla.Common.Geometry;
using Xunit;

namespace Geometry.Tests
{
    public class DistanceTests
    {
        [Fact]
        public void PointToLineGivesParameterClosestPointAndDistance()
        {
            var distance = new DistanceVector3Line3(new Vector3(3, 4, 0), new Line3(Vector3.Zero, UnitVector3.UnitX));

            // (3,4,0) projects onto the X axis through the origin at t = 3, giving the closest
            // point (3,0,0) and the distance √(0² + 4²) = 4.
            Assert.Equal(3, distance.LineParameter);
            Assert.Equal(new Vector3(3, 0, 0), distance.ClosestPointOnLine);
            Assert.Equal(4, distance.Distance);
        }

        [Fact]
        public void PointToRayProjectsAheadOfOriginAndClampsBehindIt()
        {
            var ray = new Ray3(new Vector3(1, 0, 0), UnitVector3.UnitX);

            var ahead = new DistanceVector3Ray3(new Vector3(4, 2, 0), ray);
            // (4,2,0) minus the origin (1,0,0) is (3,2,0), and its dot product with X gives t = 3,
            // the closest point (4,0,0) and a distance of 2.
            Assert.Equal(3, ahead.RayParameter);
            Assert.Equal(new Vector3(4, 0, 0), ahead.ClosestPointOnRay);
            Assert.Equal(2, ahead.Distance);

            var behind = new DistanceVector3Ray3(new Vector3(-1, 1, 0), ray);
            // (-1,1,0) minus the origin is (-2,1,0), so t would be -2. It is clamped to 0, making
            // the origin the closest point, and the squared distance is 2² + 1² = 5.
            Assert.Equal(0, behind.RayParameter);
            Assert.Equal(ray.Origin, behind.ClosestPointOnRay);
            Assert.Equal(5, behind.SquaredDistance);
        }
    }
}
