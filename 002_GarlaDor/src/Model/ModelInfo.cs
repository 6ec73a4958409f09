/*
 * Holds a model's path, name, north direction, current phase and shared and single-user flags, and
 * refreshes them through an exported call. GetInfo copies the current values into a
 * dotModelInfo_t, sets its mode to request info, and hands it by reference to
 * ExportGetSetModelInfo. On success it copies the returned fields back. The two flags have no
 * public setter and change only in FromStruct.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
 [Serializable()]
 [ClassInterface(ClassInterfaceType.AutoDual)]
 [Guid("361901FE-A30E-4A2B-B5E3-50405CD6CF46")]
 public sealed class ModelInfo
 {
  private string _ModelPath;
  private string _ModelName;
  private double _NorthDirection;
  private int _CurrentPhase;
  private bool _SharedModel;
  private bool _SingleUserModel;
  
  public double NorthDirection
  {
   get { return _NorthDirection; }
   set { _NorthDirection = value; }

  }

  public string ModelPath
  {
   get { return _ModelPath; }
   set { _ModelPath = value; }
  }

  public string ModelName
  {
   get { return _ModelName; }
   set { _ModelName = value; }
  }

  public int CurrentPhase
  {
   get { return _CurrentPhase; }
   set { _CurrentPhase = value; }
  }

  public bool SharedModel
  {
   get { return _SharedModel; }
  }

  public bool SingleUserModel
  {
   get { return _SingleUserModel; }
  }

  /// <summary>
  /// NorthDirection is not set here and keeps its default of 0.
  /// </summary>
  internal ModelInfo()
  {
   ModelPath = "";
   ModelName = "";
   CurrentPhase = 0;
   _SharedModel = false;
   _SingleUserModel = false;
  }

  /// <summary>
  /// Returns true only when the export returns above zero; otherwise every field keeps its old
  /// value.
  /// </summary>
  internal bool GetInfo()
  {
   bool Flag = false;
   GarlaDor.ModelInternal.dotModelInfo_t I = new GarlaDor.ModelInternal.dotModelInfo_t();    
   ToStruct(ref I);
   I.Mode = GarlaDor.ModelInternal.dotModelInfoModeEnum.GetModelInfo;
   if (GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportGetSetModelInfo(ref I) > 0)
   {
    Flag = true;
    FromStruct(ref I);
   }
   return Flag;
  }

  internal void ToStruct(ref GarlaDor.ModelInternal.dotModelInfo_t I)
  {
   I.aModelPath = ModelPath;
   I.aModelName = ModelName;
   I.NorthDirection = NorthDirection;
   I.CurrentPhase = CurrentPhase;
  }

  internal void FromStruct(ref GarlaDor.ModelInternal.dotModelInfo_t I)
  {
   ModelPath = I.aModelPath;
   ModelName = I.aModelName;
   NorthDirection = I.NorthDirection;
   CurrentPhase = I.CurrentPhase;
   // A flag is set only when the value is exactly 1 and is never cleared, so once true it stays
   // true after later calls.
   if (I.IsSharedModel == 1){
    _SharedModel = true;
   }
   if (I.IsSingleUserModel == 1) {
    _SingleUserModel = true;
   }
  }
 }
}
