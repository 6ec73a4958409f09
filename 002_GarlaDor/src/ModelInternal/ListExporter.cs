/*
 * Moves lists between managed code and the host through the handlers on DelegateProxy.Delegate,
 * packing each list into a marshalled struct. Point, int, double and edge lists travel in chunks
 * of up to 50 items per handler call, with NumberItems giving the full count and IndexCurrentItem
 * the chunk's start. String and path lists travel one item per call. Imports clear the target list
 * first and then append what each call returns.
 */
namespace GarlaDor.ModelInternal
{
	using System;
	using System.Collections.Generic;
	using GarlaDor.Geometry3d;
	using GarlaDor.Model;

	[Serializable]
	class ListExporter
	{
		/// <summary>
		/// These are the chunk sizes. The structs' arrays are marshalled with a fixed length of 50,
		/// or 150 ints for edges at three ints per edge.
		/// </summary>
		internal static int InvokePointListSize = 50;
		internal static int InvokeIntListSize = 50;
		internal static int InvokeDoubleListSize = 50;
		internal static int InvokeEdgeListSize = 50;

		internal const int USER_TEXT = 1;
		internal const int LINE_FEED = 2;
		internal const int SYMBOL = 3;
		internal const int FRAME_START = 5;
		internal const int FRAME_END = 6;
		internal const int USER_DEFINED = 16;
		internal const int BACK_SPACE = 46;
		internal const int TEMPLATE = 89;
		internal const int PULLOUT = 60;
		internal const int SPACE = 90;

		internal const int MIN_LABEL_TYPE = USER_TEXT;
		internal const int MAX_LABEL_TYPE = 98;

		/// <summary>
		/// Sends chunks that start at 0, 50, 100 and so on, so 120 points go as 50, 50 and 20
		/// items. The do-while makes one call even for an empty list, with zero items in the set. A
		/// failed call sets ok false, but later chunks are still sent.
		/// </summary>
		public static bool ExportPointList(PointList PointList)
		{
			bool ok = true;
			int iIndex = 0;
			dotnetPointList_t Data = new dotnetPointList_t(InvokePointListSize);
			Data.NumberItems = PointList.Count;

			ICDelegate cDelegate = DelegateProxy.Delegate;

			do
			{
				Data.IndexCurrentItem = iIndex;
				Data.ToStruct(PointList);

				if (cDelegate.ExportPointListHandler(ref Data) <= 0)
				{
					ok = false;
				}
				iIndex += InvokePointListSize;
			}
			while (iIndex < PointList.Count);

			return ok;
		}

		/// <summary>
		/// Calls the handler until it returns 0 or less, or until the list reaches the NumberItems
		/// the host reports. Data is passed by ref, so the handler's changes to its fields carry
		/// into the next call. Returns true only when the full count arrived; otherwise the list
		/// keeps the partial items.
		/// </summary>
		public static bool ImportPointList(PointList PointList)
		{
			bool Imported = false;
			bool Over = false;

			dotnetPointList_t Data = new dotnetPointList_t(InvokePointListSize);

			// clear the input list
			PointList.Clear();

			Data.IndexCurrentItem = 0;

			ICDelegate cDelegate = DelegateProxy.Delegate;

			while (!Over && cDelegate.ImportPointListHandler(ref Data) > 0)
			{
				// update the new portion of the point list
				Data.FromStruct(PointList);

				// With NumberItems 0 this holds after the first call, so an empty list imports as
				// success.
				if (PointList.Count >= Data.NumberItems)
				{
					Over = true;
					Imported = true;
				}
			}

			return Imported;
		}

		/// <summary>
		/// Uses the same chunking and failure handling as ExportPointList, applied to ints.
		/// </summary>
		public static bool ExportIntList(IntList IntList)
		{
			bool ok = true;
			int iIndex = 0;
			dotnetIntList_t Data = new dotnetIntList_t(InvokeIntListSize);
			Data.NumberItems = IntList.Count;

			ICDelegate cDelegate = DelegateProxy.Delegate;

			do
			{
				Data.IndexCurrentItem = iIndex;
				Data.ToStruct(IntList);

				if (cDelegate.ExportIntListHandler(ref Data) <= 0)
				{
					ok = false;
				}
				iIndex += InvokeIntListSize;
			}
			while (iIndex < IntList.Count);

			return ok;
		}

		/// <summary>
		/// Like ImportPointList, the list is cleared first, so it holds only the imported items.
		/// </summary>
		public static bool ImportIntList(IntList IntList)
		{
			bool Imported = false;
			bool Over = false;
			dotnetIntList_t Data = new dotnetIntList_t(InvokeIntListSize);
			IntList.Clear();

			ICDelegate cDelegate = DelegateProxy.Delegate;

			Data.IndexCurrentItem = 0;

			while (!Over && cDelegate.ImportIntListHandler(ref Data) > 0)
			{
				Data.FromStruct(IntList);

				if (IntList.Count >= Data.NumberItems)
				{
					Over = true;
					Imported = true;
				}
			}

			return Imported;
		}

		/// <summary>
		/// Sends one string per call and stops at the first failed call.
		/// </summary>
		public static bool ExportStringList(StringList StringList)
		{
			bool ok = true;
			dotnetStringList_t Data = new dotnetStringList_t();
			Data.ClientId = dotClientId_t.GetClientId();

			ICDelegate cDelegate = DelegateProxy.Delegate;

			do
			{
				// An empty list goes as the one call without an item, emptying the host's list.
				Data.CurrentItem = Data.IndexCurrentItem < StringList.Count ? StringList[Data.IndexCurrentItem] : null;

				if (cDelegate.ExportStringListHandler(ref Data) <= 0)
				{
					ok = false;
				}
				// The index lives in the struct, which is passed by ref, so the handler sees each
				// item's position.
				++Data.IndexCurrentItem;
			}
			while (ok && Data.IndexCurrentItem < StringList.Count);

			return ok;
		}

		public static bool ExportPaths(StringList StringList)
		{
			bool ok = true;
			dotnetPathList_t Data = new dotnetPathList_t();
			Data.ClientId = dotClientId_t.GetClientId();

			ICDelegate cDelegate = DelegateProxy.Delegate;

			do
			{
				Data.CurrentItem = Data.IndexCurrentItem < StringList.Count ? StringList[Data.IndexCurrentItem] : null;

				if (cDelegate.ExportPathListHandler(ref Data) <= 0)
				{
					ok = false;
				}
				++Data.IndexCurrentItem;
			}
			while (ok && Data.IndexCurrentItem < StringList.Count);

			return ok;
		}

		public static bool ImportPaths(StringList StringList)
		{
			dotnetPathList_t Data = new dotnetPathList_t();
			Data.ClientId = dotClientId_t.GetClientId();

			StringList.Clear();

			ICDelegate cDelegate = DelegateProxy.Delegate;

			// Appends one item per successful call until the handler returns 0 or less. The result
			// is always true, even when nothing is read.
			while (cDelegate.ImportPathListHandler(ref Data) > 0)
			{
				StringList.Add(Data.CurrentItem);
			}

			return true;
		}

		public static bool ImportStringList(StringList StringList)
		{
			dotnetStringList_t Data = new dotnetStringList_t();
			Data.ClientId = dotClientId_t.GetClientId();

			StringList.Clear();

			ICDelegate cDelegate = DelegateProxy.Delegate;

			while (cDelegate.ImportStringListHandler(ref Data) > 0)
			{
				StringList.Add(Data.CurrentItem);
			}

			return true;
		}

		public static bool ExportDoubleList(DoubleList DoubleList)
		{
			bool ok = true;
			int iIndex = 0;
			dotnetDoubleList_t Data = new dotnetDoubleList_t(InvokeDoubleListSize);

			ICDelegate cDelegate = DelegateProxy.Delegate;

			Data.NumberItems = DoubleList.Count;

			do
			{
				Data.IndexCurrentItem = iIndex;
				Data.ToStruct(DoubleList);

				if (cDelegate.ExportDoubleListHandler(ref Data) <= 0)
				{
					ok = false;
				}
				iIndex += InvokeDoubleListSize;
			}
			while (iIndex < DoubleList.Count);

			return ok;
		}

		/// <summary>
		/// Uses the same stop rules as ImportPointList, applied to doubles.
		/// </summary>
		public static bool ImportDoubleList(DoubleList DoubleList)
		{
			bool Imported = false;
			bool Over = false;
			dotnetDoubleList_t Data = new dotnetDoubleList_t(InvokeDoubleListSize);
			DoubleList.Clear();

			ICDelegate cDelegate = DelegateProxy.Delegate;

			Data.IndexCurrentItem = 0;

			while (!Over && cDelegate.ImportDoubleListHandler(ref Data) > 0)
			{
				Data.FromStruct(DoubleList);

				if (DoubleList.Count >= Data.NumberItems)
				{
					Over = true;
					Imported = true;
				}
			}

			return Imported;
		}

		/// <summary>
		/// A null or empty edge list returns true without calling the host, while the other exports
		/// always make at least one call.
		/// </summary>
		public static bool ExportEdgeList(IList<IndirectPolymeshEdge> EdgeList)
		{
			if ((EdgeList == null) || (EdgeList.Count < 1))
			{
				return true;
			}

			bool ok = true;
			int iIndex = 0;
			dotnetEdgeList_t Data = new dotnetEdgeList_t(InvokeEdgeListSize);

			ICDelegate cDelegate = DelegateProxy.Delegate;

			Data.NumberItems = EdgeList.Count;

			do
			{
				Data.IndexCurrentItem = iIndex;
				Data.ToStruct(EdgeList);

				if (cDelegate.ExportEdgeListHandler(ref Data) <= 0)
				{
					ok = false;
				}
				iIndex += InvokeEdgeListSize;
			}
			while (iIndex < EdgeList.Count);

			return ok;
		}

		public static bool ImportEdgeList(IList<IndirectPolymeshEdge> EdgeList)
		{
			// A null list returns true without calling the host.
			if (EdgeList == null)
			{
				return true;
			}

			bool Imported = false;
			bool Over = false;
			dotnetEdgeList_t Data = new dotnetEdgeList_t(InvokeEdgeListSize);

			// clear the input list
			EdgeList.Clear();

			Data.IndexCurrentItem = 0;

			ICDelegate cDelegate = DelegateProxy.Delegate;

			while (!Over && cDelegate.ImportEdgeListHandler(ref Data) > 0)
			{
				// update the new portion of the edge list
				Data.FromStruct(EdgeList);

				if (EdgeList.Count >= Data.NumberItems)
				{
					Over = true;
					Imported = true;
				}
			}

			return Imported;
		}
	}
}
