/*
 * Describes a strand pattern: an embedded reinforcement record, a pull value, three 1980-entry
 * coordinate arrays and five 99-entry unbonding arrays, then start and end points. Capacities are
 * fixed inline, so values in nPatterns, nPointsInPattern or nUnbondings never change the native
 * size.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("E3987D6D-A782-4032-AF35-E3F7AF8BC41C")]
  public struct dotRebarStrand_t
  {
    public dotReinforcement_t Reinforcement;
    public double PullPerStrand;
    public Int32 nPatterns;
    public Int32 nPointsInPattern;

    /// <summary>
    /// Each coordinate array is 1980 × 8 = 15840 bytes, twice the capacity used by dotRebarGroup_t.
    /// </summary>
    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 1980)]
    public double[] aX;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 1980)]
    public double[] aY;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 1980)]
    public double[] aZ;

    public Int32 nUnbondings;
    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 99)]
    public Int32[] aStrandIndex;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 99)]
    public double[] aFromStart;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 99)]
    public double[] aMiddleToStart;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 99)]
    public double[] aMiddleToEnd;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 99)]
    public double[] aFromEnd;

    public dotPoint_t StartPoint;
    public dotPoint_t EndPoint;
  }
}
