/*
 * Describes a rebar group: an embedded reinforcement record and two hook records, then coordinate
 * arrays and spacing arrays of fixed capacity. Every array marshals as an inline block, so the
 * native size does not depend on the values in nPolygons, nPointsInPolygon or nSpacingValues.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("3B918174-FBFA-47DB-9495-37689BC0692D")]
  public struct dotRebarGroup_t
  {
    public dotReinforcement_t Reinforcement;
    public dotRebarHookData_t StartHook;
    public dotRebarHookData_t EndHook;
    public Int32 ExcludeType;

    public Int32 nPolygons;
    public Int32 nPointsInPolygon;

    /// <summary>
    /// Each of aX, aY and aZ occupies 990 × 8 = 7920 bytes inline.
    /// </summary>
    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 990)]
    public double[] aX;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 990)]
    public double[] aY;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 990)]
    public double[] aZ;

    public Int32 SpacingType;
    public Int32 nSpacingValues;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 99)]
    public Int32[] aSpacingMultipliers;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 99)]
    public double[] aSpacings;

    public Int32 StirrupType;
    public dotPoint_t StartPoint;
    public dotPoint_t EndPoint;
    public Int32 SubType;
  }
}
