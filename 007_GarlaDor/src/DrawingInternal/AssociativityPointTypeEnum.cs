/*
 * Holds two groups of values: the three dimension points numbered 1 to 3, and the ASS_ kinds
 * numbered upward from 0.
 */
using GarlaDor.DrawingInternal.Tools;
using GarlaDor.Drawing;
using GarlaDor.Geometry3d;
namespace GarlaDor.DrawingInternal
{
    public enum AssociativityPointTypeEnum
    {
        DimensionZeroPoint = 00001,
        DimensionStartPoint = 00002,
        DimensionEndPoint = 00003,
        // The kinds of point a point associativity rule follows (PointAssociativityRule.AssociationType).
        ASS_DEFAULT = 0,
        /// <summary>
        /// Implicit numbering continues from ASS_DEFAULT, so ASS_OBJECT, ASS_CUT and
        /// ASS_EDGE_CHAMFER take the values 1, 2 and 3, the same as the dimension points.
        /// </summary>
        ASS_OBJECT,
        ASS_CUT,
        ASS_EDGE_CHAMFER,
        ASS_GRID_RELATED,
        ASS_GRID_INTERSECTION,
        ASS_GRID_LINE,
        ASS_POUR_OBJECT,
        ASS_POUR_BREAK,
        ASS_CENTER,
        ASS_REF_POINT,
    }
}
