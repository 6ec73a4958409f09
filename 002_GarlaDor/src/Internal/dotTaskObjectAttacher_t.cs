/*
 * Holds an embedded model object, a functionality code, nObjects and 100 Int32 object slots in a
 * fixed inline array.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
  /// <summary>
  /// OM Task object attacher
  /// </summary>
  [Serializable]
  [GuidAttribute("6D5FDF6B-6978-42C8-8218-81DB73DAD22B")]
  public struct dotTaskObjectAttacher_t
  {
    public dotModelObject_t ModelObject;
    public Int32 Functionality;

    public Int32 nObjects;

    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 100)]
    public Int32[] aObjects;
  }
}
