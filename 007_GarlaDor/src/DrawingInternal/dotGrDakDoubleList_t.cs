/*
 * Packs up to fifty doubles into a fixed-size serializable block. The constructor copies the given
 * values into the first slots of a new 50-element array, leaving the rest zero. It sets both
 * counts to the input length and iCurrentItem to 0.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.DrawingInternal;

[Serializable]
public struct dotGrDakDoubleList_t
{
    private const int DOUBLELIST_CHUNK_SIZE = 50;
    public int iCurrentItem;
    public int nItems;
    public int nItemsInSet;
    /// <summary>
    /// Marshaled as an inline array of exactly 50 doubles, the same size as DOUBLELIST_CHUNK_SIZE.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
    public double[] aDoubleList;
    public dotClientId_t ClientId;

    public dotGrDakDoubleList_t(double[] List)
    {
        iCurrentItem = 0;
        nItems = List.Length;
        nItemsInSet = List.Length;
        aDoubleList = new double[DOUBLELIST_CHUNK_SIZE];
        for (int i = 0; i < List.Length; i++)
        {
            aDoubleList[i] = List[i];
        }

        ClientId = dotClientId_t.GetClientId();
    }
}
