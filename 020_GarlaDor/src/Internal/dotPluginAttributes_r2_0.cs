/*
 * Defines two fixed-layout structs for passing plugin attributes to native code: one holds up to
 * ten attribute names with a double array, the other holds ten names and ten string values. Each
 * string is an inline 80-character buffer, and the three int fields come before them in
 * declaration order. The constructors fill every string with "" and set the counters to zero, and
 * the double version also allocates Values.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
    /// <summary>
    /// Serializable so the struct can be copied by value through binary serialization as well as
    /// marshalled.
    /// </summary>
    [Serializable()]
    public struct dotPluginAttributesDouble_t
    {
        /// <summary>
        /// The three ints come first and are laid out in declaration order ahead of the buffers.
        /// </summary>
        public int MoreObjectsLeft;
        public int nObjectToStart;
        public int NumItems;

        /// <summary>
        /// Marshalled inline as exactly ten doubles, so Values needs ten elements when the struct
        /// is marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)10)]//10 ok
        public double[] Values;

        //Name of the attributes.
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName0;
        /// <summary>
        /// Each name is its own field so its characters sit inline; a longer string is cut to 79
        /// characters plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName5;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName7;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName8;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName9;

        /// <summary>
        /// Size sets the length of Values, so pass 10 to match the marshalled layout.
        /// </summary>
        public dotPluginAttributesDouble_t(int Size)
        {
            MoreObjectsLeft = 0;
            nObjectToStart = 0;
            NumItems = 0;
            aName0 = "";
            aName1 = "";
            aName2 = "";
            aName3 = "";
            aName4 = "";
            aName5 = "";
            aName6 = "";
            aName7 = "";
            aName8 = "";
            aName9 = "";

            // Values is the only reference field left for the caller to fill; the strings start
            // empty and the counters start at zero.
            Values = new double[Size];
        }
    }
    //---------------------------------------
    //---------------------------------------
    //---------------------------------------
    [Serializable()]
    public struct dotPluginAttributesString_t
    {
        /// <summary>
        /// The same counter layout as the double struct, so both start with the same three ints.
        /// </summary>
        public int MoreObjectsLeft;
        public int nObjectToStart;
        public int NumItems;

        //Values of the attributes.
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aValue0;
        /// <summary>
        /// Each value is its own inline 80-character buffer, just like the names.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aValue1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aValue2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aValue3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aValue4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aValue5;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aValue6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aValue7;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aValue8;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aValue9;

        //Name of the attributes.
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName0;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName5;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName7;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName8;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)80)]//80 ok
        public String aName9;


        /// <summary>
        /// Size does not affect this struct, because every field here has a fixed size.
        /// </summary>
        public dotPluginAttributesString_t(int Size)
        {
            MoreObjectsLeft = 0;
            nObjectToStart = 0;
            NumItems = 0;
            aValue0 = "";
            aValue1 = "";
            aValue2 = "";
            aValue3 = "";
            aValue4 = "";
            aValue5 = "";
            aValue6 = "";
            aValue7 = "";
            aValue8 = "";
            aValue9 = "";
            aName0 = "";
            aName1 = "";
            aName2 = "";
            aName3 = "";
            aName4 = "";
            aName5 = "";
            aName6 = "";
            aName7 = "";
            aName8 = "";
            // Every string is set explicitly, since a struct constructor must assign all of its
            // fields.
            aName9 = "";
        }
    }
    //---------------------------------------
}
