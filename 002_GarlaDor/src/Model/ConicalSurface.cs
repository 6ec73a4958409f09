using System;
using System.Collections.Generic;
using System.Linq;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
    /// <summary>
    /// ConicalSurface class that represents conical surface.
    ///
    /// EndFaceNormal1 and EndFaceNormal2 of this class represent rotation vectors.
    ///
    /// There are several cases for ConicalSurfaces:
    /// 1) Conical surface - radius changes from one radius to another over some height
    /// and bends around a large enough angle, or to whole 360 degrees.
    /// This means it transforms into a cone.
    /// 2) Conical surface - radius changes from one radius to another over some height
    /// and bends around a large enough angle.
    /// 3) Conical surface - conical surface that has an undefined apex point either because it does not
    /// contain the smaller radius at all, or because when drawing the side boundary lines,
    /// they do not intersect regardless of how long the line segments are drawn.
    /// 4) Conical surface - conical surface that has no height, meaning it can be represented only as boundaries.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("A2B3226C-82EC-422B-9390-F19EB0B1C046")]
    [Serializable]
    public class ConicalSurface : BendSurface
    {
        /// <summary>
        /// Radiuses of a cone surface.
        /// </summary>
        public Tuple<double, double> Radiuses
        {
            // Item1 and Item2 are the distances from the first points of LateralBoundary1 and
            // LateralBoundary2 to CenterLine, in that order and unsorted. Example: a center line
            // on the Z axis and a first point at (30, 0, 0) give 30. An empty boundary makes
            // First() throw InvalidOperationException.
            get
            {
                return Tuple.Create(
                    Distance.PointToLine(LateralBoundary1.First(), CenterLine),
                    Distance.PointToLine(LateralBoundary2.First(), CenterLine));
            }
        }

        public Point Apex
        {
            get
            {
                // The side boundaries are extended to infinite lines. Equal closest points mean
                // the lines meet at the apex; otherwise null is returned.
                var apexPoints = Intersection.LineToLine(new Line(this.SideBoundary1), new Line(this.SideBoundary2));

                if (Point.AreEqual(apexPoints.Point1, apexPoints.Point2))
                {
                    return apexPoints.Point1;
                }

                return null;
            }
        }

        public ConicalSurface(Vector endFaceNormal1, Vector endFaceNormal2, LineSegment sideBoundary1, LineSegment sideBoundary2) : base(endFaceNormal1, endFaceNormal2, sideBoundary1, sideBoundary2)
        {
        }

        public ConicalSurface(Vector endFaceNormal1, Vector endFaceNormal2, List<Point> lateralBoundary1, List<Point> lateralBoundary2) : base(endFaceNormal1, endFaceNormal2, lateralBoundary1, lateralBoundary2)
        {
        }

        public ConicalSurface(Arc baseArc, double height, double radiusAtHeight) : base(baseArc, height, radiusAtHeight)
        {
        }

        public ConicalSurface(List<Point> lateralBoundary1, List<Point> lateralBoundary2, Line centerLine, Vector rotationAxis) : base(lateralBoundary1, lateralBoundary2, centerLine, rotationAxis)
        {
        }
    }
}
