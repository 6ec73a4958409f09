/*
 * Common reinforcement record embedded in the rebar group, mesh, splice, strand and single rebar
 * structs: model object and father, three 80-character strings, a numbering series, offset values,
 * radius values and a client id.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("10DC3EF5-6733-40F9-BFBF-080B5A8A6D8A")]
  public struct dotReinforcement_t
  {
    public dotModelObject_t ModelObject;
    public dotModelObject_t Father;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string aSize;    // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string aGrade;   // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string aName;    // 0..79


    public Int32 Class;

    public dotNumberingSeries_t NumberingSeries;
    public Int32 nOnPlaneOffsetValues;

    /// <summary>
    /// aOnPlaneOffsets and aRadiusValues each have 99 inline slots; because this record is embedded
    /// in several structs, changing its layout changes all of them.
    /// </summary>
    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 99)]
    public double[] aOnPlaneOffsets;

    public double FromPlaneOffset;
    public Int32 StartPointOffsetType;
    public double StartPointOffsetValue;
    public Int32 EndPointOffsetType;
    public double EndPointOffsetValue;

    public Int32 nRadiusValues;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 99)]
    public double[] aRadiusValues;

    public dotClientId_t ClientId;
  }
}
