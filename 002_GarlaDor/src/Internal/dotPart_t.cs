/*
 * Gathers a part's data as one value type: position, profile, material, two numbering series and
 * deforming data are embedded inline, followed by three 80-character strings, two offsets, a
 * radius and integer codes. Fields are laid out sequentially, so inserting or reordering fields
 * shifts the native offset of every later field.
 */
using System;

using GarlaDor;
using GarlaDor.Internal;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("E0F1368F-54D4-4D32-8ED7-931CEAD00AEC")]
  public struct dotPart_t
  {
    public dotModelObject_t ModelObject;

    public dotPosition_t Position;

    public dotProfile_t Profile;
    
    public dotMaterial_t Material;

    public dotNumberingSeries_t PartNumber;
    
    public dotNumberingSeries_t AssemblyNumber;
    public dotDeformingData_t DeformingData;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string aName;    // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string aClass;    // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string aFinish;    // 0..79

    public Int32 CastUnitType;
    
    public dotOffset_t StartPointOffset;

    public dotOffset_t EndPointOffset;

    public double Radius;

    public Int32 SubType;
  }
}
