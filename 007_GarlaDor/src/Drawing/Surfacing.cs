using System;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// A surfacing shown in a drawing view.
    /// </summary>
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class Surfacing : ModelObject
    {
        internal Surfacing() { Initialize(false); }

        internal Surfacing(bool SkipLoadingAttributes) { Initialize(SkipLoadingAttributes); }

        private void Initialize(bool SkipLoadingAttributes)
        {
            this.Type = ObjectTypes.SURFACING;
            this.Attributes = new SurfacingAttributes(SkipLoadingAttributes);
        }

        /// <summary>Gets or sets the attributes.</summary>
        public new SurfacingAttributes Attributes
        {
            get { return (SurfacingAttributes)this._Attributes; }
            set { this._Attributes = value; }
        }

        /// <summary>Compares the attributes.</summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            Surfacing other = ObjectToCompare as Surfacing;
            return other != null && this.Attributes.IsEqual(other.Attributes);
        }

        private bool QueryOperation(QueryTypeEnum OperationType)
        {
            bool ReturnValue = false;
            dotGrSurfacing_t values = new dotGrSurfacing_t();
            values.ToStruct(this);
            values.ModelObject.DrawingObject.DatabaseObject.QueryType = OperationType;
            if (DelegateProxy.Delegate.ExportSurfacingHandler(ref values) != 0)
            {
                values.FromStruct(this);
                ReturnValue = true;
            }
            return ReturnValue;
        }

        /// <summary>Deletes the object from the drawing.</summary>
        public override bool Delete() { return this.QueryOperation(QueryTypeEnum.QUERY_DELETE); }
        /// <summary>Modifies the object in the drawing.</summary>
        public override bool Modify() { return this.QueryOperation(QueryTypeEnum.QUERY_UPDATE); }
        /// <summary>Model objects are not inserted from a drawing.</summary>
        public override bool Insert() { return false; }
        /// <summary>Selects the object from the drawing.</summary>
        public override bool Select() { return this.QueryOperation(QueryTypeEnum.QUERY_SELECT); }

        /// <summary>The attributes of the surfacing.</summary>
        [Serializable()]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public sealed class SurfacingAttributes : AttributesBase
        {
            internal SurfacingAttributes(bool SkipLoading) : base(SkipLoading) { }

            /// <summary>Loads the standard attributes.</summary>
            public SurfacingAttributes() { }

            /// <summary>Loads the attributes from the given file.</summary>
            public SurfacingAttributes(string AttributesFile) : base(AttributesFile) { }

            /// <summary>Representation.</summary>
            public int Representation { get; set; }
            /// <summary>Visible lines.</summary>
            public LineTypeAttributes VisibleLines { get; set; } = new LineTypeAttributes();
            /// <summary>Hidden lines.</summary>
            public LineTypeAttributes HiddenLines { get; set; } = new LineTypeAttributes();

            /// <summary>Loads the attributes from the given file into this instance.</summary>
            public override bool LoadAttributes(string AttributeFile)
            {
                dotGrSurfacingAttributes_t values = new dotGrSurfacingAttributes_t();
                this.AttributeFilename = AttributeFile;
                values.ToStruct(this);
                if (DelegateProxy.Delegate.ExportSurfacingAttributesHandler(ref values) == 0)
                {
                    return false;
                }
                values.FromStruct(this);
                return true;
            }

            /// <summary>Compares all the attributes for equivalence.</summary>
            public override bool IsEqual(object ObjectToCompare)
            {
                SurfacingAttributes other = ObjectToCompare as SurfacingAttributes;
                return other != null && Representation == other.Representation
                    && VisibleLines.IsEqual(other.VisibleLines) && HiddenLines.IsEqual(other.HiddenLines);
            }
        }
    }
}
