using System;

using GarlaDor.Geometry3d;
using GarlaDor.DrawingInternal;
using GarlaDor.DrawingInternal.Tools;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// Radius dimension class.
    /// </summary>
	[Serializable]
    public sealed class RadiusDimension : DimensionBase
    {
        /// <summary>
        /// Radius dimension attributes.
        /// </summary>
		new public RadiusDimensionAttributes
            Attributes
        {
            // This replaces the base Attributes property, so the cast expects _Attributes to hold
            // RadiusDimensionAttributes.
            get { return (RadiusDimensionAttributes)_Attributes; }
            set { _Attributes = value; }
        }

		private double _Distance;

        /// <summary>
        /// Radius dimension distance .
        /// </summary>
		public double Distance
		{
			get {return _Distance; }
			set {_Distance = value; }
        }

        private Point _ArcPoint1 = new Point();
        /// <summary>
        /// Dimension arc start point .
        /// </summary>
        public Point ArcPoint1
        {
            get { return _ArcPoint1; }
            internal set { _ArcPoint1 = value; }
        }
        private Point _ArcPoint2 = new Point();
        /// <summary>
        /// Dimension arc control point.
        /// </summary>
        public Point ArcPoint2
        {
            get { return _ArcPoint2; }
            internal set { _ArcPoint2 = value; }
        }
        private Point _ArcPoint3 = new Point();
        /// <summary>
        /// Dimension are final point .
        /// </summary>
        public Point ArcPoint3
        {
            get { return _ArcPoint3; }
            internal set { _ArcPoint3 = value; }
        }

        /// <summary>
        /// When SkipLoadingAttributes is true, the attributes are created without being read from
        /// file, which avoids that cost for instances that only need basic properties.
        /// </summary>
        private void Initialize(Boolean SkipLoadingAttributes = false)
        {
	            this.Type = ObjectTypes.RADIUS_DIMENSION;
                this.Attributes = new RadiusDimensionAttributes(SkipLoadingAttributes);
        }

        /// <summary>
        /// Used for instances the database will fill in, with attributes loaded normally.
        /// </summary>
        internal RadiusDimension() 
        {
            Initialize();
        }
        // This constructor should be used internaly to get only basic properties of the C# instance
        internal RadiusDimension(Boolean SkipLoadingAttributes)
        {
            Initialize(SkipLoadingAttributes);
        }
        /// <summary>
        /// Initializes a new instance of the Radius dimension class with the default attributes.
        /// Drawing will not be set when a new instance is created.
        /// To insert objects to a drawing, the target drawing must be first opened.
        /// </summary>
        /// <param name="View">View where the radius dimension is to be created</param>
        /// <param name="ArcPoint1">First point of the dimension Arc</param>
        /// <param name="ArcPoint2">second point of the dimension Arc</param>
        /// <param name="ArcPoint3">third point of the dimension Arc</param>
        /// <param name="Distance">Distance from reference centerline</param>
        public RadiusDimension(ViewBase View, Point ArcPoint1, Point ArcPoint2, Point ArcPoint3, double Distance) : this(View, ArcPoint1, ArcPoint2, ArcPoint3, Distance, new RadiusDimensionAttributes())
        {
        }
        /// <summary>
        /// Initializes a new instance of the Radius dimension class .
        /// Drawing will not be set when a new instance is created.
        /// To insert objects to a drawing, the target drawing must be first opened.
        /// </summary>
        /// <param name="View">View where the radius dimension is to be created </param>
        /// <param name="ArcPoint1">First point of the dimension Arc</param>
        /// <param name="ArcPoint2">second point of the dimension Arc</param>
        /// <param name="ArcPoint3">third point of the dimension Arc</param>
        /// <param name="Distance">Distance from reference centerline </param>
        /// <param name="Attributes">Dimension attributes </param>
        public RadiusDimension(ViewBase View, Point ArcPoint1, Point ArcPoint2, Point ArcPoint3, double Distance, RadiusDimensionAttributes Attributes)
		{
            // SetView runs before Initialize. Initialize sets only the type and attributes, so the
            // view is kept.
            SetView(View);

            Initialize(); 

            // The caller's attributes overwrite the defaults that Initialize just created. The
            // object is stored by reference, not copied.
            this._Attributes = Attributes;
            // The points are stored by reference too, so changing the caller's Point objects later
            // changes this dimension.
            this._ArcPoint1 = ArcPoint1;
            this._ArcPoint2 = ArcPoint2;
            this._ArcPoint3 = ArcPoint3;
            this.Distance = Distance;
		}
        /// <summary>
        /// Dimension set is not supported for radius dimension.
        /// Radius dimensions are not part of any dimension set.
        /// </summary>
        /// <returns></returns>
        public override DimensionSetBase GetDimensionSet()
        {
            // A radius dimension belongs to no set, so both overloads throw
            // InvalidOperationException instead of returning null.
            throw new InvalidOperationException();
        }
        /// <summary>
        /// Dimension set is not supported for radius dimension.
        /// Radius dimensions are not part of any dimension set.
        /// </summary>
        /// <param name="Select">Should the dimension set be included in selection</param>
        /// <returns></returns>
        public override DimensionSetBase GetDimensionSet(bool Select)
        {
            throw new InvalidOperationException();
        }
        /// <summary>
        /// Compares geometry, distance and attributes, but not identifiers. Two separate dimensions
        /// with identical content compare equal.
        /// </summary>
        public override bool IsEqual(Object ObjectToCompare)
        {
            bool MyResult = true;

            RadiusDimension OtherInstance = ObjectToCompare as RadiusDimension;

            if (OtherInstance != null)
            {
                MyResult &= (Point.AreEqual(this.ArcPoint1, OtherInstance.ArcPoint1));
                MyResult &= (Point.AreEqual(this.ArcPoint2, OtherInstance.ArcPoint2));
                MyResult &= (Point.AreEqual(this.ArcPoint3, OtherInstance.ArcPoint3));
                MyResult &= Comparer.AreEqual(this.Distance, OtherInstance.Distance);
                MyResult &= this.Attributes.IsEqual(OtherInstance.Attributes);
            }
            else
                MyResult = false;
            return MyResult;
        }
        /// <summary>
        /// Performs the given database operation on the dimension
        /// </summary>
        /// <returns>true if successful, false if unsuccessful</returns>

        protected override bool QueryOperation(QueryTypeEnum OperationType)
        {
            bool MyResult = false;

            dotGrRadiusDimension_t MyRadiusDimension = new dotGrRadiusDimension_t();
            MyRadiusDimension.ToStruct(this);
            
            // The operation is sent only if the drawing, view and object IDs pass the minimal
            // check for this operation type. Otherwise false is returned and nothing is sent.
            if (Exceptions.CheckMinimalExportValues(OperationType,
                MyRadiusDimension.DimensionBase.DrawingObject.DatabaseObject.DrawingIdentifier.ID,
                MyRadiusDimension.DimensionBase.DrawingObject.DatabaseObject.ViewIdentifier.ID,
                MyRadiusDimension.DimensionBase.DrawingObject.DatabaseObject.Identifier.ID, true))
            {
                MyRadiusDimension.DimensionBase.DrawingObject.DatabaseObject.QueryType = OperationType;
                // The handler returns non-zero on success, and only then is the result copied back
                // into this object.
                if (DelegateProxy.Delegate.ExportRadiusDimensionHandler(ref MyRadiusDimension) != 0)
                {
                    MyRadiusDimension.FromStruct(this);
                    MyResult = true;
                }
            }
            return MyResult;
        }
		/// <summary>
		/// Inserts dimension into database
        /// For database operation, Drawing should be open.
		/// </summary>
        /// <returns>true if successful, false if unsuccessful</returns> 
		public override bool Insert()
		{
            return QueryOperation(QueryTypeEnum.QUERY_INSERT);	
		}

        /// <summary>
        /// Select dimension
        /// For database operation, Drawing should be open.
        /// </summary>
        /// <returns>true if successful, false if unsuccessful</returns> 
		public override bool Select()
		{
            return QueryOperation(QueryTypeEnum.QUERY_SELECT);	
		}

        /// <summary>
        /// Modify dimension
        /// For database operation, Drawing should be open.
        /// </summary>
        /// <returns>true if successful, false if unsuccessful</returns> 
		public override bool Modify()
        {
            return QueryOperation(QueryTypeEnum.QUERY_UPDATE);	
		}

        /// <summary>
        /// Delete dimension
        /// For database operation, Drawing should be open.
        /// </summary>
        /// <returns>true if successful, false if unsuccessful</returns> 
		public override bool Delete()
		{
            return QueryOperation(QueryTypeEnum.QUERY_DELETE);	
		}

    }
}
