/*
 * Declares fixed-layout structs for ExportEnumerateAnalysisObjects. One is a process and thread id
 * pair. The other is an enumerator record that keeps object ids and object types in 99-slot inline
 * arrays, with id and type fields beside them and a client id.
 */
namespace GarlaDor.AnalysisInternal
{
  using System;
  using System.Runtime.InteropServices;

  #region struct DotClientId
  [Guid("86FF136E-0C34-4FFB-B69A-4BC265A555BD")]
  [Serializable]
  public struct DotClientId
  {
    public int ProcessId;
    public int ThreadId;
  }
  #endregion

  #region struct DotAnalysisObjectEnumerator
  [Guid("261B691C-EE83-4295-89B8-B6ECA5FF1EE4")]
  [Serializable]
  public struct DotAnalysisObjectEnumerator
  {
    public int MoreObjectsLeft;
    public int NumberOfObjects;
    public int Filter;
    public int NumberOfObjectToStart;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
    public readonly int[] Objects;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
    public readonly int[] ObjectTypes;
    public int ObjectTypeToSelect;
    /// <summary>
    /// SizeConst counts the terminating null, so at most 79 characters of the model name are
    /// marshalled.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string AnalysisModelName;
		public int Id1;
    public int Object1Type;
		public int Id2;
    public int Object2Type;
    public int Id3;
		public int Id4;
		public int Id5;
    public DotClientId ClientId;
  }
  #endregion
}
