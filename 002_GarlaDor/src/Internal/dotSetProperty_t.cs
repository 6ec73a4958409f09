using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;

namespace GarlaDor.Internal
{
  /// <summary>
  /// One record carries an integer, a double and a string value; Type tells which applies.
  /// </summary>
  [Serializable]
  [GuidAttribute("03698E26-5EDB-484E-9D86-C2A53F7FC704")]
  public struct dotSetProperty_t
  {
    /// <summary>
    /// Property name keeps at most 79 characters.
    /// </summary>
    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string aName;    // 0..79, "KPP_TYPE" etc.

    public Int32 Type;      // Any of dotSetPropertyTypeEnum

    public Int32 Source;    // Any of dotSetPropertySourceEnum   7.5SR0 7.5

    public dotIdentifier_t FatherId;  //Ignore, unless required

    public Int32 IntValue;  // Integer value to be sent or received 7.5SR0 7.5

    public double DoubleValue; // Double value to be sent or received 7.5SR0 7.5

    /// <summary>
    /// String value keeps at most 79 characters.
    /// </summary>
    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string aStringValue; // String value to be sent or received  7.5SR0 7.5
  }
}
