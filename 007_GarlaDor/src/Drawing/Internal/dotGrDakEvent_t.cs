namespace GarlaDor.Drawing.Internal
{
  using System;
  using DrawingStruct = GarlaDor.DrawingInternal;

  /// <summary>
  /// User interaction event
  /// Received when new point(s) or a selection, or whatever, is generated within a certain workarea or a world.
  /// </summary>
  [Serializable]
  public struct dotGrDakEvent_t
  {
    /// <summary>
    /// dak_eventtype_t 
    /// </summary>
    public int Action;

    /// <summary>
    /// Workarea identification
    /// </summary>
    public DrawingStruct.dotGrString_t Workarea;

    /// <summary>
    /// World identification
    /// </summary>
    public DrawingStruct.dotGrString_t World;

    /// <summary>
    /// Integer that identifies the workarea
    /// </summary>
    public int WorkareaId;

    /// <summary>
    /// Integer that identifies the world
    /// </summary>
    public int WorldId;

    /// <summary>
    /// No. of points in data points
    /// </summary>
    public int nPoints;

    /// <summary>
    /// Button number
    /// </summary>
    public int Button;

    /// <summary>
    /// Modifier flags e.g. dak_modifier_t
    /// </summary>
    public int Modifier;

    /// <summary>
    /// x-coordinate of point
    /// </summary>
    public dotDoubleList_t aX;

    /// <summary>
    /// y-coordinate of point
    /// </summary>
    public dotDoubleList_t aY;
  }

}
