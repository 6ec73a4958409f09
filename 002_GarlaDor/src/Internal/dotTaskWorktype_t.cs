/*
 * Names a worktype with a 255-character buffer after its embedded model object; longer names are
 * truncated to 254 characters when marshaled.
 */
using System;
using System.Runtime.InteropServices;


namespace GarlaDor.Internal
{
  /// <summary>
  /// OM Task worktype
  /// </summary>
  [Serializable]
  [GuidAttribute("B07706DF-5A0D-4F58-81F9-F6D2714998E5")]
  public struct dotTaskWorktype_t
  {
    public dotModelObject_t ModelObject;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 255)]
    public string aName;
  }
}
