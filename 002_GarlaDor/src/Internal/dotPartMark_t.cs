/*
 * Couples a part identifier with a mark string held in a fixed 80-character buffer; longer strings
 * are truncated when marshaled.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("EFFBA340-4A8B-4769-8A16-2A35B6E31C2C")]
  public struct dotPartMark_t
  {
    public dotIdentifier_t PartID;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string aPartMark;    // 0..79
  };
}
