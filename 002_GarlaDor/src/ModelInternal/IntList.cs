namespace GarlaDor.ModelInternal
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;

    /// <summary>
    /// Integer list
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("C7D11973-8E2F-4C05-99B9-34BD8DB2A38F")]
    public sealed class IntList : System.Collections.CollectionBase
    {
        /// <summary>Gets /sets integer item</summary>
        public int this[int Index]
        {
            // Unboxing cast; the typed Add, Insert and setter only ever store ints, so the cast
            // holds for them.
            get { return (int)InnerList[Index]; }
            set { InnerList[Index] = value; }
        }

        /// <summary>Constructor</summary>
        public IntList() {}
        
        /// <summary>Constructor</summary>
        /// <param name="integers">may only contain int integers</param>
        public IntList(System.Collections.IEnumerable integers)
        {
            // Items are added as they are read, so when an ArgumentException is thrown the list
            // already holds the ints read before the bad item.
            foreach (object o in integers)
            {
                // A null item or a boxed long or short fails this check too; only exact int is
                // accepted.
                if (o is int)
                {
                    this.Add((int)o);
                }
                else
                {
                    throw new ArgumentException("All objects must be int's");
                }
            }
        }

        /// <summary>Adds an integer to the end of the collection</summary>
        public int Add(int Value)
        {
            return InnerList.Add(Value);
        }

        /// <summary>Checks if value is in collection</summary>
        public bool Contains(int Value)
        {
            return InnerList.Contains(Value);
        }

        /// <summary>Returns index of value in collection</summary>
        public int IndexOf(int Value)
        {
            return InnerList.IndexOf(Value);
        }

        /// <summary>Returns index of value in collection begining at given index</summary>
        public int IndexOf(int Value, int StartIndex)
        {
            // Searches from StartIndex to the end; returns -1 if not found.
            return InnerList.IndexOf(Value, StartIndex);
        }

        /// <summary>Returns index of value in collection begining at given index and within limits of given count</summary>
        public int IndexOf(int Value, int StartIndex, int Count)
        {
            return InnerList.IndexOf(Value, StartIndex, Count);
        }

        /// <summary>Inserts a value in desired location in collection</summary>
        public void Insert(int Index, int Value)
        {
            InnerList.Insert(Index, Value);
        }

        /// <summary>Returns range of values from collection</summary>
        public IntList GetRange(int Index, int Count)
        {
            IntList range = new IntList();
            // Copies the values into a new IntList, so later changes to the range do not affect
            // this list.
            foreach (int Value in InnerList.GetRange(Index, Count))
            {
                range.Add(Value);
            }
            return range;
        }

        /// <summary>Returns last position of value in collection</summary>
        public int LastIndexOf(int Value)
        {
            return InnerList.LastIndexOf(Value);
        }

        /// <summary>Returns last position of value in collection starting from specified location</summary>
        public int LastIndexOf(int Value, int StartIndex)
        {
            // Searches backward from StartIndex toward the start of the list.
            return InnerList.LastIndexOf(Value, StartIndex);
        }

        /// <summary>Returns last position of value in collection starting from specified location and within bounds of given count</summary>
        public int LastIndexOf(int Value, int StartIndex, int Count)
        {
            return InnerList.LastIndexOf(Value, StartIndex, Count);
        }
        
        /// <summary>Removes first matching value from collection</summary>
        public void Remove(int Value)
        {
            // Removes only the first match; does nothing if the value is absent.
            InnerList.Remove(Value);
        }

        /// <summary>Removes range of values in collection starting at specified location</summary>
        public void RemoveRange(int Index, int Count)
        {
            InnerList.RemoveRange(Index, Count);
        }
        
        /// <summary>Converts list to array</summary>
        public int[] ToArray()
        {
            // Works because every stored item is a boxed int; ToArray(typeof(int)) throws if any
            // item were of another type.
            return (int[])InnerList.ToArray(typeof(int));
        }

        /// <summary>
        /// Two lists count as equal only if they have the same length and the same values in the
        /// same order; a null or non-IntList argument gives false.
        /// </summary>
        public bool IsEqual(object ObjectToCompare)
        {
            bool isEqual = true;

            IntList targetList = ObjectToCompare as IntList;
            if (targetList != null)
            {
                isEqual &= (Count == targetList.Count);

                if (isEqual)
                {
                    IEnumerator thisEnumerator = this.GetEnumerator();
                    IEnumerator targetEnumerator = targetList.GetEnumerator();

                    // Counts already match here, so both enumerators run out together and no item
                    // is skipped.
                    while (thisEnumerator.MoveNext() && targetEnumerator.MoveNext())
                    {
                        // Keeps looping after a mismatch; the &= only lets the result stay false
                        // once it turns false.
                        isEqual &= ((int)thisEnumerator.Current == (int)targetEnumerator.Current);
                    }
                }
            }
            else
            {
                isEqual = false;
            }

            return isEqual;
        }
    }
}
