using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;

namespace GarlaDor.Internal
{
  /// <summary>
  /// Request record for saving the model; Result is filled by the native side.
  /// </summary>
  [Serializable]
  [GuidAttribute("7EA27026-016D-4A95-B90D-E7AF4C86C32A")]
  public struct dotSaveAsWebModel_t
  {
    public Int32 OnlySelected;             // Save only selected objects       : Yes/No

    /// <summary>
    /// Destination path holds at most 511 characters.
    /// </summary>
    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 512)]
    public string Filename;                // Destination file          : Any valid file path

    public Int32 Result;
  }
}
