/*
 * Carries one chunk of up to InvokeDoubleListSize (50) doubles between ListExporter and the host.
 * It holds the full count, the chunk's start index and how many array entries are in use.
 */
namespace GarlaDor.ModelInternal
{
	using System;
	using System.Runtime.InteropServices;
	using GarlaDor.Model;

	[GuidAttribute("241007C5-A9BD-493A-AB47-5BACECF328FC"), Serializable]
	public struct dotnetDoubleList_t
	{
		public int IndexCurrentItem;
		public int NumberItems;
		public int NumberItemsInSet;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
		public double[] aDoubleList;
		public dotClientId_t ClientId;

		public dotnetDoubleList_t(int size)
		{
			this.IndexCurrentItem = 0;
			this.NumberItems = 0;
			this.NumberItemsInSet = 0;
			this.aDoubleList = new double[ListExporter.InvokeDoubleListSize];
			this.ClientId = dotClientId_t.GetClientId();
		}

		public void ToStruct(DoubleList doubleList)
		{
			// 120 items at index 100 give 20. Slots past that keep the previous chunk's values,
			// because the array is reused.
			this.NumberItemsInSet = Math.Min(ListExporter.InvokeDoubleListSize, doubleList.Count - this.IndexCurrentItem);

			for (int i = 0; i < this.NumberItemsInSet; ++i)
			{
				this.aDoubleList[i] = doubleList[i + this.IndexCurrentItem];
			}
		}

		public void FromStruct(DoubleList doubleList)
		{
			for (int i = 0; i < this.NumberItemsInSet; ++i)
			{
				doubleList.Add(this.aDoubleList[i]);
			}
		}
	}
}
