using GarlaDor;
using System;
using GarlaDor.ModelInternal;
using GT3D = GarlaDor.Geometry3d;

namespace GarlaDor.Model.UI
{
    /// <summary>
    /// Defines a 3D-polyline for a ghost.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("C1831EF3-F119-4620-A153-DF2DA9A9D985")]
    public sealed class GraphicPolyLine
    {
        /// <summary>
        /// Defines the PolyLine.
        /// </summary>
        public GT3D.PolyLine PolyLine
        {
            get;
            set;
        }

        /// <summary>
        /// Defines the color of the ghost.
        /// </summary>
        public Color Color
        {
            get;
            set;
        }

        /// <summary>
        /// Defines the width of the ghost line.
        /// </summary>
        public int Width
        {
            get;
            set;
        }

        /// <summary>
        /// An enumeration of allowed values for graphic lines.
        /// </summary>
        public enum LineType
        {
            /// <summary>
            /// Values start at 1 and are sent as these integers by ToStruct, so the numbers must
            /// stay fixed.
            /// </summary>
            Solid = 1,
            Dashed1 = 2,
            Dashed2 = 3,
            DashedAndDotted = 4,
            Dotted = 5
        }

        /// <summary>
        /// Defines the type of the ghost line.
        /// </summary>
        public LineType Type
        {
            get;
            set;
        }

        /// <summary>
        /// PolyLine must be non-null. Entries that are not Geometry3d points are skipped.
        /// </summary>
        internal PointList PointList
        {
            get
            {
                PointList points = new PointList();

                foreach (object obj in PolyLine.Points)
                {
                    GT3D.Point obj_point = obj as GT3D.Point;
                    if(obj_point != null)
                    {
                        points.Add(obj_point);
                    }
                }

                return points;
            }
        }

        /// <summary>
        /// Initializes a new instance of the GarlaDor.Model.UI.GraphicPolyLine class.
        /// </summary>
        public GraphicPolyLine()
        {
            PolyLine = new GT3D.PolyLine(null);
            Color = new Color(1.0, 1.0, 1.0);
            Width = 1;
            Type = LineType.Solid;
        }

        /// <summary>
        /// Initializes a new instance of the GarlaDor.Model.UI.GraphicPolyLine class.
        /// </summary>
        /// <param name="color">Color of the ghost</param>
        /// <param name="width">Width of the ghost</param>
        /// <param name="type">GarlaDor.Model.UI.GraphicPolyLine.LineType</param>
        public GraphicPolyLine(Color color, int width, LineType type)
        {
            PolyLine = new GT3D.PolyLine(null);
            // Color is stored as given; a null color makes ToStruct throw.
            Color = color;
            Width = width;
            Type = type;
        }

        /// <summary>
        /// Initializes a new instance of the GarlaDor.Model.UI.GraphicPolyLine class.
        /// </summary>
        /// <param name="polyLine">GarlaDor.Geometry3d.PolyLine</param>
        /// <param name="color">Color of the ghost</param>
        /// <param name="width">Width of the ghost</param>
        /// <param name="type">GarlaDor.Model.UI.GraphicPolyLine.LineType</param>
        public GraphicPolyLine(GT3D.PolyLine polyLine, Color color, int width, LineType type)
        {
            PolyLine = polyLine;
            Color = color;
            Width = width;
            Type = type;
        }

        internal void ToStruct(ref dotGraphicPolyLine_t graphicPolyLine)
        {
            // Only colour, width and type are written; the points come from PointList.
            this.Color.ToStruct(ref graphicPolyLine.Color);
            graphicPolyLine.Width = Width;
            graphicPolyLine.Type = (int)Type;
        }

        internal void FromStruct(ref dotGraphicPolyLine_t graphicPolyLine)
        {
            // A new Color is created so that a Color instance shared with another line is not
            // overwritten.
            this.Color = new Color();
            this.Color.FromStruct(ref graphicPolyLine.Color);
            Width = graphicPolyLine.Width;
            // The cast does not check the value; an unknown integer becomes a LineType with no
            // named member.
            Type = (LineType)graphicPolyLine.Type;
        }
    }
}
