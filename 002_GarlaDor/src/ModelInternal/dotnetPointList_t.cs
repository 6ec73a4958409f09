using System;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.Model.UI;
using Microsoft.Win32;
using Primitives = GarlaDor.Geometry3d;

namespace GarlaDor.ModelInternal
{
	/// <summary>
	/// Flat buffer that carries points to and from native code in batches, three doubles per point.
	/// </summary>
	[Guid("37921FCF-B41E-4017-B262-E02465497817")]
	[Serializable]
	public struct dotnetPointList_t
	{
		//size for these arrays must be so big that they
		//can hold the max number ofpoints to be set.
		public int IndexCurrentItem;
		//This tells  current from where answer is taken or to where data is put
		public int NumberItems;
		//This tells how many are there in the set.
		public int NumberItemsInSet;
		/// <summary>
		/// The marshaler passes exactly 150 doubles here, which is room for 50 points.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
		public double[] aPointList;
		public dotClientId_t ClientId;

		public dotnetPointList_t(int Size)
		{
			IndexCurrentItem = 0;
			NumberItems = 0;
			NumberItemsInSet = 0;

			aPointList = new double[3 * Size];
			ClientId = dotClientId_t.GetClientId();
		}

		public void ToStruct(PointList PointList)
		{
			// Copies the next batch starting at IndexCurrentItem but does not advance it. For
			// example, 25 points at index 10 with a larger limit give 15 points in 45 doubles.
			// Past the end the count is zero or negative and nothing is copied.
			NumberItemsInSet = Math.Min(ListExporter.InvokePointListSize, PointList.Count - IndexCurrentItem);
			for( int i=0 ; i<NumberItemsInSet ; ++i)
			{
				aPointList[i*3] = PointList[ IndexCurrentItem+i ].X;
				aPointList[i*3+1] = PointList[ IndexCurrentItem+i ].Y;
				aPointList[i*3+2] = PointList[ IndexCurrentItem+i ].Z;
			}
		}
		public void FromStruct(PointList PointList)
		{
			// Appends points from the start of the buffer, whatever IndexCurrentItem is; the list
			// is not cleared first.
			for( int i=0 ; i<NumberItemsInSet ; ++i)
			{
				PointList.Add( new GarlaDor.Geometry3d.Point(aPointList[i*3] , aPointList[i*3+1] , aPointList[i*3+2]) );
			}
		}
	}
}
