/*
 * Hatch settings for a graphic object. They add an X and a Y offset, both starting at 0, to the
 * name, colors, angle, factor type and scales held by HatchAttributes. The constructor is
 * internal, so instances are created inside the library. IsEqual compares the offsets together
 * with the inherited settings.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GarlaDor;
    using GarlaDor.Datatype;
    using Double = GarlaDor.Datatype.Double;

    [Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("A187228D-8E7D-45D3-A0FE-2854C1EBEB5C")]
    public sealed class GraphicObjectHatchAttributes : HatchAttributes
    {
        double hatchOffsetX;
        double hatchOffsetY;
        internal GraphicObjectHatchAttributes()
        {
        }

        /// <summary>
        /// False for null or other types. The true colors are not compared separately because they
        /// are read from the same color fields that are compared.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool isEqual = true;
            GraphicObjectHatchAttributes attributes = ObjectToCompare as GraphicObjectHatchAttributes;
            if (attributes != null)
            {
                // Floating values (offsets, angle and scales) go through the Equals of the Double
                // wrapper; the rest use ==.
                isEqual &= new Double(this.OffsetX).Equals((Double)attributes.OffsetX);
                isEqual &= new Double(this.OffsetY).Equals((Double)attributes.OffsetY);
                isEqual &= base.Name == attributes.Name;
                isEqual &= base.Color == attributes.Color;
                isEqual &= base.BackgroundColor == attributes.BackgroundColor;
                isEqual &= base.DrawBackgroundColor == attributes.DrawBackgroundColor;
                isEqual &= new Double(base.Angle).Equals((Double)attributes.Angle);
                isEqual &= base.FactorType == attributes.FactorType;
                isEqual &= new Double(base.ScaleX).Equals((Double)attributes.ScaleX);
                return (isEqual && new Double(base.ScaleY).Equals((Double)attributes.ScaleY));
            }
            return false;
        }

        public double OffsetX
        {
            get
            {
                return this.hatchOffsetX;
            }
            set
            {
                this.hatchOffsetX = value;
            }
        }

        public double OffsetY
        {
            get
            {
                return this.hatchOffsetY;
            }
            set
            {
                this.hatchOffsetY = value;
            }
        }
    }
}
