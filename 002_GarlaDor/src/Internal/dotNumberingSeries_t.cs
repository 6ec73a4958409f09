/*
 * Pairs a prefix string with a starting integer, marshaled as an 80-character inline buffer
 * followed by a 32-bit integer.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;


namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("253C263A-F83D-4159-B04D-8EA38191CBAB")]
  public struct dotNumberingSeries_t
  {
    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string aPrefix;    // 0..79

    public Int32 StartNumber;
  };
}
