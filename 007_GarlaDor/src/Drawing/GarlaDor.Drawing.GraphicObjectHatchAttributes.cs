namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GarlaDor;
    using GarlaDor.Datatype;
    using Double = GarlaDor.Datatype.Double;

    /// <summary>
    /// Hatch settings for graphic objects, which add X and Y offsets that both start at 0.
    /// </summary>
    [Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("A187228D-8E7D-45D3-A0FE-2854C1EBEB5C")]
    public sealed class GraphicObjectHatchAttributes : HatchAttributes
    {
        double hatchOffsetX;
        double hatchOffsetY;
        internal GraphicObjectHatchAttributes()
        {
        }

        /// <summary>
        /// Compares the two offsets and every inherited hatch setting. Doubles go through
        /// Datatype.Double and the name uses case-sensitive ==.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool flag = true;
            GraphicObjectHatchAttributes attributes = ObjectToCompare as GraphicObjectHatchAttributes;
            if (attributes != null)
            {
                flag &= new Double(this.OffsetX).Equals((Double)attributes.OffsetX);
                flag &= new Double(this.OffsetY).Equals((Double)attributes.OffsetY);
                flag &= base.Name == attributes.Name;
                flag &= base.Color == attributes.Color;
                flag &= base.BackgroundColor == attributes.BackgroundColor;
                flag &= base.DrawBackgroundColor == attributes.DrawBackgroundColor;
                flag &= new Double(base.Angle).Equals((Double)attributes.Angle);
                flag &= base.FactorType == attributes.FactorType;
                flag &= new Double(base.ScaleX).Equals((Double)attributes.ScaleX);
                return (flag && new Double(base.ScaleY).Equals((Double)attributes.ScaleY));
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
