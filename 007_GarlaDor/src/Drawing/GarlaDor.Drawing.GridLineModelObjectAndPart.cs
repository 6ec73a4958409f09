using System;
using GarlaDor;
using GarlaDor.Geometry3d;
using TSD = GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// The grid line drawing object. Only Modify and Select reach the host; Insert and Delete
	/// always return false. The GUID identifies the class to COM clients, so it must stay the same.
	/// </summary>
	[System.SerializableAttribute][System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)][System.Runtime.InteropServices.GuidAttribute("BDE2700C-4B07-4293-9FA5-6A6BFA68B2C4")]
	/// <summary>
	/// This class represents the GridLine drawing object.
	/// </summary>
	public sealed class GridLine: ModelObject
    {
        /// <summary>
        /// Defines the properties of a GridLabel.
        /// </summary>
        [System.Serializable]
        public sealed class GridLabel : IAxisAlignedBoundingBox, IMovableRelative
        {
            internal double _FrameWidth;
            internal double _FrameHeight;
            internal double _TextWidth;
            internal double _TextHeight;
            private Point _CenterPoint = new Point();
            private Point _GridPoint = new Point();
            private Point _OffsetGridPoint = new Point();
            private Point _GridLabelPoint = new Point();
            private string _GridLabelText = "";

            /// <summary>
            /// Center point of the label.
            /// </summary>
            public Point CenterPoint
            {
                get
                {
                    return _CenterPoint;
                }
                internal set
                {
                    _CenterPoint = value;
                }
            }

            /// <summary>
            /// Frame width.
            /// </summary>
            public double FrameWidth
            {
                get
                {
                    return _FrameWidth;
                }
                internal set
                {
                    _FrameWidth = value;
                }
            }

            /// <summary>
            /// Frame height.
            /// </summary>
            public double FrameHeight
            {
                get
                {
                    return _FrameHeight;
                }
                internal set
                {
                    _FrameHeight = value;
                }
            }

            /// <summary>
            /// Text width.
            /// </summary>
            public double TextWidth
            {
                get
                {
                    return _TextWidth;
                }
                internal set
                {
                    _TextWidth = value;
                }
            }

            /// <summary>
            /// Text height.
            /// </summary>
            public double TextHeight
            {
                // This is read-only from outside the assembly. _TextHeight is internal, so code in
                // this assembly writes the field directly.
                get
                {
                    return _TextHeight;
                }
            }

            /// <summary>
            /// Grid point.
            /// </summary>
            public Point GridPoint
            {
                // There is no setter, and the private field can only be written inside this class.
                get
                {
                    return _GridPoint;
                }
            } /* No set  ! */

            /// <summary>
            /// Offset grid point.
            /// </summary>
            public Point OffsetGridPoint
            {
                get
                {
                    return _OffsetGridPoint;
                }
            } /* No set  ! */

            /// <summary>
            /// Location of the label point.
            /// </summary>
            public Point GridLabelPoint
            {
                get
                {
                    return _GridLabelPoint;
                }
                set
                {
                    _GridLabelPoint = value;
                }
            }

            /// <summary>
            /// Text of the label.
            /// </summary>
            public String GridLabelText
            {
                get
                {
                    return _GridLabelText;
                }
                internal set
                {
                    _GridLabelText = value;
                }
            }

            /// <summary>
            /// Returns the axis aligned boundingbox of the label.
            /// </summary>
            /// <returns>Axis aligned boundingbox</returns>
            public RectangleBoundingBox GetAxisAlignedBoundingBox()
            {
                return Tool_ObjectGeometry.GetAxisAlignedBoundingBox(this);
            }

            /// <summary>
            /// Returns the axis aligned boundingbox of the text label.
            /// </summary>
            /// <returns>Axis aligned boundingbox of the text label</returns>
            public RectangleBoundingBox GetAxisAlignedBoundingBoxOfTextLabel()
            {
                // This box is built from the text size around CenterPoint, not from FrameWidth and
                // FrameHeight.
                return Tool_ObjectGeometry.GetAxisAlignedBoundingBox(CenterPoint, TextWidth, TextHeight, 0.0);
            }

            /// <summary>
            /// Moves object relative by the specified vector.
            /// </summary>
            /// <param name="MoveVector">Vector which specifies how much to move the object.</param>
            /// <returns>True if object moved, false otherwise.</returns>
            public bool MoveObjectRelative(Vector MoveVector)
            {
                // Only GridLabelPoint moves; CenterPoint, GridPoint and OffsetGridPoint stay as
                // they are, and the result is always true. Example: a label point at (100, 200, 0)
                // moved by (10, -5, 0) ends at (110, 195, 0). Nothing reaches the drawing until
                // the owning grid line is modified.
                GridLabelPoint += MoveVector;
                return true;
            }

            /// <summary>
            /// Only _GridPoint, _GridLabelPoint and _GridLabelText are reset. _CenterPoint and
            /// _OffsetGridPoint keep the instances from their field initializers.
            /// </summary>
            private void InitializeDefaultAttributes()
            {
                _GridPoint = new Point();
                _GridLabelPoint = new Point();
                _GridLabelText = "";
            }

            /// <summary>
            /// Initializes an instance of the GridLabel class.
            /// </summary>
            public GridLabel()
            {
                InitializeDefaultAttributes();
            }
        }
        /// <summary>
        /// These are filled with new labels by Initialize. The setters below accept null.
        /// </summary>
        private GridLabel _StartLabel;
        private GridLabel _EndLabel;

        /// <summary>
        /// Defines how the text labels at the end of grid lines are created.
        /// </summary>
        [System.FlagsAttribute]
        internal enum GridLineTextPlacement
        {
            /// <summary>
            /// A text label is created at the start of the grid line.
            /// </summary>
            LineStart = 0x0010,

            /// <summary>
            /// A text label is created at the end of the grid line.
            /// </summary>
            LineEnd = 0x0020,

            /// <summary>
            /// No lines but grid labels are created.
            /// </summary>
            OnlyText = 0x0040
        }

        /// <summary>
        /// The GUID identifies this class to COM clients and must stay the same.
        /// </summary>
        [System.SerializableAttribute][System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)][System.Runtime.InteropServices.GuidAttribute("E76F3F09-9F53-44DE-B61B-65826DC87C9E")]
        /// <summary>
        /// Defines the detailing properties of Grid Line objects.
        /// </summary> 
        public sealed class GridLineAttributes : AttributesBase
        {
            /// <summary>
            /// The default is LineStart | LineEnd = 0x10 | 0x20 = 0x30, giving labels at both ends
            /// with the grid line drawn. The enum has no zero member, so a value of 0 means no
            /// labels and the line drawn. InitializeDefaultAttributes sets 0x30 again in every
            /// constructor, so changing only this initializer has no effect.
            /// </summary>
            internal GridLineTextPlacement _TextPosition = GridLineTextPlacement.LineStart | GridLineTextPlacement.LineEnd;
            private FontAttributes _Font = new FontAttributes();
            private LineTypeAttributes _Line = new LineTypeAttributes();
            private Frame _Frame = new Frame();
            /// <summary>
            /// InitializeDefaultAttributes sets 10.0 again in every constructor, so changing only
            /// these initializers has no effect.
            /// </summary>
            private double _OffsetAtStartOfLine = 10.0;
            private double _OffsetAtEndOfLine = 10.0;
            /// <summary>
            /// This is empty by default and is not touched by InitializeDefaultAttributes.
            /// </summary>
            private string _CustomPresentation = "";

            /// <summary>
            /// Font attributes of the Grid line.
            /// </summary>
            public FontAttributes Font
            {
                get
                {
                    return _Font;
                }
                set
                {
                    _Font = value;
                }
            }

            /// <summary>
            /// Grid line attributes.
            /// </summary>
            public LineTypeAttributes Line
            {
                get
                {
                    return _Line;
                }
                set
                {
                    _Line = value;
                }
            }

            /// <summary>
            /// Grid frame attributes.
            /// </summary>
            public Frame Frame
            {
                get
                {
                    return _Frame;
                }
                set
                {
                    _Frame = value;
                }
            }

            /// <summary>
            /// Offset for the grid line's label at the beginning of the line.
            /// </summary>
            public double OffsetAtStartOfLine
            {
                get
                {
                    return _OffsetAtStartOfLine;
                }
                set
                {
                    _OffsetAtStartOfLine = value;
                }
            }

            /// <summary>
            /// Offset for the grid line's label at the end of the line.
            /// </summary>
            public double OffsetAtEndOfLine
            {
                get
                {
                    return _OffsetAtEndOfLine;
                }
                set
                {
                    _OffsetAtEndOfLine = value;
                }
            }

            /// <summary>
            /// Determines whether the text label is drawn at the beginning of the grid line.
            /// </summary>
            public bool DrawTextAtStartOfGridLine
            {
                get
                {
                    return (_TextPosition & GridLineTextPlacement.LineStart) == GridLineTextPlacement.LineStart;
                }
                set
                {
                    if (value)
                    {
                        _TextPosition |= GridLineTextPlacement.LineStart;
                    }
                    else if ((_TextPosition & GridLineTextPlacement.LineStart) == GridLineTextPlacement.LineStart)
                    {
                        // XOR toggles the bit, so it runs only after the test above shows
                        // LineStart is set. Without that test, setting false on a cleared value
                        // would turn the start label on. Example: 0x30 ^ 0x10 = 0x20, while an
                        // unguarded 0x20 ^ 0x10 would give 0x30.
                        _TextPosition ^= GridLineTextPlacement.LineStart;
                    }
                }
            }

            /// <summary>
            /// Determines whether the text label is drawn at the end of the grid line.
            /// </summary>
            public bool DrawTextAtEndOfGridLine
            {
                get
                {
                    return (_TextPosition & GridLineTextPlacement.LineEnd) == GridLineTextPlacement.LineEnd;
                }
                set
                {
                    if (value)
                    {
                        _TextPosition |= GridLineTextPlacement.LineEnd;
                    }
                    else if ((_TextPosition & GridLineTextPlacement.LineEnd) == GridLineTextPlacement.LineEnd)
                    {
                        // This is the same guarded toggle as for LineStart. For example, 0x30 ^
                        // 0x20 = 0x10. An unguarded XOR on 0x10 would give 0x30 and bring the end
                        // label back.
                        _TextPosition ^= GridLineTextPlacement.LineEnd;
                    }
                }
            }

            /// <summary>
            /// Determines whether the grid line itself is not drawn.
            /// </summary>
            public bool DrawOnlyTextLabelsNotGridLines
            {
                get
                {
                    // OnlyText is independent of the start and end bits, so turning it on keeps
                    // them. For example, 0x30 | 0x40 = 0x70 keeps labels at both ends with no
                    // line.
                    return (_TextPosition & GridLineTextPlacement.OnlyText) == GridLineTextPlacement.OnlyText;
                }
                set
                {
                    if (value)
                    {
                        _TextPosition |= GridLineTextPlacement.OnlyText;
                    }
                    else if ((_TextPosition & GridLineTextPlacement.OnlyText) == GridLineTextPlacement.OnlyText)
                    {
                        // This is the guarded toggle for OnlyText. Clearing it leaves the
                        // LineStart and LineEnd bits as they were.
                        _TextPosition ^= GridLineTextPlacement.OnlyText;
                    }
                }
            }

            /// <summary>
            /// Gets/sets the custom predefined presentation.
            /// </summary> 
            public string CustomPresentation
            {
                get
                {
                    return _CustomPresentation;
                }
                set
                {
                    _CustomPresentation = value;
                }
            }

            /// <summary>
            /// Font, Frame and Line are replaced with new objects before their colors and types are
            /// set. Objects assigned earlier are detached rather than modified, and
            /// CustomPresentation is not reset here.
            /// </summary>
            private void InitializeDefaultAttributes()
            {
                Font = new FontAttributes();
                Frame = new Frame();
                Line = new LineTypeAttributes();
                Font.Color = DrawingColors.Red;
                Frame.Type = FrameTypes.Round;
                Frame.Color = DrawingColors.Red;
                Line.Color = DrawingColors.Red;
                Line.Type = LineTypes.DashDot;
                OffsetAtStartOfLine = 10.0;
                OffsetAtEndOfLine = 10.0;
                _TextPosition = GridLineTextPlacement.LineStart | GridLineTextPlacement.LineEnd;
            }

            /// <summary>
            /// The flag is passed only to the base constructor; the same defaults are applied
            /// either way.
            /// </summary>
            internal GridLineAttributes(bool SkipLoadingAttributes): base(SkipLoadingAttributes)
            {
                InitializeDefaultAttributes();
            }

            /// <summary>
            /// Initializes an instance of the GridLineAttributes class.
            /// </summary>
            public GridLineAttributes()
            {
                InitializeDefaultAttributes();
            }

            /// <summary>
            /// Initializes an instance of the GridLineAttributes class from an attribute file.
            /// </summary>
            /// <param name="AttributesFile">Name of the attribute file</param>
            public GridLineAttributes(string AttributesFile): base(AttributesFile)
            {
                // Defaults are applied before loading so the loaded values overwrite them. If the
                // load fails, the object keeps the defaults from InitializeDefaultAttributes.
                InitializeDefaultAttributes();
                LoadAttributes(AttributesFile);
            }

            /// <summary>
            /// Loads the attributes from an attribute file.
            /// </summary>
            /// <param name="AttributeFile">Name of the attributes file.</param>
            /// <returns>True if loaded ok, false otherwise.</returns>
            public override bool LoadAttributes(string AttributeFile)
            {
                bool ok = false;
                TSD.dotGrGridLineAttributes_t dotGrGridLineAttributes;
                dotGrGridLineAttributes = new TSD.dotGrGridLineAttributes_t();
                // This is set before ToStruct so the struct is built with the requested file name.
                // It stays set even when the load fails.
                AttributeFilename = AttributeFile;
                dotGrGridLineAttributes.ToStruct(this);
                // A nonzero result from the host counts as success. Values are copied back only
                // then, so a failed load keeps the values set before the call.
                if (TSD.DelegateProxy.Delegate.ExportGridLineAttributesHandler(ref dotGrGridLineAttributes) != 0)
                {
                    dotGrGridLineAttributes.FromStruct(this);
                    ok = true;
                }

                return ok;
            }

            /// <summary>
            /// Compares members of the two objects for equality.
            /// </summary>
            /// <param name="ObjectToCompare">Object to compare to.</param>
            /// <returns>Are the objects identical.</returns>
            public override bool IsEqual(object ObjectToCompare)
            {
                bool ok = true;
                GridLineAttributes attrs = ObjectToCompare as GridLineAttributes;
                if (attrs != null)
                {
                    // ok starts true, so this is just the comparer's result, compared by this
                    // object's runtime type. Anything that is not a GridLineAttributes, including
                    // null, gives false.
                    ok &= TSD.Tools.Comparer.CompareObjects(GetType(), this, attrs);
                }
                else
                {
                    ok = false;
                }

                return ok;
            }
        }
        /// <summary>
        /// The default constructor does not skip loading attributes.
        /// </summary>
        internal GridLine(): this(false)
        {
        }

        internal GridLine(bool SkipLoadingAttributes)
        {
            Initialize(SkipLoadingAttributes);
        }

        /// <summary>
        /// Gets/sets the attributes of the Grid Line.
        /// </summary>
        public new GridLine.GridLineAttributes Attributes
        {
            get
            {
                // The explicit cast yields null when no attributes are set. It throws
                // InvalidCastException if the base field holds another attributes type.
                return (GridLine.GridLineAttributes)_Attributes;
            }
            set
            {
                _Attributes = value;
            }
        }

        /// <summary>
        /// Gets/sets the Start GridLabel.
        /// </summary>
        public GridLine.GridLabel StartLabel
        {
            get
            {
                return _StartLabel;
            }
            set
            {
                _StartLabel = value;
            }
        }

        /// <summary>
        /// Gets/sets the End Label.
        /// </summary>
        public GridLine.GridLabel EndLabel
        {
            get
            {
                return _EndLabel;
            }
            set
            {
                _EndLabel = value;
            }
        }

        /// <summary>
        /// Compares members of the two objects for equality.
        /// </summary>
        /// <param name="ObjectToCompare">Object to compare to.</param>
        /// <returns>Are the objects identical.</returns>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool ok = true;
            GridLine grid = ObjectToCompare as GridLine;
            if (grid != null)
            {
                // Equality looks only at Attributes; labels, identifiers and type are not
                // compared. Two grid lines with the same settings at different places compare
                // equal. Anything that is not a GridLine, including null, gives false.
                ok &= Attributes.IsEqual(grid.Attributes);
            }
            else
            {
                ok = false;
            }

            return ok;
        }

        private void Initialize(bool SkipLoadingAttributes)
        {
            // Type is fixed to GRID_LINE here. Attributes and both labels get fresh instances, so
            // a newly built grid line never starts with null labels.
            Type = ObjectTypes.GRID_LINE;
            Attributes = new GridLineAttributes(SkipLoadingAttributes);
            StartLabel = new GridLabel();
            EndLabel = new GridLabel();
        }

        /// <summary>
        /// Modify and Select share this method. The steps are: marshal this object, check
        /// identifiers, set the query type, call the host, then copy the reply back.
        /// </summary>
        private bool QueryOperation(TSD.QueryTypeEnum OperationType)
        {
            bool ok = false;
            TSD.dotGrGridLine_t dotGrGridLine;
            dotGrGridLine = new TSD.dotGrGridLine_t();
            dotGrGridLine.ToStruct(this);
            // The host handler is called only when this check on the drawing, view and object
            // identifiers passes. Otherwise the method returns false without contacting the host
            // and the object is left unchanged.
            if (Exceptions.CheckMinimalExportValues(OperationType, dotGrGridLine.ModelObject.DrawingObject.DatabaseObject.DrawingIdentifier.ID, dotGrGridLine.ModelObject.DrawingObject.DatabaseObject.ViewIdentifier.ID, dotGrGridLine.ModelObject.DrawingObject.DatabaseObject.Identifier.ID, true))
            {
                // This is set after ToStruct, so the requested operation replaces whatever query
                // type ToStruct copied in.
                dotGrGridLine.ModelObject.DrawingObject.DatabaseObject.QueryType = OperationType;
                if (TSD.DelegateProxy.Delegate.ExportGridLineHandler(ref dotGrGridLine) != 0)
                {
                    // The host's reply is copied back only on a nonzero result. A failed Select or
                    // Modify therefore leaves every field of this object as it was.
                    dotGrGridLine.FromStruct(this);
                    ok = true;
                }
            }

            return ok;
        }

        /// <summary>
        /// Inserting GridLines separately isn't support. Use Drawing.InsertObject or insert GridLines directly from GridLines class.
        /// </summary>
        /// <returns>Always returns false.</returns>
        public override bool Insert()
        {
            // Grid lines are never inserted one at a time. This always returns false without
            // contacting the host.
            return false;
        }

        /// <summary>
        /// Modifies a grid line in the drawing.
        /// </summary>
        /// <returns>True if modified, false otherwise.</returns>
        public override bool Modify()
        {
            return QueryOperation(TSD.QueryTypeEnum.QUERY_UPDATE);
        }

        /// <summary>
        /// Selects the grid line.
        /// </summary>
        /// <returns>True if selected, false otherwise.</returns>
        public override bool Select()
        {
            return QueryOperation(TSD.QueryTypeEnum.QUERY_SELECT);
        }

        /// <summary>
        /// Deleting GridLines separately isn't support. Use Drawing.DeleteObject or delete GridLines directly from GridLines class.
        /// </summary>
        /// <returns>Always returns false.</returns>
        public override bool Delete()
        {
            // This always returns false without contacting the host, and nothing is removed from
            // the drawing.
            return false;
        }
    }

    /// <summary>
    /// This is the base for drawing objects that stand for model objects. ModelIdentifier and
    /// Hideable can be replaced only from inside this assembly.
    /// </summary>
    [System.SerializableAttribute][System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)][System.Runtime.InteropServices.GuidAttribute("7EAF9D73-2B8B-49EF-B0BC-E4D15B9DF17D")]
    /// <summary>
    /// Base class of the drawing objects that represent model objects.
    /// </summary>
    public abstract class ModelObject: DrawingObject, IHideable
    {
        internal TSD.MemberType MemberType;
        /// <summary>
        /// These start as new instances, so neither property is null unless replaced internally.
        /// </summary>
        private Identifier modelIdentifier = new Identifier();
        private Hideable _Hideable = new Hideable();

        /// <summary>
        /// Gets/sets the identifier of the model object.
        /// </summary>
        public Identifier ModelIdentifier
        {
            get
            {
                return modelIdentifier;
            }
            internal set
            {
                modelIdentifier = value;
            }
        }

        /// <summary>
        /// Determines whether the object can be hidden.
        /// </summary>
        public Hideable Hideable
        {
            get
            {
                return _Hideable;
            }
            internal set
            {
                _Hideable = value;
            }
        }

        /// <summary>
        /// Initializes an instance of the ModelObject class.
        /// </summary>
        protected ModelObject()
        {
        }
    }

    [System.SerializableAttribute][System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)][System.Runtime.InteropServices.GuidAttribute("633614AD-A6C3-4023-8D9A-3B6F44497FCA")]
    /// <summary>
    /// This class represents a part drawing object.
    /// </summary>
    public sealed class Part: ModelObject
	{
        /// <summary>
        /// Specifies how a model object (part or assembly) is shown on the drawing.
        /// </summary>
        public enum Representation
        {
            /// <summary>
            /// Show the object's outline.
            /// </summary>
            Outline = 1,

            /// <summary>
            /// Show a line representing the object.
            /// </summary>
            Symbol = 2,

            /// <summary>
            /// Show a very accurate shape of the object.
            /// </summary>
            WorkshopForm = 4,

            /// <summary>
            /// Show the object's accurate shape.
            /// </summary>
            Exact = 8,

            /// <summary>
            /// Show the object's smallest box.
            /// </summary>
            BoundingBox = 16,

            /// <summary>
            /// Show the object's base box.
            /// </summary>
            BaseBox = 32,

            /// <summary>
            /// Show the object consisting of its base-box and the partial profile drawn inside it.
            /// </summary>
            SolidWithPartialProfile = 64
        }

        /// <summary>
        /// These bits are packed into PartAttributes._Flags. Each value is a single bit, so any
        /// combination can be stored.
        /// </summary>
        [System.FlagsAttribute]
        internal enum Flags
        {
            InnerContours = 0x0001,
            HiddenLines = 0x0002,
            OwnHiddenLines = 0x0004,
            CenterLine = 0x0008,
            ReferenceLine = 0x0010,
            OrientationMark = 0x0020,
            ConnectingSideMark = 0x0040,
            PopMarks = 0x0080,
            Chamfers = 0x0100
        }

        [System.SerializableAttribute][System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)][System.Runtime.InteropServices.GuidAttribute("82FCE6CE-9BCA-4EF4-BBB6-1781C0BDB8DB")]
        /// <summary>
        /// Represents the visual properties of the Part.
        /// </summary>
        public sealed class PartAttributes : AttributesBase
        {
            /// <summary>
            /// Representation values are distinct bits, but the enum has no Flags attribute and
            /// this field stores one value.
            /// </summary>
            private Representation _Representation = Representation.Outline;
            private double _PartialProfileLength;
            private double _PartialProfileOffset;
            private double _SymbolOffset;
            private LineTypeAttributes _VisibleLines = new LineTypeAttributes();
            private LineTypeAttributes _SectionLines = new LineTypeAttributes();
            private LineTypeAttributes _HiddenLines = new LineTypeAttributes();
            private LineTypeAttributes _OwnHiddenLines = new LineTypeAttributes();
            private LineTypeAttributes _CenterLine = new LineTypeAttributes();
            private LineTypeAttributes _ReferenceLine = new LineTypeAttributes();
            private ModelObjectHatchAttributes _FaceHatch = new ModelObjectHatchAttributes();
            private ModelObjectHatchAttributes _SectionFaceHatch = new ModelObjectHatchAttributes();
            /// <summary>
            /// This is zero until InitializeDefaultAttributes runs, which every constructor calls.
            /// </summary>
            internal Flags _Flags;
            private string _CustomPresentation = "";

            /// <summary>
            /// Gets/sets the representation of a part.
            /// </summary>
            public Representation Representation
            {
                get
                {
                    return _Representation;
                }
                set
                {
                    _Representation = value;
                }
            }

            /// <summary>
            /// Gets/sets the length of the part drawn partially.
            /// </summary>
            public double PartialProfileLength
            {
                get
                {
                    return _PartialProfileLength;
                }
                set
                {
                    _PartialProfileLength = value;
                }
            }

            /// <summary>
            /// Gets/sets the offset from the actual profile to the drawn profile.
            /// </summary>
            public double PartialProfileOffset
            {
                get
                {
                    return _PartialProfileOffset;
                }
                set
                {
                    _PartialProfileOffset = value;
                }
            }

            /// <summary>
            /// Gets/sets the symbol offset.
            /// </summary>
            public double SymbolOffset
            {
                get
                {
                    return _SymbolOffset;
                }
                set
                {
                    _SymbolOffset = value;
                }
            }

            /// <summary>
            /// Determines whether an objects hidden lines should be shown.
            /// </summary>
            public bool DrawHiddenLines
            {
                get
                {
                    // A nonzero test is enough because each flag is a single bit.
                    return (_Flags & Flags.HiddenLines) != 0;
                }
                set
                {
                    if (value)
                    {
                        _Flags |= Flags.HiddenLines;
                    }
                    else
                    {
                        // Clearing with AND NOT needs no guard because it leaves the bit off
                        // whether or not it was set. Example: 0x7 & ~0x2 = 0x5.
                        _Flags &= ~Flags.HiddenLines;
                    }
                }
            }

            /// <summary>
            /// Determines whether own hidden lines of the object (such as a drilling) should be shown.
            /// </summary>
            public bool DrawOwnHiddenLines
            {
                get
                {
                    return (_Flags & Flags.OwnHiddenLines) != 0;
                }
                set
                {
                    if (value)
                    {
                        _Flags |= Flags.OwnHiddenLines;
                    }
                    else
                    {
                        _Flags &= ~Flags.OwnHiddenLines;
                    }
                }
            }

            /// <summary>
            /// Determines whether the central line for columns and beams should be drawn.
            /// </summary>
            public bool DrawCenterLine
            {
                get
                {
                    return (_Flags & Flags.CenterLine) != 0;
                }
                set
                {
                    if (value)
                    {
                        _Flags |= Flags.CenterLine;
                    }
                    else
                    {
                        _Flags &= ~Flags.CenterLine;
                    }
                }
            }

            /// <summary>
            /// Determines whether the part's reference line should be drawn or not. 
            /// </summary>
            public bool DrawReferenceLine
            {
                get
                {
                    return (_Flags & Flags.ReferenceLine) != 0;
                }
                set
                {
                    if (value)
                    {
                        _Flags |= Flags.ReferenceLine;
                    }
                    else
                    {
                        _Flags &= ~Flags.ReferenceLine;
                    }
                }
            }

            /// <summary>
            /// Determines whether the part's orientation mark should be drawn or not.
            /// </summary>
            public bool DrawOrientationMark
            {
                get
                {
                    return (_Flags & Flags.OrientationMark) != 0;
                }
                set
                {
                    if (value)
                    {
                        _Flags |= Flags.OrientationMark;
                    }
                    else
                    {
                        _Flags &= ~Flags.OrientationMark;
                    }
                }
            }

            /// <summary>
            /// Determines whether connecting side marks should be drawn or not.
            /// </summary>
            public bool DrawConnectingSideMarks
            {
                get
                {
                    return (_Flags & Flags.ConnectingSideMark) != 0;
                }
                set
                {
                    if (value)
                    {
                        _Flags |= Flags.ConnectingSideMark;
                    }
                    else
                    {
                        _Flags &= ~Flags.ConnectingSideMark;
                    }
                }
            }

            /// <summary>
            /// Determines whether pop marks should be drawn or not.
            /// </summary>
            public bool DrawPopMarks
            {
                get
                {
                    return (_Flags & Flags.PopMarks) != 0;
                }
                set
                {
                    if (value)
                    {
                        _Flags |= Flags.PopMarks;
                    }
                    else
                    {
                        _Flags &= ~Flags.PopMarks;
                    }
                }
            }

            /// <summary>
            /// Determines whether chamfers should be drawn or not.
            /// </summary>
            public bool DrawChamfers
            {
                get
                {
                    return (_Flags & Flags.Chamfers) != 0;
                }
                set
                {
                    if (value)
                    {
                        _Flags |= Flags.Chamfers;
                    }
                    else
                    {
                        _Flags &= ~Flags.Chamfers;
                    }
                }
            }

            /// <summary>
            /// Gets/sets the visible line attributes of the Parts.
            /// </summary>
            public LineTypeAttributes VisibleLines
            {
                get
                {
                    return _VisibleLines;
                }
                set
                {
                    _VisibleLines = value;
                }
            }

            /// <summary>
            /// Gets/sets the section line attributes of the Parts.
            /// </summary>
            public LineTypeAttributes SectionLines
            {
                get
                {
                    return _SectionLines;
                }
                set
                {
                    _SectionLines = value;
                }
            }

            /// <summary>
            /// Gets/sets the hidden line attributes of the Parts.
            /// </summary>
            public LineTypeAttributes HiddenLines
            {
                get
                {
                    return _HiddenLines;
                }
                set
                {
                    _HiddenLines = value;
                }
            }

            /// <summary>
            /// Gets/sets the own hidden line attributes of the Parts.
            /// </summary>
            public LineTypeAttributes OwnHiddenLines
            {
                get
                {
                    return _OwnHiddenLines;
                }
                set
                {
                    _OwnHiddenLines = value;
                }
            }

            /// <summary>
            /// Gets/sets the center line attributes of the Parts.
            /// </summary>
            public LineTypeAttributes CenterLine
            {
                get
                {
                    return _CenterLine;
                }
                set
                {
                    _CenterLine = value;
                }
            }

            /// <summary>
            /// Gets/sets the reference line attributes of the Parts.
            /// </summary>
            public LineTypeAttributes ReferenceLine
            {
                get
                {
                    return _ReferenceLine;
                }
                set
                {
                    _ReferenceLine = value;
                }
            }

            /// <summary>
            /// Gets/sets the face hatch attributes of the Parts.
            /// </summary>
            public ModelObjectHatchAttributes FaceHatch
            {
                get
                {
                    return _FaceHatch;
                }
                set
                {
                    _FaceHatch = value;
                }
            }

            /// <summary>
            /// Gets/sets the section face hatch attributes of the Parts.
            /// </summary>
            public ModelObjectHatchAttributes SectionFaceHatch
            {
                get
                {
                    return _SectionFaceHatch;
                }
                set
                {
                    _SectionFaceHatch = value;
                }
            }

            /// <summary>
            /// Gets/sets the custom predefined presentation.
            /// </summary> 
            public string CustomPresentation
            {
                get
                {
                    return _CustomPresentation;
                }
                set
                {
                    _CustomPresentation = value;
                }
            }

            /// <summary>
            /// Only Representation, SymbolOffset and the flags get defaults. Partial profile length
            /// and offset stay 0, and the line and hatch objects keep their field-initializer
            /// instances.
            /// </summary>
            private void InitializeDefaultAttributes()
            {
                Representation = Representation.Outline;
                // This differs from the field's implicit 0; every constructor applies 10.0.
                SymbolOffset = 10.0;
                // The default is 0x1 | 0x2 | 0x4 = 0x7: inner contours, hidden lines and own
                // hidden lines on. Center and reference lines, marks and chamfers are off.
                _Flags = Flags.InnerContours | Flags.HiddenLines | Flags.OwnHiddenLines;
            }

            internal PartAttributes(bool SkipLoading) : base(SkipLoading)
            {
                InitializeDefaultAttributes();
            }

            /// <summary>
            /// Initializes an instance of the PartAttributes class.
            /// </summary>
            public PartAttributes()
            {
                InitializeDefaultAttributes();
            }

            /// <summary>
            /// Initializes an instance of the PartAttributes class by loading the attributes defined by the AttributeFile.
            /// </summary>
            /// <remarks>All properties not defined by the attribute file will have their default values.</remarks>
            /// <param name="AttributeFile">Name of the attributevalues to use.</param>
            public PartAttributes(string AttributeFile) : base(AttributeFile)
            {
                // Defaults come first so the loaded values overwrite them. After a failed load the
                // defaults stay, matching the remark above.
                InitializeDefaultAttributes();
                LoadAttributes(AttributeFile);
            }

            /// <summary>
            /// Loads the attributes from an attributes file.
            /// </summary>
            /// <param name="AttributeFile">Name of the file to load the attributes from.</param>
            /// <returns>True if an attribute file was loaded.</returns>
            public override bool LoadAttributes(string AttributeFile)
            {
                bool ok = false;
                TSD.dotGrPartAttributes_t dotGrPartAttr;
                dotGrPartAttr = new TSD.dotGrPartAttributes_t();
                // This is set before ToStruct so the struct is built with the requested name. It
                // stays set even when the load fails.
                AttributeFilename = AttributeFile;
                dotGrPartAttr.ToStruct(this);
                // A nonzero result from the host means success. Only then are values copied back
                // into this object.
                if (TSD.DelegateProxy.Delegate.ExportPartAttributesHandler(ref dotGrPartAttr) != 0)
                {
                    dotGrPartAttr.FromStruct(this);
                    ok = true;
                }

                return ok;
            }

            /// <summary>
            /// Compares members of the two objects for equality.
            /// </summary>
            /// <param name="ObjectToCompare">Object to compare to.</param>
            /// <returns>Are the objects identical.</returns>
            public override bool IsEqual(object ObjectToCompare)
            {
                bool ok = true;
                // Anything that is not a PartAttributes, including null, gives false. Otherwise
                // the comparer decides by this object's runtime type.
                PartAttributes attrs = ObjectToCompare as PartAttributes;
                if (attrs != null)
                {
                    ok &= TSD.Tools.Comparer.CompareObjects(GetType(), this, attrs);
                }
                else
                {
                    ok = false;
                }

                return ok;
            }
        }

        /// <summary>
        /// This behaves like Part(false): the parameterless PartAttributes constructor is used, not
        /// the internal one.
        /// </summary>
        internal Part()
        {
            Initialize(false);
        }

        internal Part(bool SkipLoading)
        {
            Initialize(SkipLoading);
        }

        private void Initialize(bool SkipLoading)
        {
            Type = ObjectTypes.PART;
            // Only when skipping is the flag passed on. Otherwise the public constructor is used,
            // which passes no flag to the base.
            if (SkipLoading)
            {
                Attributes = new PartAttributes(true);
            }
            else
            {
                Attributes = new PartAttributes();
            }
        }

        /// <summary>
        /// Gets/sets the attributes of the Part.
        /// </summary>
        public new PartAttributes Attributes
        {
            get
            {
                // The explicit cast yields null when no attributes are set. It throws
                // InvalidCastException if the base field holds another attributes type.
                return (PartAttributes)_Attributes;
            }
            set
            {
                _Attributes = value;
            }
        }

        /// <summary>
        /// Compares members of the two objects for equality.
        /// </summary>
        /// <param name="ObjectToCompare">Object to compare to.</param>
        /// <returns>Are the objects identical.</returns>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool ok = true;
            Part part = ObjectToCompare as Part;
            if (part != null)
            {
                // Only Attributes are compared; identifiers are ignored. Anything that is not a
                // Part, including null, gives false.
                ok &= Attributes.IsEqual(part.Attributes);
            }
            else
            {
                ok = false;
            }

            return ok;
        }

        private bool QueryOperation(TSD.QueryTypeEnum OperationType)
        {
            bool ok = false;
            TSD.dotGrPart_t dotGrPart;
            dotGrPart = new TSD.dotGrPart_t();
            dotGrPart.ToStruct(this);
            // This is set after ToStruct so the requested operation replaces the marshalled query
            // type. The host is called here without a prior identifier check.
            dotGrPart.ModelObject.DrawingObject.DatabaseObject.QueryType = OperationType;
            if (TSD.DelegateProxy.Delegate.ExportPartHandler(ref dotGrPart) != 0)
            {
                // The host's reply is copied back only on a nonzero result, so a failed Delete,
                // Modify or Select leaves the object unchanged.
                dotGrPart.FromStruct(this);
                ok = true;
            }

            return ok;
        }

        /// <summary>
        /// Deletes an object from the drawing.
        /// </summary>
        /// <returns>True if the object was deleted, false otherwise.</returns>
        public override bool Delete()
        {
            return QueryOperation(TSD.QueryTypeEnum.QUERY_DELETE);
        }

        /// <summary>
        /// Modifies the object in the drawing.
        /// </summary>
        /// <returns>True if modified, false otherwise.</returns>
        public override bool Modify()
        {
            return QueryOperation(TSD.QueryTypeEnum.QUERY_UPDATE);
        }

        /// <summary>
        ///  Inserts a part in the drawing.
        /// </summary>
        /// <returns>Always returns false.</returns>
        /// <remarks>This method is used internally. Drawing.InsertObject can be used to insert parts.</remarks>
        public override bool Insert()
        {
            // This always returns false without contacting the host.
            return false;
        }

        /// <summary>
        /// Selects a part in the drawing.
        /// </summary>
        /// <returns>True if selected, false otherwise.</returns>
        public override bool Select()
        {
            return QueryOperation(TSD.QueryTypeEnum.QUERY_SELECT);
        }
    }
}
