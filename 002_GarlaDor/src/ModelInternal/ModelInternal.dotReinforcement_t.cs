/*
 * Base reinforcement record embedded by value in the group, mesh, strand, splice and single-bar
 * structs. It holds own and father model objects, size, grade and name as 80-character inline
 * strings, a class and numbering series, offset and radius lists, a client id and a deforming
 * type. Its two 99-double arrays, 792 bytes each, are carried by every embedding struct, twice in
 * dotRebarSplice_t.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("023175EF-273D-49F6-9999-CEE5AB21C8A1")]
    [Serializable]
    public struct dotReinforcement_t
    {
        public dotModelObject_t ModelObject;
        public dotModelObject_t Father;

        [
        MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)
        ]
        public string aSize;
        [
        MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)
        ]
        public string aGrade;
        [
        MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)
        ]
        public string aName;
        public int Class;

        public dotNumberingSeries_t NumberingSeries;

        /// <summary>
        /// This count sits beside a 99-slot array that is always marshaled in full, so allocate the
        /// array with 99 elements.
        /// </summary>
        public int nOnPlaneOffsetValues;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aOnPlaneOffsets;
        public double StartFromPlaneOffset;

        public int StartPointOffsetType;
        public double StartPointOffsetValue;

        public int EndPointOffsetType;
        public double EndPointOffsetValue;

        /// <summary>
        /// The radius list follows the same pattern, with its own count and 99-slot array.
        /// </summary>
        public int nRadiusValues;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aRadiusValues;

        public dotClientId_t ClientId;

        public double EndFromPlaneOffset;

        public int DeformingType;
    };
}
