/*
 * Holds descriptive project text as a run of fixed-width inline strings: one of 80 characters,
 * eleven of 82 and two of 256. Each buffer stores at most SizeConst minus one characters plus a
 * terminator, and a longer string is cut to fit when marshaled. Field order is the native order.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
  [Serializable]
  [GuidAttribute("82FD7EC9-F78B-4A11-BFB7-41FD58E8E83F")]
  public struct dotProjectInfo_t
  {
    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string aDescription;    // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 82)]
    public string aExtra1;    // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 82)]
    public string aExtra2;    // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 82)]
    public string aExtra3;    // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 82)]
    public string aEndDate;    // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 82)]
    public string aStartDate;    // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 82)]
    public string aDesigner;    // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 82)]
    public string aAddress;    // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 82)]
    public string aObject;    // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 82)]
    public string aBuilder;    // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 82)]
    public string aName;    // 0..79

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 82)]
    public string aProjectNo;    // 0..79

    /// <summary>
    /// With the default Ansi character set each character takes one byte, so the strings span 80 +
    /// 11 × 82 + 2 × 256 = 1494 bytes of the native layout.
    /// </summary>
    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string aModelSharingLocalPath;    // 0..255

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string aModelSharingServerPath;   // 0..255
  }
}
