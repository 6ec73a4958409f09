using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Undocumented, internal use only
    /// </summary>
    [Serializable]
    [Guid("9D50398A-4692-4135-9F4A-8F90CC2BA13E")]
    public struct dotContour_t
    {
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public int nContourPoints;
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
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public int[] aChamferType;
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aChamferX;
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aChamferY;
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aChamferDZ1;
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aChamferDZ2;
        /// <summary>
        /// Undocumented, internal use only
        /// </summary>
        public dotContour_t(int Size)
        {
            // Unlike dotPolygon_t, the count starts equal to Size.
            nContourPoints = Size;
            // The arrays are parallel, so index i describes point i in every array. Each is
            // marshalled inline as exactly 99 elements, so 99 is the native capacity while Size
            // sets the managed length.
            aX = new double[Size];
            aY = new double[Size];
            aZ = new double[Size];
            aChamferType = new int[Size];
            aChamferX = new double[Size];
            aChamferY = new double[Size];
            aChamferDZ1 = new double[Size];
            aChamferDZ2 = new double[Size];
        }
    }
}
