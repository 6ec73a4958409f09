/*
 * Pairs a line type with a color for drawing lines. The line type is cloned both when it is stored
 * and when it is read, so this instance never shares it with the caller's object or with a
 * returned one. The color is a DrawingColors value, with TrueColor as a converted view of the same
 * field. IsEqual compares the line type through its own IsEqual and the color by value.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GarlaDor.DrawingInternal;

    [Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("2C31D5C8-EE40-4BA1-81E8-A71C47A596FB")]
    public sealed class LineTypeAttributes : GenericAttributesBase
    {
        public LineTypeAttributes()
            : this(LineTypes.SolidLine, DrawingColors.Green)
        {
        }

        LineTypes _LineType = LineTypes.SolidLine;
        DrawingColors _Color = DrawingColors.Green;
        public LineTypeAttributes(LineTypes lineType, DrawingColors color)
        {
            this.Type = lineType;
            this.Color = color;
        }

        public LineTypeAttributes(LineTypes lineType, TeklaDrawingColor color)
        {
            this.Type = lineType;
            this.TrueColor = color;
        }

        public override bool IsEqual(object ObjectToCompare)
        {
            bool isEqual = true;
            LineTypeAttributes attributes = ObjectToCompare as LineTypeAttributes;
            if (attributes != null)
            {
                // Type is read through the cloning getter on both sides, so each comparison makes
                // two copies.
                isEqual &= this.Type.IsEqual(attributes.Type);
                return (isEqual && (this._Color == attributes._Color));
            }
            return false;
        }

        public LineTypes Type
        {
            get
            {
                // Returns a copy, so changing the returned LineTypes leaves this instance
                // unchanged; edits must be written back through the setter.
                return (LineTypes)this._LineType.Clone();
            }
            set
            {
                this._LineType = (LineTypes)value.Clone();
            }
        }

        public DrawingColors Color
        {
            get
            {
                return this._Color;
            }
            set
            {
                this._Color = value;
            }
        }

        public TeklaDrawingColor TrueColor
        {
            get
            {
                return TSDrawingColorHandler.GetAsTrueColor(_Color);
            }
            set
            {
                this._Color = (DrawingColors)value.InternalColorInt;
            }
        }
    }
}
