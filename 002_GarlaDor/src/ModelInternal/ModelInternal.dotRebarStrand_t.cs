/*
 * Strand record built on a reinforcement. It holds a pull value, a pattern block of three parallel
 * 1980-element double arrays, and an unbonding block of one int array and four double arrays of 99
 * elements, followed by two points. Every array is marshaled at full length regardless of the int
 * counts beside it.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("6BE31F40-0735-48DE-AA9F-8073ED967021")]
    [Serializable]
    public struct dotRebarStrand_t
    {
        public dotReinforcement_t Reinforcement;

        public double PullPerStrand;

        public int nPatterns;
        public int nPointsInPattern;

        /// <summary>
        /// aX, aY and aZ are 1980 doubles each, which is 15840 bytes apiece and 47520 together,
        /// twice the length used in dotRebarGroup_t.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1980)]
        public double[] aX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1980)]
        public double[] aY;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1980)]
        public double[] aZ;

        public int nUnbondings;

        /// <summary>
        /// The five unbonding arrays run in parallel at 99 slots each, and each must be allocated
        /// in full before marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public int[] aStrandIndex;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aFromStart;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aMiddleToStart;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aMiddleToEnd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aFromEnd;

        public dotPoint_t StartPoint;
        public dotPoint_t EndPoint;
    }
}
