/*
 * Copies drawing objects to and from the flat records exchanged with the host delegate. Each
 * ToStruct fills a record from a managed object and hands nested parts to the nested records' own
 * ToStruct; FromStruct writes the values back. Booleans travel as 1 or 0 and read back as true for
 * any nonzero value, enums travel as their int values, and null strings come back as empty. Points
 * and vectors are read into fresh instances that are then assigned, not written into the old ones.
 * Weld.QueryOperation in the document calls ToStruct, sets the query type, calls the host handler,
 * and runs FromStruct only when that call succeeds.
 */
using System;
using GarlaDor.Drawing;
using Point = GarlaDor.Geometry3d.Point;

namespace GarlaDor.DrawingInternal
{
    // Conversions (and the fields the generated serializers do not name) for the records of the
    // views, texts, symbols, welds, dimension sets and the small string and unit records.

    public partial struct dotGrDimensionSetBase_t
    {
        /// <summary>
        /// Both directions pass the same set object to the drawing-object part and its Hideable
        /// member to the hideable part, so the two halves are converted in the same order.
        /// </summary>
        public dotGrDrawingObject_t DrawingObject;
        public dotGrHideable_t Hideable;

        public void ToStruct(DimensionSetBase obj)
        {
            DrawingObject.ToStruct(obj);
            Hideable.ToStruct(obj.Hideable);
        }

        public void FromStruct(DimensionSetBase obj)
        {
            DrawingObject.FromStruct(obj);
            Hideable.FromStruct(obj.Hideable);
        }
    }

    public partial struct dotGrString_t
    {
        /// <summary>
        /// A null string goes out as empty, so the record never carries null.
        /// </summary>
        public void ToStruct(string value)
        {
            Value = value ?? string.Empty;
        }

        /// <summary>
        /// The target is taken by ref because a string cannot be changed in place, so the caller's
        /// variable is replaced with the record's value, or with empty if that value is null.
        /// </summary>
        public void FromStruct(ref string value)
        {
            value = Value ?? string.Empty;
        }
    }

    public partial struct dotGrUnitAttributes_t
    {
        /// <summary>
        /// Holds the Units value as its int. FromStruct casts it back with no range check, so an
        /// int that is not a Units member becomes an unnamed Units value.
        /// </summary>
        public int Unit;

        public void ToStruct(UnitAttributes obj)
        {
            Unit = (int)obj.Unit;
        }

        public void FromStruct(UnitAttributes obj)
        {
            obj.Unit = (Units)Unit;
        }
    }

    public partial struct dotGrView_t
    {
        public void ToStruct(ViewBase obj)
        {
            DrawingObject.ToStruct(obj);
            // A View carries ViewAttributes, which add Scale. Any other ViewBase fills only the
            // common part of the attribute record and leaves Scale untouched.
            if (obj.Attributes is View.ViewAttributes viewAttributes)
            {
                Attributes.ToStruct(viewAttributes);
            }
            else
            {
                Attributes.CommonAttributes.ToStruct(obj.Attributes);
            }
            // IsSheet travels as 1 or 0 in OriginInSheet.
            OriginInSheet = obj.IsSheet ? 1 : 0;
            FrameOrigin.ToStruct(obj.FrameOrigin);
            // MinPoint first gets the view's origin. For a View it is overwritten below with the
            // restriction box's minimum, so only a non-View sends its origin here.
            MinPoint.ToStruct(obj.Origin);
            ExtremaCenterPoint.ToStruct(obj.ExtremaCenter);
            Width = obj.Width;
            Height = obj.Height;
            LinkedDrawingId.ToStruct(obj.LinkedDrawingId);
            if (obj is View view)
            {
                MinPoint.ToStruct(view.RestrictionBox.MinPoint);
                MaxPoint.ToStruct(view.RestrictionBox.MaxPoint);
                ViewName = view.Name;
            }
        }

        /// <summary>
        /// For every ViewBase, only the drawing-object part, frame origin, extrema center, width,
        /// height and linked drawing id are written back. The restriction box, name and attributes
        /// are written back only for a View.
        /// </summary>
        public void FromStruct(ViewBase obj)
        {
            DrawingObject.FromStruct(obj);
            { var p = new GarlaDor.Geometry3d.Vector(); FrameOrigin.FromStruct(p); obj.FrameOrigin = p; }
            { var p = new Point(); ExtremaCenterPoint.FromStruct(p); obj.ExtremaCenter = p; }
            obj.Width = Width;
            obj.Height = Height;
            LinkedDrawingId.FromStruct(obj.LinkedDrawingId);
            if (obj is View view)
            {
                var min = new Point(); MinPoint.FromStruct(min);
                var max = new Point(); MaxPoint.FromStruct(max);
                // The restriction box is rebuilt from two fresh points, so the View gets a new
                // AABB and its old one is not updated.
                view.RestrictionBox = new GarlaDor.Geometry3d.AABB(min, max);
                view.Name = ViewName ?? string.Empty;
                Attributes.FromStruct(view.Attributes);
            }
        }
    }

    public partial struct dotGrViewAttributes_t
    {
        public void ToStruct(View.ViewAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            // Scale is copied unchanged in both directions.
            Scale = obj.Scale;
        }

        public void FromStruct(View.ViewAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            obj.Scale = Scale;
        }
    }

    public partial struct dotGrText_t
    {

        public void ToStruct(Text obj)
        {
            DrawingObject.ToStruct(obj);
            InsertionPoint.ToStruct(obj.InsertionPoint);
            // TextString goes out as it is, even when null; only FromStruct turns null into empty.
            TextString = obj.TextString;
            Attributes.ToStruct(obj.Attributes);
        }

        public void FromStruct(Text obj)
        {
            DrawingObject.FromStruct(obj);
            { var p = new Point(); InsertionPoint.FromStruct(p); obj.InsertionPoint = p; }
            obj.TextString = TextString ?? string.Empty;
            Attributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrTextAttributes_t
    {
        public void ToStruct(Text.TextAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            FontAttributes.ToStruct(obj.Font);
            Angle = obj.Angle;
            // For example, true is sent as 1, and any nonzero value coming back, such as 2, reads
            // as true.
            TransparentBackground = obj.TransparentBackground ? 1 : 0;
        }

        public void FromStruct(Text.TextAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            FontAttributes.FromStruct(obj.Font);
            obj.Angle = Angle;
            obj.TransparentBackground = TransparentBackground != 0;
        }
    }

    public partial struct dotGrSymbol_t
    {
        public void ToStruct(Symbol obj)
        {
            DrawingObject.ToStruct(obj);
            InsertionPoint.ToStruct(obj.InsertionPoint);
            // The symbol's file and index are flattened into two fields.
            SymbolFile = obj.SymbolInfo.SymbolFile;
            SymbolIndex = obj.SymbolInfo.SymbolIndex;
            SymbolAttributes.ToStruct(obj.Attributes);
        }

        public void FromStruct(Symbol obj)
        {
            DrawingObject.FromStruct(obj);
            { var p = new Point(); InsertionPoint.FromStruct(p); obj.InsertionPoint = p; }
            // SymbolInfo is replaced with a new instance built from the record, and a null file
            // becomes empty.
            obj.SymbolInfo = new SymbolInfo(SymbolFile ?? string.Empty, SymbolIndex);
            SymbolAttributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrSymbolAttributes_t
    {
        public void ToStruct(Symbol.SymbolAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            Angle = obj.Angle;
            Height = obj.Height;
            // Color travels as the int value of DrawingColors and is cast back in FromStruct.
            Color = (int)obj.Color;
        }

        public void FromStruct(Symbol.SymbolAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            obj.Angle = Angle;
            obj.Height = Height;
            obj.Color = (DrawingColors)Color;
        }
    }

    public partial struct dotGrWeld_t
    {
        /// <summary>
        /// The model-object part comes first. After ToStruct and before the host call,
        /// Weld.QueryOperation sets the query type at
        /// ModelObject.DrawingObject.DatabaseObject.QueryType.
        /// </summary>
        public dotGrModelObject_t ModelObject;
        public dotGrWeldAttributes_t Attributes;

        public void ToStruct(Weld obj)
        {
            ModelObject.ToStruct(obj);
            Attributes.ToStruct(obj.Attributes);
        }

        public void FromStruct(Weld obj)
        {
            ModelObject.FromStruct(obj);
            Attributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrWeldAttributes_t
    {
        public void ToStruct(Weld.WeldAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            // Representation is a plain int and is copied unchanged.
            Representation = obj.Representation;
            // The weld's own LineTypeAttributes instances are passed to the nested records in both
            // directions; no new line-type objects are assigned.
            VisibleLines.ToStruct(obj.VisibleLines);
            HiddenLines.ToStruct(obj.HiddenLines);
        }

        public void FromStruct(Weld.WeldAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            obj.Representation = Representation;
            VisibleLines.FromStruct(obj.VisibleLines);
            HiddenLines.FromStruct(obj.HiddenLines);
        }
    }

    public partial struct dotGrSurfacing_t
    {
        /// <summary>
        /// Built like the weld record: the model-object part and then the attributes, filled and
        /// read back in the same order.
        /// </summary>
        public dotGrModelObject_t ModelObject;
        public dotGrSurfacingAttributes_t Attributes;

        public void ToStruct(Surfacing obj)
        {
            ModelObject.ToStruct(obj);
            Attributes.ToStruct(obj.Attributes);
        }

        public void FromStruct(Surfacing obj)
        {
            ModelObject.FromStruct(obj);
            Attributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrSurfacingAttributes_t
    {
        public void ToStruct(Surfacing.SurfacingAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            Representation = obj.Representation;
            VisibleLines.ToStruct(obj.VisibleLines);
            HiddenLines.ToStruct(obj.HiddenLines);
        }

        public void FromStruct(Surfacing.SurfacingAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            obj.Representation = Representation;
            VisibleLines.FromStruct(obj.VisibleLines);
            HiddenLines.FromStruct(obj.HiddenLines);
        }
    }

    public partial struct dotGrWeldMark_t
    {

        public void ToStruct(WeldMark obj)
        {
            DrawingObject.ToStruct(obj);
            // The weld's model identifier goes into ModelObjectId. FromStruct passes the mark's
            // existing Identifier, whose setter is internal, to be read into.
            ModelObjectId.ToStruct(obj.ModelIdentifier);
            InsertionPoint.ToStruct(obj.InsertionPoint);
            Attributes.ToStruct(obj.Attributes);
        }

        public void FromStruct(WeldMark obj)
        {
            DrawingObject.FromStruct(obj);
            ModelObjectId.FromStruct(obj.ModelIdentifier);
            { var p = new Point(); InsertionPoint.FromStruct(p); obj.InsertionPoint = p; }
            Attributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrWeldMarkAttributes_t
    {
        public void ToStruct(WeldMark.WeldMarkAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            FontAttributes.ToStruct(obj.Font);
            // ShowWeldNumber travels as 1 or 0 and comes back as true for any nonzero value.
            ShowWeldNumber = obj.ShowWeldNumber ? 1 : 0;
        }

        public void FromStruct(WeldMark.WeldMarkAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            FontAttributes.FromStruct(obj.Font);
            obj.ShowWeldNumber = ShowWeldNumber != 0;
        }
    }

    public partial struct dotGrAssociativity_t
    {
        /// <summary>
        /// Holds only the drawing-object part.
        /// </summary>
        public dotGrDrawingObject_t DrawingObject;
    }

    public partial struct dotDrawingObjectSelector_t
    {
        public GarlaDor.Internal.dotIdentifier_t DrawingIdentifier;
        public int ExtendSelection;
        public int SuppressCallbacks;
        public dotClientId_t ClientId;
    }

    public partial struct dotGrStraightDimensionSet_t
    {
        /// <summary>
        /// The dimension-set part is converted first, then the up direction, the distance and the
        /// two tag-line offsets, and the attributes last; FromStruct follows the same order.
        /// </summary>
        public dotGrDimensionSetBase_t DimensionSetBase;
        public GarlaDor.Internal.dotPoint_t UpDirection;
        public double Distance;
        public double LeftTagLineOffset;
        public double RightTagLineOffset;
        public dotGrStraightDimensionSetAttributes_t Attributes;

        public void ToStruct(StraightDimensionSet obj)
        {
            DimensionSetBase.ToStruct(obj);
            UpDirection.ToStruct(obj.UpDirection);
            Distance = obj.Distance;
            LeftTagLineOffset = obj.LeftTagLineOffset;
            RightTagLineOffset = obj.RightTagLineOffset;
            Attributes.ToStruct(obj.Attributes);
        }

        public void FromStruct(StraightDimensionSet obj)
        {
            DimensionSetBase.FromStruct(obj);
            { var v = new GarlaDor.Geometry3d.Vector(); UpDirection.FromStruct(v); obj.UpDirection = v; }
            obj.Distance = Distance;
            obj.LeftTagLineOffset = LeftTagLineOffset;
            obj.RightTagLineOffset = RightTagLineOffset;
            Attributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrStraightDimensionSetAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public GarlaDor.Internal.dotIdentifier_t ModelObjectIdentifier;
        public int Color;
        public int TransparentBackground;

        public void ToStruct(StraightDimensionSet.StraightDimensionSetAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            // With no model object, ModelObjectIdentifier is left as it was. Otherwise it takes
            // the model object's identifier.
            if (obj.ModelObject != null)
            {
                ModelObjectIdentifier.ToStruct(obj.ModelObject.ModelIdentifier);
            }
            Color = (int)obj.Color;
            TransparentBackground = obj.TransparentBackground ? 1 : 0;
        }

        /// <summary>
        /// Only the common part, the color and the background flag are read back;
        /// ModelObjectIdentifier is not read into the attributes.
        /// </summary>
        public void FromStruct(StraightDimensionSet.StraightDimensionSetAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            obj.Color = (DrawingColors)Color;
            obj.TransparentBackground = TransparentBackground != 0;
        }
    }

    public partial struct dotGrCurvedDimensionSetOrthogonal_t
    {
        public dotGrDimensionSetBase_t DimensionSetBase;
        public GarlaDor.Internal.dotPoint_t ArcPoint1;
        public GarlaDor.Internal.dotPoint_t ArcPoint2;
        public GarlaDor.Internal.dotPoint_t ArcPoint3;
        public double Distance;
        public dotGrCurvedDimensionSetOrthogonalAttributes_t Attributes;

        /// <summary>
        /// The three arc points are copied in order; FromStruct rebuilds each one as a new Point.
        /// </summary>
        public void ToStruct(CurvedDimensionSetOrthogonal obj)
        {
            DimensionSetBase.ToStruct(obj);
            ArcPoint1.ToStruct(obj.ArcPoint1);
            ArcPoint2.ToStruct(obj.ArcPoint2);
            ArcPoint3.ToStruct(obj.ArcPoint3);
            Distance = obj.Distance;
            Attributes.ToStruct(obj.Attributes);
        }

        public void FromStruct(CurvedDimensionSetOrthogonal obj)
        {
            DimensionSetBase.FromStruct(obj);
            { var p = new Point(); ArcPoint1.FromStruct(p); obj.ArcPoint1 = p; }
            { var p = new Point(); ArcPoint2.FromStruct(p); obj.ArcPoint2 = p; }
            { var p = new Point(); ArcPoint3.FromStruct(p); obj.ArcPoint3 = p; }
            obj.Distance = Distance;
            Attributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrCurvedDimensionSetRadial_t
    {
        public dotGrDimensionSetBase_t DimensionSetBase;
        public GarlaDor.Internal.dotPoint_t ArcPoint1;
        public GarlaDor.Internal.dotPoint_t ArcPoint2;
        public GarlaDor.Internal.dotPoint_t ArcPoint3;
        public double Distance;
        public dotGrCurvedDimensionSetRadialAttributes_t Attributes;

        public void ToStruct(CurvedDimensionSetRadial obj)
        {
            DimensionSetBase.ToStruct(obj);
            ArcPoint1.ToStruct(obj.ArcPoint1);
            ArcPoint2.ToStruct(obj.ArcPoint2);
            ArcPoint3.ToStruct(obj.ArcPoint3);
            Distance = obj.Distance;
            Attributes.ToStruct(obj.Attributes);
        }

        public void FromStruct(CurvedDimensionSetRadial obj)
        {
            DimensionSetBase.FromStruct(obj);
            { var p = new Point(); ArcPoint1.FromStruct(p); obj.ArcPoint1 = p; }
            { var p = new Point(); ArcPoint2.FromStruct(p); obj.ArcPoint2 = p; }
            { var p = new Point(); ArcPoint3.FromStruct(p); obj.ArcPoint3 = p; }
            obj.Distance = Distance;
            Attributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrCurvedDimensionSetOrthogonalAttributes_t
    {
        /// <summary>
        /// Its conversions take the DimensionSetBaseAttributes base type, so any dimension-set
        /// attributes fit. The radial record below takes its own attribute type so it can add the
        /// two enum fields.
        /// </summary>
        public dotGrAttributes_t CommonAttributes;
        public int Color;
        public int TransparentBackground;

        public void ToStruct(DimensionSetBaseAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            Color = (int)obj.Color;
            TransparentBackground = obj.TransparentBackground ? 1 : 0;
        }

        public void FromStruct(DimensionSetBaseAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            obj.Color = (DrawingColors)Color;
            obj.TransparentBackground = TransparentBackground != 0;
        }
    }

    public partial struct dotGrCurvedDimensionSetRadialAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        public int Color;
        public int TransparentBackground;
        public int CurvedDimensionType;
        public int DimensionType;

        public void ToStruct(CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            Color = (int)obj.Color;
            TransparentBackground = obj.TransparentBackground ? 1 : 0;
            // Both dimension-type enums travel as ints and are cast back to the nested enum types
            // of DimensionSetBaseAttributes.
            CurvedDimensionType = (int)obj.CurvedDimensionType;
            DimensionType = (int)obj.DimensionType;
        }

        public void FromStruct(CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            obj.Color = (DrawingColors)Color;
            obj.TransparentBackground = TransparentBackground != 0;
            obj.CurvedDimensionType = (DimensionSetBaseAttributes.CurvedDimensionTypes)CurvedDimensionType;
            obj.DimensionType = (DimensionSetBaseAttributes.DimensionTypes)DimensionType;
        }
    }

    public partial struct dotGrFrame_t
    {
        /// <summary>
        /// One record serves both a Frame and LinkFrameAttributes. A Frame fills Type and leaves
        /// LineType alone, while link attributes fill LineType and leave Type alone; height, width,
        /// angle and insertion point are shared.
        /// </summary>
        public void ToStruct(Frame obj)
        {
            Type = (int)obj.Type;
            FrameHeight = obj.Height;
            FrameWidth = obj.Width;
            FrameAngle = obj.Angle;
            FrameInsertionPoint.ToStruct(obj.InsertionPoint);
        }

        public void FromStruct(Frame obj)
        {
            obj.Type = (FrameTypes)Type;
            obj.Height = FrameHeight;
            obj.Width = FrameWidth;
            obj.Angle = FrameAngle;
            { var p = new Point(); FrameInsertionPoint.FromStruct(p); obj.InsertionPoint = p; }
        }

        public void ToStruct(LinkFrameAttributes obj)
        {
            FrameHeight = obj.Height;
            FrameWidth = obj.Width;
            FrameAngle = obj.Angle;
            FrameInsertionPoint.ToStruct(obj.InsertionPoint);
            LineType = (int)obj.LineType;
        }

        public void FromStruct(LinkFrameAttributes obj)
        {
            obj.Height = FrameHeight;
            obj.Width = FrameWidth;
            obj.Angle = FrameAngle;
            { var p = new Point(); FrameInsertionPoint.FromStruct(p); obj.InsertionPoint = p; }
            // LineType is cast back with no range check.
            obj.LineType = (LineTypes)LineType;
        }
    }
}

namespace GarlaDor.DrawingInternal
{
    public partial struct dotGrPrintAttributes_t
    {
        /// <summary>
        /// Null printer instance and file names go out as empty strings. The file name comes from
        /// the caller, not from the attributes.
        /// </summary>
        public void ToStruct(PrintAttributes obj, string fileName)
        {
            aPrinterInstance = obj.PrinterInstance ?? string.Empty;
            ScalingType = (int)obj.ScalingType;
            Scale = obj.Scale;
            // PrintToMultipleSheet travels as 1 or 0.
            PrintToMultipleSheet = obj.PrintToMultipleSheet ? 1 : 0;
            NumberOfCopies = obj.NumberOfCopies;
            Orientation = (int)obj.Orientation;
            PrintArea = (int)obj.PrintArea;
            aFileName = fileName ?? string.Empty;
        }
    }

    public partial struct dotGrCustomLineTypes_t
    {
        public dotClientId_t ClientId;

        /// <summary>
        /// Takes no object: the record gets only the current client id, fetched each time this is
        /// called.
        /// </summary>
        public void ToStruct()
        {
            ClientId = dotClientId_t.GetClientId();
        }
    }
}
