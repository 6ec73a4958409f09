/*
 * Cranking settings held as plain ints and doubles with no strings or arrays, so the struct is
 * blittable. dotRebarEndDetailStrip_t and dotRebarSplitter_t embed it by value.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("0549D519-AC96-4489-9759-D256F1150AB7")]
    [Serializable]
    public struct dotRebarCranking_t
    {
        public int CrankingType;
        public int CrankSide;
        public double CrankRotation;
        public double CrankStraightLength;
        public int CrankedLengthType;
        public double CrankedRatio;
        public double CrankedDistance;
        public double CrankedOffset;
    };
}
