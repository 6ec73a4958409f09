/*
 * Per-bar record made of an identifier, an index, int fields for reversal, hook presence, leg and
 * bending counts, then arc, hook, spiral and arc-length doubles. It contains only ints, doubles
 * and the identifier struct, with no strings or arrays, so the layout is exactly these fields in
 * order.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("161A6F15-DD32-4470-B00F-B6BB5956C97E")]
    [Serializable]
    public struct dotRebarPluginData_t
    {
        public dotIdentifier_t RebarIdentifier;
        public int BarIndex;
        public int IsReversed;
        public int HasStartHook;
        public int HasEndHook;
        public int NumberOfLegs;
        public int NumberOfBendings;
        public double ArcInnerRadius;
        public double ArcOuterRadius;
        public double StartHookLengthA;
        public double EndHookLengthA;
        public double StartHookAngle;
        public double EndHookAngle;
        public double SpiralTotalLength;
        public double ArcLength;
    };
}
