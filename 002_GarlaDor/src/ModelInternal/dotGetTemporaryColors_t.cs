/*
 * Carries a transaction id, two int counts and three fixed 1000-slot arrays of object ids, sub-ids
 * and colors.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    #pragma warning disable 169
    #pragma warning disable 1591

    [Serializable]
    [Guid("698B1F7E-7720-40A3-9162-8F055834F28D")]
    public struct dotGetTemporaryColors_t
    {
        public uint TransactionId;
        public int totalNumber;
        public int nObjects;

        /// <summary>
        /// Each array must be exactly 1000 long when marshaled, whatever nObjects holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
        public int[] aObjectIDs;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
        public int[] aObjectSubIDs;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
        public dotColor_t[] Color;
    }
}
