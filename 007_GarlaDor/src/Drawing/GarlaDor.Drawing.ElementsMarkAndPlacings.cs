/*
 * Defines several element types derived from ElementBase (a reinforcement pull-out picture, a
 * report template, a space, a symbol, plain text and a user-defined attribute), the Mark drawing
 * object, and the placing and preferred-placing-type classes used to position marks. Each
 * ElementBase subclass here overrides GetUnformattedString, IsEqual and Clone, and IsEqual only
 * ever matches another instance of the same class. Mark keeps its elements in
 * MarkAttributes.Content, and its Insert, Modify, Select, Delete and limited variants all run
 * through one QueryOperation. That method fills a struct from the object, exports the content list
 * where needed, calls the export handler, re-imports the content list and copies the struct back.
 * Placings built through public constructors mark themselves as user-defined, which later lets
 * them overwrite a preferred placing type so the two match.
 */
namespace GarlaDor.Drawing
{
    [System.Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("B86045CD-FF34-4FFB-A9B6-861BC5AF885A")]
    public sealed class ReinforcementPulloutElement : GarlaDor.Drawing.ElementBase
    {
        public bool Exaggeration { get; set; }
        public bool BendingRadius { get; set; }
        public bool BendingAngle { get; set; }
        /// <summary>
        /// Defaults to Plane, not to Automatic, which is the zero member.
        /// </summary>
        public GarlaDor.Drawing.ReinforcementPulloutElement.Rotation RotationAxis { get; set; } = GarlaDor.Drawing.ReinforcementPulloutElement.Rotation.Plane;
        public GarlaDor.Drawing.FontAttributes Font { get; set; } = new GarlaDor.Drawing.FontAttributes();
        /// <summary>
        /// Automatic scaling starts on, and both scale factors start at 1.
        /// </summary>
        public bool AutomaticScaling { get; set; } = true;
        public double ScaleX { get; set; } = 1d;
        public double ScaleY { get; set; } = 1d;
        public bool Dimensioning { get; set; }
        /// <summary>
        /// Set explicitly to None because EndSymbols has no member with value 0, so a plain default
        /// would hold an unnamed value.
        /// </summary>
        public GarlaDor.Drawing.ReinforcementPulloutElement.EndSymbols EndSymbolType { get; set; } = GarlaDor.Drawing.ReinforcementPulloutElement.EndSymbols.None;
        public bool CouplersEndAnchorSymbols { get; set; }
        /// <summary>
        /// Starts at 1 and is compared with the same 0.001 tolerance as ScaleX and ScaleY.
        /// </summary>
        public double CouplersScale { get; set; } = 1d;
        public ReinforcementPulloutElement() { }
        /// <summary>
        /// Equal only to another ReinforcementPulloutElement whose flags, enums and font all match
        /// and whose three scale values each differ by less than the tolerance.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            // Absolute tolerance for the scale comparisons: a ScaleX of 1.0 against 1.0005 differs
            // by 0.0005 and counts as equal, while 1.0 against 1.002 differs by 0.002 and does
            // not.
            double tolerance = 0.001;
            bool result = true;
            ReinforcementPulloutElement other = ObjectToCompare as ReinforcementPulloutElement;
            if (other != null)
            {
                // Using &= rather than && means every comparison below runs even after an earlier
                // mismatch, including the Font.IsEqual call.
                result &= AutomaticScaling == other.AutomaticScaling;
                result &= System.Math.Abs(ScaleX - other.ScaleX) < tolerance;
                result &= System.Math.Abs(ScaleY - other.ScaleY) < tolerance;
                result &= RotationAxis == other.RotationAxis;
                result &= Exaggeration == other.Exaggeration;
                result &= BendingRadius == other.BendingRadius;
                result &= BendingAngle == other.BendingAngle;
                result &= Dimensioning == other.Dimensioning;
                result &= EndSymbolType == other.EndSymbolType;
                result &= Font.IsEqual(other.Font);
                result &= CouplersEndAnchorSymbols == other.CouplersEndAnchorSymbols;
                result &= System.Math.Abs(CouplersScale - other.CouplersScale) < tolerance;
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// The plain-text form is the fixed word "pullout" and does not depend on any property.
        /// </summary>
        public override string GetUnformattedString()
        {
            return "pullout";
        }
        /// <summary>
        /// Copies every property. Font is cloned rather than shared, so changing the copy's font
        /// leaves this element's font untouched.
        /// </summary>
        public override object Clone()
        {
            return new ReinforcementPulloutElement
            {
                AutomaticScaling = AutomaticScaling,
                ScaleX = ScaleX,
                ScaleY = ScaleY,
                Dimensioning = Dimensioning,
                EndSymbolType = EndSymbolType,
                BendingRadius = BendingRadius,
                BendingAngle = BendingAngle,
                RotationAxis = RotationAxis,
                Exaggeration = Exaggeration,
                Font = (GarlaDor.Drawing.FontAttributes)Font.Clone(),
                CouplersEndAnchorSymbols = CouplersEndAnchorSymbols,
                CouplersScale = CouplersScale
            };
        }
        /// <summary>
        /// Each upper-case name is an obsolete alias that shares its value with the mixed-case
        /// member, so NONE == None, SINGLE == Single and BOTH == Both compare equal, and IsEqual
        /// cannot tell them apart.
        /// </summary>
        public enum EndSymbols
        {
            [System.Obsolete("Use None instead of NONE", false)]
            NONE = 1,
            None = 1,
            [System.Obsolete("Use Single instead of SINGLE", false)]
            SINGLE = 2,
            Single = 2,
            [System.Obsolete("Use Both instead of BOTH", false)]
            BOTH = 3,
            Both = 3,
        }
        /// <summary>
        /// Automatic is the zero value, but new pull-out elements start at Plane because of the
        /// property initializer.
        /// </summary>
        public enum Rotation
        {
            Automatic = 0,
            Plane = 1,
            Global = 2,
        }
    }
    [System.Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("7BD68048-09B9-47BF-A4FD-8C884F9C2CDB")]
    public sealed class ReportTemplateElement : GarlaDor.Drawing.ElementBase
    {
        /// <summary>
        /// The initializer is overwritten straight away by the constructor, which always assigns
        /// Template.
        /// </summary>
        private GarlaDor.Drawing.TemplateInfo _Template = GarlaDor.Drawing.TemplateInfo.Default;
        /// <summary>
        /// Chains to the one-argument constructor, so a default element uses the shared
        /// TemplateInfo.Default instance.
        /// </summary>
        public ReportTemplateElement() : this(GarlaDor.Drawing.TemplateInfo.Default) { }
        public ReportTemplateElement(GarlaDor.Drawing.TemplateInfo Template)
        {
            this.Template = Template;
        }
        public GarlaDor.Drawing.TemplateInfo Template
        {
            get { return _Template; }
            set { _Template = value; }
        }
        /// <summary>
        /// The plain-text form is the template name, for example "revision" for an element made
        /// with the parameterless constructor.
        /// </summary>
        public override string GetUnformattedString()
        {
            return Template.Name;
        }
        /// <summary>
        /// Equality is delegated to TemplateInfo.IsEqual, so two elements match when their template
        /// names are ordinally equal.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool result = true;
            ReportTemplateElement other = ObjectToCompare as ReportTemplateElement;
            if (other != null)
            {
                result &= Template.IsEqual(other.Template);
            }
            else
            {
                result = false;
            }
            return result;
        }
        public override object Clone()
        {
            // Passes the current Template to the constructor, so the copy refers to the same
            // TemplateInfo object as this element.
            return new ReportTemplateElement(Template);
        }
    }
    [System.Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("2D15A137-A048-4B82-8307-8254BBB17B7A")]
    public sealed class TemplateInfo : GarlaDor.Drawing.GenericAttributesBase
    {
        /// <summary>
        /// Holds the value exposed through Name. The empty initializer is replaced by every
        /// constructor.
        /// </summary>
        private string _TemplateFile = "";
        /// <summary>
        /// The parameterless constructor uses the same "revision" name as Default.
        /// </summary>
        public TemplateInfo() : this("revision") { }
        public TemplateInfo(string TemplateFile)
        {
            _TemplateFile = TemplateFile;
        }
        public string Name
        {
            get { return _TemplateFile; }
            set { _TemplateFile = value; }
        }
        /// <summary>
        /// Static instance used as the default template by ReportTemplateElement.
        /// </summary>
        public static GarlaDor.Drawing.TemplateInfo Default = new GarlaDor.Drawing.TemplateInfo("revision");
        /// <summary>
        /// Ordinal, case-sensitive comparison: "revision" and "Revision" are not equal. Any object
        /// that is not a TemplateInfo returns false.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool result = false;
            TemplateInfo other = ObjectToCompare as TemplateInfo;
            if (other != null)
            {
                result = _TemplateFile.Equals(other._TemplateFile, System.StringComparison.Ordinal);
            }
            return result;
        }
    }
    [System.Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("20DD2A1C-51E2-4A60-8895-C2BB160DE7AB")]
    public class Mark : GarlaDor.Drawing.MarkBase
    {
        /// <summary>
        /// Runs the internal parameterless constructor first, which builds an empty MarkAttributes.
        /// Those attributes are then replaced by ones loaded for this model object with the
        /// "standard" attribute file.
        /// </summary>
        public Mark(GarlaDor.Drawing.ModelObject modelObject) : this()
        {
            SetView(modelObject.GetView());
            ModelObjectIdentifier = modelObject.Identifier;
            Attributes = new GarlaDor.Drawing.Mark.MarkAttributes(modelObject);
        }
        /// <summary>
        /// Builds attributes with the parameterless MarkAttributes constructor and tags the object
        /// as a MARK.
        /// </summary>
        internal Mark()
        {
            Initialize(false);
        }
        /// <summary>
        /// With SkipAttributes true, uses the MarkAttributes constructor that passes true to its
        /// base constructor instead of the parameterless one.
        /// </summary>
        internal Mark(bool SkipAttributes)
        {
            Initialize(SkipAttributes);
        }
        /// <summary>
        /// Stored in the base field _Attributes. The getter uses an as-cast, so it returns null if
        /// that field holds some other attributes type.
        /// </summary>
        public GarlaDor.Drawing.Mark.MarkAttributes Attributes
        {
            get { return _Attributes as GarlaDor.Drawing.Mark.MarkAttributes; }
            set { _Attributes = value; }
        }
        /// <summary>
        /// Shared by both internal constructors. It always sets Type to MARK after choosing how the
        /// attributes are built.
        /// </summary>
        private void Initialize(bool SkipAttributes)
        {
            if (SkipAttributes)
            {
                Attributes = new GarlaDor.Drawing.Mark.MarkAttributes(true);
            }
            else
            {
                Attributes = new GarlaDor.Drawing.Mark.MarkAttributes();
            }
            Type = GarlaDor.Drawing.DrawingObject.ObjectTypes.MARK;
        }
        /// <summary>
        /// Common path for every database operation. The query type is put on the struct and the
        /// struct is filled from this object. Minimal export values are checked, the content list
        /// is exported for insert and update, and the handler is called. The content list is
        /// re-imported for insert, update and select, invalid attributes raise an exception, and
        /// the struct is copied back. It returns true only when the handler reports
        /// DOT_GR_OPERATION_OK.
        /// </summary>
        private bool QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum OperationType)
        {
            GarlaDor.DrawingInternal.dotGrMarkBase_t markStruct = default(GarlaDor.DrawingInternal.dotGrMarkBase_t);
            markStruct.DrawingObject.DatabaseObject.QueryType = OperationType;
            markStruct.ToStruct(this);
            // Checks the drawing, view and object identifiers taken from the filled struct against
            // the requested operation before any handler call.
            GarlaDor.Drawing.Exceptions.CheckMinimalExportValues(OperationType, markStruct.DrawingObject.DatabaseObject.DrawingIdentifier.ID, markStruct.DrawingObject.DatabaseObject.ViewIdentifier.ID, markStruct.DrawingObject.DatabaseObject.Identifier.ID, true);
            // Only insert and update send the element list, because only they write content.
            // Select, delete and the limited operations leave the outgoing list alone.
            if (OperationType == GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_UPDATE || OperationType == GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_INSERT)
            {
                GarlaDor.DrawingInternal.ListExporter.ExportMarkElementList(Attributes.Content);
            }
            GarlaDor.DrawingInternal.ReturnValuesEnum returnValue = GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportMarkHandler(ref markStruct);
            // After insert, update or select, Content is cleared and rebuilt from what the handler
            // left, so it reflects the stored mark rather than the local list.
            if (OperationType == GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_UPDATE || OperationType == GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_INSERT || OperationType == GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_SELECT)
            {
                Attributes.Content.Clear();
                GarlaDor.DrawingInternal.ListExporter.ImportMarkElementList(Attributes.Content);
            }
            // This check comes after the content re-import and before FromStruct. When the
            // exception is thrown, Content has already been refreshed, but the other fields have
            // not been copied back from the struct.
            if (returnValue == GarlaDor.DrawingInternal.ReturnValuesEnum.DOT_GR_ERROR_INVALID_ATTRIBUTES_GIVEN)
            {
                throw new GarlaDor.Drawing.InvalidAttributesForOperationException("Invalid attributes set for the object");
            }
            // Copies the handler's results back into this object even when the return value is
            // neither OK nor invalid attributes. In that case the method still returns false.
            markStruct.FromStruct(this);
            return returnValue == GarlaDor.DrawingInternal.ReturnValuesEnum.DOT_GR_OPERATION_OK;
        }
        /// <summary>
        /// Insert, Modify, Select and Delete, and the limited variants below, differ only in the
        /// query type they pass to QueryOperation.
        /// </summary>
        public override bool Insert()
        {
            return QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_INSERT);
        }
        public override bool Modify()
        {
            return QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_UPDATE);
        }
        public override bool Select()
        {
            return QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_SELECT);
        }
        public override bool Delete()
        {
            return QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_DELETE);
        }
        internal override bool LimitedSelect()
        {
            return QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_LIMITED_SELECT);
        }
        internal override bool LimitedModify()
        {
            return QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_LIMITED_UPDATE);
        }
        /// <summary>
        /// Equal only to another Mark whose Placing and Attributes both match. Both comparisons run
        /// because of &amp;=.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool result = true;
            Mark other = ObjectToCompare as Mark;
            if (other != null)
            {
                result &= Placing.IsEqual(other.Placing);
                result &= Attributes.IsEqual(other.Attributes);
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Mark-specific attributes that add a Content list of elements to the base mark attributes
        /// and know how to load themselves through the export handler.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
        [System.Runtime.InteropServices.Guid("9E8721E6-F62E-4CF1-A069-7AAE304E0FE2")]
        public class MarkAttributes : GarlaDor.Drawing.MarkBase.MarkBaseAttributes
        {
            /// <summary>
            /// Starts as an empty container, so Content is never null unless a caller assigns null.
            /// </summary>
            private GarlaDor.Drawing.ContainerElement elements = new GarlaDor.Drawing.ContainerElement();
            /// <summary>
            /// Loads the "standard" attribute file by default.
            /// </summary>
            public MarkAttributes(GarlaDor.Drawing.ModelObject modelObject) : this(modelObject, "standard") { }
            public MarkAttributes(GarlaDor.Drawing.ModelObject modelObject, string AttributesFile)
            {
                // For a reinforcement set group, the mark is tied to the first model identifier
                // from GetModelIdentifiers. If that sequence is empty, FirstOrDefault yields the
                // default Identifier value.
                GarlaDor.Drawing.ReinforcementSetGroup setGroup = modelObject as GarlaDor.Drawing.ReinforcementSetGroup;
                if (setGroup != null)
                {
                    ModelObjectIdentifier = System.Linq.Enumerable.FirstOrDefault<GarlaDor.Identifier>(setGroup.GetModelIdentifiers());
                }
                else
                {
                    ModelObjectIdentifier = modelObject.ModelIdentifier;
                }
                // AttributeFilename is set here and again inside LoadAttributes, so it holds
                // AttributesFile whether or not the load succeeds.
                AttributeFilename = AttributesFile;
                LoadAttributes(AttributeFilename);
            }
            internal MarkAttributes() { }
            /// <summary>
            /// Forwards true to the base attributes constructor. The DoNotLoadAttributes argument
            /// itself is not read.
            /// </summary>
            internal MarkAttributes(bool DoNotLoadAttributes) : base(true) { }
            public GarlaDor.Drawing.ContainerElement Content
            {
                get { return elements; }
                set { elements = value; }
            }
            /// <summary>
            /// Accepts any MarkBaseAttributes, not only MarkAttributes, and compares through
            /// Comparer.CompareObjects using this object's runtime type. Null or any other type
            /// returns false.
            /// </summary>
            public override bool IsEqual(object ObjectToCompare)
            {
                bool result = false;
                GarlaDor.Drawing.MarkBase.MarkBaseAttributes other = ObjectToCompare as GarlaDor.Drawing.MarkBase.MarkBaseAttributes;
                if (other != null)
                {
                    result = true;
                    result &= GarlaDor.DrawingInternal.Tools.Comparer.CompareObjects(GetType(), this, other);
                }
                return result;
            }
            /// <summary>
            /// The Optional attribute lets COM clients omit the file name.
            /// </summary>
            public override bool LoadAttributes([System.Runtime.InteropServices.OptionalAttribute()] string attributeFilename)
            {
                bool result = false;
                GarlaDor.DrawingInternal.dotGrMarkBaseAttributes_t attributesStruct = default(GarlaDor.DrawingInternal.dotGrMarkBaseAttributes_t);
                // The file name is recorded before the handler call, so it stays set even when
                // loading fails.
                AttributeFilename = attributeFilename;
                attributesStruct.ToStruct(this);
                // A nonzero handler result counts as success. Only then are the struct values
                // copied back and Content rebuilt. On failure Content keeps its previous elements
                // and the method returns false.
                if (GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportMarkAttributesHandler(ref attributesStruct) != 0)
                {
                    attributesStruct.FromStruct(this);
                    // Clearing first keeps elements from an earlier load from being mixed with the
                    // newly imported ones.
                    Content.Clear();
                    GarlaDor.DrawingInternal.ListExporter.ImportMarkElementList(Content);
                    result = true;
                }
                return result;
            }
        }
    }
    /// <summary>
    /// Stateless element standing for a single space character.
    /// </summary>
    [System.Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("CF809B76-D7A5-4544-BCAF-A325F0E9068A")]
    public sealed class SpaceElement : GarlaDor.Drawing.ElementBase
    {
        public SpaceElement() { }
        public override string GetUnformattedString()
        {
            return " ";
        }
        public override bool IsEqual(object ObjectToCompare)
        {
            // Any SpaceElement equals any other, since the class has no state to compare.
            return ObjectToCompare is SpaceElement;
        }
        public override object Clone()
        {
            return new SpaceElement();
        }
    }
    [System.Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("31F089D5-7B5F-4337-ADD6-C04EF4F22DDE")]
    public sealed class SymbolElement : GarlaDor.Drawing.ElementBase
    {
        /// <summary>
        /// Defaults match the one-argument constructor: shared SymbolInfo.Default, black and height
        /// 2.5.
        /// </summary>
        private GarlaDor.Drawing.SymbolInfo _Symbol = GarlaDor.Drawing.SymbolInfo.Default;
        internal GarlaDor.Drawing.DrawingColors _Color = GarlaDor.Drawing.DrawingColors.Black;
        private double _Height = 2.5;
        public SymbolElement() : this(GarlaDor.Drawing.SymbolInfo.Default) { }
        /// <summary>
        /// Fills in black and a height of 2.5 for the missing arguments.
        /// </summary>
        public SymbolElement(GarlaDor.Drawing.SymbolInfo Symbol) : this(Symbol, GarlaDor.Drawing.DrawingColors.Black, 2.5) { }
        public SymbolElement(GarlaDor.Drawing.SymbolInfo Symbol, GarlaDor.Drawing.DrawingColors Color, double Height)
        {
            this.Symbol = Symbol;
            this.Height = Height;
            this.Color = Color;
        }
        /// <summary>
        /// Stores the true color through the TrueColor setter, which keeps only its
        /// InternalColorInt in the _Color enum field.
        /// </summary>
        public SymbolElement(GarlaDor.Drawing.SymbolInfo Symbol, GarlaDor.Drawing.TeklaDrawingColor Color, double Height)
        {
            this.Symbol = Symbol;
            TrueColor = Color;
            this.Height = Height;
        }
        public GarlaDor.Drawing.SymbolInfo Symbol
        {
            get { return _Symbol; }
            set { _Symbol = value; }
        }
        public GarlaDor.Drawing.DrawingColors Color
        {
            get { return _Color; }
            set { _Color = value; }
        }
        /// <summary>
        /// The getter converts the stored enum value back into a true-color object. The setter
        /// casts the color's integer into DrawingColors, which may give a value that has no named
        /// member.
        /// </summary>
        public GarlaDor.Drawing.TeklaDrawingColor TrueColor
        {
            get { return GarlaDor.DrawingInternal.TSDrawingColorHandler.GetAsTrueColor(_Color); }
            set { _Color = (GarlaDor.Drawing.DrawingColors)value.InternalColorInt; }
        }
        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }
        /// <summary>
        /// Joins the symbol file and index with "@": a file "abc" with index 5 gives "abc@5".
        /// </summary>
        public override string GetUnformattedString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(this.Symbol.SymbolFile);
            builder.Append("@");
            builder.Append(this.Symbol.SymbolIndex.ToString());
            return builder.ToString();
        }
        public override bool IsEqual(object ObjectToCompare)
        {
            bool result = true;
            SymbolElement other = ObjectToCompare as SymbolElement;
            if (other != null)
            {
                // Colors are compared as stored enum values, so two true colors with the same
                // internal integer are equal.
                result &= this.Symbol.IsEqual(other.Symbol);
                result &= Color == other.Color;
                // Heights are compared through GarlaDor.Datatype.Double.Equals rather than with ==
                // on the raw doubles.
                result &= new GarlaDor.Datatype.Double(Height).Equals(new GarlaDor.Datatype.Double(other.Height));
            }
            else
            {
                result = false;
            }
            return result;
        }
        public override object Clone()
        {
            // Passes the stored Color enum, so a color set through TrueColor keeps the same
            // internal integer in the copy.
            return new SymbolElement(this.Symbol, Color, Height);
        }
    }
    [System.Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("A35F3A0D-702E-445C-B788-4F79A14D4D72")]
    public sealed class TextElement : GarlaDor.Drawing.ElementBase
    {
        /// <summary>
        /// A new element starts with its own default FontAttributes and empty text.
        /// </summary>
        private GarlaDor.Drawing.FontAttributes _Font = new GarlaDor.Drawing.FontAttributes();
        private string _Value = "";
        /// <summary>
        /// Internal parameterless construction yields an element with empty text.
        /// </summary>
        internal TextElement() : this("") { }
        public TextElement(string Text)
        {
            Value = Text;
        }
        public TextElement(string Text, GarlaDor.Drawing.FontAttributes Font)
        {
            Value = Text;
            this.Font = Font;
        }
        public GarlaDor.Drawing.FontAttributes Font
        {
            get { return _Font; }
            set { _Font = value; }
        }
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        public override string GetUnformattedString()
        {
            return Value;
        }
        public override bool IsEqual(object ObjectToCompare)
        {
            bool result = true;
            TextElement other = ObjectToCompare as TextElement;
            if (other != null)
            {
                // String == is ordinal and case-sensitive, so "A" and "a" make the elements
                // unequal.
                result &= Value == other.Value;
                result &= Font.IsEqual(other.Font);
            }
            else
            {
                result = false;
            }
            return result;
        }
        public override object Clone()
        {
            // The font is cloned so the copy can be restyled without affecting this element.
            return new TextElement(Value) { Font = (GarlaDor.Drawing.FontAttributes)Font.Clone() };
        }
    }
    [System.Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("11538D54-D3BD-4E0A-B55A-08391735B61B")]
    public sealed class UserDefinedElement : GarlaDor.Drawing.ElementBase
    {
        /// <summary>
        /// Name identifies the user-defined attribute. Value can be set only from inside this
        /// library.
        /// </summary>
        private string _Name = "";
        private string _Value = "";
        private GarlaDor.Drawing.FontAttributes _Font = new GarlaDor.Drawing.FontAttributes();
        private GarlaDor.Drawing.UnitAttributes _Unit = new GarlaDor.Drawing.UnitAttributes();
        internal UserDefinedElement() : this("") { }
        public UserDefinedElement(string Name)
        {
            this.Name = Name;
        }
        public UserDefinedElement(string Name, GarlaDor.Drawing.FontAttributes Font)
        {
            this.Name = Name;
            this.Font = Font;
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// Public code can read Value but not assign it, because the setter is internal.
        /// </summary>
        public string Value
        {
            get { return _Value; }
            internal set { _Value = value; }
        }
        public GarlaDor.Drawing.FontAttributes Font
        {
            get { return _Font; }
            set { _Font = value; }
        }
        public GarlaDor.Drawing.UnitAttributes Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
        /// <summary>
        /// The plain-text form is the attribute name, not its Value.
        /// </summary>
        public override string GetUnformattedString()
        {
            return Name;
        }
        /// <summary>
        /// Compares Name, ordinally and case-sensitively, together with Font.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool result = true;
            UserDefinedElement other = ObjectToCompare as UserDefinedElement;
            if (other != null)
            {
                result &= Name == other.Name;
                result &= Font.IsEqual(other.Font);
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Name, Font and Unit carry over, with Font and Unit cloned. Value is left at its empty
        /// default because the constructor does not take it.
        /// </summary>
        public override object Clone()
        {
            return new UserDefinedElement(Name)
            {
                Font = (GarlaDor.Drawing.FontAttributes)Font.Clone(),
                Unit = (GarlaDor.Drawing.UnitAttributes)Unit.Clone()
            };
        }
    }
}
namespace GarlaDor.Drawing
{
    /// <summary>
    /// Placing along a line from StartPoint to EndPoint, which are kept in the base _StartPoint and
    /// _EndPoint fields.
    /// </summary>
    [System.Serializable]
    public class AlongLinePlacing : GarlaDor.Drawing.PlacingBase
    {
        public GarlaDor.Geometry3d.Point StartPoint
        {
            get { return _StartPoint; }
            // Setting a point through this property does not set _IsUserDefinedValue. Only the
            // two-point constructor does.
            set { _StartPoint = value; }
        }
        public GarlaDor.Geometry3d.Point EndPoint
        {
            get { return _EndPoint; }
            set { _EndPoint = value; }
        }
        /// <summary>
        /// Used by PlacingBase.GetCorrectInstance. It leaves _IsUserDefinedValue false, so such an
        /// instance never changes a preferred placing type.
        /// </summary>
        internal AlongLinePlacing()
        {
            _PlacingType = GarlaDor.Drawing.PlacingBase.PlacingTypes.AlongLinePlacing;
        }
        public AlongLinePlacing(GarlaDor.Geometry3d.Point StartPoint, GarlaDor.Geometry3d.Point EndPoint) : this()
        {
            _StartPoint = StartPoint;
            _EndPoint = EndPoint;
            // Marks the placing as user-chosen, which
            // SetCorrectPreferredPlacingTypeIfUserSpecifiedPlacingType depends on.
            _IsUserDefinedValue = true;
        }
        /// <summary>
        /// Compares both endpoints with Point.AreEqual. The user-defined flag plays no part in
        /// equality.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool result = true;
            AlongLinePlacing other = ObjectToCompare as AlongLinePlacing;
            if (other != null)
            {
                result &= GarlaDor.Geometry3d.Point.AreEqual(_StartPoint, other._StartPoint);
                result &= GarlaDor.Geometry3d.Point.AreEqual(_EndPoint, other._EndPoint);
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Only a user-defined placing forces the preferred type to AlongLinePlacingType. Otherwise
        /// the given preference is left as it was.
        /// </summary>
        internal override void SetCorrectPreferredPlacingTypeIfUserSpecifiedPlacingType(GarlaDor.Drawing.PreferredPlacingTypeBase preferredPlacingTypeBase)
        {
            if (_IsUserDefinedValue)
            {
                preferredPlacingTypeBase.PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.AlongLinePlacingType;
            }
        }
    }
    /// <summary>
    /// Same layout as AlongLinePlacing, but it reports BaseLinePlacing and forces
    /// BaseLinePlacingType.
    /// </summary>
    [System.Serializable]
    public class BaseLinePlacing : GarlaDor.Drawing.PlacingBase
    {
        internal BaseLinePlacing()
        {
            _PlacingType = GarlaDor.Drawing.PlacingBase.PlacingTypes.BaseLinePlacing;
        }
        public BaseLinePlacing(GarlaDor.Geometry3d.Point StartPoint, GarlaDor.Geometry3d.Point EndPoint) : this()
        {
            _StartPoint = StartPoint;
            _EndPoint = EndPoint;
            // Only this public constructor marks the placing as user-defined. The internal one
            // used by GetCorrectInstance does not.
            _IsUserDefinedValue = true;
        }
        public GarlaDor.Geometry3d.Point StartPoint
        {
            get { return _StartPoint; }
            set { _StartPoint = value; }
        }
        public GarlaDor.Geometry3d.Point EndPoint
        {
            get { return _EndPoint; }
            set { _EndPoint = value; }
        }
        public override bool IsEqual(object ObjectToCompare)
        {
            bool result = true;
            BaseLinePlacing other = ObjectToCompare as BaseLinePlacing;
            if (other != null)
            {
                result &= GarlaDor.Geometry3d.Point.AreEqual(_StartPoint, other._StartPoint);
                result &= GarlaDor.Geometry3d.Point.AreEqual(_EndPoint, other._EndPoint);
            }
            else
            {
                result = false;
            }
            return result;
        }
        internal override void SetCorrectPreferredPlacingTypeIfUserSpecifiedPlacingType(GarlaDor.Drawing.PreferredPlacingTypeBase preferredPlacingTypeBase)
        {
            if (_IsUserDefinedValue)
            {
                preferredPlacingTypeBase.PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.BaseLinePlacingType;
            }
        }
    }
    /// <summary>
    /// Placing by a single leader-line start point, stored in _LeaderLinePoint rather than
    /// _StartPoint.
    /// </summary>
    [System.Serializable]
    public class LeaderLinePlacing : GarlaDor.Drawing.PlacingBase
    {
        internal LeaderLinePlacing()
        {
            _PlacingType = GarlaDor.Drawing.PlacingBase.PlacingTypes.LeaderLinePlacing;
        }
        public LeaderLinePlacing(GarlaDor.Geometry3d.Point LeaderLineStartPoint) : this()
        {
            _LeaderLinePoint = LeaderLineStartPoint;
            _IsUserDefinedValue = true;
        }
        /// <summary>
        /// Exposes _LeaderLinePoint. Public code can read it, while only this library can reassign
        /// it.
        /// </summary>
        public GarlaDor.Geometry3d.Point StartPoint
        {
            get { return _LeaderLinePoint; }
            internal set { _LeaderLinePoint = value; }
        }
        public override bool IsEqual(object ObjectToCompare)
        {
            bool result = true;
            LeaderLinePlacing other = ObjectToCompare as LeaderLinePlacing;
            if (other != null)
            {
                // Only the leader-line point is compared. The unused _StartPoint and _EndPoint
                // fields are ignored.
                result &= GarlaDor.Geometry3d.Point.AreEqual(_LeaderLinePoint, other._LeaderLinePoint);
            }
            else
            {
                result = false;
            }
            return result;
        }
        internal override void SetCorrectPreferredPlacingTypeIfUserSpecifiedPlacingType(GarlaDor.Drawing.PreferredPlacingTypeBase preferredPlacingTypeBase)
        {
            if (_IsUserDefinedValue)
            {
                preferredPlacingTypeBase.PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.LeaderLinePlacingType;
            }
        }
    }
    /// <summary>
    /// Holds the state shared by all placing kinds. Each subclass reads only the point fields it
    /// needs, and _IsUserDefinedValue decides whether it overrides a preferred placing type.
    /// </summary>
    [System.Serializable]
    public abstract class PlacingBase : GarlaDor.Drawing.IIsEqual
    {
        internal PlacingTypes _PlacingType;
        /// <summary>
        /// True only for placings built through a public constructor or the PlacingTypes factory,
        /// and false for instances made by GetCorrectInstance.
        /// </summary>
        internal bool _IsUserDefinedValue;
        /// <summary>
        /// All three points start as fresh Point objects, so an unused point is never null.
        /// </summary>
        internal GarlaDor.Geometry3d.Point _LeaderLinePoint = new GarlaDor.Geometry3d.Point();
        internal GarlaDor.Geometry3d.Point _StartPoint = new GarlaDor.Geometry3d.Point();
        internal GarlaDor.Geometry3d.Point _EndPoint = new GarlaDor.Geometry3d.Point();
        protected PlacingBase() { }
        public abstract bool IsEqual(object ObjectToCompare);
        internal abstract void SetCorrectPreferredPlacingTypeIfUserSpecifiedPlacingType(GarlaDor.Drawing.PreferredPlacingTypeBase preferredPlacingTypeBase);
        /// <summary>
        /// Maps a stored placing kind to an empty instance of the matching subclass. None of them
        /// is flagged as user-defined; for example, PointPlacing is built with Force false.
        /// </summary>
        internal static PlacingBase GetCorrectInstance(PlacingTypes PlacingType)
        {
            PlacingBase placing = null;
            switch (PlacingType)
            {
                case PlacingTypes.PointPlacing:
                    placing = new GarlaDor.Drawing.PointPlacing(false);
                    break;
                case PlacingTypes.LeaderLinePlacing:
                    placing = new GarlaDor.Drawing.LeaderLinePlacing();
                    break;
                case PlacingTypes.AlongLinePlacing:
                    placing = new GarlaDor.Drawing.AlongLinePlacing();
                    break;
                case PlacingTypes.BaseLinePlacing:
                    placing = new GarlaDor.Drawing.BaseLinePlacing();
                    break;
                // Any value outside 1 to 4, including 0, throws.
                default:
                    throw new System.ArgumentOutOfRangeException("Invalid PlacingType.");
            }
            return placing;
        }
        /// <summary>
        /// Inside PlacingBase this nested enum takes precedence over the public static PlacingTypes
        /// class of the same name.
        /// </summary>
        internal enum PlacingTypes
        {
            PointPlacing = 1,
            LeaderLinePlacing = 2,
            AlongLinePlacing = 3,
            BaseLinePlacing = 4,
        }
    }
    /// <summary>
    /// Public factory whose methods all return placings built with public constructors, so every
    /// result is flagged as user-defined.
    /// </summary>
    public static class PlacingTypes
    {
        public static GarlaDor.Drawing.PlacingBase AlongLinePlacing(GarlaDor.Geometry3d.Point StartPoint, GarlaDor.Geometry3d.Point EndPoint)
        {
            return new GarlaDor.Drawing.AlongLinePlacing(StartPoint, EndPoint);
        }
        public static GarlaDor.Drawing.PlacingBase BaseLinePlacing(GarlaDor.Geometry3d.Point StartPoint, GarlaDor.Geometry3d.Point EndPoint)
        {
            return new GarlaDor.Drawing.BaseLinePlacing(StartPoint, EndPoint);
        }
        public static GarlaDor.Drawing.PlacingBase LeaderLinePlacing(GarlaDor.Geometry3d.Point LeaderLineStartPoint)
        {
            return new GarlaDor.Drawing.LeaderLinePlacing(LeaderLineStartPoint);
        }
        public static GarlaDor.Drawing.PlacingBase PointPlacing()
        {
            // Passes true so the point placing counts as user-defined, just like the public
            // parameterless PointPlacing constructor.
            return new GarlaDor.Drawing.PointPlacing(true);
        }
    }
    /// <summary>
    /// Placing with no geometry of its own. Only the user-defined flag distinguishes instances.
    /// </summary>
    [System.Serializable]
    public class PointPlacing : GarlaDor.Drawing.PlacingBase
    {
        /// <summary>
        /// Public construction always forces the user-defined flag on.
        /// </summary>
        public PointPlacing() : this(true) { }
        internal PointPlacing(bool Force)
        {
            _PlacingType = GarlaDor.Drawing.PlacingBase.PlacingTypes.PointPlacing;
            _IsUserDefinedValue = Force;
        }
        /// <summary>
        /// Any two PointPlacing objects are equal, whatever their user-defined flag.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            return ObjectToCompare is PointPlacing;
        }
        internal override void SetCorrectPreferredPlacingTypeIfUserSpecifiedPlacingType(GarlaDor.Drawing.PreferredPlacingTypeBase preferredPlacingTypeBase)
        {
            if (_IsUserDefinedValue)
            {
                preferredPlacingTypeBase.PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.PointPlacingType;
            }
        }
    }
}
namespace GarlaDor.Drawing
{
    /// <summary>
    /// Each preferred-placing-type class from here on only assigns its matching
    /// PreferredPlacingTypes value in its constructor and adds no other state or behavior.
    /// </summary>
    [System.Serializable]
    public class AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType : GarlaDor.Drawing.PreferredPlacingTypeBase
    {
        public AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType()
        {
            PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType;
        }
    }
    [System.Serializable]
    public class AlongLineOrWithLeaderLinePlacingType : GarlaDor.Drawing.PreferredPlacingTypeBase
    {
        public AlongLineOrWithLeaderLinePlacingType()
        {
            PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.AlongLineOrWithLeaderLinePlacingType;
        }
    }
    [System.Serializable]
    public class AlongLinePlacingType : GarlaDor.Drawing.PreferredPlacingTypeBase
    {
        public AlongLinePlacingType()
        {
            PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.AlongLinePlacingType;
        }
    }
    [System.Serializable]
    public class AlongPartCenteredPlacingType : GarlaDor.Drawing.PreferredPlacingTypeBase
    {
        public AlongPartCenteredPlacingType()
        {
            PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.AlongPartCenteredPlacingType;
        }
    }
    [System.Serializable]
    public class BaseLinePlacingType : GarlaDor.Drawing.PreferredPlacingTypeBase
    {
        public BaseLinePlacingType()
        {
            PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.BaseLinePlacingType;
        }
    }
    [System.Serializable]
    public class BaseLineWithArrowAtEndPointPlacingType : GarlaDor.Drawing.PreferredPlacingTypeBase
    {
        public BaseLineWithArrowAtEndPointPlacingType()
        {
            PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.BaseLineWithArrowAtEndPointPlacingType;
        }
    }
    [System.Serializable]
    public class BaseLineWithArrowAtStartPointPlacingType : GarlaDor.Drawing.PreferredPlacingTypeBase
    {
        public BaseLineWithArrowAtStartPointPlacingType()
        {
            PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.BaseLineWithArrowAtStartPointPlacingType;
        }
    }
    [System.Serializable]
    public class InsidePartAlongPartOrWithLeaderLinePlacingType : GarlaDor.Drawing.PreferredPlacingTypeBase
    {
        public InsidePartAlongPartOrWithLeaderLinePlacingType()
        {
            PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.InsidePartAlongPartOrWithLeaderLinePlacingType;
        }
    }
    [System.Serializable]
    public class InsidePartAlongPartPlacingType : GarlaDor.Drawing.PreferredPlacingTypeBase
    {
        public InsidePartAlongPartPlacingType()
        {
            PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.InsidePartAlongPartPlacingType;
        }
    }
    [System.Serializable]
    public class InsidePartHorizontalOrWithLeaderLinePlacingType : GarlaDor.Drawing.PreferredPlacingTypeBase
    {
        public InsidePartHorizontalOrWithLeaderLinePlacingType()
        {
            PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.InsidePartHorizontalOrWithLeaderLinePlacingType;
        }
    }
    [System.Serializable]
    public class InsidePartHorizontalPlacingType : GarlaDor.Drawing.PreferredPlacingTypeBase
    {
        public InsidePartHorizontalPlacingType()
        {
            PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.InsidePartHorizontalPlacingType;
        }
    }
    [System.Serializable]
    public class LeaderLineAndParentObjectAlongPartPlacingType : GarlaDor.Drawing.PreferredPlacingTypeBase
    {
        public LeaderLineAndParentObjectAlongPartPlacingType()
        {
            PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.LeaderLineAndParentObjectAlongPartPlacingType;
        }
    }
    [System.Serializable]
    public class LeaderLinePlacingType : GarlaDor.Drawing.PreferredPlacingTypeBase
    {
        public LeaderLinePlacingType()
        {
            PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.LeaderLinePlacingType;
        }
    }
    [System.Serializable]
    public class PointPlacingType : GarlaDor.Drawing.PreferredPlacingTypeBase
    {
        public PointPlacingType()
        {
            PreferredPlacingType = GarlaDor.Drawing.PreferredPlacingTypeBase.PreferredPlacingTypes.PointPlacingType;
        }
    }
}
