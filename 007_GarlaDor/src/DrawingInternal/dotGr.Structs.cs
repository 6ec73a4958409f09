// The interop records of the drawing API, as the generated serializers and the callers read them.
using System;
using System.Runtime.InteropServices;
using GarlaDor.Drawing;

namespace GarlaDor.DrawingInternal
{
    [Serializable]
    public partial struct dotDrawingObjectSelector_t
    {
    }

    [Serializable]
    public partial struct dotDrawingUIPicker_t
    {
        public int PickCommandStarted;
        public SyncHandler SyncCallback;
        public int PickType;
        public int PickCount;
        public int PickViewId;
        public int Interrupted;
        public dotClientId_t ClientId;
    }

    [Serializable]
    public partial struct dotGrAngleDimensionAttributes_t
    {
    }

    [Serializable]
    public partial struct dotGrAngleDimension_t
    {
        /// <summary>
        /// The angle dimension keeps its base as a graphic object record. It carries drawing-object
        /// data and hidden flags but no dimension fields of its own in this part.
        /// </summary>
        public dotGrGraphicObject_t DimensionBase;
    }

    [Serializable]
    public partial struct dotGrArcAttributes_t
    {
        /// <summary>
        /// Arc attributes add nothing to the open-graphic-object set: the attribute file name, line
        /// type and color, coordinate system, bulge and arrowhead.
        /// </summary>
        public dotGrOpenGraphicObjectAttributes_t OpenGraphicObjectAttributes;
    }

    [Serializable]
    public partial struct dotGrArc_t
    {
        /// <summary>
        /// The arc record starts with its base record, which nests down to the database record, and
        /// follows it with the end points and radius.
        /// </summary>
        public dotGrOpenGraphicObject_t OpenGraphicObject;
        public dotGrArcAttributes_t ArcAttributes;
        public GarlaDor.Internal.dotPoint_t StartPoint;
        public GarlaDor.Internal.dotPoint_t EndPoint;
        public double Radius;
    }

    [Serializable]
    public partial struct dotGrArrowheadAttributes_t
    {
    }

    [Serializable]
    public partial struct dotGrAssociativityHandler_t
    {
        /// <summary>
        /// An enum field, so the record carries the command as its underlying integer value.
        /// </summary>
        public AssociativityCommandEnum Command;
        public dotClientId_t ClientId;
    }

    [Serializable]
    public partial struct dotGrAssociativity_t
    {
    }

    [Serializable]
    public partial struct dotGrAttributes_t
    {
    }

    [Serializable]
    public partial struct dotGrAutomation_t
    {
        /// <summary>
        /// The model object is given as a plain int id here, not as an identifier record like most
        /// other records use.
        /// </summary>
        public int ModelObjectId;
        public string FileName;
        /// <summary>
        /// QueryType and ReturnValue are ints here, unlike the enum-typed pair inside
        /// dotGrDatabaseObject_t.
        /// </summary>
        public int QueryType;
        public dotClientId_t ClientId;
        public int ReturnValue;
    }

    [Serializable]
    public partial struct dotGrBoltAttributes_t
    {
        /// <summary>
        /// Holds the base attributes record, which is the 80-character attribute file name filled
        /// by dotGrAttributes_t.ToStruct.
        /// </summary>
        public dotGrAttributes_t CommonAttributes;
        public int Color;
        public int Symbol;
        public int SymbolContents;
        public string CustomPresentation;
    }

    [Serializable]
    public partial struct dotGrBolt_t
    {
        /// <summary>
        /// Bolt records nest a model-object record, which brings the drawing-object chain, the
        /// hidden flags and the model identifier.
        /// </summary>
        public dotGrModelObject_t ModelObject;
    }

    [Serializable]
    public partial struct dotGrCircleAttributes_t
    {
        /// <summary>
        /// Circle attributes add nothing to those of closed graphic objects.
        /// </summary>
        public dotGrClosedGraphicObjectAttributes_t ClosedGraphicObjectAttributes;
    }

    [Serializable]
    public partial struct dotGrCircle_t
    {
        /// <summary>
        /// Starts with the closed-graphic-object chain, then the attributes, the center point and
        /// the radius.
        /// </summary>
        public dotGrClosedGraphicObject_t ClosedGraphicObject;
        public dotGrCircleAttributes_t CircleAttributes;
        public GarlaDor.Internal.dotPoint_t CenterPoint;
        public double Radius;
    }

    [Serializable]
    public partial struct dotGrCloningHandler_t
    {
        /// <summary>
        /// Each string is wrapped in dotGrString_t, a record with a single Value field.
        /// </summary>
        public dotGrString_t Command;
        public dotGrString_t Parameter;
        public dotGrString_t OutputParameter;
        public dotClientId_t ClientId;
    }

    [Serializable]
    public partial struct dotGrClosedGraphicObjectAttributes_t
    {
        /// <summary>
        /// Closed shapes carry hatch settings in the place where open shapes carry an arrowhead.
        /// </summary>
        public dotGrGraphicObjectAttributes_t GraphicObjectAttributes;
        public dotGrHatchAttributes_t HatchAttributes;
        /// <summary>
        /// A bool field. Under default struct marshaling it takes four bytes, not one.
        /// </summary>
        public bool BehingModelObjects;
    }

    [Serializable]
    public partial struct dotGrClosedGraphicObject_t
    {
        public dotGrGraphicObject_t GraphicObject;
    }

    [Serializable]
    public partial struct dotGrCloudAttributes_t
    {
        public dotGrClosedGraphicObjectAttributes_t ClosedGraphicObjectAttributes;
    }

    [Serializable]
    public partial struct dotGrCloud_t
    {
        public dotGrClosedGraphicObject_t ClosedGraphicObject;
        public dotGrCloudAttributes_t CloudAttributes;
        /// <summary>
        /// The cloud record keeps a bulge of its own, in addition to the one inside its graphic
        /// object attributes.
        /// </summary>
        public double Bulge;
    }

    [Serializable]
    public partial struct dotGrConnection_t
    {
        public dotGrModelObject_t ModelObject;
    }

    [Serializable]
    public partial struct dotGrCurvedDimensionOrthogonal_t
    {
        public dotGrGraphicObject_t DimensionBase;
    }

    [Serializable]
    public partial struct dotGrCurvedDimensionRadial_t
    {
        public dotGrGraphicObject_t DimensionBase;
    }

    [Serializable]
    public partial struct dotGrCurvedDimensionSetOrthogonalAttributes_t
    {
    }

    [Serializable]
    public partial struct dotGrCurvedDimensionSetOrthogonal_t
    {
    }

    [Serializable]
    public partial struct dotGrCurvedDimensionSetRadialAttributes_t
    {
    }

    [Serializable]
    public partial struct dotGrCurvedDimensionSetRadial_t
    {
    }

    [Serializable]
    public partial struct dotGrCustomLineTypes_t
    {
    }

    [Serializable]
    public partial struct dotGrDatabaseObject_t
    {
        /// <summary>
        /// Every drawing-object record reaches these identifiers through its chain of base records.
        /// The database conversion fills all three.
        /// </summary>
        public GarlaDor.Internal.dotIdentifier_t Identifier;
        public GarlaDor.Internal.dotIdentifier_t DrawingIdentifier;
        public GarlaDor.Internal.dotIdentifier_t ViewIdentifier;
        /// <summary>
        /// The conversions here do not set this field. It travels as the integer value of the enum.
        /// </summary>
        public QueryTypeEnum QueryType;
        /// <summary>
        /// FromStruct copies this value onto the object's QueryReturnValue.
        /// </summary>
        public ReturnValuesEnum ReturnValue;
        /// <summary>
        /// ToStruct fills the client stamp with the current process and managed thread.
        /// </summary>
        public dotClientId_t ClientId;
        public dotClientData_t ClientData;
    }

    [Serializable]
    public partial struct dotGrDetailMarkAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public string MarkName;
        /// <summary>
        /// An enum nested in DetailMark.DetailMarkAttributes, carried as its integer value.
        /// </summary>
        public DetailMark.DetailMarkAttributes.DetailBoundaryShape BoundaryShape;
        public int BoundaryLineType;
        public dotGrViewMarkBasicSymbolAttributes_t MarkSymbolAttributes;
        public int MarkSymbolColor;
        public dotGrDetailMarkTagsAttributes_t TagsAttributes;
        /// <summary>
        /// This attribute record carries its own client stamp, apart from the one in the database
        /// record.
        /// </summary>
        public dotClientId_t ClientId;
    }

    [Serializable]
    public partial struct dotGrDetailMarkTagsAttributes_t
    {
    }

    [Serializable]
    public partial struct dotGrDetailMark_t
    {
        public dotGrDrawingObject_t DrawingObject;
        public GarlaDor.Internal.dotPoint_t CenterPoint;
        public GarlaDor.Internal.dotPoint_t BoundaryPoint;
        public GarlaDor.Internal.dotPoint_t LabelPoint;
        /// <summary>
        /// Holds only the base attributes, which is the file name. The mark's other settings have
        /// their own record type, dotGrDetailMarkAttributes_t.
        /// </summary>
        public dotGrAttributes_t Attributes;
    }

    [Serializable]
    public partial struct dotGrDimensionLink_t
    {
        public dotGrDrawingObject_t Object;
        /// <summary>
        /// Two dimension identifiers placed beside the link's own drawing-object record.
        /// </summary>
        public GarlaDor.Internal.dotIdentifier_t Dimension1;
        public GarlaDor.Internal.dotIdentifier_t Dimension2;
    }

    [Serializable]
    public partial struct dotGrDrawingAttributes_t
    {
        public GarlaDor.Internal.dotIdentifier_t Identifier;
        public GarlaDor.Internal.dotIdentifier_t ModelObjectIdentifier;
        public GarlaDor.Internal.dotIdentifier_t Sheet;
        /// <summary>
        /// The four dates are whole seconds since the epoch, written by ToSeconds and read by
        /// FromSeconds. DateTime.MinValue goes out as 0.
        /// </summary>
        public int CreationDate;
        public int ModificationDate;
        public int IssuingDate;
        public int OutputDate;
        /// <summary>
        /// The DrawingType enum carried as its int code.
        /// </summary>
        public int DrawingType;
        /// <summary>
        /// The name, title and source strings are copied both ways unchanged. AttributeFile maps to
        /// the drawing's AttributeFilename.
        /// </summary>
        public string Name;
        public string Title1;
        public string Title2;
        public string Title3;
        public string AttributeFile;
        public string Mark;
        public string SourceCollection;
        public string SourceLibrary;
        public string SourceDrawing;
        /// <summary>
        /// The six status flags are sent as 1 or 0. Any nonzero value reads back as true.
        /// </summary>
        public int IsMasterDrawing;
        public int IsIssued;
        public int IsIssuedButModified;
        public int IsLocked;
        public int IsFrozen;
        public int IsReadyForIssue;
        public int UpToDateStatus;
        /// <summary>
        /// The drawing conversions leave QueryType, ClientId and ReturnValue as they are.
        /// </summary>
        public int QueryType;
        public dotClientId_t ClientId;
        public int ReturnValue;
        /// <summary>
        /// Copied both ways as a plain int.
        /// </summary>
        public int InternalSheetNumber;
        /// <summary>
        /// Layout settings, converted by their own record through drawing.Layout.
        /// </summary>
        public dotGrLayoutAttributes_t LayoutAttributes;
        public string SectionViewStartLabel;
        public string IsReadyForIssueBy;
        public string IsLockedBy;
        /// <summary>
        /// The last four strings are copied unchanged, like the names and titles.
        /// </summary>
        public string CommitMessage;
    }

    [Serializable]
    public partial struct dotGrDrawingHandler_t
    {
        public int Parameter1;
        public int Parameter2;
        public int QueryType;
        public dotClientId_t ClientId;
        public int ReturnValue;
    }

    [Serializable]
    public partial struct dotGrDrawingObject_t
    {
        /// <summary>
        /// Each drawing-object record begins its chain here: the database identifiers, operation
        /// code, return value and client stamp.
        /// </summary>
        public dotGrDatabaseObject_t DatabaseObject;
        /// <summary>
        /// The DrawingObject conversions do not touch this field.
        /// </summary>
        public int ObjectType;
    }

    [Serializable]
    public partial struct dotGrEdgeChamferAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public dotGrLineAttributes_t VisibleLines;
    }

    [Serializable]
    public partial struct dotGrEdgeChamfer_t
    {
        public dotGrModelObject_t ModelObject;
    }

    [Serializable]
    public partial struct dotGrElementList_t
    {
        /// <summary>
        /// The record has a single element slot beside its index, so it carries one element at a
        /// time.
        /// </summary>
        public int iCurrentElement;
        public dotGrElement_t CurrentElement;
        public dotClientId_t ClientId;
    }

    [Serializable]
    public partial struct dotGrElement_t
    {
        public string Label;
        public int Type;
        public string Name;
        public int GroupId;
        public int FrameId;
        public int FrameType;
        /// <summary>
        /// Each element holds a full font record, merge and pull-out parameter records, and a unit
        /// record.
        /// </summary>
        public dotGrFontAttributes_t Font;
        public string Value;
        public dotLblMergeParam_t MergeParam;
        public dotLblPullOutParam_t PullOutParam;
        public GarlaDor.Internal.dotPoint_t MinPoint;
        public GarlaDor.Internal.dotPoint_t MaxPoint;
        public int ObjectId;
        public int Hidden;
        /// <summary>
        /// IsUnitAvailable is an int flag that sits beside the Unit record.
        /// </summary>
        public int IsUnitAvailable;
        public dotGrUnitAttributes_t Unit;
    }

    [Serializable]
    public partial struct dotGrEmbeddedObjectAttributes_t
    {
        public dotGrAttributes_t Attributes;
        public double XScale;
        public double YScale;
        /// <summary>
        /// An enum from the Drawing namespace, carried as its integer value.
        /// </summary>
        public GarlaDor.Drawing.EmbeddedObjectScalingOptions Scaling;
        public dotGrFrame_t Frame;
    }

    [Serializable]
    public partial struct dotGrEmbeddedObject_t
    {
        public dotGrDrawingObject_t DrawingObject;
        public GarlaDor.Internal.dotPoint_t InsertionPoint;
        public double Angle;
        /// <summary>
        /// The path is wrapped in dotGrPath_t, a record with one Value string.
        /// </summary>
        public dotGrPath_t Path;
        /// <summary>
        /// Size is a width and height record converted by dotGrSize_t. The text file record keeps
        /// its Size as a single double instead.
        /// </summary>
        public dotGrSize_t Size;
        public dotGrAttributes_t Attributes;
    }

    [Serializable]
    public partial struct dotGrFontAttributes_t
    {
        public int Color;
        public double Height;
        public string Name;
        /// <summary>
        /// Italic, Bold and Underlined are int flags, not bools.
        /// </summary>
        public int Italic;
        public int Bold;
        public int Underlined;
    }

    [Serializable]
    public partial struct dotGrFrame_t
    {
        /// <summary>
        /// The frame type and line type are int codes, and the sizes and angle are doubles.
        /// </summary>
        public int Type;
        public double FrameHeight;
        public double FrameWidth;
        public double FrameAngle;
        public GarlaDor.Internal.dotPoint_t FrameInsertionPoint;
        public int LineType;
    }

    [Serializable]
    public partial struct dotGrGraphicObjectAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public dotGrLineAttributes_t LineAttributes;
        /// <summary>
        /// A coordinate system record. FromStruct fills a new CoordinateSystem from it.
        /// </summary>
        public GarlaDor.Internal.dotCoordinateSystem_t CoordinateSystem;
        /// <summary>
        /// The bulge of the graphic attributes, filled from their private _bulge field.
        /// </summary>
        public double Bulge;
    }

    [Serializable]
    public partial struct dotGrGraphicObjectHatchAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public double OffsetX;
        public double OffsetY;
    }

    [Serializable]
    public partial struct dotGrGraphicObject_t
    {
        /// <summary>
        /// The base chain comes first, then the hidden flags. ToStruct fills Hideable only for
        /// objects that implement IHideable.
        /// </summary>
        public dotGrDrawingObject_t DrawingObject;
        public dotGrHideable_t Hideable;
    }

    [Serializable]
    public partial struct dotGrGridAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public dotGrFontAttributes_t FontAttributes;
        public int TextPosition;
        public dotGrLineAttributes_t LineAttributes;
        public dotGrFrame_t Frame;
        public double OffsetAtStartOfLine;
        public double OffsetAtEndOfLine;
        /// <summary>
        /// Grid attributes keep an AttributeFilename beside the one in CommonAttributes. Grid line
        /// attributes have CustomPresentation in that place instead.
        /// </summary>
        public string AttributeFilename;
    }

    [Serializable]
    public partial struct dotGrGridLineAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public dotGrFontAttributes_t FontAttributes;
        public int TextPosition;
        public dotGrLineAttributes_t LineAttributes;
        public dotGrFrame_t Frame;
        public double OffsetAtStartOfLine;
        public double OffsetAtEndOfLine;
        public string CustomPresentation;
    }

    [Serializable]
    public partial struct dotGrGridLine_t
    {
        public dotGrModelObject_t ModelObject;
    }

    [Serializable]
    public partial struct dotGrGrid_t
    {
        public dotGrModelObject_t ModelObject;
    }

    [Serializable]
    public partial struct dotGrHatchAttributes_t
    {
        /// <summary>
        /// Both colors are int codes. The pattern name travels as a string.
        /// </summary>
        public int Color;
        public int BackgroundColor;
        public double Angle;
        public int FactorType;
        public double ScaleX;
        public double ScaleY;
        public string Name;
    }

    [Serializable]
    public partial struct dotGrHideable_t
    {
    }

    [Serializable]
    public partial struct dotGrLayTable_t
    {
        /// <summary>
        /// The table row, its layout and reference ids, and the original ids are all plain ints.
        /// </summary>
        public int Id;
        public string Name;
        public int TableLayoutId;
        public int RefTableId;
        public double Scale;
        public double XOffset;
        public double YOffset;
        public int TableCorner;
        public int RefCorner;
        public string FileName;
        /// <summary>
        /// A bool, which takes four bytes under default struct marshaling.
        /// </summary>
        public bool OverlapVithViews;
        public double Angle;
        public int TableType;
        public int Flags;
        public int OriginalTableId;
        public int OriginalDbId;
    }

    [Serializable]
    public partial struct dotGrLayoutHandler_t
    {
        public dotGrString_t Command;
        public dotGrString_t Parameter;
        /// <summary>
        /// A whole dotGrLayTable_t nested by value beside the command and parameter strings.
        /// </summary>
        public dotGrLayTable_t TableToOperate;
        public int QueryType;
        public dotClientId_t ClientId;
        /// <summary>
        /// The record has one return slot for each of bool, int, string and double.
        /// </summary>
        public bool BoolReturnValue;
        public int IntReturnValue;
        public dotGrString_t StringReturnValue;
        public double DoubleReturnValue;
    }

    [Serializable]
    public partial struct dotGrLeaderLine_t
    {
        public dotGrDrawingObject_t DrawingObject;
        public GarlaDor.Internal.dotPoint_t StartPoint;
        public GarlaDor.Internal.dotPoint_t EndPoint;
        /// <summary>
        /// Arrowhead settings: position and head codes with a height and width.
        /// </summary>
        public dotGrArrowheadAttributes_t ArrowHead;
        /// <summary>
        /// An enum nested in LeaderLine, carried as its integer value.
        /// </summary>
        public GarlaDor.Drawing.LeaderLine.LeaderLineTypes LeaderLineType;
    }

    [Serializable]
    public partial struct dotGrLevelMarkAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public string Prefix;
        public int UsePositiveSignForPositiveLevels;
        public int TextHidden;
        public string Postfix;
        public int Unit;
        public int UseGrouping;
        public double Angle;
        public dotGrFontAttributes_t Font;
        public dotGrFrame_t Frame;
        public int TransparentBackground;
        public int ArrowHead;
        public int PlacingAttributes;
    }

    [Serializable]
    public partial struct dotGrLevelMark_t
    {
        public dotGrDrawingObject_t DrawingObject;
        public int SubType;
        public int ModelObjectId;
        public GarlaDor.Internal.dotPoint_t InsertionPoint;
        public GarlaDor.Internal.dotPoint_t BasePoint;
        /// <summary>
        /// Level marks keep placing and hidden state as records. Text and symbol records hold the
        /// same two values as plain ints.
        /// </summary>
        public dotGrPlacing_t Placing;
        public dotGrHideable_t Hideable;
        public dotGrLevelMarkAttributes_t LevelMarkAttributes;
    }

    [Serializable]
    public partial struct dotGrLineAttributesStruct_t
    {
        /// <summary>
        /// The attribute set of a Line object. It is not the same as dotGrLineAttributes_t, which
        /// is only a line type and color pair.
        /// </summary>
        public dotGrOpenGraphicObjectAttributes_t OpenGraphicObjectAttributes;
    }

    [Serializable]
    public partial struct dotGrLineAttributes_t
    {
        /// <summary>
        /// LineTypes and DrawingColors codes, cast both ways by the dotGrLineAttributes_t
        /// conversions.
        /// </summary>
        public int Type;
        public int Color;
    }

    [Serializable]
    public partial struct dotGrLineTypes_t
    {
        public dotGrLineAttributes_t LineType;
        /// <summary>
        /// A custom line type is given both by identifier and by name.
        /// </summary>
        public GarlaDor.Internal.dotIdentifier_t CustomLineTypeId;
        public string CustomLineTypeName;
    }

    [Serializable]
    public partial struct dotGrLine_t
    {
        public dotGrOpenGraphicObject_t OpenGraphicObject;
        /// <summary>
        /// The line attributes record holds a bulge of its own, so a line record carries two: this
        /// nested one and the Bulge below.
        /// </summary>
        public dotGrLineAttributesStruct_t LineAttributes;
        public GarlaDor.Internal.dotPoint_t StartPoint;
        public GarlaDor.Internal.dotPoint_t EndPoint;
        /// <summary>
        /// Set from Line.Bulge by ToStruct and written back by FromStruct.
        /// </summary>
        public double Bulge;
    }

    [Serializable]
    public partial struct dotGrLinkAttributes_t
    {
        public dotGrAttributes_t Attributes;
        /// <summary>
        /// A ScalingOptions enum carried as its integer value.
        /// </summary>
        public ScalingOptions Scaling;
        public dotGrFontAttributes_t Font;
        public dotGrFrame_t Frame;
    }

    [Serializable]
    public partial struct dotGrLink_t
    {
        public dotGrDrawingObject_t DrawingObject;
        public GarlaDor.Internal.dotPoint_t InsertionPoint;
        public double Angle;
        /// <summary>
        /// Target and Text are dotGrString_t wrappers, each with one Value string.
        /// </summary>
        public dotGrString_t Target;
        public dotGrString_t Text;
        public dotGrSize_t Size;
        public GarlaDor.Internal.dotIdentifier_t DrawingId;
        /// <summary>
        /// An int code beside the DrawingId identifier record.
        /// </summary>
        public int DrawingType;
        public dotGrAttributes_t Attributes;
    }

    [Serializable]
    public partial struct dotGrMarkBaseAttributes_t
    {
    }

    [Serializable]
    public partial struct dotGrMarkBase_t
    {
        public dotGrDrawingObject_t DrawingObject;
    }

    [Serializable]
    public partial struct dotGrMarkLearningHandler_t
    {
        public MarkLearningCommandEnum Command;
        public dotClientId_t ClientId;
        public int InputDrawingId;
        public int InputObjectId;
        public dotGrString_t ReturnString;
        /// <summary>
        /// ReturnValue here is a bool, not an int code, and sits beside a string result.
        /// </summary>
        public bool ReturnValue;
    }

    [Serializable]
    public partial struct dotGrMarkListingHandler_t
    {
        public dotMarkListingCommand_e Command;
        public dotClientId_t ClientId;
        public dotGrString_t ReturnString;
        /// <summary>
        /// Same result pair as the learning handler: a string and a bool.
        /// </summary>
        public bool ReturnValue;
    }

    [Serializable]
    public partial struct dotGrModelObjectHatchAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        /// <summary>
        /// AutomaticScaling is an int flag beside the base attributes.
        /// </summary>
        public int AutomaticScaling;
    }

    [Serializable]
    public partial struct dotGrModelObject_t
    {
        public dotGrDrawingObject_t DrawingObject;
    }

    [Serializable]
    public partial struct dotGrOpenGraphicObjectAttributes_t
    {
        public dotGrGraphicObjectAttributes_t GraphicObjectAttributes;
        /// <summary>
        /// ToStruct fills this from the Arrowhead settings. FromStruct builds a new
        /// ArrowheadAttributes from it.
        /// </summary>
        public dotGrArrowheadAttributes_t Arrowhead;
    }

    [Serializable]
    public partial struct dotGrOpenGraphicObject_t
    {
        public dotGrGraphicObject_t GraphicObject;
    }

    [Serializable]
    public partial struct dotGrPartAttributes_t
    {
    }

    [Serializable]
    public partial struct dotGrPart_t
    {
        public dotGrModelObject_t ModelObject;
    }

    [Serializable]
    public partial struct dotGrPath_t
    {
        /// <summary>
        /// A single string, used for the path of embedded objects and text files.
        /// </summary>
        public string Value;
    }

    [Serializable]
    public partial struct dotGrPickerCommand_t
    {
    }

    [Serializable]
    public partial struct dotGrPlacing_t
    {
    }

    [Serializable]
    public partial struct dotGrPluginQueue_t
    {
    }

    [Serializable]
    public partial struct dotGrPlugin_t
    {
        public dotGrDrawingObject_t DrawingObject;
        public string Name;
    }

    [Serializable]
    public partial struct dotGrPolygonAttributes_t
    {
        public dotGrClosedGraphicObjectAttributes_t ClosedGraphicObjectAttributes;
    }

    [Serializable]
    public partial struct dotGrPolygon_t
    {
        public dotGrClosedGraphicObject_t ClosedGraphicObject;
        public dotGrPolygonAttributes_t PolygonAttributes;
        /// <summary>
        /// The polygon keeps its own bulge beside the one inside its graphic attributes.
        /// </summary>
        public double Bulge;
    }

    [Serializable]
    public partial struct dotGrPolylineAttributes_t
    {
        public dotGrOpenGraphicObjectAttributes_t OpenGraphicObjectAttributes;
    }

    [Serializable]
    public partial struct dotGrPolyline_t
    {
        public dotGrOpenGraphicObject_t OpenGraphicObject;
        public dotGrPolylineAttributes_t PolylineAttributes;
        /// <summary>
        /// The polyline likewise keeps its own bulge.
        /// </summary>
        public double Bulge;
    }

    [Serializable]
    public partial struct dotGrPourAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public dotGrLineAttributes_t VisibleLines;
        public dotGrLineAttributes_t SectionLines;
        /// <summary>
        /// Four line type and color pairs, followed by two hatch records and three int flags.
        /// </summary>
        public dotGrLineAttributes_t HiddenLines;
        public dotGrLineAttributes_t OwnHiddenLines;
        public dotGrHatchAttributes_t FaceHatch;
        public dotGrHatchAttributes_t SectionFaceHatch;
        public int DrawHiddenLines;
        public int DrawOwnHiddenLines;
        public int DrawChamfers;
    }

    [Serializable]
    public partial struct dotGrPourBreakAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public dotGrLineAttributes_t VisibleLines;
        public dotGrLineAttributes_t HiddenLines;
        public int DrawHiddenLines;
    }

    [Serializable]
    public partial struct dotGrPourBreak_t
    {
        public dotGrModelObject_t ModelObject;
    }

    [Serializable]
    public partial struct dotGrPour_t
    {
        public dotGrModelObject_t ModelObject;
    }

    [Serializable]
    public partial struct dotGrPrintAttributes_t
    {
        /// <summary>
        /// The printer instance and file name are plain strings. The scaling, sheet, copy,
        /// orientation and area settings are int codes or doubles.
        /// </summary>
        public string aPrinterInstance;
        public int ScalingType;
        public double Scale;
        public int PrintToMultipleSheet;
        public int NumberOfCopies;
        public int Orientation;
        public int PrintArea;
        public string aFileName;
    }

    [Serializable]
    public partial struct dotGrPrintDrawing_t
    {
        /// <summary>
        /// The drawing is given by a plain int id, not an identifier record. The result comes back
        /// as an int.
        /// </summary>
        public int DrawingId;
        public dotGrPrintAttributes_t PrintAttributes;
        public int ReturnValue;
    }

    [Serializable]
    public partial struct dotGrRadiusDimensionAttributes_t
    {
    }

    [Serializable]
    public partial struct dotGrRadiusDimension_t
    {
        public dotGrGraphicObject_t DimensionBase;
    }

    [Serializable]
    public partial struct dotGrRectangleAttributes_t
    {
        public dotGrClosedGraphicObjectAttributes_t ClosedGraphicObjectAttributes;
        /// <summary>
        /// Rectangle attributes keep a bulge of their own beside the one in the graphic object
        /// attributes.
        /// </summary>
        public double Bulge;
    }

    [Serializable]
    public partial struct dotGrRectangle_t
    {
        public dotGrClosedGraphicObject_t ClosedGraphicObject;
        public dotGrRectangleAttributes_t RectangleAttributes;
        public GarlaDor.Internal.dotPoint_t StartPoint;
        public GarlaDor.Internal.dotPoint_t EndPoint;
        public double Angle;
    }

    [Serializable]
    public partial struct dotGrReferenceModelAttributes_t
    {
        public dotGrAttributes_t Attributes;
        /// <summary>
        /// An int code beside the base attributes.
        /// </summary>
        public int LineType;
    }

    [Serializable]
    public partial struct dotGrReferenceModel_t
    {
        public dotGrModelObject_t ModelObject;
    }

    [Serializable]
    public partial struct dotGrReinforcementBaseAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        /// <summary>
        /// Representation and visibility settings are int codes, and there are two line type and
        /// color pairs.
        /// </summary>
        public int ReinforcementRepresentation;
        public int ReinforcementVisibility;
        public int MeshReinforcementVisibilityLongitudinal;
        public int MeshReinforcementVisibilityCrossing;
        public dotGrLineAttributes_t VisibleLines;
        public dotGrLineAttributes_t HiddenLines;
        public int HideLinesHiddenByPart;
        public int HideLinesHiddenByReinforcement;
        public int StraightEndSymbolType;
        public int HookedEndSymbolType;
        public int MeshReinforcementSymbolIndex;
        /// <summary>
        /// A double, unlike the int symbol index before it.
        /// </summary>
        public double MeshReinforcementSymbolSize;
        public string CustomPresentation;
    }

    [Serializable]
    public partial struct dotGrReinforcementBase_t
    {
        public dotGrModelObject_t ModelObject;
    }

    [Serializable]
    public partial struct dotGrReinforcementSetGroupIdentifiers_t
    {
        public GarlaDor.Internal.dotIdentifier_t DrawingObjectIdentifier;
        public GarlaDor.Internal.dotIdentifier_t DrawingIdentifier;
        /// <summary>
        /// A count that sits beside the two identifier records.
        /// </summary>
        public int NumberOfIdentifiers;
    }

    [Serializable]
    public partial struct dotGrSectionMarkAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public string MarkName;
        public double LineLength;
        public double LineWidth;
        public double LineLengthOffset;
        /// <summary>
        /// The width offsets are ints, while the line length offset is a double.
        /// </summary>
        public int LineWidthOffsetLeft;
        public int LineWidthOffsetRight;
        public int LineColor;
        public int SymbolColor;
        public int LeftSymbol;
        public int RightSymbol;
        public int TagsAttributes;
        /// <summary>
        /// This attribute record carries its own client stamp.
        /// </summary>
        public dotClientId_t ClientId;
    }

    [Serializable]
    public partial struct dotGrSectionMark_t
    {
        public dotGrDrawingObject_t DrawingObject;
        public GarlaDor.Internal.dotPoint_t LeftPoint;
        public GarlaDor.Internal.dotPoint_t RightPoint;
        public GarlaDor.Internal.dotPoint_t MiddlePoint;
        /// <summary>
        /// An int flag beside the three points.
        /// </summary>
        public int IsCurved;
        public dotGrAttributes_t Attributes;
    }

    [Serializable]
    public partial struct dotGrSize_t
    {
    }

    [Serializable]
    public partial struct dotGrStraightDimensionSetAttributes_t
    {
    }

    [Serializable]
    public partial struct dotGrStraightDimensionSet_t
    {
    }

    [Serializable]
    public partial struct dotGrStraightDimension_t
    {
        public dotGrGraphicObject_t DimensionBase;
    }

    [Serializable]
    public partial struct dotGrString_t
    {
        /// <summary>
        /// A one-field wrapper used for command, parameter and result strings in the handler
        /// records.
        /// </summary>
        public string Value;
    }

    [Serializable]
    public partial struct dotGrSurfacingAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public int Representation;
        public int Flags;
        public dotGrLineAttributes_t VisibleLines;
        public dotGrLineAttributes_t HiddenLines;
    }

    [Serializable]
    public partial struct dotGrSurfacing_t
    {
    }

    [Serializable]
    public partial struct dotGrSymbolAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public double Angle;
        public double Height;
        public int Color;
        public dotGrFrame_t Frame;
        public int PreferredPlacingType;
    }

    [Serializable]
    public partial struct dotGrSymbol_t
    {
        public dotGrDrawingObject_t DrawingObject;
        public GarlaDor.Internal.dotPoint_t InsertionPoint;
        public string SymbolFile;
        public int SymbolIndex;
        public int Placing;
        /// <summary>
        /// Placing and Hideable are plain ints here, not dotGrPlacing_t and dotGrHideable_t
        /// records.
        /// </summary>
        public int Hideable;
        public dotGrSymbolAttributes_t SymbolAttributes;
    }

    [Serializable]
    public partial struct dotGrTextAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public dotGrFontAttributes_t FontAttributes;
        public double Angle;
        public int TextAlignment;
        /// <summary>
        /// A bool, which takes four bytes under default struct marshaling.
        /// </summary>
        public bool UseWordWrapping;
        public double RulerWidth;
        public dotGrFrame_t Frame;
        public int ArrowHead;
        public int PreferredPlacingType;
        public int PlacingAttributes;
        public int TransparentBackground;
        public string CustomPresentation;
    }

    [Serializable]
    public partial struct dotGrTextFileAttributes_t
    {
        public dotGrAttributes_t Attributes;
        /// <summary>
        /// A ScalingOptions enum carried as its integer value.
        /// </summary>
        public ScalingOptions Scaling;
        public dotGrFontAttributes_t Font;
        public dotGrFrame_t Frame;
    }

    [Serializable]
    public partial struct dotGrTextFile_t
    {
        public dotGrDrawingObject_t DrawingObject;
        public GarlaDor.Internal.dotPoint_t InsertionPoint;
        public double Angle;
        public dotGrPath_t Path;
        /// <summary>
        /// Size is a single double, unlike the width and height record in dotGrEmbeddedObject_t.
        /// </summary>
        public double Size;
        public dotGrAttributes_t Attributes;
    }

    [Serializable]
    public partial struct dotGrText_t
    {
        public dotGrDrawingObject_t DrawingObject;
        public GarlaDor.Internal.dotPoint_t InsertionPoint;
        public string TextString;
        public double FrameHeight;
        public double FrameWidth;
        public int Placing;
        /// <summary>
        /// As in the symbol record, placing and hidden state are plain ints.
        /// </summary>
        public int Hideable;
        public dotGrTextAttributes_t Attributes;
        public int TextDrawMode;
    }

    [Serializable]
    public partial struct dotGrUnitAttributes_t
    {
    }

    [Serializable]
    public partial struct dotGrUserProperty_t
    {
        public dotGrDatabaseObject_t DatabaseObject;
        public string aName;
        /// <summary>
        /// A PropertyType field beside one slot for each value kind: int, double and string.
        /// </summary>
        public PropertyType Type;
        public int IntValue;
        public double DoubleValue;
        public string aStringValue;
    }

    [Serializable]
    public partial struct dotGrViewAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public double Scale;
        public double PartialProfileLength;
        public double PartialProfileOffset;
        public int ReflectedView;
        public int UnfoldedView;
        public int UndeformedView;
        public int ViewExtensionForNeighbourParts;
        public int FixedViewPlacing;
        public int ShorteningAttributes;
        public int ShowPartOpeningsOrRecessSymbol;
        public int ViewPlaneDatumPointForElevations;
        public string LocationBy;
        public int DatumLevel;
        public int MarkSymbolAttributes;
        public int MarkSymbolColor;
        public int LabelPositionHorizontal;
        public int LabelPositionVertical;
        public int TagsAttributes;
        /// <summary>
        /// View attributes carry their own client stamp. PourView follows it.
        /// </summary>
        public dotClientId_t ClientId;
        public int PourView;
    }

    [Serializable]
    public partial struct dotGrViewCommand_t
    {
        /// <summary>
        /// A full view record nested by value. ViewRotation below holds another one, so a view
        /// command carries two view records.
        /// </summary>
        public dotGrView_t ParentView;
        public int ViewCommandType;
        public GarlaDor.Internal.dotIdentifier_t CreatedViewId;
        public GarlaDor.Internal.dotIdentifier_t CreatedViewMarkId;
        public GarlaDor.Internal.dotPoint_t Point1;
        public GarlaDor.Internal.dotPoint_t Point2;
        public GarlaDor.Internal.dotPoint_t Point3;
        public GarlaDor.Internal.dotPoint_t ViewInsertionPoint;
        public GarlaDor.Internal.dotPoint_t RestrictionBoxMinPoint;
        public GarlaDor.Internal.dotPoint_t RestrictionBoxMaxPoint;
        public int ViewPlane;
        public int DisplayPlane;
        /// <summary>
        /// The view, section mark and detail mark attribute records are all nested by value.
        /// </summary>
        public dotGrViewAttributes_t ViewAttributes;
        public dotGrSectionMarkAttributes_t SectionMarkAttributes;
        public dotGrDetailMarkAttributes_t DetailMarkAttributes;
        public dotGrViewRotation_t ViewRotation;
    }

    [Serializable]
    public partial struct dotGrViewMarkBasicSymbolAttributes_t
    {
    }

    [Serializable]
    public partial struct dotGrViewRotation_t
    {
        public dotGrView_t ViewObject;
        public double RotateX;
        public double RotationX;
        public double RotateY;
        public double RotationY;
        public double RotateZ;
        public double RotationZ;
        /// <summary>
        /// The two on-drawing-plane fields are ints, while the X, Y and Z pairs are doubles.
        /// </summary>
        public int RotateOnDrawingPlane;
        public int RotationOnDrawingPlane;
    }

    [Serializable]
    public partial struct dotGrView_t
    {
        public dotGrDrawingObject_t DrawingObject;
        public GarlaDor.Internal.dotPoint_t MinPoint;
        public GarlaDor.Internal.dotPoint_t MaxPoint;
        public int OriginInSheet;
        public GarlaDor.Internal.dotPoint_t ExtremaCenterPoint;
        public dotGrViewAttributes_t Attributes;
        public GarlaDor.Internal.dotPoint_t FrameOrigin;
        public double Width;
        public double Height;
        /// <summary>
        /// Two coordinate system records, one for the view and one for the display.
        /// </summary>
        public GarlaDor.Internal.dotCoordinateSystem_t ViewCoordinateSystem;
        public GarlaDor.Internal.dotCoordinateSystem_t DisplayCoordinateSystem;
        public string ViewName;
        public GarlaDor.Internal.dotIdentifier_t LinkedDrawingId;
        public int ViewType;
    }

    [Serializable]
    public partial struct dotGrWeldAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public int Representation;
        public int Flags;
        public dotGrLineAttributes_t VisibleLines;
        public dotGrLineAttributes_t HiddenLines;
        public string CustomPresentation;
    }

    [Serializable]
    public partial struct dotGrWeldMarkAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public int ShowWeldNumber;
        public int VisibilityFlags;
        public dotGrFontAttributes_t FontAttributes;
        public int LineColor;
        /// <summary>
        /// LineType is a type and color pair, and LineColor is a separate int code.
        /// </summary>
        public dotGrLineAttributes_t LineType;
        public int TransparentBackground;
        public string CustomPresentation;
    }

    [Serializable]
    public partial struct dotGrWeldMark_t
    {
        public dotGrDrawingObject_t DrawingObject;
        /// <summary>
        /// The model object is given as an identifier record, not a plain int.
        /// </summary>
        public GarlaDor.Internal.dotIdentifier_t ModelObjectId;
        public GarlaDor.Internal.dotPoint_t InsertionPoint;
        public double Width;
        public double Height;
        public double YOffset;
        public dotGrWeldMarkAttributes_t Attributes;
    }

    [Serializable]
    public partial struct dotGrWeld_t
    {
    }

    [Serializable]
    public partial struct dotLblMergeParam_t
    {
        public string aBlockPrefixSingle;
        public string aBlockPrefixMulti;
        public string aBlockSeparator;
        public string aCCPrefix;
        public string aCCSeparator;
        /// <summary>
        /// CCShowAlways is an int flag after the five prefix and separator strings.
        /// </summary>
        public int CCShowAlways;
    }

    [Serializable]
    public partial struct dotLblPullOutParam_t
    {
        public int ScaleType;
        public int Scaling;
        public double ScalingX;
        public double ScalingY;
        public int RotationAxis;
        public int Exaggeration;
        public int EndMarks;
        public int Dimensions;
        public int BendingRadius;
        public int BendingAngle;
        /// <summary>
        /// MarkId is an identifier record, and aRebarGUID is a plain string.
        /// </summary>
        public GarlaDor.Internal.dotIdentifier_t MarkId;
        public string aRebarGUID;
        public int CouplersEndAnchorSymbols;
        /// <summary>
        /// A double, following the int flags and the identifier.
        /// </summary>
        public double CouplersScale;
    }

}
