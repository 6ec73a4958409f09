using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Offset of a reference point, given in the object's local directions.
    /// </summary>
    [Serializable]
    public sealed class Offset
    {
        /// <summary>Offset along the x direction.</summary>
        public double Dx { get; set; }
        /// <summary>Offset along the y direction.</summary>
        public double Dy { get; set; }
        /// <summary>Offset along the z direction.</summary>
        public double Dz { get; set; }

        internal void ToStruct(ref dotOffset_t o)
        {
            o.Dx = Dx;
            o.Dy = Dy;
            o.Dz = Dz;
        }

        internal void FromStruct(ref dotOffset_t o)
        {
            Dx = o.Dx;
            Dy = o.Dy;
            Dz = o.Dz;
        }
    }
}
