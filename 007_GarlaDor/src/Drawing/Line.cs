using System;
using System.Linq;
using GarlaDor.Datatype;
using GarlaDor.DrawingInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing
{
    /// <summary>
	/// Class representing a line drawing object.
    /// <para>
    /// <b>Attributes:</b>
    /// </para><para>Found from ..\Environments\Common\attributes\</para>
    /// <para><b>*.gr_attributes</b> (see LINEAR_DIMENSION)</para>
	/// </summary>
    [Serializable]
    [System.Runtime.InteropServices.Guid("9DE8A21A-9C5C-4F00-8CD1-CCC209BF8D8F")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class Line : OpenGraphicObject
	{
        private Point startPoint;
        private Point endPoint;
        private double bulge;

        /// <summary>
        /// Gets or sets the Start Point of the Line.
        /// </summary>
        public Point StartPoint
        {
            get
            {
                return this.startPoint;
            }
            set
            {
                this.startPoint = value;
            }
        }
        /// <summary>
        /// Gets or sets the End Point of the Line.
        /// </summary>
        public Point EndPoint
        {
            get
            {
                return this.endPoint;
            }
            set
            {
                this.endPoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the Bulge of the Line. This allows the segment of the Line to be arced. 
        /// The value is relative to the length of the Line. 
        /// <para>
        /// Defaults to 0.
        /// </para>
        /// </summary>
        public double Bulge
        {
            get
            {
                return this.bulge;
            }
            set
            {
                this.bulge = value;
            }
        }

        /// <summary>
        /// The set of attributes that are applied to the line. 
        /// </summary>
        public Line.LineAttributes Attributes { get { return (Line.LineAttributes) _Attributes; } set { _Attributes = value; } }

        /// <summary>
        /// Determines whether the Line is equal with another Line.
        /// </summary>
        /// <param name="ObjectToCompare">The Line which will be compared with the current Line.</param>
        /// <returns>true if the Line is equal with ObjectToCompare; otherwise false.</returns>
        public override bool IsEqual(object ObjectToCompare)
        {
            // Starts true so that each comparison below can only clear it; any single mismatch
            // makes the result false.
            bool result = true;
            // Any object that is not a Line, including null, compares as not equal.
            Line graphicObject = ObjectToCompare as Line;
            if (graphicObject != null)
            {
                result &= GarlaDor.Geometry3d.Point.AreEqual(this.StartPoint, graphicObject.StartPoint);
                result &= GarlaDor.Geometry3d.Point.AreEqual(this.EndPoint, graphicObject.EndPoint);

                // Bulge is compared through the Datatype.Double wrapper rather than with ==, so
                // the wrapper's own equality rule decides whether two bulges match.
                result &= new GarlaDor.Datatype.Double(this.Bulge).Equals((GarlaDor.Datatype.Double)graphicObject.Bulge);

                // Attributes is assumed non-null here; a null Attributes on this line would throw.
                result &= this.Attributes.IsEqual(graphicObject.Attributes);
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Resets the object to a straight line with default points; both internal constructors
        /// rely on this for their starting state.
        /// </summary>
        private bool Initialize(bool SkipAttributes)
        {
            Type = ObjectTypes.LINE;
            // With SkipAttributes true, the attributes object is built without the loading step;
            // the public constructors use this because they replace the attributes straight away.
            Attributes = new Line.LineAttributes(SkipAttributes);
            StartPoint = new GarlaDor.Geometry3d.Point();
            EndPoint = new GarlaDor.Geometry3d.Point();
            Bulge = 0;

            return true;
        }

        internal Line()
		{
            Initialize(false);
		}

        internal Line(bool SkipAttributes)
        {
            Initialize(SkipAttributes);
        }

        /// <summary>
		/// Creates a new line in the given view.
		/// </summary>
        /// <param name="view">The parent view.</param>
        /// <param name="startPoint">The start point of the Line</param>
        /// <param name="endPoint">The end point of the Line</param>
        /// <param name="bulge">The bulge of the Line</param>
        /// <param name="attributes">The attributes to apply to the Line.</param>
        public Line(ViewBase view, GarlaDor.Geometry3d.Point startPoint, GarlaDor.Geometry3d.Point endPoint, double bulge, Line.LineAttributes attributes) : this(true)
        {
            // The view is set first; the points, bulge and attributes are then copied from the
            // arguments as given, without null checks.
            SetView(view);
            this.StartPoint = startPoint;
            this.EndPoint = endPoint;
            this.Bulge = bulge;
            this.Attributes = attributes;
        }

        /// <summary>
        /// Creates a new line in the given view.
        /// </summary>
        /// <param name="view">The parent view.</param>
        /// <param name="startPoint">The start point of the Line</param>
        /// <param name="endPoint">The end point of the Line</param>
        /// <param name="inAttributes">The attributes to apply to the Line.</param>
        public Line(ViewBase view, GarlaDor.Geometry3d.Point startPoint, GarlaDor.Geometry3d.Point endPoint, Line.LineAttributes inAttributes) : this(view, startPoint, endPoint, 0, inAttributes)
		{
		}

        /// <summary>
        /// Creates a new line in the given view.
        /// </summary>
        /// <param name="view">The parent view.</param>
        /// <param name="startPoint">The start point of the Line</param>
        /// <param name="endPoint">The end point of the Line</param>
        /// <param name="bulge">The bulge of the Line</param>
        public Line(ViewBase view, GarlaDor.Geometry3d.Point startPoint, GarlaDor.Geometry3d.Point endPoint, double bulge) : this(view, startPoint, endPoint, bulge, new LineAttributes("standard"))
		{
		}

        /// <summary>
        /// Creates a new line in the given view.
        /// </summary>
        /// <param name="view">The parent view.</param>
        /// <param name="startPoint">The start point of the Line</param>
        /// <param name="endPoint">The end point of the Line</param>
        public Line(ViewBase view, GarlaDor.Geometry3d.Point startPoint, GarlaDor.Geometry3d.Point endPoint) : this(view, startPoint, endPoint, 0, new LineAttributes("standard"))
		{
		}

        /// <summary>
        /// Shared by Insert, Modify, Delete and Select: the line is packed into an interop struct,
        /// sent to the host, and unpacked again only if the host reports success.
        /// </summary>
        private bool QueryOperation(QueryTypeEnum OperationType)
        {
            bool result = false;
            dotGrLine_t queryDotGrLine = new dotGrLine_t();
            // The struct must be filled before the identifier check, because that check reads the
            // drawing, view and object identifiers from it.
            queryDotGrLine.ToStruct(this);
            bool trueFlag = true;
            // If the identifiers are not enough for this operation, the method returns false and
            // nothing is sent to the host.
            if (Exceptions.CheckMinimalExportValues(OperationType, queryDotGrLine.OpenGraphicObject.GraphicObject.DrawingObject.DatabaseObject.DrawingIdentifier.ID,
                queryDotGrLine.OpenGraphicObject.GraphicObject.DrawingObject.DatabaseObject.ViewIdentifier.ID,
                queryDotGrLine.OpenGraphicObject.GraphicObject.DrawingObject.DatabaseObject.Identifier.ID, trueFlag))
            {
                queryDotGrLine.OpenGraphicObject.GraphicObject.DrawingObject.DatabaseObject.QueryType = OperationType;
                // A nonzero return from the host counts as success; only then is the struct copied
                // back into this Line, so a failed call leaves the object unchanged.
                if (DelegateProxy.Delegate.ExportLineHandler(ref queryDotGrLine) != 0)
                {
                    queryDotGrLine.FromStruct(this);
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes an existing attribute instance (from the DrawingHandler's model).
        /// </summary>
        /// <returns>true if the line has been deleted; otherwise false.</returns>
        public override bool Delete()
        {
            return QueryOperation(QueryTypeEnum.QUERY_DELETE);
        }

        /// <summary>
        /// Modifies an existing attribute instance (from the DrawingHandler's model).
        /// </summary>
        /// <returns>true if the line has been modified; otherwise false.</returns>
        public override bool Modify()
        {
            return QueryOperation(QueryTypeEnum.QUERY_UPDATE);
        }

        /// <summary>
        /// Inserts a new attribute instance (to the model).
        /// </summary>
        /// <returns>true if the line has been inserted; otherwise false.</returns>
        public override bool Insert()
        {
            return QueryOperation(QueryTypeEnum.QUERY_INSERT);
        }

        /// <summary>
        /// Retrieves an existing attribute instance (from the model).
        /// </summary>
        /// <returns>true if the line has been selected; otherwise false.</returns>
        public override bool Select()
        {
            return QueryOperation(QueryTypeEnum.QUERY_SELECT);
        }

        /// <summary>
        /// Attributes class for lines
        /// </summary>
        [Serializable]
        [System.Runtime.InteropServices.Guid("743B64F3-D073-49B7-BB6E-E27D24CE28B8")]
        [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
        public sealed class LineAttributes : OpenGraphicObjectAttributes
        {
            internal LineAttributes(bool SkipLoading) : base(SkipLoading)
            {
            }

            /// <summary>
            /// Default constructor
            /// </summary>
            public LineAttributes() : base()
            {
            }

            /// <summary>
            /// Constructor from a graphic attribute file
            /// </summary>
            public LineAttributes(string AttributesFile) : base(AttributesFile)
            {
            }

            /// <summary>
            /// Loads the attributes from a specified file into the current instance.
            /// </summary>
            /// <param name="AttributeFile">Source file for attributes.</param>
            /// <returns>true if the attributes have been loaded; otherwise false. </returns>
            public override bool LoadAttributes(string AttributeFile)
            {
                // Passes LINE so the attribute file is read as line attributes.
                return this.LoadAttributes(AttributeFile, ObjectTypes.LINE);
            }
            /// <summary>
            /// Determines whether the LineAttributes is equal with another LineAttributes.
            /// </summary>
            /// <param name="ObjectToCompare">The LineAttributes which will be compared with the current LineAttributes.</param>
            /// <returns>true if the LineAttributes is equal with ObjectToCompare; otherwise false.</returns>
            public override bool IsEqual(object ObjectToCompare)
            {
                bool result = true;
                // Any object that is not a LineAttributes, including null, compares as not equal.
                LineAttributes attribute = ObjectToCompare as LineAttributes;
                if (attribute != null)
                {
                    result &= this.Line.IsEqual(attribute.Line);
                    // Lines and polylines both compare line and arrowhead settings; polygons
                    // compare line and hatch settings instead.
                    result &= Arrowhead.IsEqual(attribute.Arrowhead);
                }
                else
                {
                    result = false;
                }
                return result;
            }
        }
    }
}
