/*
 * Holds 300 inline view-number slots, followed by ViewCount and a selector type code; the array
 * comes first in the layout.
 */
using System;
using System.Runtime.InteropServices;


namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("8868BBA6-BE70-471D-9D15-B15F3757D761")]
  public struct dotViewSelector_t
  {
    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 300)]
	  public Int32[] ViewNumber;
	  public Int32 ViewCount;
	  public Int32 SelectorType;
  }
}
