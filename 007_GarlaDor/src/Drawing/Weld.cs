using System;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// A weld shown in a drawing view.
    /// </summary>
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class Weld : ModelObject
    {
        internal Weld() { Initialize(false); }

        internal Weld(bool SkipLoadingAttributes) { Initialize(SkipLoadingAttributes); }

        private void Initialize(bool SkipLoadingAttributes)
        {
            this.Type = ObjectTypes.WELD;
            this.Attributes = new WeldAttributes(SkipLoadingAttributes);
        }

        /// <summary>Gets or sets the attributes.</summary>
        public new WeldAttributes Attributes
        {
            get { return (WeldAttributes)this._Attributes; }
            set { this._Attributes = value; }
        }

        /// <summary>Compares the attributes.</summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            Weld other = ObjectToCompare as Weld;
            return other != null && this.Attributes.IsEqual(other.Attributes);
        }

        private bool QueryOperation(QueryTypeEnum OperationType)
        {
            bool ReturnValue = false;
            dotGrWeld_t values = new dotGrWeld_t();
            values.ToStruct(this);
            values.ModelObject.DrawingObject.DatabaseObject.QueryType = OperationType;
            if (DelegateProxy.Delegate.ExportWeldHandler(ref values) == ReturnValuesEnum.DOT_GR_OPERATION_OK)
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

        /// <summary>The attributes of the weld.</summary>
        [Serializable()]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public sealed class WeldAttributes : AttributesBase
        {
            internal WeldAttributes(bool SkipLoading) : base(SkipLoading) { }

            /// <summary>Loads the standard attributes.</summary>
            public WeldAttributes() { }

            /// <summary>Loads the attributes from the given file.</summary>
            public WeldAttributes(string AttributesFile) : base(AttributesFile) { }

            /// <summary>Representation.</summary>
            public int Representation { get; set; }
            /// <summary>Visible lines.</summary>
            public LineTypeAttributes VisibleLines { get; set; } = new LineTypeAttributes();
            /// <summary>Hidden lines.</summary>
            public LineTypeAttributes HiddenLines { get; set; } = new LineTypeAttributes();

            /// <summary>Loads the attributes from the given file into this instance.</summary>
            public override bool LoadAttributes(string AttributeFile)
            {
                dotGrWeldAttributes_t values = new dotGrWeldAttributes_t();
                this.AttributeFilename = AttributeFile;
                values.ToStruct(this);
                if (DelegateProxy.Delegate.ExportWeldAttributesHandler(ref values) != ReturnValuesEnum.DOT_GR_OPERATION_OK)
                {
                    return false;
                }
                values.FromStruct(this);
                return true;
            }

            /// <summary>Compares all the attributes for equivalence.</summary>
            public override bool IsEqual(object ObjectToCompare)
            {
                WeldAttributes other = ObjectToCompare as WeldAttributes;
                return other != null && Representation == other.Representation
                    && VisibleLines.IsEqual(other.VisibleLines) && HiddenLines.IsEqual(other.HiddenLines);
            }
        }
    }
}
