/*
 * Holds fixed-size buffers that move point, integer and string lists across the interop boundary
 * one chunk at a time. ToStruct fills a chunk starting at the current index and sets nPointsInSet,
 * and FromStruct appends that many entries to a managed list. A caller that advances the index
 * between calls can therefore move a long list in pieces.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.DrawingInternal
{
	[Guid("30436C22-D306-4A96-A843-5160E7843C9F")]
	[Serializable()]
	public struct dotStringList_t
	{
		public int iCurrentItem ;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string CurrentItem;
		public dotClientId_t ClientId;
	};

	[Guid("486B768E-1F1B-402A-B838-5046CAC11067")]
	[Serializable()]
	public struct dotPointList_t
	{
		public int iCurrentPoint ;
		public int nPoints;
		public int nPointsInSet;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
		public double[] aPointList;
		public dotClientId_t ClientId;

		public dotPointList_t (int size)
		{
			iCurrentPoint = 0;
			nPoints = 0;
			nPointsInSet = 0;
			// Uses three doubles per point, while the marshalled layout is fixed at 150 doubles.
			aPointList = new double[3*size];
			ClientId = dotClientId_t.GetClientId();
		}

		/// <summary>
		/// Copies points from iCurrentPoint onward, with x, y and z interleaved at i*3. With 120
		/// points and iCurrentPoint 100, nPointsInSet becomes 20 unless INVOKE_POINT_LIST_SIZE is
		/// smaller. An index past the end gives a negative count, so nothing is copied.
		/// </summary>
		public void ToStruct (GarlaDor.Drawing.PointList pointList)
		{
			nPointsInSet = Math.Min(ListExporter.INVOKE_POINT_LIST_SIZE, pointList.Count - iCurrentPoint);
			for(int i = 0; i < nPointsInSet; i++)
			{
				aPointList[i*3 + 0] = pointList[iCurrentPoint + i].X;
				aPointList[i*3 + 1] = pointList[iCurrentPoint + i].Y;
				aPointList[i*3 + 2] = pointList[iCurrentPoint + i].Z;
			}
		}

		/// <summary>
		/// Appends to pointList without clearing it and reads nPointsInSet as last set.
		/// </summary>
		public void FromStruct (GarlaDor.Drawing.PointList pointList)
		{
			for(int i = 0; i < nPointsInSet; i++)
			{
				pointList.Add (new GarlaDor.Geometry3d.Point (aPointList[i*3 + 0], aPointList[i*3 + 1], aPointList[i*3 + 2]));
			}
		}
	}

	[Guid("9E85DFBB-53CC-4D67-8310-90BC8CCB81F2")]
	[Serializable()]
	public struct dotIntList_t
	{
		public int iCurrentPoint ;
		public int nPoints;
		public int nPointsInSet;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
		public int[] aIntList;
		public dotClientId_t ClientId;

		public dotIntList_t (int size)
		{
			iCurrentPoint = 0;
			nPoints = 0;
			nPointsInSet = 0;
			aIntList = new int[ListExporter.INVOKE_INT_LIST_SIZE];
			ClientId = dotClientId_t.GetClientId();
		}

		public void ToStruct (GarlaDor.Drawing.IntList intList)
		{
			// Uses the same chunking as the point list, with one int per slot.
			nPointsInSet = Math.Min(ListExporter.INVOKE_INT_LIST_SIZE, intList.Count - iCurrentPoint);
			for(int i = 0; i < nPointsInSet; i++)
			{
				aIntList[i] = intList[i + iCurrentPoint];
			}
		}

		public void FromStruct (GarlaDor.Drawing.IntList intList)
		{
			for(int i = 0; i < nPointsInSet; i++)
			{
				intList.Add (aIntList[i]);
			}
		}
	}
};
