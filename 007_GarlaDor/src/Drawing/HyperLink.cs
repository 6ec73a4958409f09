/*
 * Represents a link in a view that points at a URI, stored through the same native link handler as
 * drawing links. Insert, Select, Modify and Delete all go through DbOperation, which packs the
 * object into a dotGrLink_t, sets the query kind and calls the handler. The reply is copied back
 * only on success. Constructors without a Size fix scaling to NoScaling, and those with a Size fix
 * it to ScaleToFit, in both cases after the caller's attributes are assigned.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor;
using GarlaDor.Drawing.UI;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing;

[Serializable]
[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("9E7AA2FE-BD85-4AE3-9547-49EFCFDF3143")]
public sealed class HyperLink : LinkBase
{
    /// <summary>
    /// Defaults to a localhost address, so a new instance has a non-null Target unless a caller
    /// assigns null.
    /// </summary>
    internal Uri _target = new Uri("http://localhost/");

    public Uri Target
    {
        get
        {
            return _target;
        }
        set
        {
            _target = value;
        }
    }

    /// <summary>
    /// SkipAttributes is forwarded to the LinkAttributes constructor in Initialize.
    /// </summary>
    internal HyperLink(bool SkipAttributes)
    {
        Initialize(SkipAttributes);
    }

    internal HyperLink()
    {
        Initialize(SkipAttributes: false);
    }

    public HyperLink(ViewBase View, Point InsertionPoint, Uri Target, string Text)
        : this(View, InsertionPoint, Target, Text, new LinkAttributes())
    {
    }

    public HyperLink(ViewBase View, Point InsertionPoint, Uri Target, string Text, LinkAttributes Attributes)
        : this()
    {
        SetView(View);
        base.InsertionPoint = InsertionPoint;
        this.Target = Target;
        base.Text = Text;
        base.Attributes = Attributes;
        // Scaling is forced after the caller's attributes are assigned, so it overwrites the mode
        // those attributes held.
        base.Attributes.Scaling = ScalingOptions.NoScaling;
    }

    public HyperLink(ViewBase View, Point InsertionPoint, Uri Target, string Text, Size Size)
        : this(View, InsertionPoint, Target, Text, Size, new LinkAttributes())
    {
    }

    public HyperLink(ViewBase View, Point InsertionPoint, Uri Target, string Text, Size Size, LinkAttributes Attributes)
        : this()
    {
        SetView(View);
        base.InsertionPoint = InsertionPoint;
        this.Target = Target;
        base.Text = Text;
        base.Attributes = Attributes;
        base.Size = Size;
        base.Attributes.Scaling = ScalingOptions.ScaleToFit;
    }

    private void Initialize(bool SkipAttributes)
    {
        // Initialize runs before each public constructor body, so an Attributes value passed by
        // the caller replaces the default made here.
        base.Type = ObjectTypes.HYPERLINK;
        base.Attributes = new LinkAttributes(SkipAttributes);
    }

    public override bool IsEqual(object ObjectToCompare)
    {
        // Equality needs the same type, insertion point, text and angle before the attributes are
        // compared. The angle goes through the library's Double type instead of a raw double ==.
        if (ObjectToCompare is HyperLink hyperLink && Point.AreEqual(base.InsertionPoint, hyperLink.InsertionPoint) && base.Text == hyperLink.Text && new GarlaDor.Datatype.Double(base.Angle).Equals((GarlaDor.Datatype.Double)hyperLink.Angle))
        {
            return base.Attributes.IsEqual(hyperLink.Attributes);
        }

        return false;
    }

    private bool DbOperation(DrawingInternal.QueryTypeEnum OperationType)
    {
        bool result;
        DrawingInternal.dotGrLink_t dotGrLink_t = default(DrawingInternal.dotGrLink_t);
        dotGrLink_t.ToStruct(this);
        dotGrLink_t.DrawingObject.DatabaseObject.QueryType = OperationType;
        // On failure the struct is dropped and the object keeps its previous values.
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
