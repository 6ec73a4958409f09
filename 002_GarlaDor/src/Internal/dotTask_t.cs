/*
 * Holds a task's name, flags, description and URL as fixed-width strings, with planned and actual
 * dates and work amounts.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor;
using GarlaDor.Internal;


namespace GarlaDor.Internal
{
  /// <summary>
  /// OM Task
  /// </summary>
  [Serializable]
  [GuidAttribute("E33AD09A-60C5-49BC-BDFB-2B3E1FB73DF7")]
  public struct dotTask_t
  {
    public dotModelObject_t ModelObject;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 255)]
    public string aName;

    public Int32 Completeness;
    public Int32 Critical;
    public Int32 Local;
    public Int32 Scenario;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 1024)]
    public string aDescription;

    [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 255)]
    public string aUrl;

    /// <summary>
    /// Dates are raw UInt32 values, not DateTime, so they marshal as plain four-byte integers and
    /// this struct does not fix their encoding.
    /// </summary>
    public UInt32 PlannedStartDate;
    public UInt32 PlannedEndDate;

    public double PlannedWorkAmount;

    public UInt32 ActualStartDate;
    public UInt32 ActualEndDate;

    public double ActualWorkAmount;
  }
}
