/*
 * Declares the record that ExportFetchAnalysisModelIssue fills for one model issue. It holds Index
 * and Count, severity and type, description and detail text, and three 99-slot inline arrays, each
 * preceded by its own count field.
 */
namespace GarlaDor.AnalysisInternal
{
  using System;
  using System.Runtime.InteropServices;
  using GarlaDor.Internal;

  #region struct DotAnalysisModelIssue
  [Guid("CE931B84-C8D6-420D-8FA6-97DB4ADAC094")]
  [Serializable]
  public struct DotAnalysisModelIssue
  {
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string AnalysisModelName;
    public int Index;
    public int Count;
    public int Severity;
    public int Type;
    /// <summary>
    /// Because SizeConst counts the terminating null, Description keeps up to 255 characters and
    /// Details up to 1023.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string Description;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
    public string Details;
    public int AnalysisObjectCount;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
    public DotAnalysisObject[] AnalysisObjects;
    public int ModelObjectCount;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
    public int[] ModelObjectIds;
    public int PositionCount;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
    public dotVector_t[] Positions;
  }
  #endregion
}
