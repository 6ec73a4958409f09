// Conversions between the drawing objects and their records, field by field where the names match.
using System;
using GarlaDor.Drawing;

namespace GarlaDor.DrawingInternal
{
    public partial struct dotGrAngleDimensionAttributes_t
    {
        public void ToStruct(AngleDimensionAttributes obj)
        {

        }

        public void FromStruct(AngleDimensionAttributes obj)
        {

        }
    }

    public partial struct dotGrAngleDimension_t
    {
        /// <summary>
        /// An angle dimension is written entirely through its dimension-base record, which receives
        /// the object as that base type. The curved orthogonal, curved radial, radius and straight
        /// dimension records below do the same, and none of them adds fields of its own here.
        /// </summary>
        public void ToStruct(AngleDimension obj)
        {
            DimensionBase.ToStruct(obj);
        }

        public void FromStruct(AngleDimension obj)
        {
            DimensionBase.FromStruct(obj);
        }
    }

    public partial struct dotGrArc_t
    {
        /// <summary>
        /// An arc is written in layers: first its open-graphic-object part, then its attributes,
        /// its two end points and its radius. The base part comes first here and in FromStruct, so
        /// both directions visit the record's parts in the same order.
        /// </summary>
        public void ToStruct(Arc obj)
        {
            OpenGraphicObject.ToStruct(obj);
            ArcAttributes.ToStruct(obj.Attributes);
            StartPoint.ToStruct(obj.StartPoint);
            EndPoint.ToStruct(obj.EndPoint);
            Radius = obj.Radius;
        }

        /// <summary>
        /// Attributes are read into the arc's existing attributes object in place. Each point is
        /// handled differently: a fresh Point is built, filled by its point record, and assigned
        /// through the property. The arc therefore receives a new point instance rather than having
        /// its current point changed.
        /// </summary>
        public void FromStruct(Arc obj)
        {
            OpenGraphicObject.FromStruct(obj);
            ArcAttributes.FromStruct(obj.Attributes);
            { var p = new GarlaDor.Geometry3d.Point(); StartPoint.FromStruct(p); obj.StartPoint = p; }
            { var p = new GarlaDor.Geometry3d.Point(); EndPoint.FromStruct(p); obj.EndPoint = p; }
            obj.Radius = Radius;
        }
    }

    public partial struct dotGrBoltAttributes_t
    {
        /// <summary>
        /// Bolt attributes start with the common-attributes part. Then the colour is stored as the
        /// int value of the enum, so a colour whose numeric value is 3 is stored as 3. The custom
        /// presentation value is copied as it is.
        /// </summary>
        public void ToStruct(Bolt.BoltAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            Color = (int)obj.Color;
            CustomPresentation = obj.CustomPresentation;
        }

        public void FromStruct(Bolt.BoltAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            // Casting the stored int back to DrawingColors does no range check. A number that
            // matches no member still becomes an enum value carrying that number instead of
            // raising an error.
            obj.Color = (DrawingColors)Color;
            obj.CustomPresentation = CustomPresentation;
        }
    }

    public partial struct dotGrBolt_t
    {
        /// <summary>
        /// The bolt record only hands the bolt to its model-object part. The records for
        /// connection, edge chamfer, grid, grid line, part, pour, pour break, reference model and
        /// reinforcement do the same, with no fields of their own in these methods.
        /// </summary>
        public void ToStruct(Bolt obj)
        {
            ModelObject.ToStruct(obj);
        }

        public void FromStruct(Bolt obj)
        {
            ModelObject.FromStruct(obj);
        }
    }

    public partial struct dotGrCircle_t
    {
        /// <summary>
        /// A circle is written as its closed-graphic-object part, its attributes, its centre and
        /// its radius. This is the same base-first order that the arc uses.
        /// </summary>
        public void ToStruct(Circle obj)
        {
            ClosedGraphicObject.ToStruct(obj);
            CircleAttributes.ToStruct(obj.Attributes);
            CenterPoint.ToStruct(obj.CenterPoint);
            Radius = obj.Radius;
        }

        /// <summary>
        /// The centre comes back as a newly built Point that is assigned to the circle. The
        /// circle's attributes object is filled in place.
        /// </summary>
        public void FromStruct(Circle obj)
        {
            ClosedGraphicObject.FromStruct(obj);
            CircleAttributes.FromStruct(obj.Attributes);
            { var p = new GarlaDor.Geometry3d.Point(); CenterPoint.FromStruct(p); obj.CenterPoint = p; }
            obj.Radius = Radius;
        }
    }

    public partial struct dotGrClosedGraphicObjectAttributes_t
    {
        /// <summary>
        /// Closed-graphic-object attributes add nothing of their own and pass the object on to the
        /// general graphic-object attributes. The circle, cloud, polygon and rectangle attribute
        /// records call this record, so anything added here reaches all four of them.
        /// </summary>
        public void ToStruct(ClosedGraphicObject.ClosedGraphicObjectAttributes obj)
        {
            GraphicObjectAttributes.ToStruct(obj);
        }

        public void FromStruct(ClosedGraphicObject.ClosedGraphicObjectAttributes obj)
        {
            GraphicObjectAttributes.FromStruct(obj);
        }
    }

    public partial struct dotGrCloud_t
    {
        /// <summary>
        /// A cloud stores its bulge exactly as given, with no scaling or range handling, after
        /// writing its closed-graphic part and its attributes.
        /// </summary>
        public void ToStruct(Cloud obj)
        {
            ClosedGraphicObject.ToStruct(obj);
            CloudAttributes.ToStruct(obj.Attributes);
            Bulge = obj.Bulge;
        }

        public void FromStruct(Cloud obj)
        {
            ClosedGraphicObject.FromStruct(obj);
            CloudAttributes.FromStruct(obj.Attributes);
            obj.Bulge = Bulge;
        }
    }

    public partial struct dotGrConnection_t
    {
        public void ToStruct(Connection obj)
        {
            ModelObject.ToStruct(obj);
        }

        public void FromStruct(Connection obj)
        {
            ModelObject.FromStruct(obj);
        }
    }

    public partial struct dotGrCurvedDimensionOrthogonal_t
    {
        /// <summary>
        /// Like the angle dimension, this record relies only on the shared dimension-base
        /// conversion.
        /// </summary>
        public void ToStruct(CurvedDimensionOrthogonal obj)
        {
            DimensionBase.ToStruct(obj);
        }

        public void FromStruct(CurvedDimensionOrthogonal obj)
        {
            DimensionBase.FromStruct(obj);
        }
    }

    public partial struct dotGrCurvedDimensionRadial_t
    {
        public void ToStruct(CurvedDimensionRadial obj)
        {
            DimensionBase.ToStruct(obj);
        }

        public void FromStruct(CurvedDimensionRadial obj)
        {
            DimensionBase.FromStruct(obj);
        }
    }

    public partial struct dotGrDetailMarkAttributes_t
    {
        /// <summary>
        /// Detail mark attributes begin with the common-attributes part. The name and boundary
        /// shape are copied verbatim, and the boundary line type is stored as an int. The symbol
        /// and tag settings are passed to their own nested records, together with the symbol colour
        /// as an int.
        /// </summary>
        public void ToStruct(DetailMark.DetailMarkAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            MarkName = obj.MarkName;
            BoundaryShape = obj.BoundaryShape;
            BoundaryLineType = (int)obj.BoundaryLineType;
            MarkSymbolAttributes.ToStruct(obj.MarkSymbolAttributes);
            MarkSymbolColor = (int)obj.MarkSymbolColor;
            TagsAttributes.ToStruct(obj.TagsAttributes);
        }

        /// <summary>
        /// The reverse direction casts the two stored ints back to LineTypes and DrawingColors
        /// without checking them. The nested symbol and tag records write into the objects that the
        /// attributes already hold.
        /// </summary>
        public void FromStruct(DetailMark.DetailMarkAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            obj.MarkName = MarkName;
            obj.BoundaryShape = BoundaryShape;
            obj.BoundaryLineType = (LineTypes)BoundaryLineType;
            MarkSymbolAttributes.FromStruct(obj.MarkSymbolAttributes);
            obj.MarkSymbolColor = (DrawingColors)MarkSymbolColor;
            TagsAttributes.FromStruct(obj.TagsAttributes);
        }
    }

    public partial struct dotGrDetailMark_t
    {
        /// <summary>
        /// A detail mark is written as its drawing-object part, then its three points, then its
        /// attributes.
        /// </summary>
        public void ToStruct(DetailMark obj)
        {
            DrawingObject.ToStruct(obj);
            CenterPoint.ToStruct(obj.CenterPoint);
            BoundaryPoint.ToStruct(obj.BoundaryPoint);
            LabelPoint.ToStruct(obj.LabelPoint);
            Attributes.ToStruct(obj.Attributes);
        }

        /// <summary>
        /// Each of the three points is rebuilt as a fresh Point and assigned. The attributes are
        /// filled into the mark's existing attributes object.
        /// </summary>
        public void FromStruct(DetailMark obj)
        {
            DrawingObject.FromStruct(obj);
            { var p = new GarlaDor.Geometry3d.Point(); CenterPoint.FromStruct(p); obj.CenterPoint = p; }
            { var p = new GarlaDor.Geometry3d.Point(); BoundaryPoint.FromStruct(p); obj.BoundaryPoint = p; }
            { var p = new GarlaDor.Geometry3d.Point(); LabelPoint.FromStruct(p); obj.LabelPoint = p; }
            Attributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrDimensionLink_t
    {
        /// <summary>
        /// A dimension link holds no data of its own here. Each of its two dimensions is handed to
        /// its own nested record, first Dimension1 and then Dimension2.
        /// </summary>
        public void ToStruct(DimensionLink obj)
        {
            Dimension1.ToStruct(obj.Dimension1);
            Dimension2.ToStruct(obj.Dimension2);
        }

        public void FromStruct(DimensionLink obj)
        {
            Dimension1.FromStruct(obj.Dimension1);
            Dimension2.FromStruct(obj.Dimension2);
        }
    }

    public partial struct dotGrEdgeChamferAttributes_t
    {
        /// <summary>
        /// Edge chamfer attributes consist of the common part plus one nested record for the
        /// visible lines.
        /// </summary>
        public void ToStruct(EdgeChamfer.EdgeChamferAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            VisibleLines.ToStruct(obj.VisibleLines);
        }

        public void FromStruct(EdgeChamfer.EdgeChamferAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            VisibleLines.FromStruct(obj.VisibleLines);
        }
    }

    public partial struct dotGrEdgeChamfer_t
    {
        public void ToStruct(EdgeChamfer obj)
        {
            ModelObject.ToStruct(obj);
        }

        public void FromStruct(EdgeChamfer obj)
        {
            ModelObject.FromStruct(obj);
        }
    }

    public partial struct dotGrEmbeddedObjectAttributes_t
    {
        /// <summary>
        /// Embedded-object attributes skip the common-attributes part. They copy the two scale
        /// factors and the scaling value verbatim and pass the frame to its nested record.
        /// </summary>
        public void ToStruct(EmbeddedObjectAttributes obj)
        {
            XScale = obj.XScale;
            YScale = obj.YScale;
            Scaling = obj.Scaling;
            Frame.ToStruct(obj.Frame);
        }

        public void FromStruct(EmbeddedObjectAttributes obj)
        {
            obj.XScale = XScale;
            obj.YScale = YScale;
            obj.Scaling = Scaling;
            Frame.FromStruct(obj.Frame);
        }
    }

    public partial struct dotGrEmbeddedObject_t
    {
        /// <summary>
        /// The embedded-object record carries only the angle of any EmbeddedObjectBase.
        /// </summary>
        public void ToStruct(EmbeddedObjectBase obj)
        {
            Angle = obj.Angle;
        }

        public void FromStruct(EmbeddedObjectBase obj)
        {
            obj.Angle = Angle;
        }
    }

    public partial struct dotGrGridAttributes_t
    {
        /// <summary>
        /// Grid attributes hold the common part, the frame, and the offsets at the start and end of
        /// a line. The grid-line attributes below repeat this layout and add CustomPresentation.
        /// </summary>
        public void ToStruct(Grid.GridAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            Frame.ToStruct(obj.Frame);
            OffsetAtStartOfLine = obj.OffsetAtStartOfLine;
            OffsetAtEndOfLine = obj.OffsetAtEndOfLine;
        }

        public void FromStruct(Grid.GridAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            Frame.FromStruct(obj.Frame);
            obj.OffsetAtStartOfLine = OffsetAtStartOfLine;
            obj.OffsetAtEndOfLine = OffsetAtEndOfLine;
        }
    }

    public partial struct dotGrGridLineAttributes_t
    {
        /// <summary>
        /// The first four steps match the grid attributes; only the custom presentation value is
        /// extra.
        /// </summary>
        public void ToStruct(GridLine.GridLineAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            Frame.ToStruct(obj.Frame);
            OffsetAtStartOfLine = obj.OffsetAtStartOfLine;
            OffsetAtEndOfLine = obj.OffsetAtEndOfLine;
            CustomPresentation = obj.CustomPresentation;
        }

        public void FromStruct(GridLine.GridLineAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            Frame.FromStruct(obj.Frame);
            obj.OffsetAtStartOfLine = OffsetAtStartOfLine;
            obj.OffsetAtEndOfLine = OffsetAtEndOfLine;
            obj.CustomPresentation = CustomPresentation;
        }
    }

    public partial struct dotGrGridLine_t
    {
        public void ToStruct(GridLine obj)
        {
            ModelObject.ToStruct(obj);
        }

        public void FromStruct(GridLine obj)
        {
            ModelObject.FromStruct(obj);
        }
    }

    public partial struct dotGrGrid_t
    {
        public void ToStruct(Grid obj)
        {
            ModelObject.ToStruct(obj);
        }

        public void FromStruct(Grid obj)
        {
            ModelObject.FromStruct(obj);
        }
    }

    public partial struct dotGrLayTable_t
    {
        /// <summary>
        /// The layout table is copied field by field with no conversion, including the odd name
        /// OverlapVithViews. FromStruct lists the same fields in the same order. A field added to
        /// only one of the two lists would be lost on a round trip.
        /// </summary>
        public void ToStruct(LayoutTable obj)
        {
            Id = obj.Id;
            Name = obj.Name;
            TableLayoutId = obj.TableLayoutId;
            RefTableId = obj.RefTableId;
            Scale = obj.Scale;
            XOffset = obj.XOffset;
            YOffset = obj.YOffset;
            TableCorner = obj.TableCorner;
            RefCorner = obj.RefCorner;
            FileName = obj.FileName;
            OverlapVithViews = obj.OverlapVithViews;
            Angle = obj.Angle;
            TableType = obj.TableType;
            Flags = obj.Flags;
            OriginalTableId = obj.OriginalTableId;
            OriginalDbId = obj.OriginalDbId;
        }

        public void FromStruct(LayoutTable obj)
        {
            obj.Id = Id;
            obj.Name = Name;
            obj.TableLayoutId = TableLayoutId;
            obj.RefTableId = RefTableId;
            obj.Scale = Scale;
            obj.XOffset = XOffset;
            obj.YOffset = YOffset;
            obj.TableCorner = TableCorner;
            obj.RefCorner = RefCorner;
            obj.FileName = FileName;
            obj.OverlapVithViews = OverlapVithViews;
            obj.Angle = Angle;
            obj.TableType = TableType;
            obj.Flags = Flags;
            obj.OriginalTableId = OriginalTableId;
            obj.OriginalDbId = OriginalDbId;
        }
    }

    public partial struct dotGrLeaderLine_t
    {
        /// <summary>
        /// A leader line is written as its drawing-object part, its two points and its leader line
        /// type, which is copied without any cast.
        /// </summary>
        public void ToStruct(LeaderLine obj)
        {
            DrawingObject.ToStruct(obj);
            StartPoint.ToStruct(obj.StartPoint);
            EndPoint.ToStruct(obj.EndPoint);
            LeaderLineType = obj.LeaderLineType;
        }

        public void FromStruct(LeaderLine obj)
        {
            DrawingObject.FromStruct(obj);
            { var p = new GarlaDor.Geometry3d.Point(); StartPoint.FromStruct(p); obj.StartPoint = p; }
            { var p = new GarlaDor.Geometry3d.Point(); EndPoint.FromStruct(p); obj.EndPoint = p; }
            obj.LeaderLineType = LeaderLineType;
        }
    }

    public partial struct dotGrLevelMarkAttributes_t
    {
        /// <summary>
        /// Level mark flags are stored as ints, 1 for true and 0 for false, so a hidden text
        /// becomes TextHidden = 1. Prefix, postfix and angle are copied verbatim, and font and
        /// frame go to their nested records.
        /// </summary>
        public void ToStruct(LevelMark.LevelMarkAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            Prefix = obj.Prefix;
            UsePositiveSignForPositiveLevels = obj.UsePositiveSignForPositiveLevels ? 1 : 0;
            TextHidden = obj.TextHidden ? 1 : 0;
            Postfix = obj.Postfix;
            UseGrouping = obj.UseGrouping ? 1 : 0;
            Angle = obj.Angle;
            Font.ToStruct(obj.Font);
            Frame.ToStruct(obj.Frame);
            TransparentBackground = obj.TransparentBackground ? 1 : 0;
        }

        /// <summary>
        /// Reading a flag treats any nonzero value as true. A stored 2, for example, becomes true
        /// and is written back as 1 on the next ToStruct.
        /// </summary>
        public void FromStruct(LevelMark.LevelMarkAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            obj.Prefix = Prefix;
            obj.UsePositiveSignForPositiveLevels = UsePositiveSignForPositiveLevels != 0;
            obj.TextHidden = TextHidden != 0;
            obj.Postfix = Postfix;
            obj.UseGrouping = UseGrouping != 0;
            obj.Angle = Angle;
            Font.FromStruct(obj.Font);
            Frame.FromStruct(obj.Frame);
            obj.TransparentBackground = TransparentBackground != 0;
        }
    }

    public partial struct dotGrLevelMark_t
    {
        /// <summary>
        /// A level mark stores its subtype enum as an int. After that come the insertion and base
        /// points, then the placing and hideable settings and the attributes, each through its own
        /// nested record.
        /// </summary>
        public void ToStruct(LevelMark obj)
        {
            DrawingObject.ToStruct(obj);
            SubType = (int)obj.SubType;
            InsertionPoint.ToStruct(obj.InsertionPoint);
            BasePoint.ToStruct(obj.BasePoint);
            Placing.ToStruct(obj.Placing);
            Hideable.ToStruct(obj.Hideable);
            LevelMarkAttributes.ToStruct(obj.Attributes);
        }

        public void FromStruct(LevelMark obj)
        {
            DrawingObject.FromStruct(obj);
            // The subtype cast back to LevelMarkType is unchecked, in the same way as the colour
            // casts.
            obj.SubType = (LevelMark.LevelMarkType)SubType;
            { var p = new GarlaDor.Geometry3d.Point(); InsertionPoint.FromStruct(p); obj.InsertionPoint = p; }
            { var p = new GarlaDor.Geometry3d.Point(); BasePoint.FromStruct(p); obj.BasePoint = p; }
            Placing.FromStruct(obj.Placing);
            Hideable.FromStruct(obj.Hideable);
            LevelMarkAttributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrLinkAttributes_t
    {
        /// <summary>
        /// Link attributes copy the scaling value and pass font and frame to their nested records.
        /// The text-file attributes further down use the same shape.
        /// </summary>
        public void ToStruct(LinkAttributes obj)
        {
            Scaling = obj.Scaling;
            Font.ToStruct(obj.Font);
            Frame.ToStruct(obj.Frame);
        }

        public void FromStruct(LinkAttributes obj)
        {
            obj.Scaling = Scaling;
            Font.FromStruct(obj.Font);
            Frame.FromStruct(obj.Frame);
        }
    }

    public partial struct dotGrLink_t
    {
        /// <summary>
        /// A drawing link is written as its drawing-object part, insertion point and angle. It then
        /// writes the identifier and type of the linked drawing, followed by text, size and
        /// attributes.
        /// </summary>
        public void ToStruct(DrawingLink obj)
        {
            DrawingObject.ToStruct(obj);
            InsertionPoint.ToStruct(obj.InsertionPoint);
            Angle = obj.Angle;
            // The target drawing travels as its identifier and type; it is resolved again lazily.
            if (obj._Target != null)
            {
                // With a live target, the link object's own cached identifier and type are
                // overwritten before they are written out, so ToStruct changes the link it reads
                // from. Without a target, whatever identifier and type the link already cached are
                // written unchanged.
                obj._DrawingId = obj._Target.Identifier;
                obj._DrawingType = obj._Target.DrawingType;
            }
            // The record always takes the cached identifier and type, never the target itself.
            // This is why the cache is refreshed just above.
            DrawingId.ToStruct(obj._DrawingId);
            DrawingType = (int)obj._DrawingType;
            Text.ToStruct(obj.Text);
            Size.ToStruct(obj.Size);
            Attributes.ToStruct(obj.Attributes);
        }

        /// <summary>
        /// The identifier is read into a newly created Identifier, and the stored int becomes the
        /// drawing type by an unchecked cast. The text is read into a local string that starts as
        /// null and is assigned afterwards. Size and attributes are filled into the link's existing
        /// objects.
        /// </summary>
        public void FromStruct(DrawingLink obj)
        {
            DrawingObject.FromStruct(obj);
            { var p = new GarlaDor.Geometry3d.Point(); InsertionPoint.FromStruct(p); obj.InsertionPoint = p; }
            obj.Angle = Angle;
            obj._DrawingId = new Identifier();
            DrawingId.FromStruct(obj._DrawingId);
            obj._DrawingType = (GarlaDor.Drawing.DrawingType)DrawingType;
            obj.Target = null;
            { string text = null; Text.FromStruct(ref text); obj.Text = text; }
            Size.FromStruct(obj.Size);
            Attributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrLink_t
    {
        /// <summary>
        /// The same link record also serves hyperlinks. These write a Target string in place of the
        /// drawing identifier and type. A null target is stored as an empty string. A non-null one
        /// is stored through OriginalString, so a relative target such as "manual/page.html" keeps
        /// exactly that text.
        /// </summary>
        public void ToStruct(HyperLink obj)
        {
            DrawingObject.ToStruct(obj);
            InsertionPoint.ToStruct(obj.InsertionPoint);
            Angle = obj.Angle;
            Target.ToStruct(obj.Target == null ? string.Empty : obj.Target.OriginalString);
            Text.ToStruct(obj.Text);
            Size.ToStruct(obj.Size);
            Attributes.ToStruct(obj.Attributes);
        }

        /// <summary>
        /// A null or empty stored target gives back a null Target, so a null target survives a
        /// round trip through the empty string. Any other text is wrapped in a Uri with
        /// UriKind.RelativeOrAbsolute, which accepts both relative and absolute forms.
        /// </summary>
        public void FromStruct(HyperLink obj)
        {
            DrawingObject.FromStruct(obj);
            { var p = new GarlaDor.Geometry3d.Point(); InsertionPoint.FromStruct(p); obj.InsertionPoint = p; }
            obj.Angle = Angle;
            { string target = null; Target.FromStruct(ref target); obj.Target = string.IsNullOrEmpty(target) ? null : new Uri(target, UriKind.RelativeOrAbsolute); }
            { string text = null; Text.FromStruct(ref text); obj.Text = text; }
            Size.FromStruct(obj.Size);
            Attributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrMarkBaseAttributes_t
    {
        public void ToStruct(Mark.MarkAttributes obj)
        {

        }

        public void FromStruct(Mark.MarkAttributes obj)
        {

        }
    }

    public partial struct dotGrMarkBase_t
    {
        /// <summary>
        /// The mark base record hands the mark to the drawing-object part only; the plugin record
        /// below does the same.
        /// </summary>
        public void ToStruct(MarkBase obj)
        {
            DrawingObject.ToStruct(obj);
        }

        public void FromStruct(MarkBase obj)
        {
            DrawingObject.FromStruct(obj);
        }
    }

    public partial struct dotGrPartAttributes_t
    {
        public void ToStruct(Part.PartAttributes obj)
        {

        }

        public void FromStruct(Part.PartAttributes obj)
        {

        }
    }

    public partial struct dotGrPart_t
    {
        public void ToStruct(Part obj)
        {
            ModelObject.ToStruct(obj);
        }

        public void FromStruct(Part obj)
        {
            ModelObject.FromStruct(obj);
        }
    }

    public partial struct dotGrPlugin_t
    {
        public void ToStruct(Plugin obj)
        {
            DrawingObject.ToStruct(obj);
        }

        public void FromStruct(Plugin obj)
        {
            DrawingObject.FromStruct(obj);
        }
    }

    public partial struct dotGrPolygon_t
    {
        /// <summary>
        /// A polygon writes its closed part, then its attributes, then its bulge value verbatim.
        /// The polyline below has the same layout but uses the open-graphic part.
        /// </summary>
        public void ToStruct(Polygon obj)
        {
            ClosedGraphicObject.ToStruct(obj);
            PolygonAttributes.ToStruct(obj.Attributes);
            Bulge = obj.Bulge;
        }

        public void FromStruct(Polygon obj)
        {
            ClosedGraphicObject.FromStruct(obj);
            PolygonAttributes.FromStruct(obj.Attributes);
            obj.Bulge = Bulge;
        }
    }

    public partial struct dotGrPolyline_t
    {
        /// <summary>
        /// The polyline's base is the open-graphic-object part, as it is for the arc.
        /// </summary>
        public void ToStruct(Polyline obj)
        {
            OpenGraphicObject.ToStruct(obj);
            PolylineAttributes.ToStruct(obj.Attributes);
            Bulge = obj.Bulge;
        }

        public void FromStruct(Polyline obj)
        {
            OpenGraphicObject.FromStruct(obj);
            PolylineAttributes.FromStruct(obj.Attributes);
            obj.Bulge = Bulge;
        }
    }

    public partial struct dotGrPourAttributes_t
    {
        /// <summary>
        /// Pour attributes begin with the common part. Four line settings and two hatch settings
        /// follow, each in its own nested record. The three drawing switches are stored as 1 or 0.
        /// </summary>
        public void ToStruct(PourObject.PourAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            VisibleLines.ToStruct(obj.VisibleLines);
            SectionLines.ToStruct(obj.SectionLines);
            HiddenLines.ToStruct(obj.HiddenLines);
            OwnHiddenLines.ToStruct(obj.OwnHiddenLines);
            FaceHatch.ToStruct(obj.FaceHatch);
            SectionFaceHatch.ToStruct(obj.SectionFaceHatch);
            DrawHiddenLines = obj.DrawHiddenLines ? 1 : 0;
            DrawOwnHiddenLines = obj.DrawOwnHiddenLines ? 1 : 0;
            DrawChamfers = obj.DrawChamfers ? 1 : 0;
        }

        /// <summary>
        /// When read back, each switch is true for any nonzero stored value. The nested line and
        /// hatch records write into the objects already held by the attributes.
        /// </summary>
        public void FromStruct(PourObject.PourAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            VisibleLines.FromStruct(obj.VisibleLines);
            SectionLines.FromStruct(obj.SectionLines);
            HiddenLines.FromStruct(obj.HiddenLines);
            OwnHiddenLines.FromStruct(obj.OwnHiddenLines);
            FaceHatch.FromStruct(obj.FaceHatch);
            SectionFaceHatch.FromStruct(obj.SectionFaceHatch);
            obj.DrawHiddenLines = DrawHiddenLines != 0;
            obj.DrawOwnHiddenLines = DrawOwnHiddenLines != 0;
            obj.DrawChamfers = DrawChamfers != 0;
        }
    }

    public partial struct dotGrPourBreakAttributes_t
    {
        /// <summary>
        /// Pour break attributes are a smaller form of the pour attributes: the common part,
        /// visible and hidden lines, and one switch stored as 1 or 0.
        /// </summary>
        public void ToStruct(PourBreak.PourBreakAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            VisibleLines.ToStruct(obj.VisibleLines);
            HiddenLines.ToStruct(obj.HiddenLines);
            DrawHiddenLines = obj.DrawHiddenLines ? 1 : 0;
        }

        public void FromStruct(PourBreak.PourBreakAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            VisibleLines.FromStruct(obj.VisibleLines);
            HiddenLines.FromStruct(obj.HiddenLines);
            obj.DrawHiddenLines = DrawHiddenLines != 0;
        }
    }

    public partial struct dotGrPourBreak_t
    {
        public void ToStruct(PourBreak obj)
        {
            ModelObject.ToStruct(obj);
        }

        public void FromStruct(PourBreak obj)
        {
            ModelObject.FromStruct(obj);
        }
    }

    public partial struct dotGrPour_t
    {
        public void ToStruct(PourObject obj)
        {
            ModelObject.ToStruct(obj);
        }

        public void FromStruct(PourObject obj)
        {
            ModelObject.FromStruct(obj);
        }
    }

    public partial struct dotGrRadiusDimensionAttributes_t
    {
        public void ToStruct(RadiusDimensionAttributes obj)
        {

        }

        public void FromStruct(RadiusDimensionAttributes obj)
        {

        }
    }

    public partial struct dotGrRadiusDimension_t
    {
        public void ToStruct(RadiusDimension obj)
        {
            DimensionBase.ToStruct(obj);
        }

        public void FromStruct(RadiusDimension obj)
        {
            DimensionBase.FromStruct(obj);
        }
    }

    public partial struct dotGrRectangle_t
    {
        /// <summary>
        /// A rectangle record holds its two corner points and its angle. Its bulge lives in the
        /// rectangle attributes record instead, which adds it after the closed-graphic attributes.
        /// </summary>
        public void ToStruct(Rectangle obj)
        {
            ClosedGraphicObject.ToStruct(obj);
            RectangleAttributes.ToStruct(obj.Attributes);
            StartPoint.ToStruct(obj.StartPoint);
            EndPoint.ToStruct(obj.EndPoint);
            Angle = obj.Angle;
        }

        /// <summary>
        /// Both corners are rebuilt as fresh Points; the angle is copied verbatim.
        /// </summary>
        public void FromStruct(Rectangle obj)
        {
            ClosedGraphicObject.FromStruct(obj);
            RectangleAttributes.FromStruct(obj.Attributes);
            { var p = new GarlaDor.Geometry3d.Point(); StartPoint.FromStruct(p); obj.StartPoint = p; }
            { var p = new GarlaDor.Geometry3d.Point(); EndPoint.FromStruct(p); obj.EndPoint = p; }
            obj.Angle = Angle;
        }
    }

    public partial struct dotGrReferenceModelAttributes_t
    {
        /// <summary>
        /// Reference model attributes write only the line type, as an int, and do not call the
        /// common-attributes part.
        /// </summary>
        public void ToStruct(ReferenceModel.ReferenceModelAttributes obj)
        {
            LineType = (int)obj.LineType;
        }

        public void FromStruct(ReferenceModel.ReferenceModelAttributes obj)
        {
            obj.LineType = (LineTypes)LineType;
        }
    }

    public partial struct dotGrReferenceModel_t
    {
        public void ToStruct(ReferenceModel obj)
        {
            ModelObject.ToStruct(obj);
        }

        public void FromStruct(ReferenceModel obj)
        {
            ModelObject.FromStruct(obj);
        }
    }

    public partial struct dotGrReinforcementBaseAttributes_t
    {
        /// <summary>
        /// Reinforcement attributes begin with the common part. The representation enum is stored
        /// as an int, visible and hidden lines go to nested records, and the two hide switches are
        /// stored as 1 or 0. The custom presentation is copied verbatim.
        /// </summary>
        public void ToStruct(ReinforcementBase.ReinforcementBaseAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            ReinforcementRepresentation = (int)obj.ReinforcementRepresentation;
            VisibleLines.ToStruct(obj.VisibleLines);
            HiddenLines.ToStruct(obj.HiddenLines);
            HideLinesHiddenByPart = obj.HideLinesHiddenByPart ? 1 : 0;
            HideLinesHiddenByReinforcement = obj.HideLinesHiddenByReinforcement ? 1 : 0;
            CustomPresentation = obj.CustomPresentation;
        }

        public void FromStruct(ReinforcementBase.ReinforcementBaseAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            // The representation cast back to ReinforcementRepresentationTypes is unchecked, and
            // each hide switch is true for any nonzero value.
            obj.ReinforcementRepresentation = (ReinforcementBase.ReinforcementRepresentationTypes)ReinforcementRepresentation;
            VisibleLines.FromStruct(obj.VisibleLines);
            HiddenLines.FromStruct(obj.HiddenLines);
            obj.HideLinesHiddenByPart = HideLinesHiddenByPart != 0;
            obj.HideLinesHiddenByReinforcement = HideLinesHiddenByReinforcement != 0;
            obj.CustomPresentation = CustomPresentation;
        }
    }

    public partial struct dotGrReinforcementBase_t
    {
        public void ToStruct(ReinforcementBase obj)
        {
            ModelObject.ToStruct(obj);
        }

        public void FromStruct(ReinforcementBase obj)
        {
            ModelObject.FromStruct(obj);
        }
    }

    public partial struct dotGrSectionMarkAttributes_t
    {
        /// <summary>
        /// Section mark attributes copy the name and the three line measures verbatim and store the
        /// line and symbol colours as ints. One attributes record covers every mark derived from
        /// SectionMarkBase.
        /// </summary>
        public void ToStruct(SectionMarkBase.SectionMarkAttributes obj)
        {
            CommonAttributes.ToStruct(obj);
            MarkName = obj.MarkName;
            LineLength = obj.LineLength;
            LineWidth = obj.LineWidth;
            LineLengthOffset = obj.LineLengthOffset;
            LineColor = (int)obj.LineColor;
            SymbolColor = (int)obj.SymbolColor;
        }

        public void FromStruct(SectionMarkBase.SectionMarkAttributes obj)
        {
            CommonAttributes.FromStruct(obj);
            obj.MarkName = MarkName;
            obj.LineLength = LineLength;
            obj.LineWidth = LineWidth;
            obj.LineLengthOffset = LineLengthOffset;
            obj.LineColor = (DrawingColors)LineColor;
            obj.SymbolColor = (DrawingColors)SymbolColor;
        }
    }

    public partial struct dotGrSectionMark_t
    {
        /// <summary>
        /// The section mark record serves curved marks too. These write left, right and middle
        /// points around the shared drawing-object part and attributes.
        /// </summary>
        public void ToStruct(CurvedSectionMark obj)
        {
            DrawingObject.ToStruct(obj);
            LeftPoint.ToStruct(obj.LeftPoint);
            RightPoint.ToStruct(obj.RightPoint);
            MiddlePoint.ToStruct(obj.MiddlePoint);
            Attributes.ToStruct(obj.Attributes);
        }

        public void FromStruct(CurvedSectionMark obj)
        {
            DrawingObject.FromStruct(obj);
            { var p = new GarlaDor.Geometry3d.Point(); LeftPoint.FromStruct(p); obj.LeftPoint = p; }
            { var p = new GarlaDor.Geometry3d.Point(); RightPoint.FromStruct(p); obj.RightPoint = p; }
            { var p = new GarlaDor.Geometry3d.Point(); MiddlePoint.FromStruct(p); obj.MiddlePoint = p; }
            Attributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrSectionMark_t
    {
        /// <summary>
        /// A straight section mark writes only the left and right points. MiddlePoint is not
        /// touched, so that field keeps whatever the record held before this call.
        /// </summary>
        public void ToStruct(SectionMark obj)
        {
            DrawingObject.ToStruct(obj);
            LeftPoint.ToStruct(obj.LeftPoint);
            RightPoint.ToStruct(obj.RightPoint);
            Attributes.ToStruct(obj.Attributes);
        }

        /// <summary>
        /// When reading, only the left and right points are rebuilt, so the mark never sees the
        /// record's middle point.
        /// </summary>
        public void FromStruct(SectionMark obj)
        {
            DrawingObject.FromStruct(obj);
            { var p = new GarlaDor.Geometry3d.Point(); LeftPoint.FromStruct(p); obj.LeftPoint = p; }
            { var p = new GarlaDor.Geometry3d.Point(); RightPoint.FromStruct(p); obj.RightPoint = p; }
            Attributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrStraightDimension_t
    {
        public void ToStruct(StraightDimension obj)
        {
            DimensionBase.ToStruct(obj);
        }

        public void FromStruct(StraightDimension obj)
        {
            DimensionBase.FromStruct(obj);
        }
    }

    public partial struct dotGrTextFileAttributes_t
    {
        /// <summary>
        /// Text-file attributes copy the scaling value and pass font and frame on, in the same way
        /// as the link attributes.
        /// </summary>
        public void ToStruct(TextFile.TextFileAttributes obj)
        {
            Scaling = obj.Scaling;
            Font.ToStruct(obj.Font);
            Frame.ToStruct(obj.Frame);
        }

        public void FromStruct(TextFile.TextFileAttributes obj)
        {
            obj.Scaling = Scaling;
            Font.FromStruct(obj.Font);
            Frame.FromStruct(obj.Frame);
        }
    }

    public partial struct dotGrTextFile_t
    {
        /// <summary>
        /// A text file record holds only its angle and its attributes.
        /// </summary>
        public void ToStruct(TextFile obj)
        {
            Angle = obj.Angle;
            Attributes.ToStruct(obj.Attributes);
        }

        public void FromStruct(TextFile obj)
        {
            obj.Angle = Angle;
            Attributes.FromStruct(obj.Attributes);
        }
    }

    public partial struct dotGrArcAttributes_t
    {
        /// <summary>
        /// Arc attributes add nothing of their own and pass through to the open-graphic-object
        /// attributes; the polyline attributes record does the same.
        /// </summary>
        public void ToStruct(Arc.ArcAttributes obj)
        {
            OpenGraphicObjectAttributes.ToStruct(obj);
        }

        public void FromStruct(Arc.ArcAttributes obj)
        {
            OpenGraphicObjectAttributes.FromStruct(obj);
        }
    }

    public partial struct dotGrCircleAttributes_t
    {
        public void ToStruct(Circle.CircleAttributes obj)
        {
            ClosedGraphicObjectAttributes.ToStruct(obj);
        }

        public void FromStruct(Circle.CircleAttributes obj)
        {
            ClosedGraphicObjectAttributes.FromStruct(obj);
        }
    }

    public partial struct dotGrCloudAttributes_t
    {
        public void ToStruct(Cloud.CloudAttributes obj)
        {
            ClosedGraphicObjectAttributes.ToStruct(obj);
        }

        public void FromStruct(Cloud.CloudAttributes obj)
        {
            ClosedGraphicObjectAttributes.FromStruct(obj);
        }
    }

    public partial struct dotGrViewMarkBasicSymbolAttributes_t
    {
        public void ToStruct(DetailMarkSymbolAttributes obj)
        {

        }

        public void FromStruct(DetailMarkSymbolAttributes obj)
        {

        }
    }

    public partial struct dotGrDetailMarkTagsAttributes_t
    {
        public void ToStruct(DetailMarkTagsAttributes obj)
        {

        }

        public void FromStruct(DetailMarkTagsAttributes obj)
        {

        }
    }

    public partial struct dotGrFrame_t
    {
        public void ToStruct(EmbeddedObjectFrame obj)
        {

        }

        public void FromStruct(EmbeddedObjectFrame obj)
        {

        }
    }

    public partial struct dotGrFontAttributes_t
    {
        /// <summary>
        /// Font colour is stored as an int, height and name are copied verbatim, and the italic,
        /// bold and underline flags are stored as 1 or 0.
        /// </summary>
        public void ToStruct(FontAttributes obj)
        {
            Color = (int)obj.Color;
            Height = obj.Height;
            Name = obj.Name;
            Italic = obj.Italic ? 1 : 0;
            Bold = obj.Bold ? 1 : 0;
            Underlined = obj.Underlined ? 1 : 0;
        }

        /// <summary>
        /// Each font flag reads back as true for any nonzero stored value, and the colour is cast
        /// back unchecked.
        /// </summary>
        public void FromStruct(FontAttributes obj)
        {
            obj.Color = (DrawingColors)Color;
            obj.Height = Height;
            obj.Name = Name;
            obj.Italic = Italic != 0;
            obj.Bold = Bold != 0;
            obj.Underlined = Underlined != 0;
        }
    }

    public partial struct dotGrPlacing_t
    {
        public void ToStruct(PlacingBase obj)
        {

        }

        public void FromStruct(PlacingBase obj)
        {

        }
    }

    public partial struct dotGrPolygonAttributes_t
    {
        public void ToStruct(Polygon.PolygonAttributes obj)
        {
            ClosedGraphicObjectAttributes.ToStruct(obj);
        }

        public void FromStruct(Polygon.PolygonAttributes obj)
        {
            ClosedGraphicObjectAttributes.FromStruct(obj);
        }
    }

    public partial struct dotGrPolylineAttributes_t
    {
        public void ToStruct(Polyline.PolylineAttributes obj)
        {
            OpenGraphicObjectAttributes.ToStruct(obj);
        }

        public void FromStruct(Polyline.PolylineAttributes obj)
        {
            OpenGraphicObjectAttributes.FromStruct(obj);
        }
    }

    public partial struct dotGrHatchAttributes_t
    {
        /// <summary>
        /// Hatch colours go through DrawingHatchColors, a different enum from the DrawingColors
        /// used elsewhere in this code. Both colours are still stored as plain ints. Angle, factor
        /// type, the two scales and the name are copied verbatim.
        /// </summary>
        public void ToStruct(ModelObjectHatchAttributes obj)
        {
            Color = (int)obj.Color;
            BackgroundColor = (int)obj.BackgroundColor;
            Angle = obj.Angle;
            FactorType = obj.FactorType;
            ScaleX = obj.ScaleX;
            ScaleY = obj.ScaleY;
            Name = obj.Name;
        }

        public void FromStruct(ModelObjectHatchAttributes obj)
        {
            obj.Color = (DrawingHatchColors)Color;
            obj.BackgroundColor = (DrawingHatchColors)BackgroundColor;
            obj.Angle = Angle;
            obj.FactorType = FactorType;
            obj.ScaleX = ScaleX;
            obj.ScaleY = ScaleY;
            obj.Name = Name;
        }
    }

    public partial struct dotGrRectangleAttributes_t
    {
        /// <summary>
        /// The rectangle attributes write the closed-graphic attributes first and then add the
        /// bulge.
        /// </summary>
        public void ToStruct(Rectangle.RectangleAttributes obj)
        {
            ClosedGraphicObjectAttributes.ToStruct(obj);
            Bulge = obj.Bulge;
        }

        public void FromStruct(Rectangle.RectangleAttributes obj)
        {
            ClosedGraphicObjectAttributes.FromStruct(obj);
            obj.Bulge = Bulge;
        }
    }
}
