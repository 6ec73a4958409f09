/*
 * Shared state and geometry for links placed in a drawing view: insertion point, text, size,
 * angle, and link attributes kept in the base _Attributes slot. Moving shifts the insertion point,
 * and resizing switches scaling to ScaleToFit. Both bounding boxes are computed from the insertion
 * point, the width and height of the attribute frame, and the angle.
 */
using System;
using GarlaDor.DrawingInternal.Tools;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing;

[Serializable]
public abstract class LinkBase : DrawingObject, IResizeable, IMovableRelative, IAxisAlignedBoundingBox, IObjectAlignedBoundingBox
{
    private Point _insertionPoint = new Point();

    private string _text = "";

    private Size _size = new Size();

    private double _angle;

    public Point InsertionPoint
    {
        get
        {
            return _insertionPoint;
        }
        set
        {
            _insertionPoint = value;
        }
    }

    public LinkAttributes Attributes
    {
        get
        {
            // Reading throws InvalidCastException if _Attributes holds an attributes object of
            // another type; the link constructors set a LinkAttributes in Initialize.
            return (LinkAttributes)_Attributes;
        }
        set
        {
            _Attributes = value;
        }
    }

    public string Text
    {
        get
        {
            return _text;
        }
        set
        {
            _text = value;
        }
    }

    internal Size Size
    {
        get
        {
            return _size;
        }
        set
        {
            _size = value;
        }
    }

    public double Angle
    {
        get
        {
            return _angle;
        }
        set
        {
            _angle = value;
        }
    }

    protected LinkBase()
    {
    }

    public bool MoveObjectRelative(Vector MoveVector)
    {
        // The vector is converted to a Point and added, so only the insertion point moves, and the
        // result is always true.
        InsertionPoint += (Point)MoveVector;
        return true;
    }

    public bool Resize(Size size)
    {
        // Setting a size implies fit-to-size scaling, so the mode is switched the same way the
        // sized constructors do.
        Attributes.Scaling = ScalingOptions.ScaleToFit;
        _size = size;
        return true;
    }

    public RectangleBoundingBox GetAxisAlignedBoundingBox()
    {
        // The box size comes from the attribute frame's width and height, not from _size.
        return Tool_ObjectGeometry.GetAxisAlignedBoundingBox(InsertionPoint, Attributes.Frame.Width, Attributes.Frame.Height, Angle);
    }

    public RectangleBoundingBox GetObjectAlignedBoundingBox()
    {
        return Tool_ObjectGeometry.GetObjectAlignedBoundingBox(InsertionPoint, Attributes.Frame.Width, Attributes.Frame.Height, Angle);
    }
}
