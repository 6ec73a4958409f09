/*
 * One color plus a batch of objects: int count and all-objects fields, then two parallel
 * 5000-element uint arrays of 20000 bytes each, marshaled in full regardless of the count.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("FC983002-080E-42E0-857C-DEBA86AEBF5A")]
    [Serializable]
    public struct dotSetTemporaryColors_t
    {
        public dotColor_t Color;

        public int nObjects;
        public int AllObjects;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000)]
        public uint[] aObjectIDs;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000)]
        public uint[] aObjectSubIDs;
    }
}
