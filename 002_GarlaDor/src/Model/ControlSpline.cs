/*
 * Inserts, reads, changes and deletes a construction spline in the host model. Each call builds a
 * dotControlObject_t holding the model object data, color and line type. The points and the slopes
 * are passed as two separate lists of dotContourPoint_t. Select receives both lists back from the
 * host and rebuilds Points and Slopes from them.
 */
using System;
using System.Collections.Generic;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// A construction spline through its points; the slopes, when given, fix its direction at
    /// the points.
    /// </summary>
    [Serializable]
    public sealed class ControlSpline : ModelObject
    {
        public ControlObjectColorEnum Color { get; set; }
        public ControlObjectLineType LineType { get; set; }
        /// <summary>Points the spline passes through.</summary>
        public List<Point> Points { get; set; }
        /// <summary>Slopes at the points; empty for a free spline.</summary>
        public List<Vector> Slopes { get; set; }

        /// <summary>
        /// A new spline is blue and dash-dot, with no points and no slopes.
        /// </summary>
        public ControlSpline()
        {
            Points = new List<Point>();
            Slopes = new List<Vector>();
            Color = ControlObjectColorEnum.BLUE;
            LineType = ControlObjectLineType.DashDot;
        }

        public override bool Insert()
        {
            dotControlObject_t spline = ToStruct();
            List<dotContourPoint_t> points = ToContour(Points);
            // Slopes go through the same converter as Points, which compiles only because Vector
            // derives from Point. Each slope is sent as a point in its own list.
            List<dotContourPoint_t> slopes = ToContour(Slopes);
            if (DelegateProxy.Delegate.ExportCreateControlSpline(ref spline, ref points, ref slopes) > 0)
            {
                // The identifier the host gave the new spline is copied into Identifier, so that
                // Select, Modify and Delete can find it.
                spline.ModelObject.Object.Identifier.FromStruct(Identifier);
                return true;
            }
            return false;
        }

        public override bool Select()
        {
            dotControlObject_t spline = ToStruct();
            // Empty lists are passed by ref for the host to fill.
            List<dotContourPoint_t> points = new List<dotContourPoint_t>();
            List<dotContourPoint_t> slopes = new List<dotContourPoint_t>();
            // Without a valid identifier, this returns false and the host is not called;
            // EdgeChamfer throws in the same case.
            if (Identifier.IsValid() && DelegateProxy.Delegate.ExportSelectControlSpline(ref spline, ref points, ref slopes) > 0)
            {
                FromStruct(ref spline.ModelObject);
                Color = (ControlObjectColorEnum)spline.Color;
                LineType = (ControlObjectLineType)spline.LineType;
                // Both lists are replaced with new objects; each slope's X, Y and Z become a
                // Vector.
                Points = points.ConvertAll(p => new Point(p.Point.X, p.Point.Y, p.Point.Z));
                Slopes = slopes.ConvertAll(p => new Vector(p.Point.X, p.Point.Y, p.Point.Z));
                return true;
            }
            return false;
        }

        public override bool Modify()
        {
            dotControlObject_t spline = ToStruct();
            List<dotContourPoint_t> points = ToContour(Points);
            List<dotContourPoint_t> slopes = ToContour(Slopes);
            return Identifier.IsValid() && DelegateProxy.Delegate.ExportModifyControlSpline(ref spline, ref points, ref slopes) > 0;
        }

        public override bool Delete()
        {
            return Identifier.IsValid() && DeleteInstance();
        }

        private dotControlObject_t ToStruct()
        {
            dotControlObject_t spline = new dotControlObject_t();
            spline.ModelObject.Type.PrimaryType = ModelObjectEnum.CONTROL_SPLINE;
            base.ToStruct(ref spline.ModelObject);
            spline.Color = (int)Color;
            spline.LineType = (int)LineType;
            return spline;
        }

        /// <summary>
        /// Only the coordinates are copied; every other member of each dotContourPoint_t keeps its
        /// default value.
        /// </summary>
        private static List<dotContourPoint_t> ToContour<T>(List<T> points) where T : Point
        {
            List<dotContourPoint_t> contour = new List<dotContourPoint_t>();
            foreach (T point in points)
            {
                dotContourPoint_t contourPoint = new dotContourPoint_t();
                contourPoint.Point.ToStruct(point);
                contour.Add(contourPoint);
            }
            return contour;
        }
    }
}
