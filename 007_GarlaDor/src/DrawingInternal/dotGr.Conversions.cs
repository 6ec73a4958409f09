/*
 * Copies values between the managed drawing objects and the flat interop records that carry them,
 * in both directions. ToStruct fills a record from an object, and FromStruct writes a record's
 * values back onto an object that already exists. A derived record holds its base record as a
 * field and converts that base first. So a Line passes down through OpenGraphicObject,
 * GraphicObject and DrawingObject to the DatabaseObject record, which stamps the calling process
 * and thread. Enums and booleans travel as ints and dates as whole seconds. On the way back, the
 * record's ReturnValue lands on the object's QueryReturnValue and the requested hidden flags are
 * cleared.
 */
using System;
using GarlaDor.Drawing;
using Point = GarlaDor.Geometry3d.Point;

namespace GarlaDor.DrawingInternal
{
    // The conversions between the drawing objects and their interop records. Each record of a
    // derived object holds the record of its base, and converts it through the base's conversion.

    public partial struct dotGrDatabaseObject_t
    {
        /// <summary>
        /// Fills the three identifier records through their own ToStruct. It then stamps the
        /// current process id, the managed thread id and the client data. QueryType and ReturnValue
        /// are not set by this conversion.
        /// </summary>
        public void ToStruct(DatabaseObject databaseObject)
        {
            Identifier.ToStruct(databaseObject.Identifier);
            DrawingIdentifier.ToStruct(databaseObject.DrawingIdentifier);
            ViewIdentifier.ToStruct(databaseObject.ViewIdentifier);
            ClientId = dotClientId_t.GetClientId();
            ClientData = dotClientData_t.GetClientData();
        }

        /// <summary>
        /// Reads the identifiers back into the identifier instances the object already holds,
        /// rather than replacing them. It then copies the record's ReturnValue onto the object's
        /// QueryReturnValue.
        /// </summary>
        public void FromStruct(DatabaseObject databaseObject)
        {
            Identifier.FromStruct(databaseObject.Identifier);
            DrawingIdentifier.FromStruct(databaseObject.DrawingIdentifier);
            ViewIdentifier.FromStruct(databaseObject.ViewIdentifier);
            databaseObject.QueryReturnValue = ReturnValue;
        }
    }

    public partial struct dotGrDrawingObject_t
    {
        /// <summary>
        /// Adds nothing of its own. A drawing object record is its database record plus ObjectType,
        /// and this conversion leaves ObjectType as it is.
        /// </summary>
        public void ToStruct(DrawingObject drawingObject)
        {
            DatabaseObject.ToStruct(drawingObject);
        }

        public void FromStruct(DrawingObject drawingObject)
        {
            DatabaseObject.FromStruct(drawingObject);
        }
    }

    public partial struct dotGrHideable_t
    {
        /// <summary>
        /// The requested and the current hidden flags both travel as their integer values.
        /// </summary>
        public int ShouldBeHiddenFlags;
        public int HiddenFlags;

        public void ToStruct(Hideable hideable)
        {
            ShouldBeHiddenFlags = (int)hideable._ShouldBeHiddenFlags;
            HiddenFlags = (int)hideable._HiddenFlags;
        }

        /// <summary>
        /// After the call, HiddenFlags holds the state that resulted and the request is reset to
        /// zero.
        /// </summary>
        public void FromStruct(Hideable hideable)
        {
            // What the caller asked for has been carried out: only the resulting state is kept.
            hideable._ShouldBeHiddenFlags = 0;
            // Any int is accepted back as a HiddenFlags value, including codes or combinations
            // with no named member.
            hideable._HiddenFlags = (Hideable.HiddenFlags)HiddenFlags;
        }
    }

    public partial struct dotGrGraphicObject_t
    {
        // Graphic objects, model objects and dimensions: a drawing object that can be hidden.
        public void ToStruct(DrawingObject drawingObject)
        {
            // The drawing-object part is converted first. Hidden state is added only for objects
            // that implement IHideable.
            DrawingObject.ToStruct(drawingObject);
            // For an object without IHideable, the Hideable record keeps whatever it held before,
            // which is zeros on a new record.
            if (drawingObject is IHideable hideable)
                Hideable.ToStruct(hideable.Hideable);
        }

        public void FromStruct(DrawingObject drawingObject)
        {
            DrawingObject.FromStruct(drawingObject);
            // Uses the same test as ToStruct, so only hideable objects get their flags read back
            // and their requests cleared.
            if (drawingObject is IHideable hideable)
                Hideable.FromStruct(hideable.Hideable);
        }
    }

    public partial struct dotGrModelObject_t
    {
        /// <summary>
        /// Model objects always carry hidden state. Graphic objects carry it only when they
        /// implement IHideable.
        /// </summary>
        public dotGrHideable_t Hideable;
        public GarlaDor.Internal.dotIdentifier_t ModelIdentifier;

        /// <summary>
        /// Converts the shared drawing-object part, then the hidden flags, then the model
        /// identifier. FromStruct reads them back in the same order.
        /// </summary>
        public void ToStruct(GarlaDor.Drawing.ModelObject modelObject)
        {
            DrawingObject.ToStruct(modelObject);
            Hideable.ToStruct(modelObject.Hideable);
            ModelIdentifier.ToStruct(modelObject.ModelIdentifier);
        }

        public void FromStruct(GarlaDor.Drawing.ModelObject modelObject)
        {
            DrawingObject.FromStruct(modelObject);
            Hideable.FromStruct(modelObject.Hideable);
            ModelIdentifier.FromStruct(modelObject.ModelIdentifier);
        }
    }

    public partial struct dotGrOpenGraphicObject_t
    {
        /// <summary>
        /// Open graphic objects add no fields, so the conversion defers to the graphic-object
        /// record. The IHideable test therefore applies here as well.
        /// </summary>
        public void ToStruct(OpenGraphicObject graphicObject)
        {
            GraphicObject.ToStruct(graphicObject);
        }

        public void FromStruct(OpenGraphicObject graphicObject)
        {
            GraphicObject.FromStruct(graphicObject);
        }
    }

    public partial struct dotGrClosedGraphicObject_t
    {
        /// <summary>
        /// Closed graphic objects also add nothing, so the same graphic-object conversion and
        /// IHideable test apply.
        /// </summary>
        public void ToStruct(ClosedGraphicObject graphicObject)
        {
            GraphicObject.ToStruct(graphicObject);
        }

        public void FromStruct(ClosedGraphicObject graphicObject)
        {
            GraphicObject.FromStruct(graphicObject);
        }
    }

    public partial struct dotGrAttributes_t
    {
        /// <summary>
        /// Marshaled as a fixed block of 80 characters inside the record, not as a pointer to a
        /// separate string.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 80)]
        public string AttributeFilename;

        public void ToStruct(AttributesBase attributes)
        {
            // A null file name is sent as an empty string, so the field holds text in every case.
            AttributeFilename = attributes.AttributeFilename ?? string.Empty;
        }

        public void FromStruct(AttributesBase attributes)
        {
            attributes.AttributeFilename = AttributeFilename;
        }
    }

    public partial struct dotGrLineAttributes_t
    {
        public void ToStruct(LineTypeAttributes attributes)
        {
            // LineTypes and DrawingColors values travel as their integer codes.
            Type = (int)attributes.Type;
            Color = (int)attributes.Color;
        }

        public void FromStruct(LineTypeAttributes attributes)
        {
            // The ints are cast back without a check, so a code with no named member still becomes
            // a LineTypes or DrawingColors value.
            attributes.Type = (LineTypes)Type;
            attributes.Color = (DrawingColors)Color;
        }
    }

    public partial struct dotGrGraphicObjectAttributes_t
    {
        public void ToStruct(GraphicObject.GraphicObjectAttributes attributes)
        {
            // Passes the whole attributes object to the common part, which the AttributesBase
            // conversion accepts. Only the attribute file name comes from it.
            CommonAttributes.ToStruct(attributes);
            LineAttributes.ToStruct(attributes.Line);
            CoordinateSystem.ToStruct(attributes.CoordinateSystem);
            // The bulge is read from the private _bulge field, not through a property.
            Bulge = attributes._bulge;
        }

        public void FromStruct(GraphicObject.GraphicObjectAttributes attributes)
        {
            CommonAttributes.FromStruct(attributes);
            // The Line value is read, filled and then set back through the property. The result
            // therefore holds whether the getter returns the stored object or a copy.
            LineTypeAttributes line = attributes.Line;
            LineAttributes.FromStruct(line);
            attributes.Line = line;
            // A new coordinate system is filled from the record and assigned. It replaces the old
            // one rather than editing it.
            GarlaDor.Geometry3d.CoordinateSystem coordinateSystem = new GarlaDor.Geometry3d.CoordinateSystem();
            CoordinateSystem.FromStruct(coordinateSystem);
            attributes.CoordinateSystem = coordinateSystem;
            attributes._bulge = Bulge;
        }
    }

    public partial struct dotGrOpenGraphicObjectAttributes_t
    {
        public void ToStruct(OpenGraphicObject.OpenGraphicObjectAttributes attributes)
        {
            // Converts the base graphic-object attributes first, then the arrowhead settings.
            GraphicObjectAttributes.ToStruct(attributes);
            Arrowhead.ToStruct(attributes.Arrowhead);
        }

        public void FromStruct(OpenGraphicObject.OpenGraphicObjectAttributes attributes)
        {
            GraphicObjectAttributes.FromStruct(attributes);
            // As with the coordinate system, the arrowhead is rebuilt from the record and then
            // assigned to the attributes.
            ArrowheadAttributes arrowhead = new ArrowheadAttributes();
            Arrowhead.FromStruct(arrowhead);
            attributes.Arrowhead = arrowhead;
        }
    }

    public partial struct dotGrArrowheadAttributes_t
    {
        /// <summary>
        /// Position and head type are enum codes. Height and Width pass through unchanged as
        /// doubles.
        /// </summary>
        public int ArrowPosition;
        public int Head;
        public double Height;
        public double Width;

        public void ToStruct(ArrowheadAttributes attributes)
        {
            ArrowPosition = (int)attributes.ArrowPosition;
            Head = (int)attributes.Head;
            Height = attributes.Height;
            Width = attributes.Width;
        }

        public void FromStruct(ArrowheadAttributes attributes)
        {
            attributes.ArrowPosition = (ArrowheadPositions)ArrowPosition;
            attributes.Head = (ArrowheadTypes)Head;
            attributes.Height = Height;
            attributes.Width = Width;
        }
    }

    public partial struct dotGrLineAttributesStruct_t
    {
        /// <summary>
        /// Line attributes add nothing to those of open graphic objects.
        /// </summary>
        public void ToStruct(Line.LineAttributes attributes)
        {
            OpenGraphicObjectAttributes.ToStruct(attributes);
        }

        public void FromStruct(Line.LineAttributes attributes)
        {
            OpenGraphicObjectAttributes.FromStruct(attributes);
        }
    }

    public partial struct dotGrLine_t
    {
        /// <summary>
        /// Fills the record in layers: the base object, the attributes, the two end points, and
        /// then the line's own Bulge. That Bulge sits beside the _bulge already placed inside the
        /// attribute record.
        /// </summary>
        public void ToStruct(Line line)
        {
            OpenGraphicObject.ToStruct(line);
            LineAttributes.ToStruct(line.Attributes);
            StartPoint.ToStruct(line.StartPoint);
            EndPoint.ToStruct(line.EndPoint);
            Bulge = line.Bulge;
        }

        public void FromStruct(Line line)
        {
            OpenGraphicObject.FromStruct(line);
            // Uses the same read, fill and set-back pattern as for the graphic attributes, so the
            // setter sees the filled value.
            Line.LineAttributes attributes = line.Attributes;
            LineAttributes.FromStruct(attributes);
            line.Attributes = attributes;
            // Each end point is a new Point filled from its record, so the line gets fresh Point
            // instances rather than edited ones.
            Point startPoint = new Point();
            StartPoint.FromStruct(startPoint);
            line.StartPoint = startPoint;
            Point endPoint = new Point();
            EndPoint.FromStruct(endPoint);
            line.EndPoint = endPoint;
            line.Bulge = Bulge;
        }
    }
}

namespace GarlaDor.DrawingInternal
{
    using GarlaDor.Drawing;

    public partial struct dotGrSize_t
    {
        /// <summary>
        /// Plain width and height doubles, copied both ways with no unit conversion.
        /// </summary>
        public double Width;
        public double Height;

        public void ToStruct(Size size)
        {
            Width = size.Width;
            Height = size.Height;
        }

        public void FromStruct(Size size)
        {
            size.Width = Width;
            size.Height = Height;
        }
    }

    public partial struct dotGrDrawingAttributes_t
    {
        // Dates travel as whole seconds since 1970-01-01 UTC.
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Returns 0 for DateTime.MinValue. Otherwise it converts the date to UTC, treating an
        /// Unspecified kind as local, and truncates to whole seconds. For example, one day and 30.7
        /// seconds after the epoch gives 86400 + 30 = 86430.
        /// </summary>
        private static int ToSeconds(DateTime date)
        {
            return date == DateTime.MinValue ? 0 : (int)(date.ToUniversalTime() - Epoch).TotalSeconds;
        }

        /// <summary>
        /// Adds the seconds to the epoch and returns local time. A stored 0 therefore comes back as
        /// the epoch, not as DateTime.MinValue, and 3600 comes back as one hour after it.
        /// </summary>
        private static DateTime FromSeconds(int seconds)
        {
            return Epoch.AddSeconds(seconds).ToLocalTime();
        }

        /// <summary>
        /// Fills the drawing record field by field. Dates become seconds, booleans become 1 or 0,
        /// enums become their int codes, and the sheet is sent by its identifier only.
        /// </summary>
        public void ToStruct(Drawing drawing)
        {
            Identifier.ToStruct(drawing.Identifier);
            ModelObjectIdentifier.ToStruct(drawing.ModelObjectIdentifier);
            Sheet.ToStruct(drawing.Sheet.Identifier);
            CreationDate = ToSeconds(drawing.CreationDate);
            ModificationDate = ToSeconds(drawing.ModificationDate);
            IssuingDate = ToSeconds(drawing.IssuingDate);
            OutputDate = ToSeconds(drawing.OutputDate);
            DrawingType = (int)drawing.DrawingType;
            Name = drawing.Name;
            Title1 = drawing.Title1;
            Title2 = drawing.Title2;
            Title3 = drawing.Title3;
            AttributeFile = drawing.AttributeFilename;
            Mark = drawing.Mark;
            SourceCollection = drawing.SourceCollection;
            SourceLibrary = drawing.SourceLibrary;
            SourceDrawing = drawing.SourceDrawing;
            IsMasterDrawing = drawing.IsMasterDrawing ? 1 : 0;
            IsIssued = drawing.IsIssued ? 1 : 0;
            IsIssuedButModified = drawing.IsIssuedButModified ? 1 : 0;
            IsLocked = drawing.IsLocked ? 1 : 0;
            IsFrozen = drawing.IsFrozen ? 1 : 0;
            IsReadyForIssue = drawing.IsReadyForIssue ? 1 : 0;
            UpToDateStatus = (int)drawing.UpToDateStatus;
            InternalSheetNumber = drawing.InternalSheetNumber;
            LayoutAttributes.ToStruct(drawing.Layout);
            SectionViewStartLabel = drawing.SectionViewStartLabel;
            IsReadyForIssueBy = drawing.IsReadyForIssueBy;
            IsLockedBy = drawing.IsLockedBy;
            CommitMessage = drawing.CommitMessage;
        }

        /// <summary>
        /// Mirrors ToStruct. Any nonzero int reads as true, seconds become local dates, and the
        /// identifier, sheet and layout records are written into the objects the drawing already
        /// holds.
        /// </summary>
        public void FromStruct(Drawing drawing)
        {
            Identifier.FromStruct(drawing.Identifier);
            ModelObjectIdentifier.FromStruct(drawing.ModelObjectIdentifier);
            Sheet.FromStruct(drawing.Sheet.Identifier);
            // Once the sheet identifier has been read, the sheet is given this drawing's
            // identifier as its DrawingIdentifier.
            drawing.Sheet.DrawingIdentifier = drawing.Identifier;
            drawing.CreationDate = FromSeconds(CreationDate);
            drawing.ModificationDate = FromSeconds(ModificationDate);
            drawing.IssuingDate = FromSeconds(IssuingDate);
            drawing.OutputDate = FromSeconds(OutputDate);
            drawing.DrawingType = (DrawingType)DrawingType;
            drawing.Name = Name;
            drawing.Title1 = Title1;
            drawing.Title2 = Title2;
            drawing.Title3 = Title3;
            drawing.AttributeFilename = AttributeFile;
            drawing.Mark = Mark;
            drawing.SourceCollection = SourceCollection;
            drawing.SourceLibrary = SourceLibrary;
            drawing.SourceDrawing = SourceDrawing;
            drawing.IsMasterDrawing = IsMasterDrawing != 0;
            drawing.IsIssued = IsIssued != 0;
            drawing.IsIssuedButModified = IsIssuedButModified != 0;
            drawing.IsLocked = IsLocked != 0;
            drawing.IsFrozen = IsFrozen != 0;
            drawing.IsReadyForIssue = IsReadyForIssue != 0;
            drawing.UpToDateStatus = (DrawingUpToDateStatus)UpToDateStatus;
            drawing.InternalSheetNumber = InternalSheetNumber;
            // Layout settings are written into the existing drawing.Layout object rather than a
            // new one.
            LayoutAttributes.FromStruct(drawing.Layout);
            drawing.SectionViewStartLabel = SectionViewStartLabel;
            drawing.IsReadyForIssueBy = IsReadyForIssueBy;
            drawing.IsLockedBy = IsLockedBy;
            drawing.CommitMessage = CommitMessage;
        }
    }
}
