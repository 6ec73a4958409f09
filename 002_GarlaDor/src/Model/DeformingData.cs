using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Deforming of a part: warping angles, cambering and shortening.
    /// </summary>
    [Serializable]
    public class DeformingData
    {
        /// <summary>Warping angle at the start.</summary>
        public double Angle { get; set; }
        /// <summary>Warping angle at the end.</summary>
        public double Angle2 { get; set; }
        /// <summary>Cambering.</summary>
        public double Cambering { get; set; }
        /// <summary>Shortening.</summary>
        public double Shortening { get; set; }

        internal void ToStruct(ref dotDeformingData_t d)
        {
            d.Angle = Angle;
            d.Angle2 = Angle2;
            d.Cambering = Cambering;
            d.Shortening = Shortening;
        }

        internal void FromStruct(ref dotDeformingData_t d)
        {
            Angle = d.Angle;
            Angle2 = d.Angle2;
            Cambering = d.Cambering;
            Shortening = d.Shortening;
        }
    }
}
