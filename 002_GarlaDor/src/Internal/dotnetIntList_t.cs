/*
 * Moves an integer list across in sets of at most ListExporter.InvokeIntListSize items. ToStruct
 * fills aIntList from the slice starting at IndexCurrentItem, and FromStruct appends the received
 * set to an IntList. A whole list is rebuilt by repeated calls, with the caller advancing
 * IndexCurrentItem between them.
 */
namespace GarlaDor.Internal
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Transfers a list of integers in fixed-size sets.
    /// </summary>
    [Serializable, Guid("6A849278-CA4F-46FE-97AF-861B39CC1DAD")]
    public struct dotnetIntList_t
    {
        public int IndexCurrentItem;
        public int NumberItems;
        public int NumberItemsInSet;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public int[] aIntList;
        public dotClientId_t ClientId;

        public dotnetIntList_t(int Size)
        {
            IndexCurrentItem = 0;
            NumberItems = 0;
            NumberItemsInSet = 0;
            aIntList = new int[ListExporter.InvokeIntListSize];
            ClientId = dotClientId_t.GetClientId();
        }

        public void ToStruct(IntList IntList)
        {
            // A Count of 12 with IndexCurrentItem 10 gives a set of 2. An index past Count gives a
            // negative set size, and nothing is copied.
            NumberItemsInSet = Math.Min(ListExporter.InvokeIntListSize, IntList.Count - IndexCurrentItem);
            for (var Index = 0; Index < NumberItemsInSet; Index++)
            {
                aIntList[Index] = IntList[Index + IndexCurrentItem];
            }            
        }

        public void FromStruct(IntList IntList)
        {
            for (var Index = 0; Index < NumberItemsInSet; Index++)
            {
                IntList.Add(aIntList[Index]);
            }            
        }
    }
}
