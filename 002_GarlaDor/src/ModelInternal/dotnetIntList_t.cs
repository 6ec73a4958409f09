/*
 * Carries one chunk of up to 50 ints between ListExporter and the host. It holds the full count,
 * the chunk's start, the number of entries in use and the values.
 */
namespace GarlaDor.ModelInternal
{
	using System;
	using System.Runtime.InteropServices;
	using GarlaDor.Model;

	[GuidAttribute("4E7207D5-65BF-4F10-A91E-6F135703BE75"), Serializable]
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
			this.IndexCurrentItem = 0;
			this.NumberItems = 0;
			this.NumberItemsInSet = 0;
			this.aIntList = new int[ListExporter.InvokeIntListSize];
			this.ClientId = dotClientId_t.GetClientId();
		}

		public void ToStruct(IntList IntList)
		{
			// The last chunk is shorter, so 55 ints at index 50 give 5, and FromStruct appends
			// only that many entries.
			this.NumberItemsInSet = Math.Min(ListExporter.InvokeIntListSize, IntList.Count - this.IndexCurrentItem);

			for (int i = 0; i < this.NumberItemsInSet; ++i)
			{
				this.aIntList[i] = IntList[i + this.IndexCurrentItem];
			}
		}

		public void FromStruct(IntList IntList)
		{
			for (int i = 0; i < this.NumberItemsInSet; ++i)
			{
				IntList.Add(this.aIntList[i]);
			}
		}
	}
}
