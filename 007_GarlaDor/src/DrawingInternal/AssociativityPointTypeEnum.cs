using GarlaDor.DrawingInternal.Tools;
using GarlaDor.Drawing;
using GarlaDor.Geometry3d;
namespace GarlaDor.DrawingInternal
{
    public enum AssociativityPointTypeEnum
    {
        /// <summary>
        /// Leading zeros have no effect; the values are 1, 2 and 3.
        /// </summary>
        DimensionZeroPoint = 00001,
        DimensionStartPoint = 00002,
        DimensionEndPoint = 00003,
    }
}
