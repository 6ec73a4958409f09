/*
 * Declares the operation codes and the small carrier records used to exchange data in bounded
 * batches. These are a client stamp of process and thread, an object enumerator with 500 id and
 * type slots, and lists of points, ints, doubles and strings. Each list record has a cursor, a
 * batch count and a fixed array. ToStruct copies the next batch from a managed list starting at
 * the cursor, and FromStruct appends a batch to a managed list and moves the cursor on. Strings
 * reach native entries through a pointer-based copy of the string list, and CallNative allocates
 * and frees the CoTaskMem blocks around that call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using GarlaDor.Drawing;
using GarlaDor.Geometry3d;

namespace GarlaDor.DrawingInternal
{
    /// <summary>
    /// The database operation a record asks the host for.
    /// </summary>
    public enum QueryTypeEnum
    {
        /// <summary>
        /// The numbers follow declaration order from 1, so 0 names no operation, QUERY_DELETE is 4
        /// and the last member is 42. A member inserted in the middle renumbers every later member.
        /// </summary>
        QUERY_SELECT = 1,
        QUERY_INSERT,
        QUERY_UPDATE,
        QUERY_DELETE,
        QUERY_CACHED_SELECT,
        QUERY_CACHED_UPDATE,
        QUERY_LIMITED_SELECT,
        QUERY_LIMITED_UPDATE,
        RETRIEVE_ATTRIBUTES,
        ATTRIBUTES_LOAD,
        UDA_QUERY_GET,
        UDA_QUERY_SET,
        UDA_QUERY_ALL_STRINGS,
        UDA_QUERY_ALL_INTEGERS,
        UDA_QUERY_ALL_DOUBLES,
        LOAD_SYMBOL_LIBRARIES,
        AUTOMATION_RUN_AUTODRAWINGS,
        DRAWING_LOAD,
        DRAWING_UPDATE,
        DRAWING_ISSUE,
        DRAWING_UNISSUE,
        DRAWING_PLACE_VIEWS,
        DRAWING_COMMIT_CHANGES,
        DRAWING_FILTER_SELECT,
        DRAWING_FILTER_MODIFY,
        DRAWING_CHECK_PART_TYPE,
        DRAWING_CHECK_NUMBERING_IS_UPTODATE,
        HANDLER_CHECK_MODEL_STATUS,
        HANDLER_GET_ACTIVE_DRAWING_ID,
        HANDLER_GET_ACTIVE_DRAWING_TYPE,
        HANDLER_GET_CACHED_DRAWING_TYPE,
        HANDLER_GET_DRAWING_TYPE,
        HANDLER_SET_ACTIVE_DRAWING,
        HANDLER_SAVE_AND_CLOSE_ACTIVE_DRAWING,
        HANDLER_GET_MODELOBJECTS_FROM_DRAWING,
        HANDLER_SET_PARTIAL_CLONING_OPERATION,
        HANDLER_LAYOUT_EDITOR_QUERY,
        HANDLER_LAYOUT_EDITOR_OPERATION,
        HANDLER_TABLELAYOUT_QUERY,
        HANDLER_TABLELAYOUT_OPERATION,
        HANDLER_TABLELAYOUT_TABLE_QUERY,
        HANDLER_TABLELAYOUT_TABLE_OPERATION,
    }

    [Serializable]
    public struct dotClientId_t
    {
        /// <summary>
        /// The process id comes from the operating system. ThreadId is the caller's managed thread
        /// id, which is not the operating-system thread id.
        /// </summary>
        public int ProcessId;
        public int ThreadId;

        /// <summary>
        /// Builds a fresh stamp on each call. A record therefore carries the thread that built it,
        /// even if another thread sends it later.
        /// </summary>
        internal static dotClientId_t GetClientId()
        {
            return new dotClientId_t
            {
                ProcessId = Process.GetCurrentProcess().Id,
                ThreadId = Thread.CurrentThread.ManagedThreadId
            };
        }
    }

    /// <summary>
    /// One batch of an object enumeration: the host fills ids and types from nObjectToStart on.
    /// </summary>
    [Serializable]
    public struct dotEnumerator_t
    {
        public int MoreObjectsLeft;
        public int nObjects;
        public int Filter;
        public int SubFilter;
        public int nObjectToStart;
        /// <summary>
        /// Marshaled as a fixed block of 500 ints. The constructor allocates exactly 500 elements,
        /// so the managed arrays match that size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public int[] aObjectIDs;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public int[] aObjectTypes;
        public GarlaDor.Internal.dotIdentifier_t FatherId;
        public GarlaDor.Internal.dotIdentifier_t DrawingId;
        public GarlaDor.Internal.dotIdentifier_t ModelObjectId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aFilterName;
        public dotClientId_t ClientId;

        /// <summary>
        /// Chaining to this() zeroes every field first, so the counts and the start index begin at
        /// 0 and the identifier records at their defaults. The filter codes and the 500-slot arrays
        /// are set after that.
        /// </summary>
        internal dotEnumerator_t(DrawingEnumeratorBase.EnumeratorTypeEnum type, DrawingEnumeratorBase.EnumeratorSubTypeEnum subType) : this()
        {
            Filter = (int)type;
            SubFilter = (int)subType;
            aObjectIDs = new int[500];
            aObjectTypes = new int[500];
            // Uses an empty filter name rather than null, so the 80-character field holds a string
            // in every case.
            aFilterName = string.Empty;
            ClientId = dotClientId_t.GetClientId();
        }
    }

    /// <summary>
    /// Points travel flattened as X, Y, Z triples. The marshaled array holds 150 doubles, which is
    /// room for 50 points.
    /// </summary>
    [Serializable]
    public struct dotGrPointList_t
    {
        public int iCurrentPoint;
        public int nPoints;
        public int nPointsInSet;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
        public double[] aPointList;
        public dotClientId_t ClientId;

        /// <summary>
        /// size counts points, so the array is three times as long: a size of 50 gives 150 doubles.
        /// </summary>
        public dotGrPointList_t(int size) : this()
        {
            aPointList = new double[3 * size];
            ClientId = dotClientId_t.GetClientId();
        }

        public void ToStruct(List<Point> pointList)
        {
            // The batch is the smaller of the array's point capacity and the points left after the
            // cursor. For example, with 50 slots, 120 points and the cursor at 100, it is min(50,
            // 20) = 20. When the cursor equals the list's count, the batch is 0.
            nPointsInSet = Math.Min(aPointList.Length / 3, pointList.Count - iCurrentPoint);
            for (int i = 0; i < nPointsInSet; i++)
            {
                // Point i of the batch lands at indices 3i, 3i+1 and 3i+2. ToStruct does not move
                // the cursor.
                aPointList[i * 3 + 0] = pointList[iCurrentPoint + i].X;
                aPointList[i * 3 + 1] = pointList[iCurrentPoint + i].Y;
                aPointList[i * 3 + 2] = pointList[iCurrentPoint + i].Z;
            }
        }

        /// <summary>
        /// Appends the batch's points to the caller's list and advances the cursor by the batch
        /// size. Repeated calls therefore walk through the whole set in order.
        /// </summary>
        public void FromStruct(ref List<Point> pointList)
        {
            for (int i = 0; i < nPointsInSet; i++)
                pointList.Add(new Point(aPointList[i * 3 + 0], aPointList[i * 3 + 1], aPointList[i * 3 + 2]));
            iCurrentPoint += nPointsInSet;
        }
    }

    [Serializable]
    public struct dotGrIntList_t
    {
        public int iCurrentInt;
        public int nInts;
        public int nIntsInSet;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public int[] aIntList;
        public dotClientId_t ClientId;

        /// <summary>
        /// Here size counts ints directly. The marshaled block holds 50.
        /// </summary>
        public dotGrIntList_t(int size) : this()
        {
            aIntList = new int[size];
            ClientId = dotClientId_t.GetClientId();
        }

        public void ToStruct(List<int> intList)
        {
            // For example, 50 slots, 70 ints and the cursor at 50 give a batch of min(50, 20) =
            // 20.
            nIntsInSet = Math.Min(aIntList.Length, intList.Count - iCurrentInt);
            for (int i = 0; i < nIntsInSet; i++)
                aIntList[i] = intList[iCurrentInt + i];
        }

        /// <summary>
        /// Appends the batch and advances the cursor, in the same way as the point list.
        /// </summary>
        public void FromStruct(ref List<int> intList)
        {
            for (int i = 0; i < nIntsInSet; i++)
                intList.Add(aIntList[i]);
            iCurrentInt += nIntsInSet;
        }
    }

    [Serializable]
    public struct dotGrDoubleList_t
    {
        public int iCurrentDouble;
        public int nDoubles;
        public int nDoublesInSet;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public double[] aDoubleList;
        public dotClientId_t ClientId;

        /// <summary>
        /// Here size counts doubles directly, and the marshaled block holds 50 of them.
        /// </summary>
        public dotGrDoubleList_t(int size) : this()
        {
            aDoubleList = new double[size];
            ClientId = dotClientId_t.GetClientId();
        }

        public void ToStruct(List<double> doubleList)
        {
            // Takes the smaller of the free slots and the doubles left after the cursor. ToStruct
            // leaves the cursor unchanged.
            nDoublesInSet = Math.Min(aDoubleList.Length, doubleList.Count - iCurrentDouble);
            for (int i = 0; i < nDoublesInSet; i++)
                aDoubleList[i] = doubleList[iCurrentDouble + i];
        }

        public void FromStruct(ref List<double> doubleList)
        {
            for (int i = 0; i < nDoublesInSet; i++)
                doubleList.Add(aDoubleList[i]);
            iCurrentDouble += nDoublesInSet;
        }
    }

    /// <summary>
    /// One batch holds up to 10 strings. Native entries take this list in the pointer form built by
    /// CallNative.
    /// </summary>
    [Serializable]
    public struct dotGrStringList_t
    {
        public int iCurrentItem;
        public int nItems;
        public int nItemsInSet;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public string[] aStringList;
        public dotClientId_t ClientId;

        public dotGrStringList_t(int size) : this()
        {
            aStringList = new string[size];
            ClientId = dotClientId_t.GetClientId();
        }

        public void ToStruct(List<string> stringList)
        {
            // For example, 10 slots, 25 strings and the cursor at 20 give a batch of 5.
            nItemsInSet = Math.Min(aStringList.Length, stringList.Count - iCurrentItem);
            for (int i = 0; i < nItemsInSet; i++)
                aStringList[i] = stringList[iCurrentItem + i];
        }

        public void FromStruct(ref List<string> stringList)
        {
            for (int i = 0; i < nItemsInSet; i++)
                stringList.Add(aStringList[i]);
            iCurrentItem += nItemsInSet;
        }

        /// <summary>
        /// Hands the list to a native entry as dotGrNativeStringList_t and takes back what the
        /// entry wrote. Every string pointer, sent or answered, is freed here.
        /// </summary>
        internal static int CallNative(ref dotGrStringList_t list, NativeStringListEntry entry)
        {
            // Each string is copied to ANSI text in CoTaskMem, and a null string gives a zero
            // pointer. The array must exist, so the list has to be built with the size
            // constructor.
            IntPtr[] sent = Array.ConvertAll(list.aStringList, Marshal.StringToCoTaskMemAnsi);
            // The entry gets a clone of the pointer array. sent keeps the original pointers for
            // freeing, whatever the entry writes into its copy.
            var native = new dotGrNativeStringList_t { iCurrentItem = list.iCurrentItem, nItems = list.nItems, nItemsInSet = list.nItemsInSet, aStringList = (IntPtr[])sent.Clone(), ClientId = list.ClientId };
            int result = entry(ref native);
            list.iCurrentItem = native.iCurrentItem;
            list.nItems = native.nItems;
            list.nItemsInSet = native.nItemsInSet;
            // Answered pointers are read back into managed strings before any block is freed.
            list.aStringList = Array.ConvertAll(native.aStringList, Marshal.PtrToStringAnsi);
            // Union drops duplicates, so a pointer the entry left in place is freed only once.
            // Every block that was sent or answered is released.
            foreach (IntPtr pointer in sent.Union(native.aStringList))
                Marshal.FreeCoTaskMem(pointer);
            return result;
        }
    }

    /// <summary>
    /// The native entry signature. It takes the pointer-based list by reference and returns an int
    /// that CallNative passes on unchanged.
    /// </summary>
    internal delegate int NativeStringListEntry(ref dotGrNativeStringList_t list);

    /// <summary>
    /// dotGrStringList_t as the native entries take it: Mono marshals no by-value array of
    /// strings, so each string goes as a pointer to its ANSI text (CoTaskMem).
    /// </summary>
    [Serializable]
    public struct dotGrNativeStringList_t
    {
        /// <summary>
        /// The cursor and counts mirror dotGrStringList_t, so CallNative copies them across in both
        /// directions unchanged.
        /// </summary>
        public int iCurrentItem;
        public int nItems;
        public int nItemsInSet;
        /// <summary>
        /// Ten string pointers marshaled inline, matching the ten string slots of
        /// dotGrStringList_t.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public IntPtr[] aStringList;
        public dotClientId_t ClientId;
    }
}
