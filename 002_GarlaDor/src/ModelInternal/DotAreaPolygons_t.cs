/*
 * Packs a list of part ids into a fixed 2048-slot int array for by-value marshaling, together with
 * the id count and the calling process and thread.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Serializable]
    [Guid("ED57A7D9-470F-4F3A-931B-203C27F87351")]
    public struct dotAreaPolygons_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public int[] aIdList;
        public int nIdList;
        public int nAreas; 
        public dotClientId_t ClientID;

        public void ToStruct(ArrayList PartIds)
        {
            ClientID = dotClientId_t.GetClientId();
            aIdList = new int[2048];

            // Each entry is unboxed as int, so every element must be a boxed int; more than 2048
            // ids throws IndexOutOfRangeException.
            for (int i = 0; i < PartIds.Count; i++)
            {
                aIdList[i] = (int)PartIds[i];
            }
            nIdList = PartIds.Count;
        }
    }
}
