using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Chamfer of a contour point: its type, its two dimensions and the depth offsets at both faces.
    /// </summary>
    [Serializable]
    public class Chamfer
    {
        /// <summary>Chamfer types; the numbers are the ones the host stores.</summary>
        public enum ChamferTypeEnum
        {
            /// <summary>No chamfer.</summary>
            CHAMFER_NONE,
            /// <summary>Straight line.</summary>
            CHAMFER_LINE,
            /// <summary>Rounding.</summary>
            CHAMFER_ROUNDING,
            /// <summary>Arc.</summary>
            CHAMFER_ARC,
            /// <summary>Arc through the point.</summary>
            CHAMFER_ARC_POINT,
            /// <summary>Square.</summary>
            CHAMFER_SQUARE,
            /// <summary>Square, parallel.</summary>
            CHAMFER_SQUARE_PARALLEL,
            /// <summary>Line and arc.</summary>
            CHAMFER_LINE_AND_ARC
        }

        /// <summary>First dimension of the chamfer.</summary>
        public double X { get; set; }
        /// <summary>Second dimension of the chamfer.</summary>
        public double Y { get; set; }
        /// <summary>Depth offset at the first face.</summary>
        public double DZ1 { get; set; }
        /// <summary>Depth offset at the second face.</summary>
        public double DZ2 { get; set; }
        /// <summary>Type of the chamfer.</summary>
        public ChamferTypeEnum Type { get; set; }

        /// <summary>Creates a chamfer of type CHAMFER_NONE.</summary>
        public Chamfer()
        {
        }

        /// <summary>Creates a chamfer with the given dimensions and type.</summary>
        public Chamfer(double x, double y, ChamferTypeEnum type)
        {
            X = x;
            Y = y;
            Type = type;
        }

        internal void ToStruct(ref dotChamfer_t c)
        {
            c.X = X;
            c.Y = Y;
            c.Type = (int)Type;
            c.DZ1 = DZ1;
            c.DZ2 = DZ2;
        }

        internal void FromStruct(ref dotChamfer_t c)
        {
            X = c.X;
            Y = c.Y;
            Type = (ChamferTypeEnum)c.Type;
            DZ1 = c.DZ1;
            DZ2 = c.DZ2;
        }
    }
}
