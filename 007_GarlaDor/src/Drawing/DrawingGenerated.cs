using System.Runtime.InteropServices;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// Collection of integers.
	/// </summary>
	[System.Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("FAE3BB92-9823-4B0C-B9BC-FDB2D80DE56B")]
	public sealed class IntList : System.Collections.CollectionBase
	{
		/// <summary>
		/// Get or set the integers as index.
		/// </summary>
		/// <param name="index">Position of the int.</param>
		[System.Runtime.CompilerServices.IndexerName("Item"), System.Runtime.InteropServices.DispId(0)]
		public int this[int index]
		{
			// The cast unboxes the stored object, so it throws InvalidCastException if anything
			// other than an int was placed in the inner list.
			get { return (int)InnerList[index]; }
			set { InnerList[index] = value; }
		}
		/// <summary>
		/// Add integer to the end of the List.
		/// </summary>
		/// <param name="value">Value to add to the list.</param>
		/// <returns>Integer position in the collection.</returns>
		public int Add(int value){ return InnerList.Add(value); }
		/// <summary>
		/// Check if the list contains a specific integer.
		/// </summary>
		/// <param name="value">Value to check from the list.</param>
		/// <returns>True if the list contains the specified integer value.</returns>
		public bool Contains(int value){ return InnerList.Contains(value); }
		/// <summary>
		/// Get the index of specific integer value.
		/// </summary>
		/// <param name="value">Value to find from the list.</param>
		public int IndexOf(int value){ return InnerList.IndexOf(value); }
		/// <summary>
		/// Get the index of specific integer value.
		/// </summary>
		/// <param name="value">Value to find from the list.</param>
		/// <param name="startIndex">Begin the search here.</param>
		public int IndexOf(int value, int startIndex){ return InnerList.IndexOf(value, startIndex); }
		/// <summary>
		/// Get the index of specific integer value.
		/// </summary>
		/// <param name="value">Value to find from the list.</param>
		/// <param name="startIndex">Begin the search here.</param>
		/// <param name="count">Search this many.</param>
		public int IndexOf(int value, int startIndex, int count){ return InnerList.IndexOf(value, startIndex, count); }
		/// <summary>
		/// Insert the specified value to the specific place (index) of the list.
		/// </summary>
		/// <param name="index">Position where the value is to be added.</param>
		/// <param name="value">int to add to the list.</param>
		public void Insert(int index, int value){ InnerList.Insert(index, value); }
		/// <summary>
		/// Returns a new IntList holding copies of the values from index up to index + count - 1;
		/// ArgumentException is thrown when that range runs past Count.
		/// </summary>
		public IntList GetRange(int index, int count)
		{
			IntList mylist = new IntList();
			// Copying item by item through Add keeps the result an IntList, which a bare ArrayList
			// range view would not be.
			foreach ( int myint in InnerList.GetRange(index, count) )
			{
				mylist.Add(myint);
			}
			return mylist;
		}
		/// <summary>
		/// Get the index of the last appearance of a value in the list.
		/// </summary>
		/// <param name="value">Value to find.</param>
		public int LastIndexOf(int value){ return InnerList.LastIndexOf(value); }
		/// <summary>
		/// Get the index of the last appearance of a value in the list.
		/// </summary>
		/// <param name="value">Value to find.</param>
		/// <param name="startIndex">Begin the search here.</param>
		public int LastIndexOf(int value, int startIndex){ return InnerList.LastIndexOf(value, startIndex); }
		/// <summary>
		/// Get the index of the last appearance of a value in the list.
		/// </summary>
		/// <param name="value">Value to find.</param>
		/// <param name="startIndex">Begin the search here.</param>
		/// <param name="count">Search this many.</param>
		public int LastIndexOf(int value, int startIndex, int count){ return InnerList.LastIndexOf(value, startIndex, count); }
		/// <summary>
		/// Remove an existing value from the list. If the value is not in the list, nothing happens.
		/// </summary>
		/// <param name="value">The value to remove from the list.</param>
		public void Remove(int value){ InnerList.Remove(value); }
		/// <summary>
		/// Remove values in range defined by start index and count
		/// </summary>
		public void RemoveRange(int index, int count){ InnerList.RemoveRange(index, count); }
        /// <summary>
        /// Converts the values to an array.
        /// </summary>
        /// <returns>Array containing all the values</returns>
		[System.Runtime.InteropServices.ComVisible(false)]
		public int[] ToArray()
		{
			// ToArray with typeof(int) produces a typed int[] of length Count; an empty list gives
			// an empty array.
			return (int[])(InnerList.ToArray(typeof(int)));
		}

		/// <summary> IsEqual </summary>
        /// <remarks>Returns true if this and input are equal (identical).</remarks>
		/// <returns> <c> TRUE </c> if this and input are equal (identical) </returns>
		public bool IsEqual(object ObjectToCompare)
		{
			// Starts as true so that each later step can only clear it.
			bool mIsEqual = true;

			// A null argument or one of another type leaves ObjectToCheck null, and the method
			// then reports false.
			IntList ObjectToCheck = ObjectToCompare as IntList;

			if ( ObjectToCheck != null )
			{
				// A count mismatch settles the result before any element is looked at, so lists of
				// unequal length never compare equal.
				mIsEqual = mIsEqual && (Count == ObjectToCheck.Count);

				if ( mIsEqual )
				{
					System.Collections.IEnumerator myEnumerator  = this.GetEnumerator();
					System.Collections.IEnumerator myEnumerator2 = ObjectToCheck.GetEnumerator();

					// Order matters: [1,2] and [2,1] compare unequal. The loop runs to the end
					// even after a mismatch, but later pairs cannot reset the flag.
					while ( myEnumerator.MoveNext() && myEnumerator2.MoveNext() )
					{
						mIsEqual = mIsEqual && ((int)(myEnumerator.Current) == (int)(myEnumerator2.Current));
					}
				}
			}
			else	// null reference
			{
				// Null and foreign types are treated as unequal rather than throwing.
				mIsEqual = false;
			}

			return mIsEqual;
		}

	}
	// Collection class for GarlaDor.Geometry3d.Point
	/// <summary>
	/// Collection of GarlaDor.Geometry3d.Point.
	/// </summary>
	[System.Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("30BF4879-6FC4-4080-982E-2EDF14561956")]
	public sealed class PointList : System.Collections.CollectionBase
	{
		/// <summary>
		/// Get or set the GarlaDor.Geometry3d.Point as index.
		/// </summary>
		/// <param name="index">Position of the point.</param>
		[System.Runtime.CompilerServices.IndexerName("Item"), System.Runtime.InteropServices.DispId(0)]
		public GarlaDor.Geometry3d.Point this[int index]
		{
			// The cast throws InvalidCastException if the slot holds another type; a null slot
			// reads back as null.
			get { return (GarlaDor.Geometry3d.Point)InnerList[index]; }
			set { InnerList[index] = value; }
		}
		/// <summary>
		/// Add GarlaDor.Geometry3d.Point to the collection.
		/// </summary>
		/// <param name="value">Object to add to the collection.</param>
		/// <returns>Point position in the collection.</returns>
		public int Add(GarlaDor.Geometry3d.Point value){ return InnerList.Add(value); }
		/// <summary>
		/// Add range of GarlaDor.Geometry3d.Point to the collection.
		/// </summary>
		/// <param name="value">Range of objects to add to the collection.</param>
		public void AddRange(PointList value){ InnerList.AddRange(value); }
		/// <summary>
		/// Check if the collection contains a specific GarlaDor.Geometry3d.Point object.
		/// </summary>
		/// <param name="value">Object to check from the collection.</param>
		/// <returns>True if the collection contains the specified object.</returns>
		public bool Contains(GarlaDor.Geometry3d.Point value){ return InnerList.Contains(value); }
		/// <summary>
		/// Get the position (index) of a GarlaDor.Geometry3d.Point object.
		/// </summary>
		/// <param name="value">Object to find from the collection.</param>
		public int IndexOf(GarlaDor.Geometry3d.Point value){ return InnerList.IndexOf(value); }
		/// <summary>
		/// Get the position (index) of a GarlaDor.Geometry3d.Point object.
		/// </summary>
		/// <param name="value">Object to find from the collection.</param>
		/// <param name="startIndex">Begin the search here.</param>
		public int IndexOf(GarlaDor.Geometry3d.Point value, int startIndex){ return InnerList.IndexOf(value, startIndex); }
		/// <summary>
		/// Get the position (index) of a GarlaDor.Geometry3d.Point object.
		/// </summary>
		/// <param name="value">Object to find from the collection.</param>
		/// <param name="startIndex">Begin the search here.</param>
		/// <param name="count">Search this many.</param>
		public int IndexOf(GarlaDor.Geometry3d.Point value, int startIndex, int count){ return InnerList.IndexOf(value, startIndex, count); }
		/// <summary>
		/// Insert GarlaDor.Geometry3d.Point to the collection as specified. 
		/// </summary>
		/// <param name="index">Position where the GarlaDor.Geometry3d.Point object is to be added.</param>
		/// <param name="value">Point to add to the collection.</param>
		public void Insert(int index, GarlaDor.Geometry3d.Point value){ InnerList.Insert(index, value); }
		/// <summary>
		/// Builds a new PointList that references the same Point objects, so changing a point in
		/// the result also changes it here.
		/// </summary>
		public PointList GetRange(int index, int count)
		{
			PointList mylist = new PointList();
			foreach ( GarlaDor.Geometry3d.Point mypoint in InnerList.GetRange(index, count) )
			{
				mylist.Add(mypoint);
			}
			return mylist;
		}
		/// <summary>
		/// Get the index of the last appearance of a value in the list.
		/// </summary>
		/// <param name="value">Value to find.</param>
		public int LastIndexOf(GarlaDor.Geometry3d.Point value){ return InnerList.LastIndexOf(value); }
		/// <summary>
		/// Get the index of the last appearance of a value in the list.
		/// </summary>
		/// <param name="value">Value to find.</param>
		/// <param name="startIndex">Begin the search here.</param>
		public int LastIndexOf(GarlaDor.Geometry3d.Point value, int startIndex){ return InnerList.LastIndexOf(value, startIndex); }
		/// <summary>
		/// Get the index of the last appearance of a value in the list.
		/// </summary>
		/// <param name="value">Value to find.</param>
		/// <param name="startIndex">Begin the search here.</param>
		/// <param name="count">Search this many.</param>
		public int LastIndexOf(GarlaDor.Geometry3d.Point value, int startIndex, int count){ return InnerList.LastIndexOf(value, startIndex, count); }
		/// <summary>
		/// Remove the specified GarlaDor.Geometry3d.Point from the collection.
		/// </summary>
		/// <param name="value">Object to remove from the collection.</param>
		public void Remove(GarlaDor.Geometry3d.Point value){ InnerList.Remove(value); }
		/// <summary>
		/// Remove multiple items from the collection specified range is added. 
		/// </summary>
		public void RemoveRange(int index, int count){ InnerList.RemoveRange(index, count); }
        /// <summary>
        /// Converts the values to an array.
        /// </summary>
        /// <returns>Array containing all the values</returns>
		[System.Runtime.InteropServices.ComVisible(false)]
		public GarlaDor.Geometry3d.Point[] ToArray()
		{
			// Gives a Point[] that shares its elements with this list.
			return (GarlaDor.Geometry3d.Point[])(InnerList.ToArray(typeof(GarlaDor.Geometry3d.Point)));
		}

		/// <summary> IsEqual </summary>
        /// <remarks>Returns true if this and input are equal (identical).</remarks>
		/// <returns> <c> TRUE </c> if this and input are equal (identical) </returns>
		public bool IsEqual(object ObjectToCompare)
		{
			bool mIsEqual = true;

			PointList ObjectToCheck = ObjectToCompare as PointList;

			// A null argument or a non-PointList leaves ObjectToCheck null, and the result is then
			// false.
			if ( ObjectToCheck != null )
			{
				// Lists of different length are unequal; two empty lists are equal.
				mIsEqual = mIsEqual && (Count == ObjectToCheck.Count);

				if ( mIsEqual )
				{
					System.Collections.IEnumerator myEnumerator  = this.GetEnumerator();
					System.Collections.IEnumerator myEnumerator2 = ObjectToCheck.GetEnumerator();

					while ( myEnumerator.MoveNext() && myEnumerator2.MoveNext() )
					{
						// Point.AreEqual is used instead of reference comparison, so separate
						// Point instances at the same coordinates count as equal.
						mIsEqual = mIsEqual && (GarlaDor.Geometry3d.Point.AreEqual((GarlaDor.Geometry3d.Point)(myEnumerator.Current), (GarlaDor.Geometry3d.Point)(myEnumerator2.Current)));
					}
				}
			}
			else	// null reference
			{
				mIsEqual = false;
			}

			return mIsEqual;
		}

	}
	/// <summary>
	/// Rectangle bounding box.
	/// </summary>
	[System.Serializable]
	public sealed class RectangleBoundingBox : GarlaDor.Geometry3d.AABB, IIsEqual
	{
		/// <summary>
		/// Upper left point of a bounding box.
		/// </summary>
		public GarlaDor.Geometry3d.Point UpperLeft
		{
			// The getter hands back the stored Point itself, so a caller who changes it changes
			// this box directly.
			get { return upperLeft; }
			internal set { upperLeft = value; }
		}
		/// <summary>
		/// Upper right point of a bounding box. 
		/// </summary>
		public GarlaDor.Geometry3d.Point UpperRight
		{
			get
            { 
                return upperRight; 
            }
			internal set 
            { 
                upperRight = value;
                // The AABB maximum is tied to the upper right corner, so setting this corner also
                // moves MaxPoint.
                this.MaxPoint = value;
            }
		}
		/// <summary>
		/// Lower left point of a bounding box.
		/// </summary>
		public GarlaDor.Geometry3d.Point LowerLeft
		{
			get 
            { 
                return lowerLeft;
            }
			internal set 
            { 
                lowerLeft = value; 
                // The AABB minimum is tied to the lower left corner, so setting this corner also
                // moves MinPoint.
                this.MinPoint = value;
            }
		}
		/// <summary>
		/// Lower right point of a bounding box.
		/// </summary>
		public GarlaDor.Geometry3d.Point LowerRight
		{
			get { return lowerRight; }
			internal set { lowerRight = value; }
		}
		/// <summary>
		/// Width of the rectangle bounding box.
		/// </summary>
		public double Width
		{
			get	{ return _Width; }
			internal set { _Width = value; }
		}
		/// <summary>
		/// Height of the rectangle bounding box.
		/// </summary>
		public double Height
		{
			get	{ return _Height; }
			internal set { _Height = value; }
		}
		/// <summary>
		/// Angle of the rectangle bounding box.
		/// </summary>
		public double AngleToAxis
		{
			get	{ return angleToAxis; }
			internal set { angleToAxis = value; }
		}

		private double _Width;
		private double _Height;
		private double angleToAxis;
		/// <summary>
		/// Every corner starts as a distinct Point. Object initializers in Tool_ObjectGeometry
		/// assign X and Y on these existing instances rather than replacing them.
		/// </summary>
		private GarlaDor.Geometry3d.Point upperLeft = new GarlaDor.Geometry3d.Point();
		private GarlaDor.Geometry3d.Point upperRight = new GarlaDor.Geometry3d.Point();
		private GarlaDor.Geometry3d.Point lowerLeft = new GarlaDor.Geometry3d.Point();
		private GarlaDor.Geometry3d.Point lowerRight = new GarlaDor.Geometry3d.Point();
		/// <summary>
		/// The AABB extremes start at the origin, so a box whose corners are never set spans zero
		/// size at (0,0,0).
		/// </summary>
		internal RectangleBoundingBox()
		{
			MinPoint = new GarlaDor.Geometry3d.Point(0.0, 0.0, 0.0);
			MaxPoint = new GarlaDor.Geometry3d.Point(0.0, 0.0, 0.0);
		}
		/// <summary>
		/// Command-line constructor for RectangleBoundingBox objects.
		/// </summary>
		/// <param name="CenterPoint">Center point of a bounding box.</param>
		/// <param name="Width">Width of the rectangle bounding box.</param>
		/// <param name="Height">Height of the rectangle bounding box.</param>
		/// <param name="AngleToAxis">Angle of the rectangle bounding box.</param>
		/// <returns>An object describing the rectagular bounding box.</returns>
		public static RectangleBoundingBox CreateRectangleBoundingBox(GarlaDor.Geometry3d.Point CenterPoint, double Width, double Height, double AngleToAxis)
		{
			// AngleToAxis is in degrees here; it is converted to radians and its sign is flipped
			// before the corners are rotated about CenterPoint.
			return Tool_ObjectGeometry.GetObjectAlignedBoundingBox(CenterPoint, Width, Height, AngleToAxis);
		}
		/// <summary>
		/// Get string description of RectangleBoundingBox objects.
		/// </summary>
		/// <returns>String describing the rectagular bounding box.</returns>
		public override string ToString()
		{
			// Corners are listed as LL, UL, LR, UR, which is not the order of the properties.
			return "LL=" + this.LowerLeft.ToString() + " UL=" + this.UpperLeft.ToString() + " LR=" + this.LowerRight.ToString() + " UR=" + this.UpperRight.ToString();
		}
		/// <summary> IsEqual. </summary>
        /// <remarks>Returns true if this and ObjectToCompare are equal (identical).</remarks>
		/// <returns> <c> TRUE </c> if this and ObjectToCompare are equal (identical). </returns>
		public bool IsEqual(object ObjectToCompare)
		{
			bool mIsEqual = true;

			RectangleBoundingBox ObjectToCheck = ObjectToCompare as RectangleBoundingBox;

			// A null or non-RectangleBoundingBox argument yields false.
			if ( ObjectToCheck != null )
			{
				// GarlaDor.Geometry3d.Point
				mIsEqual = mIsEqual && (GarlaDor.Geometry3d.Point.AreEqual(upperLeft, ObjectToCheck.upperLeft));
				// Only the four corners and the angle are compared; Width, Height, MinPoint and
				// MaxPoint play no part in equality.
				mIsEqual = mIsEqual && (GarlaDor.Geometry3d.Point.AreEqual(upperRight, ObjectToCheck.upperRight));
				mIsEqual = mIsEqual && (GarlaDor.Geometry3d.Point.AreEqual(lowerLeft, ObjectToCheck.lowerLeft));
				mIsEqual = mIsEqual && (GarlaDor.Geometry3d.Point.AreEqual(lowerRight, ObjectToCheck.lowerRight));
				// double
				mIsEqual = mIsEqual && (GarlaDor.DrawingInternal.Tools.Comparer.AreEqual(angleToAxis, ObjectToCheck.angleToAxis));
			}
			else	// null reference
			{
				mIsEqual = false;
			}
			return mIsEqual;
		}
	}

	/// <summary>
	/// Collection of strings.
	/// </summary>
	[System.Serializable]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), System.Runtime.InteropServices.Guid("7C61E4C1-4C9B-4E4D-A9AB-3053C92F8AE9")]
	public sealed class StringList : System.Collections.CollectionBase
	{
		/// <summary>
		/// Get or set the strings as index.
		/// </summary>
		/// <param name="index">Position of the string.</param>
		[System.Runtime.CompilerServices.IndexerName("Item"), System.Runtime.InteropServices.DispId(0)]
		public string this[int index]
		{
			// The cast to string lets a null entry pass through as null.
			get { return (string)InnerList[index]; }
			set { InnerList[index] = value; }
		}
		/// <summary>
		/// Command-line constructor for StringList objects.
		/// </summary>
		/// <param name="Capacity">Initial capacity of the list.</param>
		/// <returns>An object containing the defined list.</returns>
		public StringList(int Capacity): base(Capacity) {}
		/// <summary>
		/// Command-line constructor for StringList objects.
		/// </summary>
		public StringList(): base() {}
		/// <summary>
		/// Add string to the end of list.
		/// </summary>
		/// <param name="value">String object to add to the list.</param>
		/// <returns>String position in the collection.</returns>
		public int Add(string value){ return InnerList.Add(value); }
		/// <summary>
		/// Check if the list contains a specific string object.
		/// </summary>
		/// <param name="value">Object to check from the list.</param>
		/// <returns>True if the list contains the specified string object.</returns>
		public bool Contains(string value){ return InnerList.Contains(value); }
		/// <summary>
		/// Get the ordinal index of a string object.
		/// </summary>
		/// <param name="value">Object to find from the list.</param>
		public int IndexOf(string value){ return InnerList.IndexOf(value); }
		/// <summary>
		/// Get the ordinal index of a string object.
		/// </summary>
		/// <param name="value">Object to find from the list.</param>
		/// <param name="startIndex">Begin the search here.</param>
		public int IndexOf(string value, int startIndex){ return InnerList.IndexOf(value, startIndex); }
		/// <summary>
		/// Get the ordinal index of a string object.
		/// </summary>
		/// <param name="value">Object to find from the list.</param>
		/// <param name="startIndex">Begin the search here.</param>
		/// <param name="count">Search this many.</param>
		public int IndexOf(string value, int startIndex, int count){ return InnerList.IndexOf(value, startIndex, count); }
		/// <summary>
		/// Insert the specified value to the specific place (index) of the list.
		/// </summary>
		/// <param name="index">Position where the value is to be added.</param>
		/// <param name="value">String to add to the list.</param>
		public void Insert(int index, string value){ InnerList.Insert(index, value); }
		public StringList GetRange(int index, int count)
		{
			StringList mylist = new StringList();
			// Copies the string references for the requested range into a new list; the range must
			// fit inside Count.
			foreach ( string newstring in InnerList.GetRange(index, count) )
			{
				mylist.Add(newstring);
			}
			return mylist;
		}
		/// <summary>
		/// Get the index of the last appearance of a value in the list.
		/// </summary>
		/// <param name="value">Value to find.</param>
		public int LastIndexOf(string value){ return InnerList.LastIndexOf(value); }
		/// <summary>
		/// Get the index of the last appearance of a value in the list.
		/// </summary>
		/// <param name="value">Value to find.</param>
		/// <param name="startIndex">Begin the search here.</param>
		public int LastIndexOf(string value, int startIndex){ return InnerList.LastIndexOf(value, startIndex); }
		/// <summary>
		/// Get the index of the last appearance of a value in the list.
		/// </summary>
		/// <param name="value">Value to find.</param>
		/// <param name="startIndex">Begin the search here.</param>
		/// <param name="count">Search this many.</param>
		public int LastIndexOf(string value, int startIndex, int count){ return InnerList.LastIndexOf(value, startIndex, count); }
		/// <summary>
		/// Remove an existing value from the list. If the value is not in the list, nothing happens.
		/// </summary>
		/// <param name="value">The value to remove from the list.</param>
		public void Remove(string value){ InnerList.Remove(value); }
		/// <summary>
		/// Remove values in range defined by start index and count
		/// </summary>
		public void RemoveRange(int index, int count){ InnerList.RemoveRange(index, count); }
        /// <summary>
        /// Converts the values to an array.
        /// </summary>
        /// <returns>Array containing all the values</returns>
		[System.Runtime.InteropServices.ComVisible(false)]
		public string[] ToArray()
		{
			return (string[])(InnerList.ToArray(typeof(string)));
		}

		/// <summary> IsEqual </summary>
        /// <remarks>Returns true if this and input are equal (identical).</remarks>
		/// <returns> <c> TRUE </c> if this and input are equal (identical) </returns>
		public bool IsEqual(object ObjectToCompare)
		{
			bool mIsEqual = true;

			StringList ObjectToCheck = ObjectToCompare as StringList;

			if ( ObjectToCheck != null )
			{
				mIsEqual = mIsEqual && (Count == ObjectToCheck.Count);

				if ( mIsEqual )
				{
					System.Collections.IEnumerator myEnumerator  = this.GetEnumerator();
					System.Collections.IEnumerator myEnumerator2 = ObjectToCheck.GetEnumerator();

					while ( myEnumerator.MoveNext() && myEnumerator2.MoveNext() )
					{
						// Operator == on strings compares values ordinally, and two null entries
						// count as equal.
						mIsEqual = mIsEqual && ((string)(myEnumerator.Current) == (string)(myEnumerator2.Current));
					}
				}
			}
			else	// null reference
			{
				mIsEqual = false;
			}

			return mIsEqual;
		}
	}
}
