using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// A drawing view.
    /// </summary>
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed partial class View : ViewBase
    {
        private ViewMarkTagsAttributes _tagsAttributes = new ViewMarkTagsAttributes();

        /// <summary>
        /// The identifier the host gives the sheet of every drawing; the sheet is a container view
        /// made from the drawing itself, not looked up by type.
        /// </summary>
        internal const int SheetId = -1;

        /// <summary>Gets or sets the name of the view.</summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>Gets or sets the restriction box of the view, in view coordinates.</summary>
        public AABB RestrictionBox { get; set; } = new AABB();

        /// <summary>
        /// Returns the boxes of the view's visible area: the restriction box of the view.
        /// </summary>
        public System.Collections.IEnumerator GetVisibleAreaRestrictionBoxes()
        {
            return new List<AABB> { RestrictionBox }.GetEnumerator();
        }

        /// <summary>
        /// Sends a dimensioning rule (filter, operation, property) to the host with the view and
        /// modifies the view.
        /// </summary>
        internal bool AddDimensioningRuleAndModify(string filter, string operation, string property)
        {
            ListExporter.ExportStringList(new List<string> { filter, operation, property });
            return Modify();
        }

        /// <summary>
        /// Sends the identifiers of the model objects to add to the view to the host and modifies
        /// the view.
        /// </summary>
        internal bool AddObjectsToViewAndModify(List<Identifier> objects)
        {
            ListExporter.ExportIntList(objects.ConvertAll(identifier => identifier.ID));
            return Modify();
        }

        internal View() { Initialize(false); }

        internal View(bool SkipAttributes) { Initialize(SkipAttributes); }

        private void Initialize(bool SkipAttributes)
        {
            Type = ObjectTypes.VIEW;
            Attributes = new ViewAttributes(SkipAttributes);
        }

        /// <summary>Gets or sets the attributes of the view.</summary>
        public new ViewAttributes Attributes
        {
            get { return (ViewAttributes)_Attributes; }
            set { _Attributes = value; }
        }

        /// <summary>Holds the tags of the view mark.</summary>
        public sealed class ViewMarkTagsAttributes : GenericAttributesBase
        {
            /// <summary>Tag A1.</summary>
            public ViewMarkBasicTagAttributes TagA1 { get; set; }
            /// <summary>Tag A2.</summary>
            public ViewMarkBasicTagAttributes TagA2 { get; set; }
            /// <summary>Tag A3.</summary>
            public ViewMarkBasicTagAttributes TagA3 { get; set; }
            /// <summary>Tag A4.</summary>
            public ViewMarkBasicTagAttributes TagA4 { get; set; }
            /// <summary>Tag A5.</summary>
            public ViewMarkBasicTagAttributes TagA5 { get; set; }

            /// <summary>Constructor</summary>
            public ViewMarkTagsAttributes()
                : this(new ViewMarkBasicTagAttributes(), new ViewMarkBasicTagAttributes(), new ViewMarkBasicTagAttributes(),
                       new ViewMarkBasicTagAttributes(), new ViewMarkBasicTagAttributes())
            {
            }

            /// <summary>Constructor with setting all tag attributes.</summary>
            public ViewMarkTagsAttributes(ViewMarkBasicTagAttributes tagA1, ViewMarkBasicTagAttributes tagA2, ViewMarkBasicTagAttributes tagA3,
                                          ViewMarkBasicTagAttributes tagA4, ViewMarkBasicTagAttributes tagA5)
            {
                TagA1 = tagA1; TagA2 = tagA2; TagA3 = tagA3; TagA4 = tagA4; TagA5 = tagA5;
            }

            /// <summary>Compares the five tags.</summary>
            public override bool IsEqual(object ObjectToCompare)
            {
                ViewMarkTagsAttributes other = ObjectToCompare as ViewMarkTagsAttributes;
                return other != null && TagA1.IsEqual(other.TagA1) && TagA2.IsEqual(other.TagA2) && TagA3.IsEqual(other.TagA3)
                    && TagA4.IsEqual(other.TagA4) && TagA5.IsEqual(other.TagA5);
            }
        }

        /// <summary>View attributes.</summary>
        [Serializable()]
        public sealed class ViewAttributes : AttributesBase
        {
            internal ViewAttributes(bool SkipLoading) : base(SkipLoading) { }

            /// <summary>Scale of the view (1:Scale).</summary>
            public double Scale { get; set; } = 1.0;

            /// <summary>Shortening of the view.</summary>
            public ShorteningAttributes Shortening { get; set; } = new ShorteningAttributes();

            /// <summary>Shortening of a view: the gap left where a part is cut short.</summary>
            [Serializable()]
            public sealed class ShorteningAttributes
            {
                /// <summary>Width of the gap.</summary>
                public double Offset { get; set; }
            }

            /// <summary>ViewAttributes</summary>
            public ViewAttributes() { }

            /// <summary>Loads the attributes from the given file.</summary>
            public ViewAttributes(string AttributesFile) : base(AttributesFile) { }

            /// <summary>Loads the attributes from the given file into this instance.</summary>
            public override bool LoadAttributes(string AttributeFile)
            {
                dotGrViewAttributes_t values = new dotGrViewAttributes_t();
                AttributeFilename = AttributeFile;
                values.ToStruct(this);
                if (DelegateProxy.Delegate.ExportViewAttributesHandler(ref values) == 0)
                {
                    return false;
                }
                values.FromStruct(this);
                return true;
            }

            /// <summary>Compares all the attributes for equivalence.</summary>
            public override bool IsEqual(object ObjectToCompare)
            {
                return ObjectToCompare is ViewAttributes other && new Datatype.Double(Scale).Equals((Datatype.Double)other.Scale)
                    && new Datatype.Double(Shortening.Offset).Equals((Datatype.Double)other.Shortening.Offset);
            }
        }

        internal override bool DbOperation(QueryTypeEnum OperationType)
        {
            bool success = false;
            dotGrView_t view = new dotGrView_t();
            view.ToStruct(this);
            view.DrawingObject.DatabaseObject.QueryType = OperationType;
            if (OperationType == QueryTypeEnum.QUERY_UPDATE || OperationType == QueryTypeEnum.QUERY_INSERT)
            {
                GarlaDor.Drawing.Internal.MarkTagsExporter.ExportViewTags(_tagsAttributes);
            }
            if (DelegateProxy.Delegate.ExportViewHandler(ref view) == 0)
            {
                success = true;
                view.FromStruct(this);
                if (OperationType != QueryTypeEnum.QUERY_INSERT)
                {
                    success = GarlaDor.Drawing.Internal.MarkTagsExporter.ImportViewTags(_tagsAttributes);
                }
            }
            return success;
        }

        /// <summary>Compares the view with another.</summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            View other = ObjectToCompare as View;
            return other != null && base.IsEqual(other) && Attributes.IsEqual(other.Attributes);
        }
    }
}
