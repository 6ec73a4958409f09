using System;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// The unit a length value is shown in.
    /// </summary>
    [Serializable]
    public class UnitAttributes : ICloneable
    {
        public Units Unit { get; set; } = Units.Automatic;

        public object Clone()
        {
            return new UnitAttributes { Unit = Unit };
        }

        public bool IsEqual(UnitAttributes Attributes)
        {
            return Attributes != null && Unit == Attributes.Unit;
        }
    }
}
