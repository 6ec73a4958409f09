/*
 * Fixed-layout interop struct: four int fields and two identifier structs, followed by two
 * parallel arrays whose inline length comes from a private constant.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("85544A0E-9C6D-495C-B40F-EBF7E3E20A51")]
    [Serializable]
    public struct dotRebarComplexGeometry_t
    {
        /// <summary>
        /// Sizes both inline arrays at once: 1000 doubles (8000 bytes) plus 1000 ints (4000 bytes),
        /// so changing it changes the marshaled size twice over.
        /// </summary>
        private const int MAX_REBAR_COMPLEX_GEOMETRY_LEG_COUNT = 1000;

        public int WithHooks;
        public int WithoutClashes;
        public int LengthAdjustments;
        public int Simplified;
        public dotClientId_t ClientIdentifier;
        public dotIdentifier_t ReinforcementIdentifier;

        /// <summary>
        /// Allocate both arrays with 1000 elements before marshaling, because a shorter embedded
        /// array makes the marshaler throw.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_REBAR_COMPLEX_GEOMETRY_LEG_COUNT)]
        public double[] aDiametersAndBendings;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_REBAR_COMPLEX_GEOMETRY_LEG_COUNT)]
        public int[] aLegOrigins;
    }
}
