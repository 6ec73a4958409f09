using System;
using System.Collections.Generic;
using System.Linq;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
    /// <summary>
    /// A bend surface of a bent plate: the surface turned around its center line between the two
    /// end faces it joins. LateralBoundary1 and LateralBoundary2 are its two curved edges (from
    /// the first side boundary to the second); SideBoundary1 and SideBoundary2 its straight edges.
    /// </summary>
    [Serializable]
    public abstract class BendSurface
    {
        /// <summary>Normal of the end face joined at the first side boundary.</summary>
        public Vector EndFaceNormal1 { get; private set; }
        /// <summary>Normal of the end face joined at the second side boundary.</summary>
        public Vector EndFaceNormal2 { get; private set; }
        /// <summary>First curved edge, from the first side boundary to the second.</summary>
        public List<Point> LateralBoundary1 { get; private set; }
        /// <summary>Second curved edge, from the first side boundary to the second.</summary>
        public List<Point> LateralBoundary2 { get; private set; }
        /// <summary>The axis the surface turns around.</summary>
        public Line CenterLine { get; private set; }
        /// <summary>Direction of turning (the center line's direction).</summary>
        public Vector RotationAxis { get; private set; }

        /// <summary>First straight edge: first points of the two lateral boundaries.</summary>
        public LineSegment SideBoundary1
        {
            get { return new LineSegment(LateralBoundary1.First(), LateralBoundary2.First()); }
        }

        /// <summary>Second straight edge: last points of the two lateral boundaries.</summary>
        public LineSegment SideBoundary2
        {
            get { return new LineSegment(LateralBoundary1.Last(), LateralBoundary2.Last()); }
        }

        /// <summary>
        /// Surface between two side boundaries, each touching the end face with the given normal.
        /// </summary>
        protected BendSurface(Vector endFaceNormal1, Vector endFaceNormal2, LineSegment sideBoundary1, LineSegment sideBoundary2)
            : this(endFaceNormal1, endFaceNormal2,
                  new List<Point> { sideBoundary1.Point1, sideBoundary2.Point1 },
                  new List<Point> { sideBoundary1.Point2, sideBoundary2.Point2 })
        {
        }

        /// <summary>
        /// Surface with the given curved edges, each end touching the end face with the given
        /// normal. The center line is where the normals from the side boundaries meet.
        /// </summary>
        protected BendSurface(Vector endFaceNormal1, Vector endFaceNormal2, List<Point> lateralBoundary1, List<Point> lateralBoundary2)
        {
            EndFaceNormal1 = endFaceNormal1;
            EndFaceNormal2 = endFaceNormal2;
            LateralBoundary1 = lateralBoundary1;
            LateralBoundary2 = lateralBoundary2;
            Point center1 = AxisPoint(lateralBoundary1.First(), endFaceNormal1, lateralBoundary1.Last(), endFaceNormal2);
            Point center2 = AxisPoint(lateralBoundary2.First(), endFaceNormal1, lateralBoundary2.Last(), endFaceNormal2);
            RotationAxis = new Vector(center2 - center1).GetNormal();
            CenterLine = new Line(center1, RotationAxis);
        }

        /// <summary>
        /// Surface turned from the base arc along its normal: over the height its radius goes from
        /// the arc's radius to radiusAtHeight.
        /// </summary>
        protected BendSurface(Arc baseArc, double height, double radiusAtHeight)
        {
            if (baseArc == null)
            {
                throw new ArgumentNullException(nameof(baseArc));
            }
            RotationAxis = new Vector(baseArc.Normal).GetNormal();
            CenterLine = new Line(new Point(baseArc.CenterPoint), RotationAxis);
            Point top = baseArc.CenterPoint + height * RotationAxis;
            double scale = radiusAtHeight / baseArc.Radius;
            LateralBoundary1 = new List<Point> { baseArc.StartPoint, baseArc.EndPoint };
            LateralBoundary2 = LateralBoundary1.Select(p => (Point)(top + scale * new Vector(p - baseArc.CenterPoint))).ToList();
            EndFaceNormal1 = new Vector(baseArc.StartPoint - baseArc.CenterPoint).GetNormal();
            EndFaceNormal2 = new Vector(baseArc.EndPoint - baseArc.CenterPoint).GetNormal();
        }

        /// <summary>
        /// Surface with the given curved edges, center line and direction of turning.
        /// </summary>
        protected BendSurface(List<Point> lateralBoundary1, List<Point> lateralBoundary2, Line centerLine, Vector rotationAxis)
        {
            LateralBoundary1 = lateralBoundary1;
            LateralBoundary2 = lateralBoundary2;
            CenterLine = centerLine;
            RotationAxis = rotationAxis;
            EndFaceNormal1 = new Vector(lateralBoundary1.First() - Projection.PointToLine(lateralBoundary1.First(), centerLine)).GetNormal();
            EndFaceNormal2 = new Vector(lateralBoundary1.Last() - Projection.PointToLine(lateralBoundary1.Last(), centerLine)).GetNormal();
        }

        /// <summary>
        /// The point of the axis in the plane of the two boundary points: where the lines through
        /// them along the face normals come closest.
        /// </summary>
        private static Point AxisPoint(Point point1, Vector normal1, Point point2, Vector normal2)
        {
            LineSegment closest = Intersection.LineToLine(new Line(point1, normal1), new Line(point2, normal2));
            if (closest == null)
            {
                // Parallel normals (a flat surface): the axis is taken midway.
                return new Point((point1.X + point2.X) / 2, (point1.Y + point2.Y) / 2, (point1.Z + point2.Z) / 2);
            }
            return closest.Point1;
        }
    }

    /// <summary>
    /// Geometry node holding a bend surface. Bends are made when plates are connected, so the node
    /// is automatic.
    /// </summary>
    [Serializable]
    public abstract class BendSurfaceNode : IGeometryNode
    {
        protected BendSurfaceNode(BendSurface surface)
        {
            Surface = surface;
        }

        /// <summary>The bend surface of the node.</summary>
        public BendSurface Surface { get; private set; }

        /// <summary>Always true: bends follow the plates they join.</summary>
        public bool IsAutomatic
        {
            get { return true; }
        }

        public abstract void AcceptVisitor(IGeometryNodeVisitor visitor);

        public abstract IGeometryNode Clone();
    }
}
