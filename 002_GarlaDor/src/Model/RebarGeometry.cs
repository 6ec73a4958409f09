/*
 * Holds one rebar's polyline, diameter and bending radii. These are read either from flat point
 * and double lists or from a dotWire_t struct that packs several rebars one after another. Each
 * reader finds its rebar's values from the polygon index and the index of its first point.
 */
namespace GarlaDor.Model
{
  using System;
  using System.Collections;
  using System.Runtime.InteropServices;
  using GarlaDor.Geometry3d;
  using GarlaDor.ModelInternal;
  using GarlaDor.Internal;
  using ICurve = GarlaDor.Geometry3d.ICurve;
  using Line = GarlaDor.Geometry3d.Line;
  using Polycurve = GarlaDor.Geometry3d.Polycurve;

  /// <summary>
  /// Defines shape and size of a single rebar. Created by model, read-only.
  /// </summary>
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid("3A121221-40AF-4FD9-9DA1-90307F3D97E5")]
  [Serializable]

  public sealed class RebarGeometry
  {
    internal const int WIRE_TRANSFER_STACK_SIZE = 10;
    internal const int MAX_REBAR_POSITION_POINTS = 99;

    private PolyLine _Shape;
    private double _Diameter;
    private ArrayList _BendingRadiuses;

    /// <summary>
    /// Points that define main geometry of the rebar.
    ///</summary>
    public PolyLine Shape
    {
      get
      {
        return _Shape;
      }
    }

    /// <summary>
    /// Diameter of the rebar (fillet).
    ///</summary>
    public double Diameter
    {
      get
      {
        return _Diameter;
      }
    }

    /// <summary>
    /// Bending radii of the rebar.
    /// </summary>
    public ArrayList BendingRadiuses
    {
      get
      {
        return _BendingRadiuses;
      }
    }

    /// <summary>
    /// Default constructor.
    /// </summary>
    internal RebarGeometry()
    {
      _Shape = new PolyLine((IEnumerable) null);
      _BendingRadiuses = new ArrayList();
      _Diameter = 0;
    }

    internal void FromLists(PointList pointList, DoubleList diameterAndRadiiList, int polygonIndex, int pointIndex, int numberPoints)
    {
      // Each rebar with n points adds n points and n - 1 doubles (diameter, then n - 2 radii), so
      // rebar k's doubles start at pointIndex - k. Example: first rebar 4 points uses doubles 0–2;
      // second starts at point 4, so 4 - 1 = 3.
      _Diameter = diameterAndRadiiList[pointIndex - polygonIndex];
      _BendingRadiuses = new ArrayList();
      int firstBendingRadiusIndex = pointIndex - polygonIndex + 1;
      // A rebar of two points has no bends, so no radii are read.
      for (int j = 0; j < numberPoints - 2; j++)
      {
        _BendingRadiuses.Add(diameterAndRadiiList[firstBendingRadiusIndex + j]);
      }

      ArrayList points = new ArrayList();
      for (int i = 0; i < numberPoints; i++)
      {
        Point point = pointList[pointIndex + i];
        points.Add(new Point(point));
      }
      _Shape = new PolyLine(points);
    }

    internal void FromStruct(dotWire_t dotWire, int polygonIndex, int pointIndex)
    {
      _Diameter = dotWire.aDiameter[polygonIndex];
      _BendingRadiuses = new ArrayList();

      // Diameters come from their own array, so only the n - 2 radii per rebar are packed here,
      // and rebar k's radii start at pointIndex - 2k. Example: first rebar 4 points uses radii
      // 0–1; second starts at point 4, so 4 - 2 = 2.
      int firstBendingRadiusIndex = pointIndex - (2 * polygonIndex);
      for (int j = 0; j < dotWire.anPolygonPoints[polygonIndex] - 2; j++)
      {
        _BendingRadiuses.Add(dotWire.aBendingRadiuses[firstBendingRadiusIndex + j]);
      }

      ArrayList points = new ArrayList();
      for (int i = 0; i < dotWire.anPolygonPoints[polygonIndex]; i++)
      {
        dotPoint_t point = dotWire.aPositionPoints[pointIndex + i];
        points.Add(new Point(point.X, point.Y, point.Z));
      }
      _Shape = new PolyLine(points);
    }
  }
}
