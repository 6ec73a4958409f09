using System;
using System.Collections.Generic;
using System.Linq;
using GarlaDor.Datatype;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
    /// <summary>
	/// Class representing a polyline drawing object.
    /// A polyline is a sequence of connected lines.
    /// <para>
    /// <b>Attributes:</b>
    /// </para><para>Found from ..\Environments\Common\attributes\</para>
    /// <para><b>*.gr_attributes</b> (see LINEAR_DIMENSION)</para>
    /// <para>POLY_LINE</para>
	/// </summary>
    [Serializable]
    [System.Runtime.InteropServices.Guid("885F5B25-62CF-46F0-A840-2480D5C01F80")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class Polyline : OpenGraphicObject
	{
        private PointList listOfPoints;
        private List<double> listOfBulges;
        private double bulge;

        /// <summary>
        /// The corners of the polyline.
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
        /// The bulges of the polyline segments.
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
        /// The bulge of the polyline segments. 
        /// <para>
        /// Positive value makes the segment bulge out. Negative value makes the segment bulge in. 
        /// The bulge is set to all segments of the polyline. 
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
                // Overwrites every per-segment bulge. Bulges must not be null when this runs, or
                // the setter throws.
                for (int i = 0; i < listOfBulges.Count; i++)
                {
                    listOfBulges[i] = value;
                }
                this.bulge = value;
            }
        }

        /// <summary>
        /// The set of attributes that are applied to the polyline. 
        /// </summary>
        public PolylineAttributes Attributes { get { return (PolylineAttributes) _Attributes; } set { _Attributes = value; } }

        /// <summary>
        /// Determines whether the Polyline is equal with another Polyline.
        /// </summary>
        /// <param name="ObjectToCompare">The Polyline which will be compared with the current Polyline.</param>
        /// <returns>true if the Polyline is equal with ObjectToCompare; otherwise false.</returns>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool result = true;
            Polyline graphicObject = ObjectToCompare as Polyline;
            if (graphicObject != null)
            {
                result &= new GarlaDor.Datatype.Double(this.Bulge).Equals((GarlaDor.Datatype.Double)graphicObject.Bulge);

                result &= this.Points.IsEqual(graphicObject.Points);

                // Only pairs up to the shorter list's length are compared; a longer list can still
                // compare equal if its extra entries are the only difference.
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
            Type = ObjectTypes.POLYLINE;
            Attributes = new Polyline.PolylineAttributes(SkipAttributes);
            // Must run before Bulge is set, since the Bulge setter iterates over this list.
            Bulges = new List<double>();
            Points = new PointList();
            Bulge = 0;
            return true;
        }

        internal Polyline()
        {
            Initialize(false);
        }

        internal Polyline(bool SkipAttributes)
        {
            Initialize(SkipAttributes);
        }

        /// <summary>
        /// Creates a new polyline in the given view.
        /// </summary>
        /// <param name="view">The parent view.</param>
        /// <param name="pointList">The list of points of the Polyline</param>
        /// <param name="attributes">The format attributes of the Polyline.</param>
        public Polyline(ViewBase view, PointList pointList, PolylineAttributes attributes)
            : this(true)
        {
            this.SetView(view);
            // A null pointList throws before this check; a list of one point or none throws an
            // ArgumentException.
            if (pointList.Count >= 2)
            {
                this.Points = pointList;
                this.Attributes = attributes;

                // An open polyline has one segment fewer than it has points; for example, four
                // points give three bulges.
                while (this.Bulges.Count < pointList.Count - 1)
                    this.Bulges.Add(Bulge);
            }
            else
            {
                throw new System.ArgumentException("The PointList requires at least two points.");
            }
        }

        /// <summary>
        /// Creates a new polyline in the given view.
        /// </summary>
        /// <param name="view">The parent view.</param>
        /// <param name="pointList">The list of points of the Polyline</param>
        public Polyline(ViewBase view, PointList pointList)
            : this(view, pointList, new PolylineAttributes("standard"))
        {
        }

        private bool QueryOperation(QueryTypeEnum OperationType)
        {
            bool returnValue = false;
            dotGrPolyline_t queryDotGrPolyline = new dotGrPolyline_t();
            queryDotGrPolyline.ToStruct(this);
            if (Exceptions.CheckMinimalExportValues(OperationType, queryDotGrPolyline.OpenGraphicObject.GraphicObject.DrawingObject.DatabaseObject.DrawingIdentifier.ID, queryDotGrPolyline.OpenGraphicObject.GraphicObject.DrawingObject.DatabaseObject.ViewIdentifier.ID, queryDotGrPolyline.OpenGraphicObject.GraphicObject.DrawingObject.DatabaseObject.Identifier.ID, true))
            {
                queryDotGrPolyline.OpenGraphicObject.GraphicObject.DrawingObject.DatabaseObject.QueryType = OperationType;
                bool transferState = true;
                if (OperationType == QueryTypeEnum.QUERY_INSERT || OperationType == QueryTypeEnum.QUERY_UPDATE)
                {
                    transferState &= ListExporter.ExportPointList(this.Points);

                    // Normalizes the list to Points.Count - 1 bulges; for example, five points
                    // keep four bulges, trimming or padding with the shared Bulge.
                    if (this.Points != null && this.Points.Count > 0)
                    {
                        if (this.Bulges == null)
                            this.Bulges = new List<double>();

                        while (this.Bulges.Count < this.Points.Count - 1)
                            this.Bulges.Add(Bulge);

                        while (this.Bulges.Count > this.Points.Count - 1)
                            this.Bulges.RemoveAt(this.Bulges.Count - 1);

                        // exportList is the same list object as Bulges, not a copy, so adding the
                        // extra trailing value here also grows Bulges itself.
                        List<double> exportList = this.Bulges;
                        // The exported list carries one value per point; the extra last entry is
                        // the shared Bulge. For example, four points give three segment bulges
                        // plus one trailing value.
                        exportList.Add(Bulge);
                        transferState &= ListExporter.ExportDoubleList(exportList);
                    }
                }

                // The handler is called whether or not the list export succeeded; the export
                // result only affects the return value.
                if (DelegateProxy.Delegate.ExportPolylineHandler(ref queryDotGrPolyline) != 0)
                {
                    returnValue = true;
                    queryDotGrPolyline.FromStruct(this);
                    if (OperationType == QueryTypeEnum.QUERY_SELECT)
                    {
                        // On select, the points the host returns replace the caller's list
                        // contents.
                        this.Points.Clear();
                        this.Points = ListExporter.ImportPointListAsPointList();
                    }
                    this.Bulges = ListExporter.ImportDoubleList();
                    // The host returns one value per point; removing the last one leaves one bulge
                    // per segment again, matching the trailing value added on export.
                    if (this.Bulges != null && this.Bulges.Count > 0)
                    {
                        this.Bulges.RemoveAt(this.Bulges.Count - 1);
                    }
                }
                // Success needs both a successful host call and a successful export.
                returnValue = transferState && returnValue;
            }
            return returnValue;
        }

        /// <summary>
        /// Deletes an existing attribute instance (from the DrawingHandler's model).
        /// </summary>
        /// <returns>true if the polyline has been deleted; otherwise false.</returns>
        public override bool Delete()
        {
            return QueryOperation(QueryTypeEnum.QUERY_DELETE);
        }

        /// <summary>
        /// Modifies an existing attribute instance (from the DrawingHandler's model).
        /// </summary>
        /// <returns>true if the polyline has been modified; otherwise false.</returns>
        public override bool Modify()
        {
            return QueryOperation(QueryTypeEnum.QUERY_UPDATE);
        }

        /// <summary>
        /// Inserts a new attribute instance (to the model).
        /// </summary>
        /// <returns>true if the polyline has been inserted; otherwise false.</returns>
        public override bool Insert()
        {
            return QueryOperation(QueryTypeEnum.QUERY_INSERT);
        }

        /// <summary>
        /// Retrieves an existing attribute instance (from the model).
        /// </summary>
        /// <returns>true if the polyline has been selected; otherwise false.</returns>
        public override bool Select()
        {
            return QueryOperation(QueryTypeEnum.QUERY_SELECT);
        }


        /// <summary>
        /// Attributes class for polylines
        /// </summary>
        [Serializable]
        [System.Runtime.InteropServices.Guid("7EC3D91A-1E39-420C-9A74-688186D6E5F4")]
        [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
        public sealed class PolylineAttributes : OpenGraphicObjectAttributes
        {
            internal PolylineAttributes(bool SkipLoading) : base(SkipLoading)
            {
            }

            /// <summary>
            /// Default constructor
            /// </summary>
            public PolylineAttributes() : base()
            {
            }

            /// <summary>
            /// Constructor from a graphic attribute file
            /// </summary>
            public PolylineAttributes(string AttributesFile) : base(AttributesFile)
            {
            }

            /// <summary>
            /// Loads the attributes from a specified file into the current instance.
            /// </summary>
            /// <param name="AttributeFile">Source file for attributes.</param>
            /// <returns>true if the attributes have been loaded; otherwise false. </returns>
            public override bool LoadAttributes(string AttributeFile)
            {
                // Passes POLYLINE so the attribute file is read as polyline attributes.
                return LoadAttributes(AttributeFile, ObjectTypes.POLYLINE);
            }

            /// <summary>
            /// Determines whether the PolylineAttributes is equal with another PolylineAttributes.
            /// </summary>
            /// <param name="ObjectToCompare">The PolylineAttributes which will be compared with the current PolylineAttributes.</param>
            /// <returns>true if the PolylineAttributes is equal with ObjectToCompare; otherwise false.</returns>
            public override bool IsEqual(object ObjectToCompare)
            {
                bool result = true;
                PolylineAttributes attribute = ObjectToCompare as PolylineAttributes;
                if (attribute != null)
                {
                    result &= this.Line.IsEqual(attribute.Line);
                    // Polylines compare arrowheads, as lines do, since both are open graphic
                    // objects.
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
