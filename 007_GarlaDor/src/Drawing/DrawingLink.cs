/*
 * Represents a link in a view that points at another drawing, and persists itself through one
 * native link handler. Insert, Select, Modify and Delete each pack the object into a dotGrLink_t
 * and tag it with the query kind; on success they unpack the reply back into the object. The
 * target drawing is kept by reference when assigned, or resolved lazily from the stored drawing
 * identifier and type the first time it is read. The public constructors differ only in scaling:
 * without a Size the link uses NoScaling, and with a Size it uses ScaleToFit.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor;
using GarlaDor.Drawing.UI;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing;

[Serializable]
[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("6C1EB8C8-A70B-479C-8B1E-CABC89E4DC2D")]
public sealed class DrawingLink : LinkBase
{
    /// <summary>
    /// Stays null until assigned or resolved by the Target getter, which resolves from _DrawingId
    /// and _DrawingType.
    /// </summary>
    internal Drawing _Target;

    internal Identifier _DrawingId = new Identifier();

    internal DrawingType _DrawingType;

    public Drawing Target
    {
        get
        {
            if (_Target == null)
            {
                // Resolution runs only while the cached value is null, and a found drawing has
                // Select called on it before it is returned. If nothing is found the getter
                // returns null and tries again on the next read.
                _Target = Drawing.GetCorrectInstance(_DrawingId, _DrawingType, true);
                if (_Target != null)
                {
                    _Target.Select();
                }
            }

            return _Target;
        }
        set
        {
            _Target = value;
        }
    }

    /// <summary>
    /// SkipAttributes is forwarded to the LinkAttributes constructor in Initialize.
    /// </summary>
    internal DrawingLink(bool SkipAttributes)
    {
        Initialize(SkipAttributes);
    }

    internal DrawingLink()
    {
        Initialize(SkipAttributes: false);
    }

    public DrawingLink(ViewBase View, Point InsertionPoint, Drawing Target, string Text)
        : this(View, InsertionPoint, Target, Text, new LinkAttributes())
    {
    }

    public DrawingLink(ViewBase View, Point InsertionPoint, Drawing Target, string Text, LinkAttributes Attributes)
        : this()
    {
        SetView(View);
        base.InsertionPoint = InsertionPoint;
        this.Target = Target;
        base.Text = Text;
        base.Attributes = Attributes;
        // The caller's attributes object replaces the default, so the scaling mode is set after
        // assignment and overwrites whatever that object held.
        base.Attributes.Scaling = ScalingOptions.NoScaling;
    }

    public DrawingLink(ViewBase View, Point InsertionPoint, Drawing Target, string Text, Size Size)
        : this(View, InsertionPoint, Target, Text, Size, new LinkAttributes())
    {
    }

    public DrawingLink(ViewBase View, Point InsertionPoint, Drawing Target, string Text, Size Size, LinkAttributes Attributes)
        : this()
    {
        SetView(View);
        base.InsertionPoint = InsertionPoint;
        this.Target = Target;
        base.Text = Text;
        base.Attributes = Attributes;
        base.Size = Size;
        // When a Size is given, ScaleToFit is forced here in the same way.
        base.Attributes.Scaling = ScalingOptions.ScaleToFit;
    }

    private void Initialize(bool SkipAttributes)
    {
        // Initialize runs before the body of every public constructor, so the default
        // LinkAttributes created here is replaced whenever a caller passes its own.
        base.Type = ObjectTypes.DRAWING_LINK;
        base.Attributes = new LinkAttributes(SkipAttributes);
    }

    public override bool IsEqual(object ObjectToCompare)
    {
        bool result = true;
        if (ObjectToCompare is DrawingLink drawingLink)
        {
            result &= Point.AreEqual(base.InsertionPoint, drawingLink.InsertionPoint);
            result &= base.Text == drawingLink.Text;
            result &= DrawingInternal.Tools.Comparer.AreEqual(base.Angle, drawingLink.Angle);
            // Reading Target on either link can trigger lazy resolution and a Select for that
            // link.
            result &= CompareDrawingTargets(Target, drawingLink.Target);
            return result & base.Attributes.IsEqual(drawingLink.Attributes);
        }

        return false;
    }

    /// <summary>
    /// Two null targets count as equal and one null target as unequal; otherwise the drawings are
    /// compared as database objects, not by reference.
    /// </summary>
    private bool CompareDrawingTargets(Drawing drawing, Drawing drawing_2)
    {
        if (drawing == null)
        {
            return drawing_2 == null;
        }

        if (drawing_2 == null)
        {
            return false;
        }

        return drawing.IsSameDatabaseObject(drawing_2);
    }

    private bool DbOperation(DrawingInternal.QueryTypeEnum OperationType)
    {
        bool result;
        DrawingInternal.dotGrLink_t dotGrLink_t = default(DrawingInternal.dotGrLink_t);
        dotGrLink_t.ToStruct(this);
        dotGrLink_t.DrawingObject.DatabaseObject.QueryType = OperationType;
        // The struct is passed by ref so the handler's reply comes back in it. On failure the
        // reply is dropped and this object keeps its current values.
        if (DrawingInternal.DelegateProxy.Delegate.ExportLinkHandler(ref dotGrLink_t) == DrawingInternal.StatusEnum.SUCCEEDED)
        {
            result = true;
            dotGrLink_t.FromStruct(this);
            return result;
        }

        result = false;
        return result;
    }

    public override bool Insert()
    {
        return DbOperation(DrawingInternal.QueryTypeEnum.QUERY_INSERT);
    }

    public override bool Select()
    {
        return DbOperation(DrawingInternal.QueryTypeEnum.QUERY_SELECT);
    }

    public override bool Modify()
    {
        return DbOperation(DrawingInternal.QueryTypeEnum.QUERY_UPDATE);
    }

    public override bool Delete()
    {
        return DbOperation(DrawingInternal.QueryTypeEnum.QUERY_DELETE);
    }
}
