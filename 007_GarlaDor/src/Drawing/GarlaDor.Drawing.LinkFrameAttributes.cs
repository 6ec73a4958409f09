/*
 * Describes the frame drawn around a link: its line style, plus an internal width, height, angle
 * and insertion point used for geometry. Both bounding box methods pass those four internal values
 * to Tool_ObjectGeometry, one for a box rotated with the frame and one for a box aligned to the
 * axes. IsEqual looks only at the line style. The two obsolete properties forward to the Type and
 * Color of the line style.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GarlaDor;
    using GarlaDor.Geometry3d;

    [Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("6A25572D-894A-4116-9337-B59F67D08749")]
    public sealed class LinkFrameAttributes : GenericAttributesBase, IAxisAlignedBoundingBox, IObjectAlignedBoundingBox, IIsEqual
    {
        /// <summary>
        /// Size, angle and insertion point are left out, so two frames with equal line styles
        /// compare equal wherever they sit.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            LinkFrameAttributes attributes = ObjectToCompare as LinkFrameAttributes;
            return ((attributes != null) && this.Line.IsEqual(attributes.Line));
        }

        /// <summary>
        /// Width, height and angle start at 0 and the point starts as a new Point until internal
        /// code sets them.
        /// </summary>
        public RectangleBoundingBox GetObjectAlignedBoundingBox()
        {
            return Tool_ObjectGeometry.GetObjectAlignedBoundingBox(this.InsertionPoint, this.Width, this.Height, this.Angle);
        }

        public RectangleBoundingBox GetAxisAlignedBoundingBox()
        {
            return Tool_ObjectGeometry.GetAxisAlignedBoundingBox(this.InsertionPoint, this.Width, this.Height, this.Angle);
        }

        LineTypeAttributes _LineType = new LineTypeAttributes();
        public LineTypeAttributes Line
        {
            get
            {
                return this._LineType;
            }
            set
            {
                this._LineType = value;
            }
        }

        /// <summary>
        /// Internal frame geometry, settable only from inside the library and read by the two
        /// bounding box methods.
        /// </summary>
        double _FrameWidth;
        public LinkFrameAttributes()
        {
        }

        internal double Width
        {
            get
            {
                return this._FrameWidth;
            }
            set
            {
                this._FrameWidth = value;
            }
        }

        double _FrameHeight;
        internal double Height
        {
            get
            {
                return this._FrameHeight;
            }
            set
            {
                this._FrameHeight = value;
            }
        }

        double _FrameAngle;
        internal double Angle
        {
            get
            {
                return this._FrameAngle;
            }
            set
            {
                this._FrameAngle = value;
            }
        }

        Point _InsertionPoint = new Point();
        internal Point InsertionPoint
        {
            get
            {
                return this._InsertionPoint;
            }
            set
            {
                this._InsertionPoint = value;
            }
        }

        [Obsolete]
        public LineTypes LineType
        {
            get
            {
                // Goes through LineTypeAttributes.Type, so reading returns a copy and writing
                // stores a copy.
                return this._LineType.Type;
            }
            set
            {
                this._LineType.Type = value;
            }
        }

        [Obsolete]
        public DrawingColors Color
        {
            get
            {
                return this._LineType.Color;
            }
            set
            {
                this._LineType.Color = value;
            }
        }
    }
}
