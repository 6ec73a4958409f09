/*
 * Moves point, integer and string lists between this process and the handlers reached through
 * DelegateProxy.Delegate, using repeated calls. Point and integer lists travel in chunks of
 * InvokePointListSize or InvokeIntListSize items, and strings go one per call. Each import clears
 * its target first and stops when the handler returns zero or less, or, for points and integers,
 * once the announced count is reached.
 */
using System;
using System.Runtime.CompilerServices;
using Tekla.Technology.Akit;

namespace GarlaDor.Internal
{
    internal class ListExporter
    {
        // inLabel type definition
        internal const int USER_TEXT = 1;
        internal const int LINE_FEED = 2;
        internal const int SYMBOL = 3;
        internal const int FRAME_START = 5;
        internal const int FRAME_END = 6;
        internal const int USER_DEFINED = 16;
        internal const int BACK_SPACE = 46;
        internal const int TEMPLATE = 89;
        internal const int PULLOUT = 60;
        internal const int SPACE = 90; // must be last item!!
        internal const int MIN_LABEL_TYPE = 1; // label min     
        internal const int MAX_LABEL_TYPE = 92; //label max. If SPACE is changed, update this also

		/// <summary>
		/// Also sizes the arrays of the list structs. The point list's marshaled length of 150
		/// equals 3 * 50, so changing this value breaks that match.
		/// </summary>
		internal static int InvokePointListSize = 50;
		internal static int InvokeIntListSize = 50;

        /// <summary>
        /// A do-while, so an empty list still makes one call with NumberItemsInSet 0. A failed
        /// chunk sets the result to false, but the remaining chunks are still sent. For example,
        /// 120 points go as three calls at Index 0, 50 and 100, carrying 50, 50 and 20 points.
        /// </summary>
        public static Boolean ExportPointList(PointList PointList)
        {
            Boolean rResult = true;
            int            Index = 0;
            
            dotnetPointList_t tPointList = new dotnetPointList_t(InvokePointListSize);
            tPointList.NumberItems = PointList.Count;

            do
            {
                tPointList.IndexCurrentItem = Index;         
                tPointList.ToStruct(PointList);
                if (DelegateProxy.Delegate.ExportPointListHandler(ref tPointList) <= 0)
                {
                    rResult = false;
                }
                Index += InvokePointListSize;
            } while (Index < PointList.Count);

            return rResult;
        }

        /// <summary>
        /// NumberItems comes back from the handler. The loop returns true once the list holds that
        /// many points. If the handler returns zero or less first, the method returns false and
        /// keeps the points received so far in the list.
        /// </summary>
        public static Boolean ImportPointList(PointList PointList)
        {
            Boolean rResult = false; 
            Boolean Completed = false;

            dotnetPointList_t tPointList = new dotnetPointList_t(InvokePointListSize);
            
            PointList.Clear();
            tPointList.IndexCurrentItem = 0;

            while (!Completed && DelegateProxy.Delegate.ImportPointListHandler(ref tPointList) > 0)
            {
                tPointList.FromStruct(PointList);
                if (PointList.Count >= tPointList.NumberItems)
                {
                    Completed = true;
                    rResult = true;
                }
            }

            return rResult;
        }

        /// <summary>
        /// Uses the same chunked do-while as ExportPointList, with InvokeIntListSize items per
        /// call; every chunk is sent even after a failure.
        /// </summary>
        public static Boolean ExportIntList(IntList IntList)
        {
            Boolean rResult = true;
            int            Index = 0;
            
            dotnetIntList_t tIntList = new dotnetIntList_t(InvokeIntListSize);
            tIntList.NumberItems = IntList.Count;
            do
            {
                tIntList.IndexCurrentItem = Index;
                tIntList.ToStruct(IntList);
                if (DelegateProxy.Delegate.ExportIntListHandler(ref tIntList) <= 0)
                {
                    rResult = false;
                }
                Index += InvokeIntListSize;
            } while (Index < IntList.Count);

            return rResult;
        }

        /// <summary>
        /// Like ImportPointList, the target list is cleared first, so it holds only the imported
        /// items.
        /// </summary>
        public static Boolean ImportIntList(IntList IntList)
        {
            Boolean rResult = false;
            Boolean Completed = false;

            dotnetIntList_t tIntList = new dotnetIntList_t(InvokeIntListSize);
            IntList.Clear();
            tIntList.IndexCurrentItem = 0;

            while (!Completed && DelegateProxy.Delegate.ImportIntListHandler(ref tIntList) > 0)
            {
                tIntList.FromStruct(IntList);
                if (IntList.Count >= tIntList.NumberItems)
                {
                    Completed = true;
                    rResult = true;
                }
            }

            return rResult;
        }

        /// <summary>
        /// Sends one string per call. Unlike the chunked exports, the loop stops at the first
        /// failed call.
        /// </summary>
        public static Boolean ExportStringList(StringList StringList)
        {
            Boolean rResult = true;

            dotnetStringList_t tStringList = new dotnetStringList_t();
            tStringList.ClientId = dotClientId_t.GetClientId();

            do
            {
                // An empty list goes as the one call without an item, emptying the host's list.
                tStringList.CurrentItem = tStringList.IndexCurrentItem < StringList.Count ? StringList[tStringList.IndexCurrentItem] : null;
                if (DelegateProxy.Delegate.ExportStringListHandler(ref tStringList) <= 0)
                {
                    rResult = false;
                }
                tStringList.IndexCurrentItem++;

            } while (rResult && tStringList.IndexCurrentItem < StringList.Count);

            return rResult;
        }
       
        /// <summary>
        /// Adds each string the handler delivers until it returns zero or less, and returns true in
        /// every case, including when nothing arrives.
        /// </summary>
        public static Boolean ImportStringList(StringList StringList)
        {
            dotnetStringList_t tStringList = new dotnetStringList_t();
            tStringList.ClientId = dotClientId_t.GetClientId();

            StringList.Clear();
            while (DelegateProxy.Delegate.ImportStringListHandler(ref tStringList) > 0)
            {
                StringList.Add(tStringList.CurrentItem);
            }

            return true;
        }
    }
}
