using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using GarlaDor.Drawing.Internal;
using GarlaDor.Geometry3d;

using GarlaDor.DrawingInternal;

using GarlaDor.DrawingInternal.Tools;


namespace GarlaDor.Drawing
{
    #region	CurvedSectionMark
    // -----------------------------
    // CurvedSectionMark
    // -----------------------------
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("2FD5FBA8-676E-469D-87E0-A18E5823AFF2")]

    /// <summary>
    /// CurvedSectionMark Class, special class for curved sectioned views
    /// </summary>
    public sealed class CurvedSectionMark : SectionMarkBase
    {
        /// <summary>
        /// Starts as a default point so that comparisons and struct conversion never see a null
        /// before a Select fills it.
        /// </summary>
        private Point _MiddlePoint = new Point();

        /// <summary>
        /// Reference point placed in between end points. 
        /// The view is sectioned using this curved line.
        /// </summary>
        public Point MiddlePoint
        {
            get
            {
                return _MiddlePoint;
            }
            // Only the library sets this, normally when FromStruct copies back a selected mark.
            // Callers can read it but not assign it.
            internal set // Readonly but could be set internally.
            {
                _MiddlePoint = value;
            }
        }

        /// <summary>
        /// Both constructors share this method so the object type is set the same way whichever one
        /// is used.
        /// </summary>
        private void Initialize()
        {
            this.Type = ObjectTypes.CURVED_SECTION_MARK;
        }

        internal CurvedSectionMark()
            : base(false)
        {
            this.Initialize();
        }

        /// <summary>
        /// When SkipLoadingAttributes is true, the base does not load preset attributes, which
        /// avoids that work when the values will be overwritten anyway.
        /// </summary>
        internal CurvedSectionMark(bool SkipLoadingAttributes)
            : base(SkipLoadingAttributes)
        {
            this.Initialize();
        }

        /// <summary>
        /// Same round trip as SectionMark: the object is sent as a section mark struct and copied
        /// back only if the base operation reports success. On failure the object keeps its local
        /// values.
        /// </summary>
        internal override bool DbOperation(QueryTypeEnum OperationType)
        {
            bool bRet = false;

            dotGrSectionMark_t GrSectionMark = new dotGrSectionMark_t();
            GrSectionMark.ToStruct(this);

            // The struct is passed by reference so that the handler's changes are available for
            // FromStruct.
            if (DbOperation(OperationType, ref GrSectionMark))
            {
                GrSectionMark.FromStruct(this);
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Compare this drawing object with a other
        /// </summary>
        /// <param name="ObjectToCompare">Drawing object to compare with this.  Object must be drawing object</param>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool IsObjectsEqual = true;

            // Any object that is not a CurvedSectionMark, including null or a plain SectionMark,
            // compares unequal.
            CurvedSectionMark _CompareObject = ObjectToCompare as CurvedSectionMark;

            if (_CompareObject != null)
            {
                // The middle point is compared first, so a differing middle point returns false
                // without evaluating the base comparison.
                IsObjectsEqual = IsObjectsEqual && (Point.AreEqual(this.MiddlePoint, _CompareObject.MiddlePoint));
                // The base class compares the end points and attributes shared with straight
                // section marks.
                IsObjectsEqual = IsObjectsEqual && base.IsEqual(_CompareObject);
            }
            else
            {
                IsObjectsEqual = false;
            }

            return IsObjectsEqual;
        }
    }

    #endregion

    // -----------------------------
    // DetailMark
    // -----------------------------
    #region	DetailMark

    /// <summary>
    /// DetailMark Class
    /// Mark consists of label and boundary.  
    /// Label can be attached with a leader or alone without the boundary.
    /// Label is placed close to the boundary.  
    /// Boundary will follow the view boundaries 
    /// </summary>
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("F2AAB1EE-2D90-4B0F-B40A-7B82B0EA98D8")]

    public sealed class DetailMark : DrawingObject
    {
        #region Private_Variables

        /// <summary>
        /// All three points start as default points rather than null, so IsEqual and ToStruct can
        /// run on a newly created mark.
        /// </summary>
        private Point _centerPoint = new Point();
        private Point _boundaryPoint = new Point();
        private Point _labelPoint = new Point();

        #endregion Private_Variables

        #region Public_Properties
        /// <summary>
        /// Center point for detail mark boundary.
        /// </summary>
        public Point CenterPoint 
        { 
            get 
            { 
                return _centerPoint; 
            }
            set 
            { 
                _centerPoint = value; 
            }
        }
        /// <summary>
        /// Handle point for edit size of circular boundary.
        /// </summary>
        public Point BoundaryPoint 
        { 
            get 
            { 
                return _boundaryPoint; 
            }
            set 
            { 
                _boundaryPoint = value; 
            }
        }
        /// <summary>
        /// Point for label's start point.
        /// </summary>
        public Point LabelPoint 
        { 
            get 
            { 
                return _labelPoint; 
            }
            set 
            { 
                _labelPoint = value; 
            }
        }
        /// <summary>
        /// Unique set of properties for this drawing object.
        /// </summary>
        public DetailMarkAttributes Attributes 
        {
            get
            {
                // The setter accepts only DetailMarkAttributes, which keeps this cast valid for
                // values assigned through this property.
                return (DetailMarkAttributes)_Attributes;
            }
            set
            { 
                _Attributes = value;
            }
        }

        #endregion Public_Properties

        #region Internal_Methods

        /// <summary>
        /// Creates fresh attributes every time. Passing false loads the default presets, while true
        /// leaves the attributes unloaded.
        /// </summary>
        private void Initialize(bool SkipLoadingAttributes)
        {
            this.Type = ObjectTypes.DETAIL_MARK;
            this.Attributes = new DetailMarkAttributes(SkipLoadingAttributes);
        }

        #endregion Internal_Methods

        #region Public_Methods

        /// <summary>
        /// Constructor is used only internally from GarlaDor and should not be used by plug-ins.
        /// Plug-ins will use the exported version of this constructor: DetailMark(View view, Point centerPoint, Point boundaryPoint, Point labelPoint). 
        /// </summary>
        internal DetailMark()
        {
            // Called internally when the host builds a mark before filling it through FromStruct.
            Initialize(false);
        }

        /// <summary>
        /// Constructor is used only internally from GarlaDor and should not be used by plug-ins.
        /// Plug-ins will use the exported version of this constructor: DetailMark(View view, Point centerPoint, Point boundaryPoint, Point labelPoint). 
        /// </summary>
        /// <param name="SkipLoadingAttributes">If TRUE attributes are not loaded.</param>
        internal DetailMark(bool SkipLoadingAttributes)
        {
            Initialize(SkipLoadingAttributes);
        }

        /// <summary>
        /// Preferred constructor. Sets the view and geometric properties.
        /// </summary>
        /// <param name="view">
        /// Reference to view where the mark is referenced.
        /// </param>
        /// <param name="centerPoint">
        /// Center point for the mark boundary.
        /// </param>
        /// <param name="boundaryPoint">
        /// Boundary point mark.
        /// </param>
        /// <param name="labelPoint">
        /// Label point for mark.
        /// </param>
        public DetailMark(View view, Point centerPoint, Point boundaryPoint, Point labelPoint)
            : this(view, centerPoint, boundaryPoint, labelPoint, new DetailMarkAttributes())
        { }

        /// <summary>
        /// Constructor with all parameters. Sets the view, attributes and geometric properties.
        /// </summary>
        /// <param name="view">
        /// Reference to view where the mark is referenced.
        /// </param>
        /// <param name="centerPoint">
        /// Center point for the mark boundary.
        /// </param>
        /// <param name="boundaryPoint">
        /// Boundary point mark.
        /// </param>
        /// <param name="labelPoint">
        /// Label point for mark.
        /// </param>
        /// <param name="detailMarkAttributes">
        /// Preset attributes for the mark.
        /// </param>
        public DetailMark(View view, Point centerPoint, Point boundaryPoint, Point labelPoint, DetailMarkAttributes detailMarkAttributes)
            : this()
        {
            // The public constructors first run this(), which loads default attributes, and then
            // replace them with the given attributes.
            this.SetView(view);
            this.CenterPoint = centerPoint;
            this.BoundaryPoint = boundaryPoint;
            this.LabelPoint = labelPoint;
            // The reference is stored directly, so later changes to detailMarkAttributes by the
            // caller also affect this mark.
            this.Attributes = detailMarkAttributes;
        }

        private bool DbOperation(QueryTypeEnum OperationType)
        {
            bool bRet = false;

            // The struct is built from the current object and stamped with the requested query
            // type. One path therefore serves insert, update, select and delete.
            dotGrDetailMark_t gStruct = new dotGrDetailMark_t();
            gStruct.ToStruct(this);
            gStruct.DrawingObject.DatabaseObject.QueryType = OperationType;

            // The operation runs only if the identifiers required for this query type pass the
            // minimal export check. Otherwise nothing is sent and the method returns false.
            if (Exceptions.CheckMinimalExportValues(OperationType, gStruct.DrawingObject.DatabaseObject.DrawingIdentifier.ID, gStruct.DrawingObject.DatabaseObject.ViewIdentifier.ID, gStruct.DrawingObject.DatabaseObject.Identifier.ID, true))
            {
                bool exportResult = true;
                // Tags are written out before the mark itself only for insert and update. Select
                // and delete send the mark with whatever tag state is already stored.
                if(OperationType == QueryTypeEnum.QUERY_INSERT || OperationType == QueryTypeEnum.QUERY_UPDATE)
                {
                    // Export mark tags before views are updated in database
                    exportResult = exportResult && MarkTagsExporter.ExportDetailMarkTags(this.Attributes.TagsAttributes);
                }

                // The result is true only when the handler succeeds. If it fails, the method
                // returns false even though the tags may already have been exported.
                if (ReturnCodes.RETURN_SUCCESSFUL == DelegateProxy.Delegate.ExportDetailMarkHandler(ref gStruct))
                {
                    // Copying the returned struct back overwrites the points, view, identifiers
                    // and attributes with the values the handler reports. This is how Select fills
                    // the object and Insert gets its new identifier.
                    gStruct.FromStruct(this);

                    // Import mark tags after views were updated in database
                    if (OperationType != QueryTypeEnum.QUERY_DELETE)
                    {
                        exportResult = exportResult && MarkTagsExporter.ImportDetailMarkTags(this.Attributes.TagsAttributes);
                    }

                    // A failed tag export or import turns an otherwise successful operation into
                    // false. The short-circuit means a failed export also skips the import.
                    bRet = exportResult;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Deletes the drawing object from the GarlaDor project. 
        /// </summary>
        public override bool Delete()
        {
            // The return value is false when the identifier check fails, when the handler fails,
            // or when tag export fails.
            return DbOperation(QueryTypeEnum.QUERY_DELETE);
        }

        /// <summary>
        /// Modifies the drawing object according to new parameters.  
        /// </summary>
        public override bool Modify()
        {
            return DbOperation(QueryTypeEnum.QUERY_UPDATE);
        }

        /// <summary>
        /// Inserts the drawing object into the GarlaDor project. 
        /// </summary>
        public override bool Insert()
        {
            return DbOperation(QueryTypeEnum.QUERY_INSERT);
        }

        /// <summary>
        /// Selects the drawing object from the GarlaDor project. 
        /// </summary>
        public override bool Select()
        {
            // Select needs valid identifiers on this object. On success it replaces the local
            // points and attributes with the stored ones.
            return DbOperation(QueryTypeEnum.QUERY_SELECT);
        }

        /// <summary>
        /// Compare this drawing object with a other
        /// </summary>
        /// <param name="ObjectToCompare">Drawing object to compare with this.  Object must be drawing object</param>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool IsObjectsEqual = true;

            // A null object or any other drawing object type compares unequal.
            DetailMark _CompareObject = ObjectToCompare as DetailMark;

            if (_CompareObject != null)
            {
                // The comparisons short-circuit, so checking stops at the first differing point or
                // at differing attributes.
                IsObjectsEqual = IsObjectsEqual && (Point.AreEqual(this.CenterPoint, _CompareObject.CenterPoint));
                IsObjectsEqual = IsObjectsEqual && (Point.AreEqual(this.BoundaryPoint, _CompareObject.BoundaryPoint));
                IsObjectsEqual = IsObjectsEqual && (Point.AreEqual(this.LabelPoint, _CompareObject.LabelPoint));
                // Attributes must be non-null here because IsEqual is called on them directly.
                IsObjectsEqual = IsObjectsEqual && (this.Attributes.IsEqual(_CompareObject.Attributes));
            }
            else
            {
                IsObjectsEqual = false;
            }

            return IsObjectsEqual;
        }

        #endregion Public_Methods

        // -----------------------------
        // DetailMarkAttributes
        // -----------------------------
        #region	DetailMarkAttributes

        /// <summary>
        /// Holds preset attributes for detail mark. Default values will be used if no user attributes are specified.
        /// </summary>
        [Serializable()]
        public sealed class DetailMarkAttributes : AttributesBase
        {
            /// <summary>
            /// The values are numbered from 1, so None is 1, Circular is 2 and Rectangular is 3.
            /// Casting 0 to this enum gives a value outside the named members.
            /// </summary>
            public enum DetailBoundaryShape
            {
                None = 1, 
                Circular, 
                Rectangular
            }

            #region Private_Variables

            private string _MarkName = "";
            /// <summary>
            /// New attributes default to a circular boundary unless a preset or the caller changes
            /// it.
            /// </summary>
            private DetailBoundaryShape _BoundaryShape = DetailBoundaryShape.Circular;
            /// <summary>
            /// BoundingLine, BoundaryLineType and BoundaryLineColor all share this one object.
            /// Setting BoundaryLineColor changes BoundingLine.Color, and assigning BoundingLine
            /// replaces what the obsolete properties read.
            /// </summary>
            private LineTypeAttributes _LineType = new LineTypeAttributes();
            private DrawingColors _MarkSymbolColor = DrawingColors.NewLine1;
            private DetailMarkSymbolAttributes _MarkSymbolAttributes = new DetailMarkSymbolAttributes();
            private DetailMarkTagsAttributes _TagsAttributes = new DetailMarkTagsAttributes();

            #endregion Private_Variables

            #region Public_Properties

            /// <summary>
            /// Name for detail mark symbol (will be shown directly or as a reference).
            /// </summary>
            public string MarkName
            {
                get 
                { 
                    return _MarkName; 
                }
                set 
                { 
                    _MarkName = value; 
                }
            }
            /// <summary>
            /// Mark boundary type
            /// </summary>
            public DetailBoundaryShape BoundaryShape 
            { 
                get 
                { 
                    return _BoundaryShape; 
                }
                set 
                { 
                    _BoundaryShape = value; 
                }
            }
            /// <summary>
            /// Type of the boundary line (e.g. Cutting, Bending, Projecting, etc.).
            /// This attribute is left for compatibility reasons.
            /// </summary>
            public LineTypeAttributes BoundingLine
            {
                get
                {
                    return _LineType;
                }
                set
                {
                    _LineType = value;
                }
            }
            /// <summary>
            /// Mark boundary line type (e.g. Single, Double, Wavy, etc.)
            /// </summary>
            [Obsolete()]
            public LineTypes BoundaryLineType
            {
                get
                {
                    return _LineType.Type;
                }
                set
                {
                    // This writes into the shared line type object, so the change is also seen
                    // through BoundingLine.
                    _LineType.Type = value;
                }
            }
            /// <summary>
            /// Line color for detail mark boundary.
            /// </summary>
            [Obsolete()]
            public DrawingColors BoundaryLineColor 
            { 
                get 
                { 
                    return _LineType.Color; 
                }
                set 
                { 
                    _LineType.Color = value; 
                }
            }
            /// <summary>
            /// Color for detail mark symbol.
            /// </summary>
            public DrawingColors MarkSymbolColor 
            { 
                get 
                { 
                    return _MarkSymbolColor; 
                }
                set 
                { 
                    _MarkSymbolColor = value; 
                }
            }
            /// <summary>
            /// True RGB color of detail mark symbol
            /// </summary>
            public TeklaDrawingColor TrueMarkSymbolColor
            {
                get
                {
                    // Converts the stored indexed colour into a true RGB colour on every read.
                    // Nothing separate is stored for this property.
                    return TSDrawingColorHandler.GetAsTrueColor(_MarkSymbolColor);
                }
                set
                {
                    // Only the internal colour integer is kept, cast straight to DrawingColors.
                    // Reading the property back therefore returns whatever GetAsTrueColor produces
                    // for that value.
                    _MarkSymbolColor = (DrawingColors)value.InternalColorInt;
                }
            }
            /// <summary>
            /// Symbol attributes holder class for detail mark.
            /// </summary>
            public DetailMarkSymbolAttributes MarkSymbolAttributes 
            { 
                get 
                { 
                    return _MarkSymbolAttributes; 
                }
                set 
                { 
                    _MarkSymbolAttributes = value; 
                }
            }
            /// <summary>
            /// Tags listview attributes for mark.
            /// </summary>
            public DetailMarkTagsAttributes TagsAttributes 
            { 
                get 
                { 
                    return _TagsAttributes; 
                }
                set 
                {
                    _TagsAttributes = value; 
                }
            }

            #endregion Public_Properties

            #region Public_Methods

            /// <summary>
            /// Used by DetailMark.Initialize so that callers can skip loading presets.
            /// </summary>
            internal DetailMarkAttributes(bool SkipLoadingAttributes)
                : base(SkipLoadingAttributes)
            {
            }

            /// <summary>
            /// Constructor
            /// </summary>
            public DetailMarkAttributes()
            {
            }

            /// <summary>
            /// Constructor. Loads attributes from an attribute file.
            /// </summary>
            /// <param name="attributesFile">
            /// Attributes file name.
            /// </param>
            public DetailMarkAttributes(string attributesFile)
                : base(attributesFile)
            {
            }

            /// <summary>
            /// Loads attributes from a specified attributes file.
            /// </summary>
            /// <param name="attributeFile">
            /// Name of the attributes file.
            /// </param>
            public override bool LoadAttributes(string attributeFile)
            {
                bool bRet = false;

                dotGrDetailMarkAttributes_t gDetailMarkAttributes = new dotGrDetailMarkAttributes_t();

                // The file name is set before ToStruct so that it travels in the struct sent to
                // the handler.
                this.AttributeFilename = attributeFile;
                gDetailMarkAttributes.ToStruct(this);

                if (ReturnCodes.RETURN_SUCCESSFUL == DelegateProxy.Delegate.ExportDetailMarkAttributesHandler(ref gDetailMarkAttributes))
                {
                    gDetailMarkAttributes.FromStruct(this);

                    // Tags are loaded separately from the main attribute struct, and the result of
                    // the tag import becomes the return value.
                    bRet = MarkTagsExporter.ImportDetailMarkTags(this.TagsAttributes);
                }

                return bRet;
            }

            /// <summary>
            /// Compare this attributes with another
            /// </summary>
            /// <param name="ObjectToCompare">ObjectToCompare: Attributes to compare with this.  Object type must be compatible</param>
            public override bool IsEqual(object ObjectToCompare)
            {
                bool IsObjectsEqual = true;

                // A null object or any other attributes type compares unequal.
                DetailMarkAttributes _CompareObject = ObjectToCompare as DetailMarkAttributes;

                if (_CompareObject != null)
                {
                    // The comparison is delegated to a generic per-type comparer rather than
                    // listing each field here.
                    IsObjectsEqual = IsObjectsEqual && (Comparer.CompareObjects(this.GetType(), this, _CompareObject));
                }
                else
                {
                    IsObjectsEqual = false;
                }

                return IsObjectsEqual;
            }

            #endregion Public_Methods
        }

        #endregion
    }

    #endregion

    #region	DetailMarkTagsAttributes
    // -----------------------------
    // DetailMarkTagsAttributes
    // -----------------------------
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("84FD7DF1-AB7F-4CF3-9937-9174D1232A82")]

    /// <summary>
    /// Holds information of detail mark tags.
    /// </summary>
    public sealed class DetailMarkTagsAttributes : GenericAttributesBase
    {
        #region Private_Variables

        /// <summary>
        /// These defaults are replaced in every constructor, because both constructors assign all
        /// five tags.
        /// </summary>
        private ViewMarkBasicTagAttributes _tagA1 = new ViewMarkBasicTagAttributes();
        private ViewMarkBasicTagAttributes _tagA2 = new ViewMarkBasicTagAttributes();
        private ViewMarkBasicTagAttributes _tagA3 = new ViewMarkBasicTagAttributes();
        private ViewMarkBasicTagAttributes _tagA4 = new ViewMarkBasicTagAttributes();
        private ViewMarkBasicTagAttributes _tagA5 = new ViewMarkBasicTagAttributes();

        #endregion Private_Variables

        #region Public_Properties
        
        /// <summary>
        /// Detail mark tag a1 attributes.
        /// </summary>
        public ViewMarkBasicTagAttributes TagA1 
        { 
            get 
            { 
                return _tagA1; 
            } 
            set 
            { 
                _tagA1 = value; 
            } 
        }
        /// <summary>
        /// Detail mark tag a2 attributes.
        /// </summary>
        public ViewMarkBasicTagAttributes TagA2 
        { 
            get 
            { 
                return _tagA2; 
            } 
            set 
            { 
                _tagA2 = value; 
            } 
        }
        /// <summary>
        /// Detail mark tag a3 attributes.
        /// </summary>
        public ViewMarkBasicTagAttributes TagA3 
        { 
            get 
            { 
                return _tagA3; 
            } 
            set 
            { 
                _tagA3 = value; 
            } 
        }
        /// <summary>
        /// Detail mark tag a4 attributes.
        /// </summary>
        public ViewMarkBasicTagAttributes TagA4 
        { 
            get 
            { 
                return _tagA4; 
            } 
            set 
            { 
                _tagA4 = value; 
            } 
        }
        /// <summary>
        /// Detail mark tag a5 attributes.
        /// </summary>
        public ViewMarkBasicTagAttributes TagA5 
        { 
            get 
            { 
                return _tagA5; 
            } 
            set 
            { 
                _tagA5 = value; 
            } 
        }

        #endregion Public_Properties

        #region Public_Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public DetailMarkTagsAttributes()
            : this(new ViewMarkBasicTagAttributes(), new ViewMarkBasicTagAttributes(), new ViewMarkBasicTagAttributes(),
                   new ViewMarkBasicTagAttributes(), new ViewMarkBasicTagAttributes())
        {
        }

        /// <summary>
        /// Constructor with setting all tag attributes.
        /// </summary>
        /// <param name="tagA1">Tag a1 attributes</param>
        /// <param name="tagA2">Tag a2 attributes</param>
        /// <param name="tagA3">Tag a3 attributes</param>
        /// <param name="tagA4">Tag a4 attributes</param>
        /// <param name="tagA5">Tag a5 attributes</param>
        public DetailMarkTagsAttributes(ViewMarkBasicTagAttributes tagA1, ViewMarkBasicTagAttributes tagA2, ViewMarkBasicTagAttributes tagA3, 
                                        ViewMarkBasicTagAttributes tagA4, ViewMarkBasicTagAttributes tagA5)
        {
            // The tag references are stored as given. IsEqual calls IsEqual on each tag, so each
            // tag must be non-null for a comparison to work.
            TagA1 = tagA1;
            TagA2 = tagA2;
            TagA3 = tagA3;
            TagA4 = tagA4;
            TagA5 = tagA5;
        }

        /// <summary>
        /// Compare attributes
        /// </summary>
        /// <param name="ObjectToCompare">ObjectToCompare: Object to compare.  Object must be DetailMarkTagsAttributes</param>
        /// <returns>Compare result</returns>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool IsObjectsEqual = true;

            DetailMarkTagsAttributes _CompareObject = ObjectToCompare as DetailMarkTagsAttributes;

            if (_CompareObject != null)
            {
                // The tags are compared in order from A1 to A5, and checking stops at the first
                // tag that differs.
                IsObjectsEqual = IsObjectsEqual && (this.TagA1.IsEqual(_CompareObject.TagA1));
                IsObjectsEqual = IsObjectsEqual && (this.TagA2.IsEqual(_CompareObject.TagA2));
                IsObjectsEqual = IsObjectsEqual && (this.TagA3.IsEqual(_CompareObject.TagA3));
                IsObjectsEqual = IsObjectsEqual && (this.TagA4.IsEqual(_CompareObject.TagA4));
                IsObjectsEqual = IsObjectsEqual && (this.TagA5.IsEqual(_CompareObject.TagA5));
            }
            else
            {
                IsObjectsEqual = false;
            }

            return IsObjectsEqual;
        }

        #endregion Public_Methods
    }

    #endregion // DetailMarkTagsAttributes

    #region	DetailMarkSymbolAttributes
    // -----------------------------
    // DetailMarkSymbolAttributes
    // -----------------------------
    /// <summary>
    /// Holds symbol attributes for detail mark.
    /// </summary>
    public sealed class DetailMarkSymbolAttributes : ViewMarkBasicSymbolAttributes
    {
        #region Public_Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public DetailMarkSymbolAttributes()
        {
        }

        #endregion Public_Methods
    }

    #endregion // DetailMarkSymbolAttributes

    #region	SectionMark
    // -----------------------------
    // SectionMark
    // -----------------------------
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("83077E2C-FBDC-4200-814F-37F0BA6205C6")]

    /// <summary>
    /// SectionMark Class
    /// Mark consists of label and line.  
    /// Label can be attached with a leader or alone without the boundary.  
    /// Label is placed close to the boundary.  
    /// Boundary will follow the view boundaries 
    /// </summary>
    public sealed class SectionMark : SectionMarkBase
    {
        /// <summary>
        /// Shared by both internal constructors, so the type is always SECTION_MARK regardless of
        /// whether attributes were loaded.
        /// </summary>
        private void Initialize()
        {
            this.Type = ObjectTypes.SECTION_MARK;
        }

        internal SectionMark()
            : base(false)
        {
            this.Initialize();
        }

        internal SectionMark(bool SkipLoadingAttributes)
            : base(SkipLoadingAttributes)
        {
            this.Initialize();
        }


        /// <summary>
        /// Constructor with basic parameters. Sets view, attributes and geometric properties.
        /// </summary>
        /// <param name="view">
        /// Reference to view where the mark is referenced.
        /// </param>
        /// <param name="leftPoint">
        /// Start point of the section mark. Unit: mm from view placement.
        /// </param>
        /// <param name="rightPoint">
        /// End point of the section mark. Unit: mm from view placement.
        /// </param>
        public SectionMark(View view, Point leftPoint, Point rightPoint)
             : this(view, leftPoint, rightPoint, new SectionMarkAttributes())
        {
        }

        /// <summary>
        /// Constructor with all parameters.  Sets view, attributes and geometric properties.
        /// </summary>
        /// <param name="view">
        /// Reference to view where the mark is referenced.
        /// </param>
        /// <param name="leftPoint">
        /// Start point of the section mark. Unit: mm from view placement.
        /// </param>
        /// <param name="rightPoint">
        /// End point of the section mark. Unit: mm from view placement.
        /// </param>
        /// <param name="sectionMarkAttributes">
        /// Section Mark's attributes class. Contained in this class: LabelText, Symbol Name, TickLength, Symbol Attributes, 
        /// Line Attributes, Text Attributes, Additional Text Attributes, Elements Toggle, Cutplane Toggle
        /// </param>
        public SectionMark(View view, Point leftPoint, Point rightPoint, SectionMarkAttributes sectionMarkAttributes)
            : this()
        {
            // The points are in millimetres relative to the view placement. They are stored as
            // given and not checked here.
            this.SetView(view);
            this.LeftPoint = leftPoint;
            this.RightPoint = rightPoint;
            // This replaces the default attributes loaded by this(). Passing new
            // SectionMarkAttributes() therefore gives the defaults once again.
            this.Attributes = sectionMarkAttributes;
        }

        /// <summary>
        /// Matches CurvedSectionMark, since both marks share the section mark struct. Only a
        /// successful base operation copies the results back into this object.
        /// </summary>
        internal override bool DbOperation(QueryTypeEnum OperationType)
        {
            bool bRet = false;

            dotGrSectionMark_t GrSectionMark = new dotGrSectionMark_t();
            GrSectionMark.ToStruct(this);

            if (DbOperation(OperationType, ref GrSectionMark))
            {
                GrSectionMark.FromStruct(this);
                bRet = true;
            }

            return bRet;
        }
    }
    #endregion
}
