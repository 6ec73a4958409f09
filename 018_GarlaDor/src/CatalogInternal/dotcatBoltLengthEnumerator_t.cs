/*
 * Holds the lengths found for one bolt grade and size.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    [Serializable()]
    [System.Runtime.InteropServices.Guid("36B46546-F0D8-4195-965B-EA7D23B1CD6E")]
    public struct dotcatBoltLengthEnumerator_t
    {
        public int nBoltLengthItems;

        public dotcatBoltName_t BoltGrade;

        public double BoltSize;

        /// <summary>
        /// Marshals as exactly 500 inline doubles, a fixed upper bound on the lengths one value can
        /// carry.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public double[] aBoltItemLengths;

    };
}
