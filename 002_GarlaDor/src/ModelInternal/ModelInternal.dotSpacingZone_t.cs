/*
 * A number, a spacing and a length value, followed by three ints whose names pair each of those
 * three values with a fixed setting.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("077AEA59-6472-4860-8884-A2E554220E7C")]
    [Serializable]
    public struct dotSpacingZone_t
    {
        public int    Number       ;
        public double Spacing      ;
        public double Length       ;
        public int NumberIsFixed   ;
        public int SpacingIsFixed  ;
        public int LengthIsFixed   ;
    }
}
