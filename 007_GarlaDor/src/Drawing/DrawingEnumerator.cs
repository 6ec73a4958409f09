using System;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
	/// <summary>An enumerator class that enables iterating through a collection of drawings.
	/// </summary>
	/// <example>This example uses DrawingEnumerator to retrieve and list all loaded drawings in GarlaDor.
	/// <code lang = "CS">
	/// DrawingEnumerator DrawingList = drawingHandler.GetDrawings();
	/// 
	/// int n = DrawingList.GetSize();
	/// while(DrawingList.MoveNext())
	/// {
	///		Drawing CurrentDrawing = DrawingList.Current;
	///		Console.WriteLine("Name\t" + CurrentDrawing.Name);
	///		Console.WriteLine("Title1\t" + CurrentDrawing.Title1);
	///		Console.WriteLine("Title2\t" + CurrentDrawing.Title2);
	///		Console.WriteLine("Title3\t" + CurrentDrawing.Title3);
	///		Console.WriteLine("IsUpToDate\t" + CurrentDrawing.UpToDateStatus.ToString());
	///		Console.WriteLine("IsLocked\t" + CurrentDrawing.IsLocked.ToString());
	///		Console.WriteLine("IsIssued\t" + CurrentDrawing.IsIssued.ToString());
	///		Console.WriteLine("IsMasterDrawing\t" + CurrentDrawing.IsMasterDrawing.ToString());
	///		Console.WriteLine("Mark\t" + CurrentDrawing.Mark);
	///		Console.WriteLine("CreationDate\t" + CurrentDrawing.CreationDate.ToString());
	///		Console.WriteLine("ModificationDate\t" + CurrentDrawing.ModificationDate.ToString());
	///		Console.WriteLine("OutputDate\t" + CurrentDrawing.OutputDate.ToString());
	///		Console.WriteLine("IssuingDate\t" + CurrentDrawing.IssuingDate.ToString());
	/// }
	/// </code>
	/// </example>
    public sealed class DrawingEnumerator : DrawingEnumeratorBase
	{
		/// <summary>
		/// Null is passed for both extra base arguments; whether SerializedDrawings gets set is
		/// decided in the base class.
		/// </summary>
		internal DrawingEnumerator(EnumeratorTypeEnum Type, EnumeratorSubTypeEnum SubType)
			: base(Type, SubType, null, null, null)
		{
		}

		/// <summary>
		/// Gets the drawing at the current position of the enumerator.
		/// </summary>
		/// <remarks>When an enumerator is created, the enumerator is initially positioned before the first loaded drawing in the enumeration. <see cref="GarlaDor.Drawing.DrawingHandler.GetDrawings"/> and the Current property is not defined until the enumerator is moved to the first drawing in the enumeration by calling MoveNext method.
		/// <para>If Current is called before the first MoveNext or before MoveNext returns false, Current will throw an exception.</para>
		/// <para>Current will return the same drawing until either MoveNext or Reset is called. MoveNext sets Current to the next drawing.</para>
		/// <para>If the collection is modified between MoveNext and Current, Current will return the drawing previously referred to by Current.</para>
		/// </remarks>
		public new Drawing Current
		{
			get
			{
				// The drawing is built only once per position; CurrentSelected caches it until it
				// is reset to null, and an out-of-range position returns the cached value or null.
				if (CurrentItem >= 0 && CurrentItem < _ObjectIDs.Count && CurrentSelected == null)
				{
						if (SerializedDrawings == null)
						{
					// GetCorrectInstance also loads the standard layout, so each new position
					// costs a layout load plus a select.
					Drawing Drawing = Drawing.GetCorrectInstance(new Identifier((int)_ObjectIDs[CurrentItem]), (DrawingType)_ObjectTypes[CurrentItem]);
							// SelectInstances chooses between a full select and the cheaper cached
							// select.
							if (SelectInstances)
							{
								Drawing.Select();
							}
							else
							{
								Drawing.CachedSelect();
							}
					CurrentSelected = Drawing;
                        }
                        else
                        {
                            // Serialized drawings are returned by position as they are, with no
                            // database read.
                            CurrentSelected = SerializedDrawings[CurrentItem];
                        }
                }
                return CurrentSelected as Drawing;
			}
		}

		/// <summary>
		/// Internal function for fetching current object in cross-language context.
		/// </summary>
		/// <returns>Single drawing which is at current enumerator position.</returns>
		protected internal override object GetCurrent()
		{
			// Goes through Current, so cross-language callers get the same lazy load and caching.
			return Current;
		}
	}
}
