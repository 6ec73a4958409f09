/*
 * Bar property set with four text fields in 80-character inline buffers, an int class, a
 * numbering-series struct and a bending radius. dotRebarSet_t and dotRebarPropertyStrip_t embed it
 * by value.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("B664AFBB-C8FB-4D84-B093-B4226391ED4F")]
    [Serializable]
    public struct dotRebarProperties_t
    {
        /// <summary>
        /// One width shared by all four strings here, so changing it resizes every one of them and
        /// the struct itself.
        /// </summary>
        private const int StringSize = 80;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)]
        public string Size;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)]
        public string Grade;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)]
        public string Name;
        public int Class;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)]
        public string Finish;
        public dotNumberingSeries_t NumberingSeries;
        public double BendingRadius;
    };
}
