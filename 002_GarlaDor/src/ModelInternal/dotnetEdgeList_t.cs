/*
 * Carries one chunk of up to 50 polymesh edges, each packed as three ints: start point, end point
 * and edge type.
 */
namespace GarlaDor.ModelInternal
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using GarlaDor.Geometry3d;

	[GuidAttribute("F7E9D31D-9996-462C-AAE9-651F299379A4"), Serializable]
	public struct dotnetEdgeList_t
	{
		public int IndexCurrentItem;
		public int NumberItems;
		public int NumberItemsInSet;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
		public int[] aEdgeList;
		
		public dotClientId_t ClientId;

		public dotnetEdgeList_t(int Size)
		{
			this.IndexCurrentItem = 0;
			this.NumberItems = 0;
			this.NumberItemsInSet = 0;
			// Three slots per edge; with size 50 this gives the 150 the marshaller expects.
			this.aEdgeList = new int[3 * Size];
			this.ClientId = dotClientId_t.GetClientId();
		}

		public void ToStruct(IList<IndirectPolymeshEdge> Edges)
		{
			// Edge i of the chunk sits at slots 3i to 3i+2, so the second edge fills slots 3, 4
			// and 5.
			this.NumberItemsInSet = Math.Min(ListExporter.InvokeEdgeListSize, Edges.Count - this.IndexCurrentItem);

			for (int i = 0; i < this.NumberItemsInSet; ++i)
			{
				this.aEdgeList[3 * i] = Edges[this.IndexCurrentItem + i].StartPoint;
				this.aEdgeList[3 * i + 1] = Edges[this.IndexCurrentItem + i].EndPoint;
				this.aEdgeList[3 * i + 2] = (int)Edges[this.IndexCurrentItem + i].EdgeType;
			}
		}

		/// <summary>
		/// Appends NumberItemsInSet edges, rebuilding each one from its three slots.
		/// </summary>
		public void FromStruct(IList<IndirectPolymeshEdge> Edges)
		{
			for (int i = 0; i < this.NumberItemsInSet; ++i)
			{
				Edges.Add(new IndirectPolymeshEdge
				{
					StartPoint = this.aEdgeList[i * 3],
					EndPoint = this.aEdgeList[i * 3 + 1],
					EdgeType = (PolymeshEdgeTypeEnum)this.aEdgeList[i * 3 + 2]
				});
			}
		}
	}
}
