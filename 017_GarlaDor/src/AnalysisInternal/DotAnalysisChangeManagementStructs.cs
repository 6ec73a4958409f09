namespace GarlaDor.AnalysisInternal
{
  using System;
  using System.Runtime.InteropServices;

  using GarlaDor.Internal;

#if OLDER_LAYOUT // older copy; the built one is in AnalysisChangeManagement.cs
  #region struct dotAnalysisChangeManagementObjectsTimes

  /// <summary>
  /// Holds at most 100 entries. MyDataCount gives how many of them are valid.
  /// </summary>
  [Guid("D1F283F5-2D98-4AA1-9AB4-138E00AA2093")]
  [Serializable]
  public struct DotAnalysisChangeManagementObjectsTimes
  {
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
    public string AnalysisModelName;
    public int MyDataCount;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
    public dotChangeManagemetnObjectTimeData_t[] MyData;
  }

  #endregion
#endif

  #region struct dotChangeManagemetnObjectTimeData_t
  /// <summary>
  /// ChangedId holds up to 99 ids; GuideCount is kept beside it.
  /// </summary>
  [Guid("46C1F580-0051-4F8E-9141-74606C6EF0D8")]
  [Serializable]
  public struct dotChangeManagemetnObjectTimeData_t
  {
    public int AnalysisPartId;
    public int IsConnected;
    public int GuideCount;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
    public int[] ChangedId;
  }
  #endregion

  #region struct DotAnalysisChangeManagementTime
  /// <summary>
  /// Operation selects whether a time stamp is created or the last one is read.
  /// </summary>
  [Guid("1F8F7BFA-9FD0-4092-9853-620747148897")]
  [Serializable]
  public struct DotAnalysisChangeManagementTime
  { 
    public enum OperationEnum
    {
      CreateData = 1,
      GetLastTime = 2
    }    
    
    public OperationEnum Operation;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
    public string AnalysisModelName;
    public int TimeId;
    public int TimeSeconds;
    public int ComparisonTimeId; 
  }
  #endregion

  #region struct dotAnalysisChangeManagementPartBarData
  /// <summary>
  /// One call returns one bar of a part at the given Index, with physical and analysis data side by
  /// side.
  /// </summary>
  [Guid("2894277E-559F-4D6B-9EB5-F6D390ED6CE4")]
  [Serializable]
  public struct DotAnalysisChangeManagementPartBarData
  {	
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
    public string AnalysisModelName;
    public int PartId;
    public int TimeId;
    public int Index;
    public int IsLastIndex;

    public dotCoordinateSystem_t PhysicalCoordSys;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string PhysicalProfile;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string PhysicalMaterial;

    public dotCoordinateSystem_t AnalysisCoordSys;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string AnalysisProfile;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string AnalysisMaterial;
  }
  #endregion

  #region struct dotAnalysisChangeManagementOperation
  [Guid("51C05739-28B5-4F43-A636-7BD6220E0405")]
  [Serializable]
  public struct DotAnalysisChangeManagementOperation
  {
    /// <summary>
    /// Values must match the host's numbering. Start, Link and End linking are issued as a
    /// sequence.
    /// </summary>
    public enum OperationEnum
    {
      UpdatePartLastData = 1,
      SetDifferenceAccepted = 2,
      IsDifferenceAccepted = 3,
      SynchToAnalysis = 4,
      ResetAnalysisPart = 5,
      ResetAnalysisMod = 6,
      SynchToPhysical = 7,
      AddPartsToPhysical = 8,
      GetChangeManagementEnabled = 9,
      SetChangeManagementEnabled = 10,
      StartLinkAnalysisPartToPhysical = 11,
      LinkAnalysisPartToPhysical = 12,
      EndLinkAnalysisPartToPhysical = 13,
      GetInsertOnlyAnalysisPart = 14,
      SetInsertOnlyAnalysisPart = 15,
      GetUpdateAnalysisOnPhysicalChange = 16,
      SetUpdateAnalysisOnPhysicalChange = 17
    }

    public OperationEnum Operation;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
    public string AnalysisModelName;
    public int ObjectId;
    public int ObjectId2;
    public int DiffType;
    public int PositionIndex;
    public int Status;
    public int ResetMode;
    public int Automation;
    public int AnalysisClass;
  }
  #endregion

#if OLDER_LAYOUT // older copy; the built one is in DotAnalysisChangeManagementPartDiff.cs
  #region struct dotAnalysisChangeManagementPartDiff
  /// <summary>
  /// DiffTypeField picks which DiffTypeEnum field the two FieldValue members describe.
  /// </summary>
  [Guid("49D3B5F3-4DA2-4CCD-8A57-BCEACBD4CA45")]
  [Serializable]
  public struct DotAnalysisChangeManagementPartDiff
  {
    public enum DiffTypeEnum
    {
      Id = 0,
      Class = 1,
      ResetState = 2,
      PositionIndex = 3,
      PositionIndexState = 4,
      Material = 5,
      Profile = 6,
      ReleaseConditions = 7,
      OrientationReference = 8,
      Orientation = 9,
      HandleConditions = 10,
      AreaStatus = 11,
      LastFieldNameEval = 12
    }
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
    public string AnalysisModelName;
    public int Operation;
    public int PartClassification;
    public int DiffTypeField;
    public int AnalysisPartId;
    public int AnalysisTimeId;
    public int InsertOnly;
    public int PhysicalPartId;
    public int PhysicalTimeId;
    public int UseLastTimeData;

    public int PartState;
    public int FieldValueAnalysisModel;
    public int FieldValuePhysicalModel;

    public int ResetMode;
    public int ResetStatus;
    public int IsAutomaticChange;

    public int ConditionFromId;
    public int ConditionToId;

    public int Symbol;
    /// <summary>
    /// Marshalled as a 4-byte Win32 BOOL, not a 1-byte value.
    /// </summary>
    [MarshalAs(UnmanagedType.Bool)]
    public bool IsMirrored;
  }
  #endregion
#endif
}
