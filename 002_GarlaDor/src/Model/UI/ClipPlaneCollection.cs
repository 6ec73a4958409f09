using GarlaDor;
using System;
using System.Collections;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model.UI
{
    /// <summary>
    /// A collection of ClipPlane objects that return by the GetAllClipPlanes method.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("5407D1F0-2BC6-464D-9184-9BEAFF74DB56")]
    public sealed class ClipPlaneCollection : ICollection
    {
        private ArrayList _ClipPlanes;

        internal ClipPlaneCollection()
        {
            _ClipPlanes = new ArrayList();
        }

        /// <summary>
        /// Always returns true; nulls and duplicates are accepted.
        /// </summary>
        internal bool AddClipPlane(ClipPlane I)
        {
            _ClipPlanes.Add(I);

            return true;
        }

        /// <summary>
        /// Copies the array to a one-dimensional array, starting at a specified index.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="index">Index</param>
        public void CopyTo(Array array, int index)
        {
            // A null array is ignored without an exception.
            if (array == null)
                return;

            foreach (ClipPlane clipPlane in this)
            {
                // Null entries are skipped, and copying stops quietly at the end of the array. For
                // example, three planes with one null, copied into a length-4 array from index 1,
                // fill slots 1 and 2.
                if (clipPlane != null && index < array.Length)
                {
                    array.SetValue(clipPlane, index++);
                }
            }
        }

        /// <summary>
        /// Gets the number of elements that are contained in the System.Collections.ICollection.
        /// </summary>
        public int Count
        {
            get { return _ClipPlanes.Count; }
        }

        /// <summary>
        /// Gets a value indicating whether the collection is synchronized.
        /// </summary>
        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// Gets an element that is used to sync the collection.
        /// </summary>
        public object SyncRoot
        {
            // Null, so callers cannot lock on this collection through SyncRoot.
            get { return null; }
        }

        /// <summary>
        /// Gets an enumerator element that is used to iterate through the collection.
        /// </summary>
        /// <returns>An IEnumerator that contains data about the collection.</returns>
        public IEnumerator GetEnumerator()
        {
            return _ClipPlanes.GetEnumerator();
        }
    }
}
