/*
 * Keeps an ordered, changeable list of BinaryFilterExpressionItem objects, and because it derives
 * from FilterExpression it can be passed wherever a FilterExpression is taken, such as to Filter.
 * Add and Insert write this collection into each item's Properties under "FatherExpression".
 * Remove, RemoveAt, Clear and the indexer setter leave that entry as it is. The list methods check
 * for null and for the upper index bound, then hand the work to a private List, and enumeration
 * uses a nested enumerator that reads the live list by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace GarlaDor.Filtering
{
    [Serializable]
    public sealed class BinaryFilterExpressionCollection : FilterExpression, IList<BinaryFilterExpressionItem>
    {
        /// <summary>
        /// Order follows the Add and Insert calls, and IsFirst, IsLast, GetFirst and GetLast read
        /// positions from it. Duplicates are not checked, so the same item can be held twice.
        /// </summary>
        private readonly List<BinaryFilterExpressionItem> _Items;

        /// <summary>
        /// Starts the group enabled and with its own empty HybridDictionary for Properties.
        /// </summary>
        public BinaryFilterExpressionCollection() : base()
        {
            _Items = new List<BinaryFilterExpressionItem>();
            IsEnable = true;
            Properties = new HybridDictionary();
        }

        public int IndexOf(BinaryFilterExpressionItem Item)
        {
            if (Item == null)
            {
                throw new ArgumentNullException("Item");
            }

            // Returns -1 when the item is absent.
            return _Items.IndexOf(Item);
        }

        public void Add(BinaryFilterExpressionItem Item)
        {
            if (Item == null)
            {
                throw new ArgumentNullException("Item");
            }

            // Records this group as the item's parent, replacing a parent recorded before, so an
            // item removed from a group or held by another can be added again.
            Item.Properties["FatherExpression"] = this;

            _Items.Add(Item);
        }

        public void Insert(int Index, BinaryFilterExpressionItem Item)
        {
            if (Item == null)
            {
                throw new ArgumentNullException("Item");
            }
            // Index equal to Count is allowed and appends the item, for example Index 3 on 3
            // items. A negative Index passes this check and is rejected by List.Insert with
            // ArgumentOutOfRangeException.
            if (Index > _Items.Count)
            {
                throw new ArgumentException("Index");
            }

            Item.Properties["FatherExpression"] = this;

            _Items.Insert(Index, Item);
        }

        public bool Remove(BinaryFilterExpressionItem Item)
        {
            if (Item == null)
            {
                throw new ArgumentNullException("Item");
            }

            // Removes only the first occurrence and returns false when the item is absent.
            return _Items.Remove(Item);
        }

        public void RemoveAt(int Index)
        {
            // Index equal to Count is rejected here, and a negative Index is left to List.RemoveAt
            // to reject.
            if (Index >= _Items.Count)
            {
                throw new ArgumentException("Index");
            }

            _Items.RemoveAt(Index);
        }

        public void Clear()
        {
            _Items.Clear();
        }

        public bool Contains(BinaryFilterExpressionItem Item)
        {
            if (Item == null)
            {
                throw new ArgumentNullException("Item");
            }

            return _Items.Contains(Item);
        }

        public void CopyTo(BinaryFilterExpressionItem[] Array, int ArrayIndex)
        {
            if (Array == null)
            {
                throw new ArgumentNullException("Array");
            }
            // The items must fit after ArrayIndex. With an array of length 5 and 3 items,
            // ArrayIndex may be at most 2.
            if (ArrayIndex > Array.Length - _Items.Count)
            {
                throw new ArgumentException("ArrayIndex");
            }

            _Items.CopyTo(Array, ArrayIndex);
        }

        public bool IsFirst(BinaryFilterExpressionItem BinaryFilterExpressionItem)
        {
            if (BinaryFilterExpressionItem == null)
            {
                throw new ArgumentNullException("BinaryFilterExpressionItem");
            }

            // Uses the first occurrence, and an absent item gives -1, so the result is false.
            return _Items.IndexOf(BinaryFilterExpressionItem) == 0;
        }

        public bool IsLast(BinaryFilterExpressionItem BinaryFilterExpressionItem)
        {
            if (BinaryFilterExpressionItem == null)
            {
                throw new ArgumentNullException("BinaryFilterExpressionItem");
            }

            // Compares the first occurrence's position with the last index. With 3 items, an item
            // at index 2 gives true.
            return _Items.IndexOf(BinaryFilterExpressionItem) == _Items.Count - 1;
        }

        /// <summary>
        /// Returns null on an empty collection instead of throwing.
        /// </summary>
        public BinaryFilterExpressionItem GetFirst()
        {
            if (_Items.Count > 0)
                return _Items[0];

            return null;
        }

        public BinaryFilterExpressionItem GetLast()
        {
            if (_Items.Count > 0)
                return _Items[_Items.Count - 1];

            return null;
        }

        /// <summary>
        /// Both enumerator forms share one class over the live list, so items added or removed
        /// during a loop are seen, and no exception is raised.
        /// </summary>
        IEnumerator<BinaryFilterExpressionItem> IEnumerable<BinaryFilterExpressionItem>.GetEnumerator()
        {
            return new BinaryFilterExpressionEnumerator(_Items);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new BinaryFilterExpressionEnumerator(_Items);
        }

        /// <summary>
        /// The class itself takes no locks, so callers who share it across threads must lock on
        /// SyncRoot themselves.
        /// </summary>
        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        public object SyncRoot
        {
            get
            {
                return this;
            }
        }

        public int Count
        {
            get
            {
                return _Items.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike Add and Insert, the setter neither rejects null nor records the FatherExpression
        /// entry.
        /// </summary>
        public BinaryFilterExpressionItem this[int Index]
        {
            get
            {
                return _Items[Index];
            }
            set
            {
                _Items[Index] = value;
            }
        }

        class BinaryFilterExpressionEnumerator : IEnumerator<BinaryFilterExpressionItem>
        {
            private readonly List<BinaryFilterExpressionItem> _Items;
            private int _Cursor;

            public BinaryFilterExpressionEnumerator(List<BinaryFilterExpressionItem> Items)
            {
                _Items = Items;
                // -1 places the cursor before the first item, so Current throws until MoveNext is
                // called.
                _Cursor = -1;
            }

            bool IEnumerator.MoveNext()
            {
                // With 2 items the cursor goes from -1 to 0 (true), then to 1 (true), then to 2
                // (false). After that it stays at Count, and every later call returns false.
                if (_Cursor < _Items.Count)
                    _Cursor++;

                return _Cursor != _Items.Count;
            }

            void IEnumerator.Reset()
            {
                _Cursor = -1;
            }

            object IEnumerator.Current
            {
                get
                {
                    // Throws before the first MoveNext and after the end has been reached.
                    if ((_Cursor >= 0) && (_Cursor != _Items.Count))
                    {
                        return _Items[_Cursor];
                    }
                    throw new InvalidOperationException();
                }
            }

            BinaryFilterExpressionItem IEnumerator<BinaryFilterExpressionItem>.Current
            {
                get
                {
                    if ((_Cursor >= 0) && (_Cursor != _Items.Count))
                    {
                        return _Items[_Cursor];
                    }
                    throw new InvalidOperationException();
                }
            }

            /// <summary>
            /// Holds nothing to release.
            /// </summary>
            public void Dispose()
            {
            }
        }
    }
}
