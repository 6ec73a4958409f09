/*
 * Declares a fixed-layout record that pairs an analysis object with an area identifier in two
 * private readonly fields.
 */
namespace GarlaDor.AnalysisInternal
{
  using System;
  using System.Runtime.InteropServices;

  using GarlaDor.Internal;

  #region struct DotAnalysisAreaPolygon
  [Serializable]
  [Guid("4A8D01FB-4D10-40E1-9544-FF2A7D196344")]
  public struct DotAnalysisAreaPolygon
  {
    private readonly DotAnalysisObject _AnalysisObject;
    private readonly dotIdentifier_t _AnalysisAreaID;
  }
  #endregion
}
