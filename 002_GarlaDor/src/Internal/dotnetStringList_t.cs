/*
 * Holds an item index, a 128-character item string and an embedded client identifier struct.
 */
using System;

using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("54F80DE2-52F1-4E4D-B004-0B33061D2E46")]
  public struct dotnetStringList_t
  {
    public Int32 IndexCurrentItem;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 128)]
    public string CurrentItem;

    public dotClientId_t ClientId;
  }
}
