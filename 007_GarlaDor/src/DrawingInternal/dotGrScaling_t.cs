/*
 * Holds an X scale, a Y scale and a scaling option for marshalling; ToStruct fills the three
 * fields and FromStruct copies them back out unchanged.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Drawing;

namespace GarlaDor.DrawingInternal
{
    [GuidAttribute("93C3AD32-4DC2-45ac-8870-373DAACD6B34")]
    [Serializable()]
    public struct dotGrScaling_t
    {
        #region Copied from header

        /// <summary>
        /// Both scales are marshalled as 8-byte floating-point values.
        /// </summary>
        [MarshalAs(UnmanagedType.R8)]
        public double _XScale;
        [MarshalAs(UnmanagedType.R8)]
        public double _YScale;
        /// <summary>
        /// The option is marshalled as a 4-byte signed integer.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public GarlaDor.Drawing.ScalingOptions _Scaling;

        #endregion

        public void ToStruct(double XScale, double YScale, ScalingOptions Scaling)
        {
            _XScale = XScale;
            _YScale = YScale;
            _Scaling = Scaling;
        }

        public void FromStruct(out double XScale, out double YScale, out ScalingOptions Scaling)
        {
            XScale = _XScale;
            YScale = _YScale;
            Scaling = _Scaling;
        }
    }
}
