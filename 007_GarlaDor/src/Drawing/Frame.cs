using System;
using System.Linq;

using GarlaDor.Geometry3d;
using GarlaDor.DrawingInternal;
using System.Runtime.InteropServices;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// Used for defining a frame around a EmbeddedObject and DrawingText
    /// The Frame will also, in derived classes, be used to define a bounding box around an object.
    /// This DetailObject cannot stand alone it will be displayed with combination with either a DrawingText
    /// or a EmbeddedObject. The Frame spans from a start point (bottomleft) to a end point (upperleft).
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("714A681F-50FE-48CE-9168-310D1F3F27CB")]
    public sealed class Frame : IAxisAlignedBoundingBox, IObjectAlignedBoundingBox, IIsEqual, ICloneable
    {
        /// <summary>
        /// Width, height, angle and insertion point are internal geometry used only for bounding
        /// boxes; IsEqual ignores them.
        /// </summary>
        private FrameTypes frameType;
        private DrawingColors frameColor = DrawingColors.Black;
        private double frameWidth;
        private double frameHeight;
        private double frameAngle;
        private Point insertionPoint = new Point();

        /// <summary>
        /// The width of the Frame. Note that the width indicates the width when the drawing is plotterd (ex: In mm, inches)
        /// </summary>
        internal double Width
        {
            get { return frameWidth; }
            set { frameWidth = value; }
        }
        /// <summary>
        /// The height of the Frame. Note that the heigth indicates the height when the drawing is plotterd (ex: In mm, inches)
        /// </summary>
        internal double Height
        {
            get { return frameHeight; }
            set { frameHeight = value; }
        }

        /// <summary>
        /// The angle of the Frame. Applicable in IObjectAlignedBoundingBox
        /// </summary>
        internal double Angle
        {
            get { return frameAngle; }
            set { frameAngle = value; }
        }

        /// <summary>
        /// The InsertionPoint of the Frame. Applicable in IObjectAlignedBoundingBox
        /// </summary>
        internal Point InsertionPoint
        {
            get { return insertionPoint; }
            set { insertionPoint = value; }
        }

        /// <summary>
        /// Defines the type of the frame
        /// </summary>
        public FrameTypes Type
        {
            get { return frameType; }
            set { frameType = value; }
        }

        /// <summary>
        /// Defines the color of the frame according to the 16 colors
        /// </summary>
        public DrawingColors Color
        {
            get { return frameColor; }
            set { frameColor = value; }
        }

        /// <summary>
        /// Colors used for Text and Custom properties and values.
        /// </summary>
        public TeklaDrawingColor TrueColor
        {
            get
            {
                // The stored value is always a DrawingColors; true colours are converted on read.
                return TSDrawingColorHandler.GetAsTrueColor(this.frameColor);
            }
            set
            {
                // Only the internal colour number is kept, so a TeklaDrawingColor survives a round
                // trip only as far as InternalColorInt can express it.
                this.frameColor = (DrawingColors)value.InternalColorInt;
            }
        }

        /// <summary>
        /// Box of the frame rotated by Angle around InsertionPoint, stretched to the axes; it is
        /// larger than Width x Height whenever Angle is not a multiple of a right angle.
        /// </summary>
        public RectangleBoundingBox GetAxisAlignedBoundingBox()
        {
            return Tool_ObjectGeometry.GetAxisAlignedBoundingBox(this.InsertionPoint, this.Width, this.Height, this.Angle);
        }

        /// <summary>
        /// Box that follows the frame's own rotation, built from the same four values.
        /// </summary>
        public RectangleBoundingBox GetObjectAlignedBoundingBox()
        {
            return Tool_ObjectGeometry.GetObjectAlignedBoundingBox(this.InsertionPoint, this.Width, this.Height, this.Angle);
        }

        private static bool Initialize()
        {
            return true;
        }

        /// <summary>
        /// Internal constructor leaves Type at its default and Color black, with zero size.
        /// </summary>
        internal Frame()
        {
            Initialize();
        }

        public Frame(FrameTypes FrameType, DrawingColors FrameColor)
        {
            this.Type = FrameType;
            this.Color = FrameColor;
        }

        public Frame(FrameTypes FrameType, TeklaDrawingColor FrameColor)
        {
            this.Type = FrameType;
            this.TrueColor = FrameColor;
        }

        /// <summary>
        /// Only Type and Color take part; two frames of different size or position compare equal. A
        /// null or non-Frame argument gives false.
        /// </summary>
        public bool IsEqual(object ObjectToCompare)
        {
            bool IsEqual = true;
            Frame TestAgainst = ObjectToCompare as Frame;

            if (TestAgainst != null)
            {
                IsEqual &= (this.Type == TestAgainst.Type);
                IsEqual &= (this.Color == TestAgainst.Color);
            }
            else IsEqual = false;
            return IsEqual;
        }

        public object Clone()
        {
            // The insertion point is copied into a new Point so the clone does not share it; the
            // other fields are values.
            return new Frame(this.Type, this.Color) { InsertionPoint = new Point(this.InsertionPoint), Width = this.Width, Height = this.Height, Angle = this.Angle };
        }

    }
}
