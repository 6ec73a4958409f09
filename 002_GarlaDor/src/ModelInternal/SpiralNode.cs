using GarlaDor.Geometry3d;
using GarlaDor.Model;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Internal use only
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A6B55598-2B90-4A16-ACAD-215ED72B39F9")]
    [System.Serializable()]
    public sealed class SpiralNode : IGeometryNode
    {
        /// <summary>
        /// Internal use only
        /// Spiral rotation axis is defined by two points
        /// </summary>
        public SpiralNode(Point startPoint, Point rotationAxisBasePoint, Point rotationAxisUpPoint, double totalRise, double rotationAngle, double twistAngleStart, double twistAngleEnd)
        {
            RotationAxisBasePoint = rotationAxisBasePoint;
            RotationAxisUpPoint = rotationAxisUpPoint;
            StartPoint = startPoint;
            TotalRise = totalRise;
            RotationAngle = rotationAngle;
            TwistAngleStart = twistAngleStart;
            TwistAngleEnd = twistAngleEnd;

            // The center is the start point projected onto the axis, and the radius is their
            // distance. Example: axis (0,0,0)-(0,0,1000) and start (500,0,200) give center
            // (0,0,200) and radius 500. A start point on the axis gives radius 0.
            Line rotationAxis = new Line(RotationAxisBasePoint, RotationAxisUpPoint);
            CenterPoint = Projection.PointToLine(StartPoint, rotationAxis);
            // The axis vector is taken from the line's direction, base toward up point.
            RotationAxis = rotationAxis.Direction;

            Radius = Distance.PointToPoint(CenterPoint, StartPoint);
        }


        /// <summary>
        /// Internal use only
        /// Spiral rotation axis is defined by a point and vector
        /// </summary>
        public SpiralNode(Point rotationAxisPoint, Point startPoint, Vector rotationAxis, double totalRise, double rotationAngle, double twistAngleStart, double twistAngleEnd)
        {
            RotationAxisBasePoint = rotationAxisPoint;
            StartPoint = startPoint;
            // The given vector is stored as passed.
            RotationAxis = rotationAxis;
            TotalRise = totalRise;
            RotationAngle = rotationAngle;
            TwistAngleStart = twistAngleStart;
            TwistAngleEnd = twistAngleEnd;
            // The up point lies one axis-vector length from the base point.
            RotationAxisUpPoint = RotationAxisBasePoint + RotationAxis;

            Line rotationAxisLine = new Line(RotationAxisBasePoint, RotationAxisUpPoint);
            CenterPoint = Projection.PointToLine(StartPoint, rotationAxisLine);
            Radius = Distance.PointToPoint(CenterPoint, StartPoint);
        }

        /// <summary>
        /// Internal use only
        /// </summary>
        public bool IsAutomatic
        {
            // Spirals always count as user-made, so a childless spiral is listed among a tree's
            // leaf sections.
            get { return false; }
        }

        /// <summary>
        /// Internal use only
        /// </summary>
        public Point CenterPoint { get; private set; }

        /// <summary>
        /// Internal use only
        /// </summary>
        public Point StartPoint { get; private set; }

        /// <summary>
        /// Internal use only
        /// </summary>
        public Point RotationAxisBasePoint { get; private set; }

        /// <summary>
        /// Internal use only
        /// </summary>
        public Point RotationAxisUpPoint { get; private set; }

        /// <summary>
        /// Internal use only
        /// </summary>
        public Vector RotationAxis { get; private set; }

        /// <summary>
        /// Internal use only
        /// </summary>
        public double Radius { get; private set; }

        /// <summary>
        /// Internal use only
        /// </summary>
        public double TotalRise { get; private set; }

        /// <summary>
        /// Internal use only
        /// </summary>
        public double RotationAngle { get; private set; }

        /// <summary>
        /// Internal use only
        /// </summary>
        public double TwistAngleStart { get; private set; }

        /// <summary>
        /// Internal use only
        /// </summary>
        public double TwistAngleEnd { get; private set; }

        /// <summary>
        /// Internal use only
        /// </summary>
        public void AcceptVisitor(IGeometryNodeVisitor visitor)
        {
            // A null visitor is ignored.
            if (visitor != null)
            {
                visitor.Visit(this);
            }
        }

        /// <summary>
        /// Internal use only
        /// </summary>
        public IGeometryNode Clone()
        {
            // New point instances keep the clone from sharing points with this node.
            Point startPoint = new Point(this.StartPoint.X, this.StartPoint.Y, this.StartPoint.Z);
            Point rotationAxisBasePoint = new Point(this.RotationAxisBasePoint.X, this.RotationAxisBasePoint.Y, this.RotationAxisBasePoint.Z);
            Point rotationAxisUpPoint = new Point(this.RotationAxisUpPoint.X, this.RotationAxisUpPoint.Y, this.RotationAxisUpPoint.Z);

            // Uses the two-point constructor, so RotationAxis is recomputed from the line rather
            // than copied from a vector given to the other constructor.
            return new SpiralNode(startPoint, rotationAxisBasePoint, rotationAxisUpPoint, this.TotalRise, this.RotationAngle, this.TwistAngleStart, this.TwistAngleEnd);
        }
    }
}
