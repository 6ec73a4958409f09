/*
 * Repeats the primary record's first four fields in the same order, then adds angles, an offset,
 * three force values, a UDL flag and percentage, and a code.
 */
namespace GarlaDor.ModelInternal
{
    using System;
    using System.Runtime.InteropServices;

    [Serializable]
    internal struct dotFramingConditionOfSecondary_t
    {
        /// <summary>
        /// Declared order sets the unmanaged layout, so keep this sequence.
        /// </summary>
        public int Id;
        public int Type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
        public string Name;
        public int ProfileType;
        public double SkewAngle;
        public double SlopeAngle;
        public double AngleCant;
        public double Offset;
        public double ShearForce;
        public double AxialForce;
        public double BendingMoment;
        public int UseUDL;
        public double UDLPercent;
        /// <summary>
        /// Marshaled as an inline 80-character buffer, so longer codes are truncated to 79
        /// characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
        public string ConnectionCode;
    }
}
