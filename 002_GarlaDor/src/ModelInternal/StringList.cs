using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Strongly typed collection for storing string
    /// </summary>
    [Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("2A984CED-C507-485D-862A-583F0297DC43")]
    public sealed class StringList : System.Collections.CollectionBase
    {
        /// <summary>
        /// Gets or sets the value of an item in a specified index.
        /// <param name="Index">Index of the string in the list</param>
        /// </summary>
        public string this[int Index]
        {
            // The cast throws InvalidCastException when a non-string element was stored through
            // the untyped IList interface. A stored null is returned as null.
            get { return ((string)(InnerList[Index])); }
            // Writing through InnerList bypasses the CollectionBase validation hooks, so null can
            // be stored.
            set { InnerList[Index] = value; }
        }

        /// <summary>
        /// Creates an StringList with a given Capacity. The capacity is the number of
        /// elements that the StringList can store.
        /// </summary>
        /// <param name="Capacity">The number of elements to store</param>
        public StringList(int Capacity)
            : base(Capacity)
        {
        }

        public StringList() : base() { }

        /// <summary>
        /// Add the specified string at the end.
        /// <param name="Value">The string to add.</param>
        /// </summary>
        public int Add(string Value)
        {
            return (InnerList.Add(Value));
        }

        /// <summary>
        /// Whether the specified string exists in the list.
        /// <param name="Value">The string to search for.</param>
        /// </summary>
        public bool Contains(string Value)
        {
            // ArrayList compares with Equals, which for strings is an ordinal, case-sensitive
            // match. A null argument matches a stored null.
            return (InnerList.Contains(Value));
        }

        /// <summary>
        /// Return the first matching occurance in the string list.
        /// <param name="Value">The string to search for.</param>
        /// </summary>
        public int IndexOf(string Value)
        {
            return (InnerList.IndexOf(Value));
        }

        /// <summary>
        /// Return the first matching occurance in the string list, start in specified index.
        /// <param name="Value">The string to search for.</param>
        /// <param name="StartIndex">Search start index.</param>
        /// </summary>
        public int IndexOf(string Value, int StartIndex)
        {
            return (InnerList.IndexOf(Value, StartIndex));
        }

        /// <summary>
        /// Return the first matching occurance in the string list, start in specified index and search until number of
        /// search objects is exceeded.
        /// <param name="Value">The string to search for.</param>
        /// <param name="StartIndex">Search start index.</param>
        /// <param name="Count">Number of search objects.</param>
        /// </summary>
        public int IndexOf(string Value, int StartIndex, int Count)
        {
            // The search covers Count elements going forwards from StartIndex. A range past the
            // end throws ArgumentOutOfRangeException. Returns -1 when not found.
            return (InnerList.IndexOf(Value, StartIndex, Count));
        }

        /// <summary>
        /// Insert the specified string.
        /// <param name="Index">Insert string to this index.</param>
        /// <param name="Value">The string to insert.</param>
        /// </summary>
        public void Insert(int Index, string Value)
        {
            InnerList.Insert(Index, Value);
        }

        /// <summary>
        /// Return the specified sublist.
        /// <param name="Index">Start index.</param>
        /// <param name="Count">Number of strings.</param>
        /// </summary>
        public StringList GetRange(int Index, int Count)
        {
            StringList OutputList = new StringList();

            // ArrayList.GetRange returns a view that shares storage with this list, so the strings
            // are copied into an independent StringList. An out-of-range Index or Count throws.
            foreach (string p in InnerList.GetRange(Index, Count))
            {
                OutputList.Add(p);
            }

            return OutputList;
        }


        /// <summary>
        /// Return the last matching occurance in the string list.
        /// <param name="Value">The string to search for.</param>
        /// </summary>
        public int LastIndexOf(string Value)
        {
            return (InnerList.LastIndexOf(Value));
        }

        /// <summary>
        /// Return the last matching occurance in the string list, start in specified index.
        /// <param name="Value">The string to search for.</param>
        /// <param name="StartIndex">Search start index.</param>
        /// </summary>
        public int LastIndexOf(string Value, int StartIndex)
        {
            return (InnerList.LastIndexOf(Value, StartIndex));
        }

        /// <summary>
        /// Return the last matching occurance in the string list, start in specified index and search until number of
        /// search objects is exceeded.
        /// <param name="Value">The string to search for.</param>
        /// <param name="StartIndex">Search start index.</param>
        /// <param name="Count">Number of search objects.</param>
        /// </summary>
        public int LastIndexOf(string Value, int StartIndex, int Count)
        {
            // The search goes backwards from StartIndex. For example, StartIndex 4 and Count 2
            // check positions 4 and 3 only.
            return (InnerList.LastIndexOf(Value, StartIndex, Count));
        }

        /// <summary>
        /// Remove the specified string from the list.
        /// <param name="Value">The element to remove.</param>
        /// </summary>
        public void Remove(string Value)
        {
            // Only the first ordinal match is removed. When there is no match, the list stays as
            // it was and nothing is thrown.
            InnerList.Remove(Value);
        }

        /// <summary>
        /// Removes a range of strings, starting from the specified index.
        /// <param name="Index">Removal start index.</param>
        /// <param name="Count">Number of strings to remove.</param>
        /// </summary>
        public void RemoveRange(int Index, int Count)
        {
            InnerList.RemoveRange(Index, Count);
        }

        /// <summary>
        /// Copies the elements of the string list into the new string array. 
        /// </summary>
        /// <returns>Returns string array.</returns>
        public String[] ToArray()
        {
            // A null element becomes a null array entry. An empty list yields an empty array.
            return (String[])InnerList.ToArray(typeof(string));
        }

        /// <summary>
        /// Is this StringList same as the object passed in
        /// </summary>
        /// <param name="ObjectToCompare">Object to compare with</param>
        /// <returns>True if same</returns>
        public bool IsEqual(object ObjectToCompare)
        {
            bool IsEqual = true;

            StringList StringListToCompare = ObjectToCompare as StringList;

            if (StringListToCompare != null)
            {
                // Counts must match before enumerating, so that both enumerators move together and
                // neither runs out early.
                IsEqual &= this.Count == StringListToCompare.Count;
                if (IsEqual)
                {
                    IEnumerator Enumerator = this.GetEnumerator();
                    IEnumerator EnumeratorForStringListToCompare = (StringListToCompare).GetEnumerator();
                    while (Enumerator.MoveNext() && EnumeratorForStringListToCompare.MoveNext())
                    {
                        // The string == operator compares by ordinal value and treats two nulls as
                        // equal. One null and one non-null make the lists unequal. Two empty lists
                        // compare equal.
                        IsEqual &= ((string)Enumerator.Current == (string)EnumeratorForStringListToCompare.Current);
                    }
                }
            }
            else
            {
                IsEqual = false; // ObjectToCompare is not a StringList.
            }
            return IsEqual;
        }

    }
}
