using System;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// Describes the type of angle marked in an <see cref="AngleMark"/> object.
    /// </summary>
    public enum AngleTypes
    {
        /// <summary>
        /// Indicates that an angle symbol is created between two lines.<br />
        /// <img width="117" height="90" src="Images/Enums/AngleTypes_AngleOnSide.jpg" />
        /// </summary>
        AngleOnSide = 1,

        /// <summary>
        /// <para>
        /// Indicates that an angle symbol is created at the point of intersection of
        /// two lines.
        /// </para>
        /// <img width="119" height="92" src="Images/Enums/AngleTypes_AngleAtVertex.jpg" />
        /// </summary>
        AngleAtVertex = 3,

        /// <summary>
        /// <para>Indicates that a triangle symbol is created at the point of intersection
        /// of two lines.</para>
        /// <img width="123" height="87" src="Images/Enums/AngleTypes_Triangle.jpg" />
        /// </summary>
        Triangle = 2,

        /// <summary>
        /// <para>Indicates that a text label showing the angle value in degrees is
        /// added next to the triangle symbol that is created at the point of
        /// intersection of two lines.</para>
        /// <img width="128" height="105" src="Images/Enums/AngleTypes_TriangleWithDegrees.jpg" />
        /// <para>TriangleWithGradians indicates that a text label showing the
        /// angle in gradian (100 gradian = 90 degrees) is added next to the
        /// triangle symbol that is created at the point of intersection of
        /// two lines.</para>
        /// </summary>
        TriangleWithDegrees = 4,

        /// <summary>
        /// Same as AngleOnSide, but angle is measured in gradians.
        /// </summary>
        AngleOnSideGradian = 5,

        /// <summary>
        ///  Same as AngleAtVertex, but angle is measured in gradians.
        /// </summary>
        AngleAtVertexGradian = 6,

        /// <summary>
        /// Same as TriangleWithDegrees, but angle is measured in gradians.
        /// </summary>
        TriangleWithGradians = 7,
    }

    /// <summary>
    /// Describes the nature of arrowheads applied to dimension lines.
    /// </summary>
    public enum ArrowheadPositions
    {
        /// <summary>
        /// <para>Do not use any arrowheads. Attribute: Number -2.</para>
        /// </summary>
        None = 0,
        
        // Arrowhead positions.
        // DO NOT CHANGE!
        Start = 1,
        /// <summary>
        /// Start and End are bit values, so Both (3) equals Start | End.
        /// </summary>
        End = 2,
        /// <summary>
        /// Code may test Start and End with bitwise checks against Both.
        /// </summary>
        Both = 1 + 2
    }

    /// <summary>
    /// Describes the style of the arrowheads applied to dimension lines.
    /// </summary>
    public enum ArrowheadTypes
    {
        /// <summary>
        /// Does not draw the arrow.
        /// </summary>
        NoArrow = -1005,
        /// <summary>
        /// <para> Indicates that a filled arrow symbol is created when inserting a
        /// dimension. Attribute:  Number -1004.</para>
        /// </summary>
        FilledArrow = -1004,
        /// <summary>
        /// <para>Indicates that an arrow symbol is created when inserting a dimension,
        /// but it is not a filled symbol. The symbol is similar to a V line. Attribute:
        /// Number -1003.</para>
        /// </summary>
        LineArrow = -1003,
        /// <summary>
        /// <para>Indicates that a circle symbol is created when inserting a dimension,
        /// but it is not a filled symbol.  Attribute: Number -1002.</para>
        /// </summary>
        CircleArrow = -1002,
        /// <summary>
        /// <para>Indicates that a filled circle symbol is created when inserting a
        /// dimension. Attribute:  Number -1001.</para>
        /// </summary>
        FilledCircleArrow = -1001
    }

    /// <summary>
    /// Describes the way automatic sizing of balloons works.
    /// </summary>
    public enum AutoSizeOptions
    {
        /// <summary>
        /// Ignore the width and height specified in the box group properties (<see cref="BalloonGroup.Box"/>). 
        /// Use the width and the height calculated based on the text and 
        /// the frame type specified in the properties.
        /// </summary>
        CalculatedSizes = 0,
        
        /// <summary>
        /// Use the width and height specified in the Box group properties 
        /// (<see cref="BalloonGroup.Box"/>) instead of calculating them.
        /// </summary>
        FixedSizes = 1,
        
        /// <summary>
        /// Calculate both of the dimensions (width and height) based on text and 
        /// the frame type specified in the properties.
        /// Then compare the calculated sizes to the ones specified in the box group 
        /// properties (<see cref="BalloonGroup.Box"/>), and use the larger 
        /// value for each dimension.
        /// </summary>
        CalculatedAndFixedSizes = 2
    }

    /// <summary>
    /// Type of the printed area (setting for DrawingHandler.PrintActiveView)
    /// </summary>
    /// <remarks>
    /// NOTE: OBSOLETE ENUM USE DotPrint CLASSES
    /// </remarks>
    public enum DotPrintAreaType
    {
        /// <summary>
        /// Numeric values are part of the print settings, so they must not be renumbered.
        /// </summary>
        EntireDrawing = 0,
        VisibleArea = 1,
    };

    /// <summary>
    /// Color of the print (setting for DrawingHandler.PrintActiveView )
    /// </summary>
    /// <remarks>
    /// NOTE: OBSOLETE ENUM USE DotPrintJob CLASSES
    /// </remarks>
    public enum DotPrintColor
    {
        /// <summary>
        /// Values are passed as numbers to the print settings and must stay fixed.
        /// </summary>
        Color = 0,
        BlackAndWhite = 1,
        GreyScale = 2,
    }

    /// <summary>
    /// Paper orientation (setting for DrawingHandler.PrintActiveView ) 
    /// </summary>
    /// <remarks>
    /// NOTE: OBSOLETE ENUM USE DotPrint CLASSES
    /// </remarks>
    public enum DotPrintOrientationType
    {
        /// <summary>
        /// Auto (0) is the default orientation value.
        /// </summary>
        Auto = 0,
        Landscape = 1,
        Portrait = 2,
        AutoOrientation = Auto,
    };

    /// <summary>
    /// Output type of the print (setting for DrawingHandler.PrintActiveView )
    /// </summary>
    /// <remarks>
    /// NOTE: OBSOLETE ENUM USE DotPrint CLASSES
    /// </remarks>
    public enum DotPrintOutputType
    {
        /// <summary>
        /// Value 1 is not defined here; outputs are numbered 0, 2, 3 and 4.
        /// </summary>
        Printer = 0,
        PDF = 2,
        Plot = 3,
        Image = 4,
    }

    /// <summary>
    /// Paper size (setting for DrawingHandler.PrintActiveView )
    /// </summary>
    /// <remarks>
    /// NOTE: OBSOLETE ENUM USE DotPrint CLASSES
    /// </remarks>
    public enum DotPrintPaperSize
    {
        /// <summary>
        /// Auto is 0 and A0 to A5 follow as 1 to 6, so the paper index is the A-number plus one.
        /// </summary>
        Auto = 0,
        AutoSize = Auto,
        A0 = 1,
        A1 = 2,
        A2 = 3,
        A3 = 4,
        A4 = 5,
        A5 = 6,
    }

    /// <summary>
    /// Scaling type (setting for DrawingHandler.PrintActiveView )
    /// </summary>
    /// <remarks>
    /// NOTE: OBSOLETE ENUM USE DotPrint CLASSES
    /// </remarks>
    public enum DotPrintScalingType
    {
        /// <summary>
        /// Auto (0) ignores any explicit scale; Scale (1) uses it.
        /// </summary>
        Auto = 0,
        Scale = 1,
    }

    /// <summary>
    /// Setting for Multiple Sheet Option (setting for DrawingHandler.PrintActiveView)
    /// </summary>
    /// <remarks>
    /// NOTE: OBSOLETE ENUM USE DotPrint CLASSES
    /// </remarks>
    public enum DotPrintToMultipleSheet
    {
        /// <summary>
        /// Off is 0, so a zero value disables printing to multiple sheets.
        /// </summary>
        Off = 0,
        LeftToRightAndTopToBottom = 1,
        BottomToTopAndRightToLeft = 2,
        None = Off,
    }

    /// <summary>
    /// Drawing colors.
    /// </summary>
    public enum DrawingColors
    {
        /// <summary>
        /// Color of invisible object
        /// </summary>
        Invisible = 152,
        /// <summary>
        /// Black color
        /// </summary>
        Black = 153,
        /// <summary>
        /// New line color 1 (Default: Magenta color)
        /// </summary>
        NewLine1 = 154,
        /// <summary>
        /// New line color 2 (Default: Invisible)
        /// </summary>
        NewLine2 = 155,
        /// <summary>
        /// NewLine color 3 (Default: Invisible)
        /// </summary>
        NewLine3 = 156,
        /// <summary>
        /// NewLine color 4 (Default: Invisible)
        /// </summary>
        NewLine4 = 157,
        /// <summary>
        /// NewLine color 5 (Default: Invisible)
        /// </summary>
        NewLine5 = 158,
        /// <summary>
        /// NewLine color 6 (Default: Invisible)
        /// </summary>
        NewLine6 = 159,
        /// <summary>
        /// Color of the Red color (Default: Red)
        /// </summary>
        Red = 160,
        /// <summary>
        /// Color of the Green color (Default: Green)
        /// </summary>
        Green = 161,
        /// <summary>
        /// Color of the Blue color (Default: Blue)
        /// </summary>
        Blue = 162,
        /// <summary>
        /// Color of the Cyan color (Default: Blue)
        /// </summary>
        Cyan = 163,
        /// <summary>
        /// Color of the Yellow color (Default: Yellow)
        /// </summary>
        Yellow = 164,
        /// <summary>
        /// Color of the Magenta color (Default: Magenta)
        /// </summary>
        Magenta = 165,

        /// <summary>
        /// Color of the gray  30% color (Default: RGB: 187,187,187)
        /// </summary>
        Gray30 = 130,

        /// <summary>
        /// Color of the gray  50% color (Default: RGB: 128,128,128)
        /// </summary>
        Gray50 = 131,

        /// <summary>
        /// Color of the gray  70% color (Default: RGB: 68,68,68)
        /// </summary>
        Gray70 = 132,

        /// <summary>
        /// Color of the gray  90% color (Default: RGB: 0,0,0)
        /// </summary>
        Gray90 = 133,
    }

    /// <summary>
    /// Color to be used by hatches. 
    /// This excludes the <see cref="DrawingColors_Special.Special">DrawingColors_Special.Special</see> dimension type and its color.<br />
    /// NOTE: Special is deprecated, use user defined colors instead
    /// </summary>
    public enum DrawingHatchColors
    {
        /// <summary>
        /// The color of the invisible object.
        /// </summary>
        Invisible = DrawingColors.Invisible,

        /// <summary>
        /// Black color.
        /// </summary>
        Black = DrawingColors.Black,

        /// <summary>
        /// New line color 1 (Default color: Magenta).
        /// </summary>
        NewLine1 = DrawingColors.NewLine1,

        /// <summary>
        /// New line color 2 (Default color: Invisible).
        /// </summary>
        NewLine2 = DrawingColors.NewLine2,

        /// <summary>
        /// New line color 3 (Default color: Invisible).
        /// </summary>
        NewLine3 = DrawingColors.NewLine3,

        /// <summary>
        /// New line color 4 (Default color: Invisible).
        /// </summary>
        NewLine4 = DrawingColors.NewLine4,

        /// <summary>
        /// New line color 5 (Default color: Invisible).
        /// </summary>
        NewLine5 = DrawingColors.NewLine5,

        /// <summary>
        /// New line color 6 (Default color: Invisible).
        /// </summary>
        NewLine6 = DrawingColors.NewLine6,

        /// <summary>
        /// The color of the Red color (Default: Red).
        /// </summary>
        Red = DrawingColors.Red,

        /// <summary>
        /// The color of the Green color (Default: Green).
        /// </summary>
        Green = DrawingColors.Green,

        /// <summary>
        /// The color of the Blue color (Default: Blue).
        /// </summary>
        Blue = DrawingColors.Blue,

        /// <summary>
        /// The color of the Cyan color (Default: Blue).
        /// </summary>
        Cyan = DrawingColors.Cyan,

        /// <summary>
        /// The color of the Yellow color (Default: Yellow).
        /// </summary>
        Yellow = DrawingColors.Yellow,

        /// <summary>
        /// The color of the Magenta color (Default: Magenta).
        /// </summary>
        Magenta = DrawingColors.Magenta,

        /// <summary>
        /// The attribute is placed before the doc comment; Special keeps value 120, which is
        /// outside the DrawingColors range.
        /// </summary>
        [Obsolete("Use user defined colors instead, as special will not be supported in new features.")]
        /// <summary>
        /// [DEPRECATED] Use user defined colors instead, this will not be supported in new features.<br />
        /// The color of the special color (Default: DrawingColors.NewLine3).
        /// </summary>
        Special = 120,

        /// <summary>
        /// The color of the gray 30% color (Default: RGB: 187, 187, 187).
        /// </summary>
        Gray30 = DrawingColors.Gray30,

        /// <summary>
        /// The color of the gray 50% color (Default: RGB: 128, 128, 128).
        /// </summary>
        Gray50 = DrawingColors.Gray50,

        /// <summary>
        /// The color of the gray 70% color (Default: RGB: 68, 68, 68)
        /// </summary>
        Gray70 = DrawingColors.Gray70,

        /// <summary>
        /// The color of the gray 90% color (Default: RGB: 0, 0, 0).
        /// </summary>
        Gray90 = DrawingColors.Gray90,
    }

    /// <summary>
    /// Indicates whether the drawing is true 3D, simplified 3D, or 2D.
    /// The drawing type determines which modeling entities can be included.
    /// </summary>
    internal enum DrawingType
    {
        /// <summary>
        /// Unkown
        /// </summary>
        DOT_GR_UNKNOWN_DRAWING = 0,
        /// <summary>
        /// GA drawing.
        /// </summary>
        DOT_GR_GA_DRAWING = 1,
        /// <summary>
        /// Single-part drawing.
        /// </summary>
        DOT_GR_SINGLE_PART_DRAWING = 2,
        /// <summary>
        /// Assembly drawing.
        /// </summary>
        DOT_GR_ASSEMBLY_DRAWING = 3,
        /// <summary>
        /// Model image with parts that can be linked to other drawings.
        /// </summary>
        DOT_GR_MULTI_DRAWING = 4,
        /// <summary>
        /// Cast unit drawing referenced by its GUID.
        /// </summary>
        DOT_GR_CAST_UNIT_DRAWING_BY_ID = 5,
        /// <summary>
        /// Cast unit drawing referenced by its position code.
        /// </summary>
        DOT_GR_CAST_UNIT_DRAWING_BY_POSITION = 6,
        /// <summary>
        /// Annotation drawing.
        /// </summary>
        DOT_GR_ANNOTATION_DRAWING = 7
    };

    /// <summary>
    /// Status of the drawing in terms of being up to date with the model, part(s) changes and so on.
    /// </summary>
    public enum DrawingUpToDateStatus
    {
        /// <summary>Drawing is up to date</summary>
        DrawingIsUpToDate = 1,
        /// <summary>Drawing is up to date but part(s) have been modified</summary>
        PartsWereModified = 2,
        /// <summary>
        /// Value 3 is not used in this status set.
        /// </summary>
        DrawingIsUpToDateButMayNeedChecking = 4,
        /// <summary>
        /// Drawing is not up to date due to the fact that one or multiple included drawing(s) have been modified.
        /// </summary>
        IncludedDrawingModified = 5,
        /// <summary>Drawing is not up to date. One of original parts has been deleted</summary>
        OriginalPartDeleted = 6,
        ///<summary>Drawing is not up to date. All original parts have been deleted</summary>
        AllPartsDeleted = 7,
        ///<summary>Drawing is not up to date. Number of parts in numbering series have been increased</summary>
        NumberOfPartsInNumberingSeriesIncreased = 8,
        ///<summary>Drawing is not up to date. Number of parts in numbering series have been decreased</summary>
        NumberOfPartsInNumberingSeriesDecreased = 9,
        /// <summary>Drawing is not up to date due to that the drawing is cloned from another drawing.</summary>
        DrawingWasCloned = 10,
        /// <summary>Drawing has been updated, but does not reflect current model status</summary>
        DrawingWasUpdated = 11,
        /// <summary>Drawing is not up to date due to view in drawing is a copy of another view</summary>
        CopiedViewChanged = 12,
        /// <summary>Drawing is not up to date due to it was split.</summary>
        DrawingWasSplitted = 13,
        /// <summary>Drawing is not up to date due to a moved view has been deleted.</summary>
        MovedViewDeleted = 14,
        /// <summary>Drawing is not up to date due to label of a moved view has changed.</summary>
        MovedViewLabelChanged = 15,
        /// <summary>Drawing is not up to date due to it was cloned from cloud.</summary>
        DrawingWasClonedFromCloud = 16
    };

    /// <summary>
    /// Options that define the scaling used when the embedded object is resized inside the
    /// container.
    /// </summary>
    public enum EmbeddedObjectScalingOptions
    {
        /// <summary>Scale the embedded object in X direction.</summary>
        ScaleX = 1,
        /// <summary>Scale the embedded object in X and Y direction.</summary>
        ScaleXY = 1 | 2,
        /// <summary>
        /// Scale the embedded object to fit inside the frame as best as possible while
        /// <br/>keeping proportions unchanged.
        /// </summary>
        ScaleToFit = 4,
        /// <summary>Scale so that the width and height of the embedded objects will vary the same amount.</summary>
        ScaleBestFit = 8
    }

    /// <summary>
    /// Defines the number format.
    /// </summary>
    public enum FormatTypes
    {
        /// <summary>Text labels are shown using the values specified in Tekla.XS.Drawing.Format.</summary>
        Automatic = 0,
        /// <summary>Text labels are rounded to full millimeters or feet and inches.</summary>
        WholeNumber = 1,
        /// <summary>
        /// Text labels are rounded to one decimal, but displayed only if the full millimetre
        /// <br/>or inch value cannot be used.
        /// </summary>
        OneDecimalIfValidDecimal = 2,
        /// <summary>Text labels are rounded to one decimal, and displayed always.</summary>
        OneDecimal = 3,
        /// <summary>
        /// Text labels are rounded to two decimals, but displayed only if the full millimetre
        /// <br/>or inch value cannot be used.
        /// </summary>
        TwoDecimalsIfValidDecimals = 4,
        /// <summary>Text labels are rounded to two decimals, and displayed always.</summary>
        TwoDecimals = 5,
        /// <summary>
        /// Text labels are rounded to three decimals, but displayed only if the full millimetre
        /// <br/>or inch value cannot be used.
        /// </summary>
        ThreeDecimalsIfValidDecimals = 6,
        /// <summary>Text labels are rounded to three decimals, and displayed always.</summary>
        ThreeDecimals = 7,
        /// <summary>Text labels are rounded to the nearest sixteenth of an inch.</summary>
        Fractional = 8
    }

    /// <summary>
    /// Describes the shape of a frame drawing object.
    /// </summary>
    public enum FrameTypes
    {
        /// <summary>
        /// The object is not surrounded by a frame.
        /// </summary>
        None = 0,
        
        /// <summary>
        /// The object is surrounded by a rectangular frame.<br />
        /// <img width="93" height="76" src="Images/Enums/FrameTypes_Rectangular.jpg" />
        /// </summary>
        Rectangular = 1,
        
        /// <summary>
        /// The object is surrounded by a line frame. Basically you can use a line frame as you wish.
        /// </summary>
        Line = 2,
        
        /// <summary>
        /// The round frame is a shape that looks like half round and half rectangle drawn using arcs and lines.<br />
        /// <img width="91" height="85" src="Images/Enums/FrameTypes_Round.jpg" />
        /// </summary>
        Round = 3,
        
        /// <summary>
        /// The object is surrounded by a round frame.<br />
        /// <img width="80" height="80" src="Images/Enums/FrameTypes_Circle.jpg" />
        /// </summary>
        Circle = 4,
        
        /// <summary>
        /// The object is surrounded by a diamond frame.<br />
        /// <img width="90" height="81" src="Images/Enums/FrameTypes_Diamond.jpg" />
        /// </summary>
        Diamond = 5,
        
        /// <summary>
        /// The object is surrounded by a hexagonal frame.<br />
        /// <img width="92" height="80" src="Images/Enums/FrameTypes_Hexagon.jpg" />
        /// </summary>
        Hexagon = 6,
        
        /// <summary>
        /// The object is surrounded by a triangular frame.<br />
        /// <img width="90" height="85" src="Images/Enums/FrameTypes_Triangle.jpg" />
        /// </summary>
        Triangle = 7,
        
        /// <summary>
        /// The object is surrounded by a frame whose shape is similar to a rectangular one,
        /// but sharp corners are replaced by arcs and a line is added to fill out an arrow.
        /// </summary>
        Sharpened = 8
   };

    /// <summary>
    /// Determines if revision marks will be included in the mark name of a mark.
    /// </summary>
    /// <remarks>
    /// This enum is obsolete as of version 24.0.<br />
    /// Use the enum found inside the <see cref="MarkPropertiesBase"/> class, which contains the same values.
    /// </remarks>
    public enum IncludeRevisionMarkEnum
    {
        /// <summary>Do not include revision marks in the mark</summary>
        Never = 0,

        /// <summary>
        /// Include revision marks in the mark name even if there are no associated revision
        /// <br/>mark properties.
        /// </summary>
        Always = 1,

        /// <summary>
        /// Include revision marks in the mark name if a dot (.) or a plus sign (+) is present
        /// <br/>in the Format string.
        /// <br/><br/>Example of including revision marks (RevMarkIds 1, 2) with Format string "MyMark.":
        /// <br/>In the database this is saved as: RevisionMarkIds = (1, 2), Format = "MyMark." + "\n\n\n"
        /// <br/><br/>Example of not including revision marks:
        /// <br/>In the database this is saved as Format = "MyMark" + "\n\n\n+"
        /// </summary>
        ByFormatString = 2,
    }

    /// <summary>
    /// Enumeration of line types to use
    /// </summary>
    public enum LineTypesEnum
    {
        /// <summary>
        /// Undefined line. * is equal to db 0 and it is not usable with the interface. It is defined only for internal use.
        /// </summary>
        UndefinedLine = 0,
        /// <summary>Solid line</summary>
        SolidLine = 1,
        /// <summary>Dashed line</summary>
        DashedLine = 2,
        /// <summary>Slashed line</summary>
        SlashedLine = 3,
        /// <summary>Dash dot line</summary>
        DashDot = 4,
        /// <summary>Dotted line</summary>
        DottedLine = 5,
        /// <summary>Dash double dot line</summary>
        DashDoubleDot = 6,
        /// <summary>Slash dash line</summary>
        SlashDash = 7,
        /// <summary>Custom</summary>
        Custom = 9999,
    }

    /// <summary>
    /// Describes the shape of the symbol at the target end of the leader line of a <see cref="MarkBase">MarkBase</see> object.<br />
    /// To set the size of the symbol (width and height), use <see cref="MarkBase.Shape">MarkBase.Shape</see> object.
    /// </summary>
    public enum MarkSymbolShape
    {
        /// <summary>
        /// The target end of the leader line is empty.<br />
        /// <img width="92" height="86" src="Images/Enums/MarkSymbolShape_None.jpg" />
        /// </summary>
        None = 1,

        /// <summary>
        /// Circular shape is shown at the target end of the leader line.<br />
        /// <img width="92" height="81" src="Images/Enums/MarkSymbolShape_Circular.jpg" />
        /// </summary>
        Circular = 2,
        
        /// <summary>
        /// Slashed circular shape is shown at the target end of the leader line.<br />
        /// <img width="93" height="79" src="Images/Enums/MarkSymbolShape_SlashedCircular.jpg" />
        /// </summary>
        SlashedCircular = 3,
        /// <summary>
        /// A User defined picture information is shown at the target end of the leader line.
        /// <img width="93" height="79" src="Images/Enums/MarkSymbolShape_Custom.jpg" />
        /// </summary>
        Custom=4
    }

    /// <summary>
    /// Determines whether the printout will be scaled.
    /// </summary>
    public enum ScalingOptions
    {
        /// <summary>The printout is not scaled.</summary>
        NoScaling = 0,
        /// <summary>The drawing is printed so that the printout fits on one sheet.</summary>
        ScaleToFit = 4
    }

    /// <summary>
    /// Describes the mode used for the widths of the resulting text columns.
    /// </summary>
    public enum SizeDefinitionMode
    {
        /// <summary>
        /// The drawing object automatically modifies the width of the text columns based on the most
        /// <br/>narrow column and the values in the <see cref="TextColumnsDefinition"/> object.
        /// </summary>
        AutoSize = 0,
        /// <summary>
        /// The drawing object uses the column widths specified in the <see cref="TextColumnsDefinition"/> object.
        /// <br/>If the columns are wider than the value specified in the TextColumnsDefinition object, the text
        /// <br/>in the columns is wrapped to keep the widths equal.
        /// </summary>
        SpecifiedSize = 1
    }

    /// <summary>
    /// Defines how the Tag object is positioned when the tag line is modified.
    /// </summary>
    public enum TagLocation
    {
        /// <summary>The Tag is positioned above the tag line.</summary>
        /// <remarks>
        /// Previous version tag location right top corner of the text
        /// </remarks>
        AboveLine = 1,

        /// <summary>
        /// The Tag is positioned below the tag line.
        /// </summary>
        BelowLine = 2,

        /// <summary>The Tag is positioned in the middle level of the symbol.</summary>
        /// <remarks>
        /// Previous version tag location right top corner of the text
        /// </remarks>
        MiddleLevelOfSymbol = 3,

        /// <summary>The Tag text is above the center line of the symbol.</summary>
        AboveSymbolCenterLine = 4,

        /// <summary>The Tag text is below the center line of the symbol.</summary>
        BelowSymbolCenterLine = 5,

        /// <summary>
        /// The Tag is positioned relative to the symbol.
        /// </summary>
        CustomRelativeToSymbol = 6
    }

    /// <summary>
    /// Alignment of text arrangement.
    /// </summary>
    public enum TextAlignment
    {
        /// <summary>
        /// Text is leading aligned.<br />
        /// For horizontal texts this alignment forces it to be left aligned.
        /// </summary>
        Left = 0,

        /// <summary>
        /// Text is aligned to the center according to the insertion point.<br />
        /// For horizontal texts this alignment forces it to be center aligned.
        /// </summary>
        Center = 1,

        /// <summary>
        /// Text is trailing aligned.<br />
        /// For horizontal texts this alignment forces it to be right aligned.
        /// </summary>
        Right = 2,

        /// <summary>
        /// Forces left alignment of text in start and end points of the Mark regardless using <b>AlignToLeaderLineDirection</b> or not.<br />
        /// For horizontal text alignment it forces to be left, center or right aligned depending which extreme value is longer.
        /// </summary>
        LeaderLine = 3,
    }

    /// <summary>
    /// Functionality for controlling the units used in drawing inserters.
    /// </summary>
    public enum Units
    {
        /// <summary>
        /// Automatically select the units to equalize the new inserters with the already existing ones.<br />
        /// If this is meaningless (because there are no other inserters):<br />
        /// - if Regional Settings uses the metric system, millimeters are used when
        /// possible; otherwise meters are used;<br />
        /// - if Regional Settings uses the imperial system, feet and inches are used when
        /// possible; otherwise feet are used.
        /// </summary>
        Automatic = 0,

        /// <summary>
        /// If Regional Settings uses the imperial system, this means Decimal Inches.
        /// </summary>
        Millimeters = 1,

        /// <summary>
        /// If Regional Settings uses the imperial system, this means Decimal Inches.
        /// </summary>
        Centimeters = 2,

        /// <summary>
        /// If Regional Settings uses the imperial system, this means Decimal Inches.
        /// </summary>
        Meters = 3,

        /// <summary>
        /// Values are stored as numbers, so existing ones must not be renumbered when adding units.
        /// </summary>
        FeetAndInches = 4,

        /// <summary>
        /// Centimeters if the value is &lt; 1000, otherwise meters.
        /// </summary>
        CentimetersOrMeters = 5,

        /// <summary>
        /// If Regional Settings uses the imperial system, this means Decimal Inches.
        /// </summary>
        Inches = 6,
        
        /// <summary>
        /// If Regional Settings uses the imperial system, this means Feet and Decimal Inches.
        /// </summary>
        Feet = 7
    }
}
