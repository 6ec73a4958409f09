/*
 * Holds a functionality code, an object count and up to 100 object identifiers, laid out for
 * by-value marshaling with the array stored inline.
 */
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [System.Serializable]
    public struct dotUIModelObjectHighlighter_t
    {
        private int functionality;
        private int nObjects;
        /// <summary>
        /// The array has a fixed size of 100 slots when marshaled, and nObjects is stored
        /// separately from it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        private GarlaDor.Internal.dotIdentifier_t[] aObjects;

        public int Functionality
        {
            get { return functionality; }
            set { functionality = value; }
        }

        public int NObjects
        {
            get { return nObjects; }
            set { nObjects = value; }
        }

        public GarlaDor.Internal.dotIdentifier_t[] AObjects
        {
            get { return aObjects; }
            set { aObjects = value; }
        }
    }
}
