/*
 * Carries a functionality code, nObjects and 100 object identifiers, embedded inline as an array
 * of dotIdentifier_t structs.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("69920BA6-AAB9-448F-A13E-9088F98BA7F1")]
  public struct dotUIModelObjectSelector_t
  {
    public Int32 Functionality;

    public Int32 nObjects;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 100)]
    public dotIdentifier_t[] aObjects;
  }
}
