/*
 * Extends a reinforcement record with two hook records, three parallel fixed polygon arrays, two
 * parallel fixed spacing arrays, a stirrup type and start and end points. Every array is marshaled
 * inline at full length, so the struct's size does not depend on how many entries the int fields
 * declared beside them describe.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    // defining a structure to transfer rebar group modifying data

    [Guid("B86E0576-6960-42AE-9C69-479AA6F68183")]
    [Serializable]
    public struct dotRebarGroup_t
    {
        public dotReinforcement_t Reinforcement;

        public dotRebarHookData_t StartHook;
        public dotRebarHookData_t EndHook;

        public int ExcludeType;

        public int nPolygons;
        public int nPointsInPolygon;

        /// <summary>
        /// aX, aY and aZ are 990 doubles each, which is 7920 bytes apiece and 23760 bytes together.
        /// Each must be allocated with 990 elements before marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 990)]
        public double[] aX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 990)]
        public double[] aY;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 990)]
        public double[] aZ;

        public int SpacingType;
        public int nSpacingValues;

        /// <summary>
        /// These two arrays have 1000 slots each, not the 990 used by the three arrays above.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
        public int[] aSpacingMultipliers;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
        public double[] aSpacings;

        public int StirrupType;

        public dotPoint_t StartPoint;
        public dotPoint_t EndPoint;
        public int SubType;
    };
}
