/*
 * Holds, for a group identifier, 990 inline dotPoint_t slots, 990 double radius slots and two
 * 10-entry arrays, plus range and flag integers; the point array's native size is 990 times that
 * of dotPoint_t.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("6A9FDF0E-C964-44BC-A857-74A3D4580F55")]
  public struct dotWire_t
  {
    public dotIdentifier_t GroupIdentifier;
    
    public Int32 RangeStart;
    public Int32 RangeEnd;

    public Int32 More;
    public Int32 WithHooks;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 10)]
    public Int32[] anPositionPoints;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 990)]
    public dotPoint_t[] aPositionPoints;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 990)]
    public double[] aBendingRadiuses;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 10)]
    public double[] aDiameter;
  }
}
