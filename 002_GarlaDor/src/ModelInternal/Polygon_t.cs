using System;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.Model;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Undocumented, internal use only
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    [Guid("9C2473F9-62CD-44D3-97C9-8B12A9616704")]
    public struct dotPolygon_t
    {
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public int nPoints;
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aX;
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aY;
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aZ;
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public dotPolygon_t(int Size)
        {
            // The count starts at 0, so GetPoints returns nothing until points are filled in.
            nPoints = 0;
            aX = new double[Size];
            aY = new double[Size];
            aZ = new double[Size];
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public System.Collections.ArrayList GetPoints()
        {
            System.Collections.ArrayList points = new System.Collections.ArrayList();
            // Reads only the first nPoints entries. A count larger than the arrays throws
            // IndexOutOfRangeException.
            for (int i = 0; i < this.nPoints; ++i)
            {
                points.Add(new Point(this.aX[i], this.aY[i], this.aZ[i]));
            }

            return points;
        }
    }

    /// <summary>
    /// Undocumented, internal use only
    /// </summary>
    [Serializable]
    public static class PolygonExtensions
    {
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public static Polygon ToPolygon(this dotPolygon_t dotPolygon)
        {
            Polygon newPolygon = new Polygon();
            // The struct arrives by value, so the ref passed here reaches only this local copy.
            newPolygon.FromStruct(ref dotPolygon);
            return newPolygon;
        }

        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public static dotPolygon_t ToDotPolygon(this Polygon polygon)
        {
            // Null is rejected before any conversion starts.
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon", "The instance to convert from cannot be null.");
            }

            var dotPolygon = new dotPolygon_t();
            polygon.ToStruct(ref dotPolygon);

            return dotPolygon;
        }
    }
}
