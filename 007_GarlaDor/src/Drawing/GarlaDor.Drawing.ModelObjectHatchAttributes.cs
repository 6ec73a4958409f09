/*
 * Hatch settings for a model object. They add an automatic scaling flag, false by default, to the
 * inherited hatch properties, and the constructor is internal. IsEqual compares the flag and every
 * inherited property except the true color views, which read the color fields that are compared.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GarlaDor;
    using GarlaDor.Datatype;
    using Double = GarlaDor.Datatype.Double;

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("BA0263FF-8BDF-4263-88DC-9A7EB575782E"), Serializable]
    public sealed class ModelObjectHatchAttributes : HatchAttributes
    {
        bool hatchAutomaticScaling;
        internal ModelObjectHatchAttributes()
        {
        }

        public override bool IsEqual(object ObjectToCompare)
        {
            bool isEqual = true;
            ModelObjectHatchAttributes attributes = ObjectToCompare as ModelObjectHatchAttributes;
            if (attributes != null)
            {
                // The other object's private field is read directly, which C# allows within the
                // same class; floating values go through the Double wrapper.
                isEqual &= this.hatchAutomaticScaling == attributes.hatchAutomaticScaling;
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
