/*
 * Holds up to 100 polygon points for native interop, laid out sequentially as three fixed arrays
 * of X, Y and Z coordinates. nPoints tells how many leading entries are in use.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    [Guid("DBDF2BA8-10D0-40B4-8BE9-57B6547A6547")]
    public struct dotBoltPolygon_t
    {
        public int nPoints;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public double[] aX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public double[] aY;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public double[] aZ;

        /// <summary>
        /// nPoints starts at 0, so GetPoints returns an empty list until the count is set.
        /// </summary>
        public dotBoltPolygon_t(int Size)
        {
            this.nPoints = 0;
            this.aX = new double[Size];
            this.aY = new double[Size];
            this.aZ = new double[Size];
        }

        /// <summary>
        /// Reads only the first nPoints entries. An nPoints larger than Size throws
        /// IndexOutOfRangeException.
        /// </summary>
        public ArrayList GetPoints()
        {
            ArrayList Array = new ArrayList();
            for (int Position = 0; Position < nPoints; Position++)
            {
                GarlaDor.Geometry3d.Point Point = new GarlaDor.Geometry3d.Point(aX[Position], aY[Position], aZ[Position]);
                Array.Add(Point);
            }
            return Array;
        }
    }
}
