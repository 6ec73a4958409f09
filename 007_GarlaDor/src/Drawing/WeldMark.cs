using System;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// The mark of a weld in a drawing view.
    /// </summary>
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class WeldMark : DrawingObject
    {
        internal WeldMark() { Initialize(false); }

        internal WeldMark(bool SkipAttributes) { Initialize(SkipAttributes); }

        private void Initialize(bool SkipAttributes)
        {
            Type = ObjectTypes.WELD_MARK;
            Attributes = new WeldMarkAttributes(SkipAttributes);
        }

        /// <summary>Gets the identifier of the weld in the model.</summary>
        public Identifier ModelIdentifier { get; internal set; } = new Identifier();

        /// <summary>Gets or sets the insertion point.</summary>
        public Point InsertionPoint { get; set; } = new Point();

        /// <summary>Gets or sets the attributes.</summary>
        public new WeldMarkAttributes Attributes
        {
            get { return (WeldMarkAttributes)_Attributes; }
            set { _Attributes = value; }
        }

        /// <summary>Weld mark attributes.</summary>
        [Serializable()]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public sealed class WeldMarkAttributes : AttributesBase
        {
            internal WeldMarkAttributes(bool SkipLoading) : base(SkipLoading) { }

            /// <summary>WeldMarkAttributes</summary>
            public WeldMarkAttributes() { }

            /// <summary>Loads the attributes from the given file.</summary>
            public WeldMarkAttributes(string AttributesFile) : base(AttributesFile) { }

            /// <summary>Font of the mark.</summary>
            public FontAttributes Font { get; set; } = new FontAttributes();

            /// <summary>Whether the weld number is shown.</summary>
            public bool ShowWeldNumber { get; set; }

            /// <summary>Loads the attributes from the given file into this instance.</summary>
            public override bool LoadAttributes(string AttributeFile)
            {
                dotGrWeldMarkAttributes_t values = new dotGrWeldMarkAttributes_t();
                AttributeFilename = AttributeFile;
                values.ToStruct(this);
                if (DelegateProxy.Delegate.ExportWeldMarkAttributesHandler(ref values) == 0)
                {
                    return false;
                }
                values.FromStruct(this);
                return true;
            }

            /// <summary>Compares all the attributes for equivalence.</summary>
            public override bool IsEqual(object ObjectToCompare)
            {
                WeldMarkAttributes other = ObjectToCompare as WeldMarkAttributes;
                return other != null && Font.IsEqual(other.Font) && ShowWeldNumber == other.ShowWeldNumber;
            }
        }

        /// <summary>Compares the weld marks.</summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            WeldMark other = ObjectToCompare as WeldMark;
            return other != null && Point.AreEqual(InsertionPoint, other.InsertionPoint) && Attributes.IsEqual(other.Attributes);
        }

        /// <summary>Deletes the weld mark.</summary>
        public override bool Delete() { return QueryOperation(QueryTypeEnum.QUERY_DELETE); }
        /// <summary>Modifies the weld mark.</summary>
        public override bool Modify() { return QueryOperation(QueryTypeEnum.QUERY_UPDATE); }
        /// <summary>Weld marks are made by the host with the weld, not inserted.</summary>
        public override bool Insert() { return false; }
        /// <summary>Selects the weld mark.</summary>
        public override bool Select() { return QueryOperation(QueryTypeEnum.QUERY_SELECT); }

        private bool QueryOperation(QueryTypeEnum OperationType)
        {
            dotGrWeldMark_t values = new dotGrWeldMark_t();
            values.ToStruct(this);
            values.DrawingObject.DatabaseObject.QueryType = OperationType;
            if (DelegateProxy.Delegate.ExportWeldMarkHandler(ref values) != 0)
            {
                values.FromStruct(this);
                return true;
            }
            return false;
        }
    }
}
