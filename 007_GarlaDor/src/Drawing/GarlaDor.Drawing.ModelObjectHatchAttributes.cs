namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GarlaDor;
    using GarlaDor.Datatype;
    using Double = GarlaDor.Datatype.Double;

    /// <summary>
    /// Hatch settings for model objects, which add an automatic scaling flag that starts as false.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("BA0263FF-8BDF-4263-88DC-9A7EB575782E"), Serializable]
    public sealed class ModelObjectHatchAttributes : HatchAttributes
    {
        bool hatchAutomaticScaling;
        internal ModelObjectHatchAttributes()
        {
        }

        /// <summary>
        /// Compares the automatic scaling flag and every inherited hatch setting. Doubles go
        /// through Datatype.Double.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool flag = true;
            ModelObjectHatchAttributes attributes = ObjectToCompare as ModelObjectHatchAttributes;
            if (attributes != null)
            {
                flag &= this.hatchAutomaticScaling == attributes.hatchAutomaticScaling;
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

        public bool AutomaticScaling
        {
            get
            {
                return this.hatchAutomaticScaling;
            }
            set
            {
                this.hatchAutomaticScaling = value;
            }
        }
    }
}
