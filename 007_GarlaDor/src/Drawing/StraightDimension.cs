using System;
using System.Collections;

using GarlaDor.Geometry3d;
using GarlaDor.Model;
using GarlaDor.DrawingInternal;
using GarlaDor.DrawingInternal.Tools;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// The straight dimensions class
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("E5B25ADB-BAA4-47C4-BC64-B0AA1C1D14B0")]
    public sealed class StraightDimension : DimensionBase
    {
        private void Initialize()
        {
            this.Type = ObjectTypes.STRAIGHT_DIMENSION;
            this.Attributes = new StraightDimensionAttributes();
        }

        /// <summary>
        /// Holds the set-level tags and text font that Value and QueryOperation read. The default
        /// is created with (null, true), and constructors may replace it.
        /// </summary>
        internal StraightDimensionSet.StraightDimensionSetAttributes DimensionSetAttributes { get; set; } = new StraightDimensionSet.StraightDimensionSetAttributes(null, true);

        /// <summary>
        /// The raw dimension text without formatting. The Value getter wraps it, and the setter
        /// writes to it.
        /// </summary>
        internal string UnFormattedMark { get; set; } = string.Empty;

        /// <summary>
        /// Gets the integer value corresponding to the rule which 
        /// configures the preferred start point.
        /// </summary>
        internal  int PreferredStartPointRuleId { get; set; }

        /// <summary>
        /// Gets the integer value corresponding to the rule which 
        /// configures the preferred end point.
        /// </summary>
        internal int PreferredEndPointRuleId { get; set; }

        /// <summary>
        /// Gets the integer value corresponding to the rule which 
        /// configures the preferred zero point.
        /// </summary>
        internal int PreferredZeroPointRuleId { get; set; }

        /// <summary>
        /// The getter always builds a new container with a single text element in the set's font.
        /// Changing the returned container does not change the dimension.
        /// </summary>
        public ContainerElement Value
        {
            get
            {
                ContainerElement MyContainer = new ContainerElement();
                TextElement MyText = new TextElement(UnFormattedMark, DimensionSetAttributes.Text.Font);
                MyContainer.Add(MyText);
                return MyContainer;
            }
            // Only the last TextElement in the container is kept, and other element types are
            // ignored. A container with no text sets the mark to an empty string.
            internal set
            {
                string MyResult = string.Empty;

                IEnumerator MyEnumerator = value.GetEnumerator();
                while (MyEnumerator.MoveNext())
                    if (MyEnumerator.Current is TextElement)
                        MyResult = ((TextElement)MyEnumerator.Current).Value;

                this.UnFormattedMark = MyResult;
            }
        }
        public new StraightDimensionAttributes Attributes
        {
            get { return (StraightDimensionAttributes)_Attributes; }
            set { _Attributes = value; }
        }

        /// <summary>
        /// First point for straight dimension
        /// </summary>
        public Point StartPoint { get; set; } = new Point();

        /// <summary>
        /// Second point for straight dimension
        /// </summary>
        public Point EndPoint { get; set; } = new Point();

        /// <summary>
        /// The vector defining the direction towards the side where the dimension line is drawn.
        /// </summary>
        public Vector UpDirection { get; set; } = new Vector(0, 1, 0);

        /// <summary>
        /// The public setter is hidden, so the distance can be set only by the constructor or by
        /// data read back from the database.
        /// </summary>
        public double Distance { get; internal set; }

        public override bool IsEqual(object ObjectToCompare)
        {
            bool MyResult = true;

            StraightDimension OtherInstance = ObjectToCompare as StraightDimension;

            if (OtherInstance != null)
            {
                // The distance is compared with an absolute tolerance of 0.0001. For example,
                // 100.00005 equals 100, but 100.0002 does not.
                MyResult &= Math.Abs(this.Distance - OtherInstance.Distance) < 0.0001;
                MyResult &= Point.AreEqual(this.StartPoint, OtherInstance.StartPoint);
                MyResult &= Point.AreEqual(this.EndPoint, OtherInstance.EndPoint);
                // UpDirection is a Vector, so it is compared here as a point with the same
                // coordinates.
                MyResult &= Point.AreEqual(this.UpDirection, OtherInstance.UpDirection);
                MyResult &= this.Attributes.IsEqual(OtherInstance.Attributes);
                // Compares only the mark text and font produced by Value, not the full tag set.
                MyResult &= this.Value.IsEqual(OtherInstance.Value);
            }


            else MyResult = false;

            return MyResult;
        }
        internal StraightDimension() 
        {
            Initialize();
        }
        /// <summary>
        /// SkipLoadingAttributes is not used, so this constructor does the same as the one without
        /// parameters.
        /// </summary>
        internal StraightDimension(Boolean SkipLoadingAttributes)
        {
            Initialize();
        }
        /// <summary>
        /// Initializes a new instance of the StraightDimension class using default attributes.
        /// Drawing will not be set when a new instance is created.
        /// To insert objects to a drawing, the target drawing must be first opened.
        /// <para>Straight dimension is created as normal dimension by giving its start point, end point, up direction and it's distance from reference centerline. Default attributes are found from attribute file STANDARD (peculiar to that attribute file)</para>
        /// </summary>
        /// <param name="targetView">View where the straight dimension is to be created</param>
        /// <param name="startPoint">First point in model space for straight dimension</param>
        /// <param name="endPoint">Second point in model space for straight dimension</param>
        /// <param name="upDirection">Normal direction away from the dimensioned entity</param>
        /// <param name="distance">Distance from reference centerline </param>
        public StraightDimension(ViewBase targetView, Point startPoint, Point endPoint, Vector upDirection, double distance)
            : this( targetView,  startPoint,  endPoint,  upDirection, distance, new StraightDimensionSet.StraightDimensionSetAttributes(null,"standard"))
        {
        }

        /// <summary>
        /// Initializes a new instance of the StraightDimension class with the given attributes.
        /// Drawing will not be set when a new instance is created.
        /// To insert objects to a drawing, the target drawing must be first opened.
        /// <para>Straight dimension is created as normal dimension by giving its start point, end point, up direction and it's distance from reference centerline. </para>
        /// </summary>
        /// <param name="targetView">View where the straight dimension is to be created</param>
        /// <param name="startPoint">First point in model space for straight dimension</param>
        /// <param name="endPoint">Second point in model space for straight dimension</param>
        /// <param name="upDirection">Normal direction away from the dimensioned entity</param>
        /// <param name="distance">Distance from reference centerline </param>
        /// <param name="attributes">Attributes </param>

        public StraightDimension(ViewBase targetView, Point startPoint, Point endPoint, Vector upDirection, double distance, StraightDimensionSet.StraightDimensionSetAttributes attributes)
            : this()
        {
            // The caller's Point and Vector objects are stored by reference.
            StartPoint = startPoint;
            EndPoint = endPoint;
            UpDirection = upDirection;
            Distance = distance;
            SetView(targetView);
            // The set attributes are assigned before the three tags below are copied out of them.
            // Moving this line after those copies would read the default attributes instead.
            DimensionSetAttributes = attributes;
            // Setup the properties of the SteaightDimension Object
            this.Attributes.MiddleLowerTag = DimensionSetAttributes.MiddleLowerTag;
            this.Attributes.DimensionValuePostfix = DimensionSetAttributes.DimensionValuePostfix;
            this.Attributes.DimensionValuePrefix = DimensionSetAttributes.DimensionValuePrefix;
        }

        /// <summary>
        /// Tags are exported only for insert and update, so select and delete send no tag lists.
        /// Import is skipped for delete, which returns no tag data.
        /// </summary>
        protected override bool QueryOperation(QueryTypeEnum QueryType)
        {
            bool MyResult = false;

            dotGrStraightDimension_t MyStraightDimension = new dotGrStraightDimension_t();

            MyStraightDimension.ToStruct(this);
            // For Export
            if (QueryType == QueryTypeEnum.QUERY_INSERT || QueryType == QueryTypeEnum.QUERY_UPDATE)
            {
                // The nine export calls feed the handler call below, so they must stay before it.
                // The order of the exports may matter to the receiving side, so keep it.
                ListExporter.ExportMarkElementList(DimensionSetAttributes.RightLowerTag);
                ListExporter.ExportMarkElementList(DimensionSetAttributes.RightMiddleTag);
                ListExporter.ExportMarkElementList(DimensionSetAttributes.RightUpperTag);
                ListExporter.ExportMarkElementList(DimensionSetAttributes.LeftLowerTag);
                ListExporter.ExportMarkElementList(DimensionSetAttributes.LeftMiddleTag);
                ListExporter.ExportMarkElementList(DimensionSetAttributes.LeftUpperTag);
                ListExporter.ExportMarkElementList(Attributes.MiddleLowerTag);
                ListExporter.ExportMarkElementList(Attributes.DimensionValuePostfix);
                ListExporter.ExportMarkElementList(Attributes.DimensionValuePrefix);
            }
            MyStraightDimension.DimensionBase.DrawingObject.DatabaseObject.QueryType = QueryType;
            // The handler returns non-zero on success. On failure nothing is imported and this
            // object keeps its current values.
            if (DelegateProxy.Delegate.ExportStraightDimensionHandler(ref MyStraightDimension) != 0)
            {
                MyStraightDimension.FromStruct(this);

                if (QueryType != QueryTypeEnum.QUERY_DELETE)
                {
                    // For Import
                    ListExporter.ImportMarkElementList(Attributes.LeftUpperTag);
                    ListExporter.ImportMarkElementList(Attributes.LeftMiddleTag);
                    ListExporter.ImportMarkElementList(Attributes.LeftLowerTag);
                    ListExporter.ImportMarkElementList(Attributes.RightUpperTag);
                    ListExporter.ImportMarkElementList(Attributes.RightMiddleTag);
                    ListExporter.ImportMarkElementList(Attributes.RightLowerTag);

                    ListExporter.ImportMarkElementList(Attributes.DimensionValuePrefix);
                    ListExporter.ImportMarkElementList(Attributes.DimensionValuePostfix);
                    ListExporter.ImportMarkElementList(Attributes.MiddleLowerTag);

                    ListExporter.ImportMarkElementList(DimensionSetAttributes.LeftUpperTag);
                    ListExporter.ImportMarkElementList(DimensionSetAttributes.LeftMiddleTag);
                    ListExporter.ImportMarkElementList(DimensionSetAttributes.LeftLowerTag);
                    ListExporter.ImportMarkElementList(DimensionSetAttributes.RightUpperTag);
                    ListExporter.ImportMarkElementList(DimensionSetAttributes.RightMiddleTag);
                    ListExporter.ImportMarkElementList(DimensionSetAttributes.RightLowerTag);
                }

                MyResult = true;
            }
            return MyResult;
        }
        /// <summary>
        /// Selects straight dimension
        /// </summary>
        /// <returns>true if successful, false if unsuccessful</returns>
        public override bool Select()
        {
            bool MyResult = false;

            // Select, Delete and Modify need a valid identifier and return false without a
            // database call if it is missing. Insert has no such check.
            if (this.Identifier.IsValid())
            {
                MyResult = QueryOperation(QueryTypeEnum.QUERY_SELECT);
            }
            return MyResult;
        }
        /// <summary>
        /// Inserts straight dimension into database
        /// For database operation, Drawing should be open.
        /// </summary>
        /// <returns>true if successful, false if unsuccessful</returns>
        public override bool Insert()
        {
            return QueryOperation(QueryTypeEnum.QUERY_INSERT);
        }
        /// <summary>
        /// Deletes straight dimension from database
        /// For database operation, Drawing should be open.
        /// </summary>
        /// <returns>true if successful, false if unsuccessful</returns>
        public override bool Delete()
        {
            bool MyResult = false;

            if (this.Identifier.IsValid())
            {
                MyResult = QueryOperation(QueryTypeEnum.QUERY_DELETE);
            }
            return MyResult;
        }
        /// <summary>
        /// Modifies a straight dimension in database
        /// For database operation, Drawing should be open.
        /// </summary>
        /// <returns>true if successful, false if unsuccessful</returns>
        public override bool Modify()
        {
            bool MyResult = false;

            if (this.Identifier.IsValid())
            {
                MyResult = QueryOperation(QueryTypeEnum.QUERY_UPDATE);
            }
            return MyResult;
        }

        /// <summary>
        /// Gets the dimension set this dimension belongs to.
        /// </summary>
        /// <returns>StraightDimensionSet that this dimension belongs to</returns>
        public override DimensionSetBase GetDimensionSet()
        {
            // The set is always selected, so its fields are loaded before return.
            return GetDimensionSet(true);
        }
        /// <summary>
        /// Gets the dimension set this dimension belongs to.
        /// </summary>
        /// <returns>StraightDimensionSet that this dimension belongs to</returns>
        /// <param name="Select">Should the dimension set be included in selection</param>
        public override DimensionSetBase GetDimensionSet(Boolean Select)
        {
            // The set is built only from stored identifiers. Without a select, the returned set
            // carries no loaded data.
            StraightDimensionSet MyDimensionSetToReturn = new StraightDimensionSet(DimensionSetIdentifier, ViewIdentifier, DrawingIdentifier);

            if (Select) MyDimensionSetToReturn.Select();

            return MyDimensionSetToReturn;
        }

        /// <summary>
        /// Straight dimension attributes.
        /// </summary>
        [Serializable()]
        [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
        [System.Runtime.InteropServices.Guid("95447F32-4059-4702-8C44-A316C8E18112")]
        public sealed class StraightDimensionAttributes : AttributesBase
        {
            private ContainerElement _MiddleLowerTag = new ContainerElement();
            /// <summary>
            /// The composite tag LowerMiddleTag as marktext at middle of lower dim
            /// </summary>
            public ContainerElement MiddleLowerTag
            {
                get { return _MiddleLowerTag; }
                set { _MiddleLowerTag = value; }
            }

            private ContainerElement _DimensionValuePrefix = new ContainerElement();
            /// <summary>
            /// The composite tag DimensionValuePrefix as marktext at end of lower dim
            /// </summary>
            public ContainerElement DimensionValuePrefix
            {
                get { return _DimensionValuePrefix; }
                set { _DimensionValuePrefix = value; }
            }

            private ContainerElement _DimensionValuePostfix = new ContainerElement();
            /// <summary>
            /// The composite tag DimensionValuePostfix as marktext at start of lower dim
            /// </summary>
            public ContainerElement DimensionValuePostfix
            {
                get { return _DimensionValuePostfix; }
                set { _DimensionValuePostfix = value; }
            }

            private ContainerElement _RightUpperTag = new ContainerElement();
            internal ContainerElement RightUpperTag
            {
                get { return _RightUpperTag; }
                set { _RightUpperTag = value; }
            }

            private ContainerElement _LeftUpperTag = new ContainerElement();
            internal ContainerElement LeftUpperTag
            {
                get { return _LeftUpperTag; }
                set { _LeftUpperTag = value; }
            }

            private ContainerElement _LeftMiddleTag = new ContainerElement();
            internal ContainerElement LeftMiddleTag
            {
                get { return _LeftMiddleTag; }
                set { _LeftMiddleTag = value; }
            }

            private ContainerElement _RightLowerTag = new ContainerElement();
            internal ContainerElement RightLowerTag
            {
                get { return _RightLowerTag; }
                set { _RightLowerTag = value; }
            }

            private ContainerElement _RightMiddleTag = new ContainerElement();
            internal ContainerElement RightMiddleTag
            {
                get { return _RightMiddleTag; }
                set { _RightMiddleTag = value; }
            }

            private ContainerElement _LeftLowerTag = new ContainerElement();
            internal ContainerElement LeftLowerTag
            {
                get { return _LeftLowerTag; }
                set { _LeftLowerTag = value; }
            }

            private DimensionSetBaseAttributes.DimensionExaggerationAttributes _Exaggeration = new DimensionSetBaseAttributes.DimensionExaggerationAttributes();
            /// <summary>
            /// Dimension Exaggeration attributes.
            /// </summary>
            public DimensionSetBaseAttributes.DimensionExaggerationAttributes Exaggeration
            {
                get { return _Exaggeration; }
                set { _Exaggeration = value; }
            }
           
            /// <summary>
            /// Always returns false, so these attributes cannot be loaded from a file.
            /// </summary>
            public override bool LoadAttributes(string AttributeFile)
            {
                return false;
            }
            /// <summary>
            /// Only the three public tags are compared. The internal side tags and Exaggeration are
            /// left out.
            /// </summary>
            public override bool IsEqual(object ObjectToCompare)
            {
                bool MyResult = true;

                StraightDimensionAttributes OtherInstance = ObjectToCompare as StraightDimensionAttributes;

                if (OtherInstance != null)
                {
                    MyResult &= this.MiddleLowerTag.IsEqual(OtherInstance.MiddleLowerTag);
                    MyResult &= this.DimensionValuePrefix.IsEqual(OtherInstance.DimensionValuePrefix);
                    MyResult &= this.DimensionValuePostfix.IsEqual(OtherInstance.DimensionValuePostfix);
                }

                else MyResult = false;

                return MyResult;
            }
        }
    }
}
