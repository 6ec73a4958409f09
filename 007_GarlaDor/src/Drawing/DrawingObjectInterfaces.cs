/*
 * Small capability interfaces that drawing objects can implement independently: equality checking,
 * read-only frame geometry, relative moving, axis-aligned and object-aligned bounding boxes,
 * resizing, preferred placing, listing related or child objects (optionally filtered by type), a
 * placing, and hiding. A type opts into each behaviour by implementing the matching interface.
 */
using System;
using System.Reflection;
using GarlaDor.Geometry3d;

using GarlaDor.DrawingInternal;
using GarlaDor.DrawingInternal.Tools;

namespace GarlaDor.Drawing
{
    public interface IIsEqual
    {
        bool IsEqual(object ObjectToCompare);
    }

    internal interface IFrame
    {
        Point InsertionPoint { get; }
        double Width { get; }
        double Height { get; }
        double Angle { get; }
    }

    public interface IMovableRelative
    {
        bool MoveObjectRelative(Vector MoveVector);
    }

    public interface IAxisAlignedBoundingBox
    {
        RectangleBoundingBox GetAxisAlignedBoundingBox();
    }

    public interface IObjectAlignedBoundingBox
    {
        RectangleBoundingBox GetObjectAlignedBoundingBox();
    }

    public interface IResizeable
    {
        bool Resize(Size size);
    }

    public interface IPreferredPlacing
    {
        PreferredPlacingTypeBase PreferredPlacing { get; set; }
    }

    public interface IRelatedObjects
    {
        DrawingObjectEnumerator GetRelatedObjects();
        DrawingObjectEnumerator GetRelatedObjects(Type[] TypeFilter);
    }

    public interface IHasChildren
    {
        DrawingObjectEnumerator GetObjects();
        DrawingObjectEnumerator GetObjects(Type[] TypeFilter);
    }

    /// <summary>
    /// Because IPlacing extends IHasChildren, any implementer must also supply both GetObjects
    /// overloads, so everything with a placing can list its children.
    /// </summary>
    public interface IPlacing : IHasChildren
    {
        PlacingBase Placing { get; set; }
    }

    public interface IHideable
    {
        Hideable Hideable { get; }
    }
}
