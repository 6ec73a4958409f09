/*
 * Base for mark-style drawing objects placed in a view at an insertion point. Each mark has a
 * placing strategy, a hideable state, and a nested attributes class for frame, line, arrowhead,
 * placing and presentation settings. Bounding boxes come from the stored text width and height
 * together with the frame angle from the attributes, and moving only shifts the insertion point.
 * Subclasses supply LimitedSelect and LimitedModify, and child objects are listed through a
 * DrawingObjectEnumerator keyed by this object's identifier and its drawing identifier. Attributes
 * can be replaced only by an object of exactly the same runtime class.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal.Tools;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing;

[Serializable]
[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("D887599A-6B86-4D5F-9FEB-C237CF979DEA")]
public abstract class MarkBase : DrawingObject, IObjectAlignedBoundingBox, IAxisAlignedBoundingBox, IMovableRelative, IPlacing, IHasChildren, IHideable
{
    /// <summary>
    /// Defaults to a round red frame, leader-line preferred placing and an empty custom
    /// presentation, with new line, arrowhead and placing attribute objects.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("087AD48E-5C44-4ED7-B391-16B3BDDB4C77")]
    public abstract class MarkBaseAttributes : AttributesBase, IPreferredPlacing
    {
        public enum TextAlignOptions
        {
            Left,
            Center,
            Right
        }

        private LineTypeAttributes line = new LineTypeAttributes();

        private Frame frame = new Frame(FrameTypes.Round, DrawingColors.Red);

        private ArrowheadAttributes _ArrowHead = new ArrowheadAttributes();

        private PreferredPlacingTypeBase _PreferredPlacing = PreferredTextPlacingTypes.LeaderLinePlacingType();

        private PlacingAttributes _PlacingAttributes = new PlacingAttributes();

        private string _CustomPresentation = "";

        internal Identifier ModelObjectIdentifier = new Identifier();

        private double angle;

        /// <summary>
        /// Only code in the assembly can set this angle, while RotationAngle has a public setter.
        /// </summary>
        public double Angle
        {
            get
            {
                return angle;
            }
            internal set
            {
                angle = value;
            }
        }

        public double RotationAngle { get; set; }

        public bool TransparentBackground { get; set; }

        public TextAlignOptions TextAlignment { get; set; }

        public Frame Frame
        {
            get
            {
                return frame;
            }
            set
            {
                frame = value;
            }
        }

        public ArrowheadAttributes ArrowHead
        {
            get
            {
                return _ArrowHead;
            }
            set
            {
                _ArrowHead = value;
            }
        }

        public PreferredPlacingTypeBase PreferredPlacing
        {
            get
            {
                return _PreferredPlacing;
            }
            set
            {
                _PreferredPlacing = value;
            }
        }

        public PlacingAttributes PlacingAttributes
        {
            get
            {
                return _PlacingAttributes;
            }
            set
            {
                _PlacingAttributes = value;
            }
        }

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

        public MarkBaseAttributes()
        {
        }

        /// <summary>
        /// AttributesFile is passed to AttributesBase unchanged.
        /// </summary>
        public MarkBaseAttributes(string AttributesFile)
            : base(AttributesFile)
        {
        }

        /// <summary>
        /// DoNotLoadAttributes is passed to AttributesBase unchanged.
        /// </summary>
        internal MarkBaseAttributes(bool DoNotLoadAttributes)
            : base(DoNotLoadAttributes)
        {
        }
    }

    private Point insertionPoint = new Point();

    /// <summary>
    /// New marks default to leader-line placing, which matches the default preferred placing in the
    /// attributes.
    /// </summary>
    private PlacingBase _Placing = new LeaderLinePlacing();

    internal Identifier ModelObjectIdentifier = new Identifier();

    /// <summary>
    /// Text extents, set only inside the assembly. The bounding boxes use them as the mark's width
    /// and height, so the boxes reflect whatever values were last stored.
    /// </summary>
    internal double textWidth;

    internal double textHeight;

    private Hideable _Hideable = new Hideable();

    internal bool ChangeSymbol;

    public MarkBaseAttributes Attributes
    {
        get
        {
            return (MarkBaseAttributes)_Attributes;
        }
        set
        {
            // The getter is read for the comparison, so _Attributes must already hold an object.
            // The match is on the exact type, so even a subclass of the current attributes class
            // is rejected.
            if (value.GetType() == Attributes.GetType())
            {
                _Attributes = value;
                return;
            }

            throw new InvalidCastException("Cannot change attribute class type");
        }
    }

    public Point InsertionPoint
    {
        get
        {
            return insertionPoint;
        }
        set
        {
            insertionPoint = value;
        }
    }

    internal double TextWidth
    {
        get
        {
            return textWidth;
        }
        set
        {
            textWidth = value;
        }
    }

    internal double TextHeight
    {
        get
        {
            return textHeight;
        }
        set
        {
            textHeight = value;
        }
    }

    public PlacingBase Placing
    {
        get
        {
            return _Placing;
        }
        set
        {
            _Placing = value;
        }
    }

    public bool IsAssociativeNote { get; internal set; }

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

    internal MarkBase()
    {
    }

    internal MarkBase(ViewBase view, Point insertionPoint)
        : this(view, insertionPoint, null)
    {
    }

    internal MarkBase(ViewBase view, Point insertionPoint, LeaderLine leaderLine)
        : this()
    {
        SetView(view);
        InsertionPoint = insertionPoint;
    }

    /// <summary>
    /// Abstract hooks that each concrete mark implements; nothing in this class calls them.
    /// </summary>
    internal abstract bool LimitedSelect();

    internal abstract bool LimitedModify();

    public RectangleBoundingBox GetAxisAlignedBoundingBox()
    {
        // The angle is the frame angle from the attributes, not Attributes.Angle or RotationAngle.
        return Tool_ObjectGeometry.GetAxisAlignedBoundingBox(InsertionPoint, TextWidth, TextHeight, Attributes.Frame.Angle);
    }

    public RectangleBoundingBox GetObjectAlignedBoundingBox()
    {
        return Tool_ObjectGeometry.GetObjectAlignedBoundingBox(InsertionPoint, TextWidth, TextHeight, Attributes.Frame.Angle);
    }

    public bool MoveObjectRelative(Vector MoveVector)
    {
        InsertionPoint += (Point)MoveVector;
        return true;
    }

    /// <summary>
    /// Lists every child object of this mark within its drawing; the overload below narrows the
    /// same enumeration to the given types.
    /// </summary>
    public DrawingObjectEnumerator GetObjects()
    {
        return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS, DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN, Identifier, DrawingIdentifier);
    }

    public DrawingObjectEnumerator GetObjects(Type[] TypeFilter)
    {
        return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS, DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN, Identifier, DrawingIdentifier, TypeFilter);
    }
}
