using System;
using System.Collections.Generic;
using System.Linq;
using GarlaDor.Datatype;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
    /// <summary>
	/// Class representing a polygon drawing object.
	/// <para>
    /// <b>Attributes:</b>
    /// </para><para>Found from ..\Environments\Common\attributes\</para>
    /// <para><b>*.gr_attributes</b> (see LINEAR_DIMENSION)</para>
    /// <para>POLYGON</para>
	/// </summary>
    [Serializable]
    [System.Runtime.InteropServices.Guid("4D93EB0A-6200-4BA0-887E-3209FB104AEA")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class Polygon : ClosedGraphicObject
	{
        private PointList listOfPoints;
        private List<double> listOfBulges;
        private double bulge;

        /// <summary>
        /// The corners of the polygon.
        /// </summary>
        public PointList Points
        {
            get
            {
                return this.listOfPoints;
            }
            set
            {
                this.listOfPoints = value;
            }
        }
        /// <summary>
        /// The bulges of the polygon segments.
        /// </summary>
        public List<double> Bulges
        {
            get
            {
                return this.listOfBulges;
            }
            set
            {
                this.listOfBulges = value;
            }
        }

        /// <summary>
        /// The bulge of the polygon segments. 
        /// <para>
        /// Positive value makes the segment bulge out. Negative value makes the segment bulge in. 
        /// The bulge is set to all segments of the polygon. 
        /// </para>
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
                // Sets every existing per-segment bulge to the new value. The list must already
                // exist; a null Bulges list makes this setter throw.
                for (int i = 0; i < listOfBulges.Count; i++)
                {
                    listOfBulges[i] = value;
                }
                // The shared value is also kept, so later padding in the constructor or
                // QueryOperation fills new segments with it.
                this.bulge = value;
            }
        }

        /// <summary>
        /// The set of attributes that are applied to the polygon. 
        /// </summary>
        public Polygon.PolygonAttributes Attributes { get { return (Polygon.PolygonAttributes)_Attributes; } set { _Attributes = value; } }

        /// <summary>
        /// Determines whether the Polygon is equal with another Polygon.
        /// </summary>
        /// <param name="ObjectToCompare">The Polygon which will be compared with the current Polygon.</param>
        /// <returns>true if the Polygon is equal with ObjectToCompare; otherwise false.</returns>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool result = true;
            Polygon graphicObject = ObjectToCompare as Polygon;
            if (graphicObject != null)
            {
                // The shared Bulge is compared as well as each per-segment bulge, so two polygons
                // whose segment bulges match can still differ here.
                result &= new GarlaDor.Datatype.Double(this.Bulge).Equals((GarlaDor.Datatype.Double)graphicObject.Bulge);

                result &= this.Points.IsEqual(graphicObject.Points);

                // Only pairs up to the shorter list's length are compared, so lists of different
                // length can still compare equal if their common entries match.
                if (this.Bulges != null && graphicObject.Bulges != null)
                {
                    System.Collections.IEnumerator myEnumerator1 = Bulges.GetEnumerator();
                    System.Collections.IEnumerator myEnumerator2 = graphicObject.Bulges.GetEnumerator();
                    while (myEnumerator1.MoveNext() && myEnumerator2.MoveNext())
                        result &= (Math.Abs((double)myEnumerator1.Current - ((double)myEnumerator2.Current)) < 0.0001);
                }
                else
                    result &= (Bulges == graphicObject.Bulges);

                result &= this.Attributes.IsEqual(graphicObject.Attributes);
            }
            else
            {
                result = false;
            }
            return result;
        }

        private bool Initialize(bool SkipAttributes)
        {
            Type = ObjectTypes.POLYGON;
            Attributes = new Polygon.PolygonAttributes(SkipAttributes);
            // Bulges must be created before Bulge is set, because the Bulge setter walks this
            // list.
            Bulges = new List<double>();
            Points = new PointList();
            Bulge = 0;
            return true;
        }

        internal Polygon()
        {
            Initialize(false);
        }

        internal Polygon(bool SkipAttributes)
        {
            Initialize(SkipAttributes);
        }

        /// <summary>
        /// Creates a new polygon in the given view.
        /// </summary>
        /// <param name="view">The parent view.</param>
        /// <param name="pointList">The list of points of the Polygon</param>
        /// <param name="attributes">The format attributes of the Polygon.</param>
        public Polygon(ViewBase view, PointList pointList, Polygon.PolygonAttributes attributes)
            : this(true)
        {
            this.SetView(view);
            // Fewer than two points throw an ArgumentException; a null pointList throws before
            // this check is reached.
            if (pointList.Count >= 2)
            {
                this.Points = pointList;
                this.Attributes = attributes;

                // A closed polygon has one segment per point, the last one joining back to the
                // first, so it gets one bulge per point. For example, four points give four
                // bulges.
                while (this.Bulges.Count < pointList.Count)
                    this.Bulges.Add(Bulge);
            }
            else
            {
                throw new System.ArgumentException("The PointList requires at least two points.");
            }
        }

        /// <summary>
        /// Creates a new polygon in the given view.
        /// </summary>
        /// <param name="view">The parent view.</param>
        /// <param name="pointList">The list of points of the Polygon</param>
        public Polygon(ViewBase view, PointList pointList)
            : this(view, pointList, new PolygonAttributes("standard"))
        {
        }

        private bool QueryOperation(QueryTypeEnum OperationType)
        {
            bool returnValue = false;
            dotGrPolygon_t queryDotGrPolygon = new dotGrPolygon_t();
            queryDotGrPolygon.ToStruct(this);
            if (Exceptions.CheckMinimalExportValues(OperationType, queryDotGrPolygon.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.DrawingIdentifier.ID, queryDotGrPolygon.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.ViewIdentifier.ID, queryDotGrPolygon.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.Identifier.ID, true))
            {
                queryDotGrPolygon.ClosedGraphicObject.GraphicObject.DrawingObject.DatabaseObject.QueryType = OperationType;
                bool transferState = true;
                // Points and bulges are sent through ListExporter alongside the struct, and only
                // for insert and update; select and delete send identifiers alone.
                if (OperationType == QueryTypeEnum.QUERY_INSERT || OperationType == QueryTypeEnum.QUERY_UPDATE)
                {
                    transferState &= ListExporter.ExportPointList(this.Points);

                    // The list is trimmed or padded to exactly one bulge per point; new entries
                    // use the shared Bulge. For example, three points with five bulges drop the
                    // last two.
                    if (this.Points != null && this.Points.Count > 0)
                    {
                        if (this.Bulges == null)
                            this.Bulges = new List<double>();

                        while (this.Bulges.Count < this.Points.Count)
                            this.Bulges.Add(Bulge);

                        while (this.Bulges.Count > this.Points.Count)
                            this.Bulges.RemoveAt(this.Bulges.Count - 1);

                        transferState &= ListExporter.ExportDoubleList(this.Bulges);
                    }
                }

                // The host handler runs even if exporting a list failed; that failure only changes
                // the return value.
                if (DelegateProxy.Delegate.ExportPolygonHandler(ref queryDotGrPolygon) != 0)
                {
                    returnValue = true;
                    queryDotGrPolygon.FromStruct(this);
                    if (OperationType == QueryTypeEnum.QUERY_SELECT)
                    {
                        // Only select reads points back from the host, so its point list replaces
                        // the caller's contents; the old list is cleared first.
                        this.Points.Clear();
                        this.Points = ListExporter.ImportPointListAsPointList();
                    }
                    // The bulge list is replaced after every successful call, including delete,
                    // with whatever ListExporter returns.
                    this.Bulges = ListExporter.ImportDoubleList();
                }
                // Success requires both a successful host call and successful list exports.
                returnValue = transferState && returnValue;
            }
            return returnValue;
        }

        /// <summary>
        /// Deletes an existing attribute instance (from the DrawingHandler's model).
        /// </summary>
        /// <returns>true if the polygon has been deleted; otherwise false.</returns>
        public override bool Delete()
        {
            return QueryOperation(QueryTypeEnum.QUERY_DELETE);
        }

        /// <summary>
        /// Modifies an existing attribute instance (from the DrawingHandler's model).
        /// </summary>
        /// <returns>true if the polygon has been modified; otherwise false.</returns>
        public override bool Modify()
        {
            return QueryOperation(QueryTypeEnum.QUERY_UPDATE);
        }

        /// <summary>
        /// Inserts a new attribute instance (to the model).
        /// </summary>
        /// <returns>true if the polygon has been inserted; otherwise false.</returns>
        public override bool Insert()
        {
            return QueryOperation(QueryTypeEnum.QUERY_INSERT);
        }

        /// <summary>
        /// Retrieves an existing attribute instance (from the model).
        /// </summary>
        /// <returns>true if the polygon has been selected; otherwise false.</returns>
        public override bool Select()
        {
            return QueryOperation(QueryTypeEnum.QUERY_SELECT);
        }

        /// <summary>
        /// Attributes class for polygons
        /// </summary>
        [Serializable]
        [System.Runtime.InteropServices.Guid("589817E3-D5FF-4257-9C76-D968D867632B")]
        [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
        public sealed class PolygonAttributes : ClosedGraphicObjectAttributes
        {
            internal PolygonAttributes(bool SkipLoading) : base(SkipLoading)
            {
            }

            /// <summary>
            /// Default constructor
            /// </summary>
            public PolygonAttributes() : base()
            {
            }

            /// <summary>
            /// Constructor from a graphic attribute file
            /// </summary>
            public PolygonAttributes(string AttributesFile) : base(AttributesFile)
            {
            }

            /// <summary>
            /// Loads the attributes from a specified file into the current instance.
            /// </summary>
            /// <param name="AttributeFile">Source file for attributes.</param>
            /// <returns>true if the attributes have been loaded; otherwise false. </returns>
            public override bool LoadAttributes(string AttributeFile)
            {
                // Passes POLYGON so the attribute file is read as polygon attributes.
                return LoadAttributes(AttributeFile, ObjectTypes.POLYGON);
            }
            /// <summary>
            /// Determines whether the PolygonAttributes is equal with another PolygonAttributes.
            /// </summary>
            /// <param name="ObjectToCompare">The PolygonAttributes which will be compared with the current PolygonAttributes.</param>
            /// <returns>true if the PolygonAttributes is equal with ObjectToCompare; otherwise false.</returns>
            public override bool IsEqual(object ObjectToCompare)
            {
                bool result = true;
                PolygonAttributes attribute = ObjectToCompare as PolygonAttributes;
                if (attribute != null)
                {
                    result &= this.Line.IsEqual(attribute.Line);
                    // Polygons compare hatch settings where lines and polylines compare
                    // arrowheads.
                    result &= Hatch.IsEqual(attribute.Hatch);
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
