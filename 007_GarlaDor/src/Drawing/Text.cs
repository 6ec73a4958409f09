/*
 * Represents a text string placed in a drawing view and exchanges it with the host through a
 * dotGrText_t struct. Initialize sets the object type and a first TextAttributes for every
 * constructor. Each of the four database operations passes its query type to QueryOperation.
 * QueryOperation guards the call with an identifier check and copies the host's values back only
 * on success. TextAttributes follows the same pattern to load font, angle and background settings
 * from a named file.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// A text in a drawing view.
    /// </summary>
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class Text : DrawingObject
    {
        internal Text() { Initialize(false); }

        internal Text(bool SkipAttributes) { Initialize(SkipAttributes); }

        /// <summary>Constructor</summary>
        public Text(ViewBase view, Point insertionPoint, string textString, TextAttributes attributes) : this(true)
        {
            // The four values are set after this(true) has run Initialize. The attributes created
            // there are then replaced by the caller's object, which is kept by reference rather
            // than copied.
            SetView(view);
            InsertionPoint = insertionPoint;
            TextString = textString;
            Attributes = attributes;
        }

        /// <summary>Constructor with the standard attributes.</summary>
        public Text(ViewBase view, Point insertionPoint, string textString)
            : this(view, insertionPoint, textString, new TextAttributes("standard"))
        {
        }

        private void Initialize(bool SkipAttributes)
        {
            // Initialize runs for every construction path, because both public constructors chain
            // to this(true).
            Type = ObjectTypes.TEXT;
            Attributes = new TextAttributes(SkipAttributes);
        }

        /// <summary>Gets or sets the insertion point.</summary>
        public Point InsertionPoint { get; set; } = new Point();

        /// <summary>Gets or sets the text.</summary>
        public string TextString { get; set; } = string.Empty;

        /// <summary>Gets or sets the attributes.</summary>
        public new TextAttributes Attributes
        {
            // The cast relies on _Attributes holding a TextAttributes, which this setter and
            // Initialize ensure for assignments made in this class.
            get { return (TextAttributes)_Attributes; }
            set { _Attributes = value; }
        }

        /// <summary>Text attributes.</summary>
        [Serializable()]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public sealed class TextAttributes : AttributesBase
        {
            internal TextAttributes(bool SkipLoading) : base(SkipLoading) { }

            /// <summary>TextAttributes</summary>
            public TextAttributes() { }

            /// <summary>Loads the attributes from the given file.</summary>
            public TextAttributes(string AttributesFile) : base(AttributesFile) { }

            /// <summary>Font of the text.</summary>
            public FontAttributes Font { get; set; } = new FontAttributes();

            /// <summary>Angle of the text in degrees.</summary>
            public double Angle { get; set; }

            /// <summary>Whether the background is transparent.</summary>
            public bool TransparentBackground { get; set; }

            /// <summary>Loads the attributes from the given file into this instance.</summary>
            public override bool LoadAttributes(string AttributeFile)
            {
                dotGrTextAttributes_t values = new dotGrTextAttributes_t();
                // AttributeFilename must be set before ToStruct, or the host would receive the
                // previous file name. When the handler returns 0, this instance keeps its old
                // font, angle and background.
                AttributeFilename = AttributeFile;
                values.ToStruct(this);
                if (DelegateProxy.Delegate.ExportTextAttributesHandler(ref values) == 0)
                {
                    return false;
                }
                values.FromStruct(this);
                return true;
            }

            /// <summary>Compares all the attributes for equivalence.</summary>
            public override bool IsEqual(object ObjectToCompare)
            {
                TextAttributes other = ObjectToCompare as TextAttributes;
                // The font is compared by its own IsEqual and the angle through
                // Datatype.Double.Equals. TransparentBackground must match exactly, and any
                // argument that is not a TextAttributes gives false.
                return other != null && Font.IsEqual(other.Font) && new Datatype.Double(Angle).Equals((Datatype.Double)other.Angle)
                    && TransparentBackground == other.TransparentBackground;
            }
        }

        /// <summary>Compares the texts.</summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            Text other = ObjectToCompare as Text;
            // TextString is compared with ==, which is ordinal and case-sensitive, so "Note" and
            // "note" are different texts. Identifiers and view take no part in the comparison.
            return other != null && Point.AreEqual(InsertionPoint, other.InsertionPoint) && TextString == other.TextString
                && Attributes.IsEqual(other.Attributes);
        }

        /// <summary>Deletes the text.</summary>
        public override bool Delete() { return QueryOperation(QueryTypeEnum.QUERY_DELETE); }
        /// <summary>Modifies the text.</summary>
        public override bool Modify() { return QueryOperation(QueryTypeEnum.QUERY_UPDATE); }
        /// <summary>Inserts the text.</summary>
        public override bool Insert() { return QueryOperation(QueryTypeEnum.QUERY_INSERT); }
        /// <summary>Selects the text.</summary>
        public override bool Select() { return QueryOperation(QueryTypeEnum.QUERY_SELECT); }

        private bool QueryOperation(QueryTypeEnum OperationType)
        {
            bool ReturnValue = false;
            dotGrText_t TextT = new dotGrText_t();
            TextT.ToStruct(this);
            // The check sees the drawing, view and object identifiers as ToStruct copied them.
            // When it fails, no host call is made and the method returns false.
            if (Exceptions.CheckMinimalExportValues(OperationType, TextT.DrawingObject.DatabaseObject.DrawingIdentifier.ID, TextT.DrawingObject.DatabaseObject.ViewIdentifier.ID, TextT.DrawingObject.DatabaseObject.Identifier.ID, true))
            {
                TextT.DrawingObject.DatabaseObject.QueryType = OperationType;
                // On DOT_GR_OPERATION_OK, FromStruct copies the host's result into this text; any
                // other return leaves the object as it was.
                if (DelegateProxy.Delegate.ExportTextHandler(ref TextT) == ReturnValuesEnum.DOT_GR_OPERATION_OK)
                {
                    TextT.FromStruct(this);
                    ReturnValue = true;
                }
            }
            return ReturnValue;
        }
    }
}
