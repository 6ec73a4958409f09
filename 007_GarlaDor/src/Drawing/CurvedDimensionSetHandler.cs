using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Drawing
{
  /// Class used to handle creation of various CurvedDimensionSet types
  [Serializable]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid("9C1F7DAB-C89D-45bf-AB14-9D560739DE49")]
  public sealed class CurvedDimensionSetHandler
  {
    /// <summary>
    /// Create a radial curveddimension set
    /// </summary>
    /// <param name="View">The view where the dimension is created</param>
    /// <param name="ArcPoint1">Arcpoint 1</param>
    /// <param name="ArcPoint2">Arcpoint 2</param>
    /// <param name="ArcPoint3">Arcpoint 3</param>
    /// <param name="DimensionPoints">Points to define what to dimension</param>
    /// <param name="Distance">Distance to the dimension point</param>
    /// <param name="Attributes">The attributes describing the dimension</param>
    /// <returns>A curved dimension set, null if failed</returns>
    public CurvedDimensionSetRadial CreateCurvedDimensionSetRadial(ViewBase View, Geometry3d.Point ArcPoint1, Geometry3d.Point ArcPoint2, Geometry3d.Point ArcPoint3, PointList DimensionPoints, double Distance, CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes Attributes)
    {
      // A failed insert gives null instead of an object that exists only on this side.
      CurvedDimensionSetRadial set = new CurvedDimensionSetRadial(View, ArcPoint1, ArcPoint2, ArcPoint3, DimensionPoints, Distance, Attributes);
      if (!set.InternalInsert())
        set = null;
      return set;
    }

    /// <summary>
    /// Create a radial curveddimension set
    /// </summary>
    /// <param name="View">The view where the dimension is created</param>
    /// <param name="ArcPoint1">Arcpoint 1</param>
    /// <param name="ArcPoint2">Arcpoint 2</param>
    /// <param name="ArcPoint3">Arcpoint 3</param>
    /// <param name="DimensionPoints">Points to define what to dimension</param>
    /// <param name="Distance">Distance to the dimension point</param>
    /// <returns>A curved dimension set, null if failed</returns>
    public CurvedDimensionSetRadial CreateCurvedDimensionSetRadial(ViewBase View, Geometry3d.Point ArcPoint1, Geometry3d.Point ArcPoint2, Geometry3d.Point ArcPoint3, PointList DimensionPoints, double Distance)
    {
      // Uses default attributes; the set is kept only when the host accepts the insert.
      CurvedDimensionSetRadial set = new CurvedDimensionSetRadial(View, ArcPoint1, ArcPoint2, ArcPoint3, DimensionPoints, Distance, new CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes());
      if (!set.InternalInsert())
        set = null;
      return set;
    }

    /// <summary>
    /// Create a orthogonal curveddimension set
    /// </summary>
    /// <param name="View">The view where the dimension is created</param>
    /// <param name="ArcPoint1">Arcpoint 1</param>
    /// <param name="ArcPoint2">Arcpoint 2</param>
    /// <param name="ArcPoint3">Arcpoint 3</param>
    /// <param name="DimensionPoints">Points to define what to dimension</param>
    /// <param name="Distance">Distance to the dimension point</param>
    /// <param name="Attributes">The attributes describing the dimension</param>
    /// <returns>A curved dimension set, null if failed</returns>
    public CurvedDimensionSetOrthogonal CreateCurvedDimensionSetOrthogonal(ViewBase View, Geometry3d.Point ArcPoint1, Geometry3d.Point ArcPoint2, Geometry3d.Point ArcPoint3, PointList DimensionPoints, double Distance, CurvedDimensionSetOrthogonal.CurvedDimensionSetOrthogonalAttributes Attributes)
    {
      // A failed insert returns null, so callers must check the result before using it.
      CurvedDimensionSetOrthogonal set = new CurvedDimensionSetOrthogonal(View, ArcPoint1, ArcPoint2, ArcPoint3, DimensionPoints, Distance, Attributes);
      if (!set.InternalInsert())
        set = null;
      return set;
    }

    /// <summary>
    /// Create a orthogonal curveddimension set
    /// </summary>
    /// <param name="View">The view where the dimension is created</param>
    /// <param name="ArcPoint1">Arcpoint 1</param>
    /// <param name="ArcPoint2">Arcpoint 2</param>
    /// <param name="ArcPoint3">Arcpoint 3</param>
    /// <param name="DimensionPoints">Points to define what to dimension</param>
    /// <param name="Distance">Distance to the dimension point</param>
    /// <returns>A curved dimension set, null if failed</returns>
    public CurvedDimensionSetOrthogonal CreateCurvedDimensionSetOrthogonal(ViewBase View, Geometry3d.Point ArcPoint1, Geometry3d.Point ArcPoint2, Geometry3d.Point ArcPoint3, PointList DimensionPoints, double Distance)
    {
      // Uses default attributes; the set is returned only when the insert succeeds, otherwise
      // null.
      CurvedDimensionSetOrthogonal set = new CurvedDimensionSetOrthogonal(View, ArcPoint1, ArcPoint2, ArcPoint3, DimensionPoints, Distance, new CurvedDimensionSetOrthogonal.CurvedDimensionSetOrthogonalAttributes());
      if (!set.InternalInsert())
        set = null;
      return set;
    }
  }
}
