using System;
using System.Runtime.InteropServices;
using System.Collections;
using GarlaDor.Geometry3d;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Strongly typed collection for storing Point
    /// </summary>
    [Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("CCAF474E-E3D6-4FB6-9363-A3147611F294")]
    public sealed class PointList : System.Collections.CollectionBase
    {
        /// <summary>
        /// Gets or sets the value of an item in a specified index.
        /// <param name="Index">Index of the point in the list</param>
        /// </summary>
        public Point this[int Index]
        {
            // The cast throws InvalidCastException when a non-Point element was stored through the
            // untyped IList interface that CollectionBase exposes.
            get { return ((Point)(InnerList[Index])); }
            // Writing through InnerList skips the CollectionBase OnSet and OnValidate hooks, so no
            // check runs on the stored value.
            set { InnerList[Index] = value; }
        }

        /// <summary>
        /// Add the specified point at the end.
        /// <param name="Value">The Point to add.</param>
        /// </summary>
        public int Add(Point Value)
        {
            return (InnerList.Add(Value));
        }

        /// <summary>
        /// Whether the specified point exists in the list.
        /// <param name="Value">The Point to search for.</param>
        /// </summary>
        public bool Contains(Point Value)
        {
            // ArrayList matches elements by their Equals method, not by Point.AreEqual, so the
            // result can differ from IsEqual.
            return (InnerList.Contains(Value));
        }

        /// <summary>
        /// Return the first matching occurance in the point list.
        /// <param name="Value">The Point to search for.</param>
        /// </summary>
        public int IndexOf(Point Value)
        {
            return (InnerList.IndexOf(Value));
        }

        /// <summary>
        /// Return the first matching occurance in the point list, start in specified index.
        /// <param name="Value">The Point to search for.</param>
        /// <param name="StartIndex">Search start index.</param>
        /// </summary>
        public int IndexOf(Point Value, int StartIndex)
        {
            return (InnerList.IndexOf(Value, StartIndex));
        }

        /// <summary>
        /// Return the first matching occurance in the point list, start in specified index and search until number of
        /// search objects is exceeded.
        /// <param name="Value">The Point to search for.</param>
        /// <param name="StartIndex">Search start index.</param>
        /// <param name="Count">Number of search objects.</param>
        /// </summary>
        public int IndexOf(Point Value, int StartIndex, int Count)
        {
            // Searches forwards over Count elements from StartIndex. An index and count that reach
            // past the end throw ArgumentOutOfRangeException. Returns -1 when there is no match.
            return (InnerList.IndexOf(Value, StartIndex, Count));
        }

        /// <summary>
        /// Insert the specified point.
        /// <param name="Index">Insert point to this index.</param>
        /// <param name="Value">The Point to insert.</param>
        /// </summary>
        public void Insert(int Index, Point Value)
        {
            InnerList.Insert(Index, Value);
        }

        /// <summary>
        /// Return the specified sublist.
        /// <param name="Index">Start index.</param>
        /// <param name="Count">Number of points.</param>
        /// </summary>
        public PointList GetRange(int Index, int Count)
        {
            PointList OutputList = new PointList();

            // ArrayList.GetRange returns a view over this list, so the points are copied into a
            // new PointList. Later changes to this list then do not touch the result. An Index
            // plus Count past the end throws ArgumentException.
            foreach (Point p in InnerList.GetRange(Index, Count))
            {
                OutputList.Add(p);
            }

            return OutputList;
        }


        /// <summary>
        /// Return the last matching occurance in the point list.
        /// <param name="Value">The Point to search for.</param>
        /// </summary>
        public int LastIndexOf(Point Value)
        {
            return (InnerList.LastIndexOf(Value));
        }

        /// <summary>
        /// Return the last matching occurance in the point list, start in specified index.
        /// <param name="Value">The Point to search for.</param>
        /// <param name="StartIndex">Search start index.</param>
        /// </summary>
        public int LastIndexOf(Point Value, int StartIndex)
        {
            return (InnerList.LastIndexOf(Value, StartIndex));
        }

        /// <summary>
        /// Return the last matching occurance in the point list, start in specified index and search until number of
        /// search objects is exceeded.
        /// <param name="Value">The Point to search for.</param>
        /// <param name="StartIndex">Search start index.</param>
        /// <param name="Count">Number of search objects.</param>
        /// </summary>
        public int LastIndexOf(Point Value, int StartIndex, int Count)
        {
            // Searches backwards, so StartIndex is the last position checked. For example,
            // StartIndex 5 and Count 3 examine positions 5, 4 and 3.
            return (InnerList.LastIndexOf(Value, StartIndex, Count));
        }

        /// <summary>
        /// Remove the specified point from the list.
        /// <param name="Value">The element to remove.</param>
        /// </summary>
        public void Remove(Point Value)
        {
            // Removes only the first match, again found by Equals. When nothing matches, the list
            // is left unchanged and no exception is thrown.
            InnerList.Remove(Value);
        }

        /// <summary>
        /// Removes a range of points, starting from the specified index.
        /// <param name="Index">Removal start index.</param>
        /// <param name="Count">Number of points to remove.</param>
        /// </summary>
        public void RemoveRange(int Index, int Count)
        {
            InnerList.RemoveRange(Index, Count);
        }

        /// <summary>
        /// Copies the elements of the point list into the new Point array. 
        /// </summary>
        /// <returns>Returns Point array.</returns>
        public Point[] ToArray()
        {
            // Throws InvalidCastException if any element is not a Point. An empty list gives an
            // empty array.
            return (Point[])InnerList.ToArray(typeof(Point));
        }

        /// <summary>
        /// Is this PointList same as the object passed in
        /// </summary>
        /// <param name="ObjectToCompare">Object to compare with</param>
        /// <returns>True if same</returns>
        public bool IsEqual(object ObjectToCompare)
        {
            bool IsEqual = true;

            PointList PointListToCompare = ObjectToCompare as PointList;

            if (PointListToCompare != null)
            {
                // Comparing counts first lets the loop below advance both enumerators in step
                // without running past either list.
                IsEqual &= this.Count == PointListToCompare.Count;
                if (IsEqual)
                {
                    IEnumerator Enumerator = this.GetEnumerator();
                    IEnumerator EnumeratorForPointListToCompare = (PointListToCompare).GetEnumerator();
                    // The loop does not stop at the first mismatch. It keeps folding every pair
                    // into the result, so the answer is false if any pair differs. Two empty lists
                    // compare equal.
                    while (Enumerator.MoveNext() && EnumeratorForPointListToCompare.MoveNext())
                    {
                        IsEqual &= Point.AreEqual((Point)Enumerator.Current, ((Point)EnumeratorForPointListToCompare.Current));
                    }
                }
            }
            else
            {
                IsEqual = false; // ObjectToCompare is not a PointList.
            }
            return IsEqual;
        }
    }
}
