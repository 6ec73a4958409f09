/*
 * Links tasks through PrimaryId and SecondaryId with Int32 type, lag and local codes, after an
 * embedded model object.
 */
using System;
using System.Runtime.InteropServices;


namespace GarlaDor.Internal
{
  /// <summary>
  /// OM Task dependency
  /// </summary>
  [Serializable]
  [GuidAttribute("389679BB-4188-4E0D-8F15-976FC481AA82")]
  public struct dotTaskDependency_t
  {
    public dotModelObject_t ModelObject;
    public Int32 PrimaryId;
    public Int32 SecondaryId;
    public Int32 Type;
    public Int32 Lag;
    public Int32 Local;
  }
}
