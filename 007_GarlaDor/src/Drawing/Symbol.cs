/*
 * Represents a symbol placed in a drawing view and exchanges it with the host through a
 * dotGrSymbol_t struct. Every constructor ends in Initialize, which sets the object type and a
 * first attributes object. Delete, Modify, Insert and Select all funnel into QueryOperation: it
 * copies the object into the struct, checks the identifiers, sets the query type and calls the
 * host, and it copies values back only on success. SymbolAttributes loads from a file with the
 * same copy-out, call and copy-back steps.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// A symbol in a drawing view.
    /// </summary>
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class Symbol : DrawingObject
    {
        internal Symbol() { Initialize(false); }

        internal Symbol(bool SkipAttributes) { Initialize(SkipAttributes); }

        /// <summary>Constructor</summary>
        public Symbol(ViewBase view, Point insertionPoint, SymbolInfo symbolInfo, SymbolAttributes attributes) : this(true)
        {
            // This runs after this(true), so the attributes object made in Initialize is replaced
            // below by the caller's object. That object is stored by reference, so later changes
            // to it show through this symbol.
            SetView(view);
            InsertionPoint = insertionPoint;
            SymbolInfo = symbolInfo;
            Attributes = attributes;
        }

        /// <summary>Constructor with the standard attributes.</summary>
        public Symbol(ViewBase view, Point insertionPoint, SymbolInfo symbolInfo)
            : this(view, insertionPoint, symbolInfo, new SymbolAttributes("standard"))
        {
        }

        private void Initialize(bool SkipAttributes)
        {
            // Both public constructors chain to this(true) and both internal ones call this
            // method, so every symbol gets its Type here.
            Type = ObjectTypes.SYMBOL;
            Attributes = new SymbolAttributes(SkipAttributes);
        }

        /// <summary>Gets or sets the insertion point.</summary>
        public Point InsertionPoint { get; set; } = new Point();

        /// <summary>Gets or sets the symbol file and index.</summary>
        public SymbolInfo SymbolInfo { get; set; } = new SymbolInfo("", 0);

        /// <summary>Gets or sets the attributes.</summary>
        public new SymbolAttributes Attributes
        {
            get { return (SymbolAttributes)_Attributes; }
            set { _Attributes = value; }
        }

        /// <summary>Symbol attributes.</summary>
        [Serializable()]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public sealed class SymbolAttributes : AttributesBase
        {
            internal SymbolAttributes(bool SkipLoading) : base(SkipLoading) { }

            /// <summary>SymbolAttributes</summary>
            public SymbolAttributes() { }

            /// <summary>Loads the attributes from the given file.</summary>
            public SymbolAttributes(string AttributesFile) : base(AttributesFile) { }

            /// <summary>Color of the symbol.</summary>
            public DrawingColors Color { get; set; } = DrawingColors.Black;

            /// <summary>Height of the symbol.</summary>
            public double Height { get; set; } = 2.5;

            /// <summary>Angle of the symbol in degrees.</summary>
            public double Angle { get; set; }

            /// <summary>Loads the attributes from the given file into this instance.</summary>
            public override bool LoadAttributes(string AttributeFile)
            {
                dotGrSymbolAttributes_t values = new dotGrSymbolAttributes_t();
                // The file name is set before ToStruct so it travels to the host inside the
                // struct. If the host returns 0, FromStruct is skipped and the other properties
                // keep their old values, while AttributeFilename already holds the new name.
                AttributeFilename = AttributeFile;
                values.ToStruct(this);
                if (DelegateProxy.Delegate.ExportSymbolAttributesHandler(ref values) == 0)
                {
                    return false;
                }
                values.FromStruct(this);
                return true;
            }

            /// <summary>Compares all the attributes for equivalence.</summary>
            public override bool IsEqual(object ObjectToCompare)
            {
                SymbolAttributes other = ObjectToCompare as SymbolAttributes;
                // Color must match exactly, and Height and Angle are compared through
                // Datatype.Double.Equals rather than ==. A null argument, or one that is not a
                // SymbolAttributes, gives false.
                return other != null && Color == other.Color && new Datatype.Double(Height).Equals((Datatype.Double)other.Height)
                    && new Datatype.Double(Angle).Equals((Datatype.Double)other.Angle);
            }
        }

        /// <summary>Compares the symbols.</summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            Symbol other = ObjectToCompare as Symbol;
            // Identifiers and view are not compared, so two symbols are equal when the insertion
            // point, the symbol file and index, and the attributes all match.
            return other != null && Point.AreEqual(InsertionPoint, other.InsertionPoint) && SymbolInfo.IsEqual(other.SymbolInfo)
                && Attributes.IsEqual(other.Attributes);
        }

        /// <summary>Deletes the symbol.</summary>
        public override bool Delete() { return QueryOperation(QueryTypeEnum.QUERY_DELETE); }
        /// <summary>Modifies the symbol.</summary>
        public override bool Modify() { return QueryOperation(QueryTypeEnum.QUERY_UPDATE); }
        /// <summary>Inserts the symbol.</summary>
        public override bool Insert() { return QueryOperation(QueryTypeEnum.QUERY_INSERT); }
        /// <summary>Selects the symbol.</summary>
        public override bool Select() { return QueryOperation(QueryTypeEnum.QUERY_SELECT); }

        private bool QueryOperation(QueryTypeEnum OperationType)
        {
            bool ReturnValue = false;
            dotGrSymbol_t SymbolT = new dotGrSymbol_t();
            SymbolT.ToStruct(this);
            // The identifiers are read from the struct after ToStruct, so they are the object's
            // current ones. If the check fails, the host is never called, QueryType is never set,
            // and false is returned with the object untouched.
            if (Exceptions.CheckMinimalExportValues(OperationType, SymbolT.DrawingObject.DatabaseObject.DrawingIdentifier.ID, SymbolT.DrawingObject.DatabaseObject.ViewIdentifier.ID, SymbolT.DrawingObject.DatabaseObject.Identifier.ID, true))
            {
                SymbolT.DrawingObject.DatabaseObject.QueryType = OperationType;
                // Only DOT_GR_OPERATION_OK counts as success, and only then does FromStruct
                // overwrite this symbol with the host's values. Any other code leaves the object
                // as it was before the call.
                if (DelegateProxy.Delegate.ExportSymbolHandler(ref SymbolT) == ReturnValuesEnum.DOT_GR_OPERATION_OK)
                {
                    SymbolT.FromStruct(this);
                    ReturnValue = true;
                }
            }
            return ReturnValue;
        }
    }
}
