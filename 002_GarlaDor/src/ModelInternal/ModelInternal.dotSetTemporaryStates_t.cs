/*
 * Same batch shape as dotSetTemporaryColors_t, with a state enum and a transparency enum in place
 * of the color. The two 5000-element uint arrays add 40000 bytes and must be allocated in full.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("93181D02-0FC0-4050-9359-24C5BC5F6F8A")]
    [Serializable]
    public struct dotSetTemporaryStates_t
    {
        public dotTemporaryStatesEnum State;
        public dotTemporaryTransparenciesEnum Transparency;

        public int nObjects;
        public int AllObjects;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000)]
        public uint[] aObjectIDs;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000)]
        public uint[] aObjectSubIDs;
    }
}
