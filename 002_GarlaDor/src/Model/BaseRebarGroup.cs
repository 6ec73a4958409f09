/*
 * Holds the settings shared by every rebar group: hooks, plane offsets, exclusion, polygons,
 * spacings and end points. It copies them to and from the native dotRebarGroup_t struct. ToStruct
 * puts polygon points into fixed coordinate arrays when there are at most 10 polygons of at most
 * 99 points, and into a ListExporter point list otherwise; FromStruct chooses the same way from
 * the counts it reads back. Exact spacings are packed as runs of equal values with a count for
 * each run, and FromStruct expands them again. Derived classes set _Type and fill _Polygons before
 * ToStruct, and call FromStruct on the struct the model delegate returns.
 */
namespace GarlaDor.Model
{
  using System;
  using System.Collections;
  using System.Runtime.InteropServices;
  using GarlaDor.Geometry3d;
  using ICurve = GarlaDor.Geometry3d.ICurve;
  using Line = GarlaDor.Geometry3d.Line;
  using Polycurve = GarlaDor.Geometry3d.Polycurve;

  /// <summary>
  /// Base class for all rebar groups.
  /// </summary>
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid("ED709008-ACE4-4F38-AF4E-BDE99ED747C0")]
  [Serializable]
  public abstract class BaseRebarGroup : Reinforcement
  {
    /// <summary>
    /// Both hooks are written into the struct's StartHook and EndHook by their own ToStruct, and
    /// FromStruct refills these same objects.
    /// </summary>
    private RebarHookData _StartHook;
    private RebarHookData _EndHook;
    /// <summary>
    /// Internal so derived classes can fill it: the curved and circle groups clear it, add their
    /// one Polygon before ToStruct, and read element 0 back after a select. Every entry must be a
    /// Polygon with as many points as the first.
    /// </summary>
    internal ArrayList _Polygons;
    private BaseRebarGroup.ExcludeTypeEnum _ExcludeType;
    private BaseRebarGroup.RebarGroupSpacingTypeEnum _SpacingType;
    /// <summary>
    /// Holds boxed numbers: ToStruct accepts int or double and replaces each int with its double in
    /// place, so after a call the list holds only doubles.
    /// </summary>
    private ArrayList _Spacings;
    private Point _EndPoint;
    private Point _StartPoint;
    /// <summary>
    /// The two offsets go to the struct's Reinforcement part separately; FromPlaneOffset sets both
    /// at once.
    /// </summary>
    private double _StartFromPlaneOffset;
    private double _EndFromPlaneOffset;
    /// <summary>
    /// Sent as the struct's SubType; only the derived constructors set it, to CURVED or CIRCLE.
    /// </summary>
    internal BaseRebarGroup.RebarGroupTypeEnum _Type;

    /// <summary>
    /// The size of the rebar.
    /// In the form of "diameter" for round bars or "thickness * width" for flat bars.
    /// </summary>
    public string Size
    {
      get
      {
        return this._Size;
      }
      set
      {
        this._Size = value;
      }
    }

    /// <summary>
    /// Hook (form) at the start of the rebar.
    /// </summary>
    public RebarHookData StartHook
    {
      get
      {
        return this._StartHook;
      }
      set
      {
        this._StartHook = value;
      }
    }

    /// <summary>
    /// Hook (form) at the end of the rebar.
    /// </summary>
    public RebarHookData EndHook
    {
      get
      {
        return this._EndHook;
      }
      set
      {
        this._EndHook = value;
      }
    }

    /// <summary>
    /// The distance to the first rebar position plane.
    /// </summary>
    public override double FromPlaneOffset
    {
      get
      {
        return this._StartFromPlaneOffset;
      }
      set
      {
        // Writing the shared offset overwrites both ends, but the getter returns only the start
        // value, so it can differ from EndFromPlaneOffset once the two are set apart.
        this._StartFromPlaneOffset = value;
        this._EndFromPlaneOffset = value;
      }
    }

    /// <summary>
    /// The distance to the first rebar position plane (from plane), in the beginning of the rebar.
    /// </summary>
    public double StartFromPlaneOffset
    {
      get
      {
        return this._StartFromPlaneOffset;
      }
      set
      {
        this._StartFromPlaneOffset = value;
      }
    }

    /// <summary>
    /// The distance to the first rebar position plane (from plane), in the end of the rebar.
    /// </summary>
    public double EndFromPlaneOffset
    {
      get
      {
        return this._EndFromPlaneOffset;
      }
      set
      {
        this._EndFromPlaneOffset = value;
      }
    }

    /// <summary>
    /// Last or first rebar position can be excluded.
    /// </summary>
    public BaseRebarGroup.ExcludeTypeEnum ExcludeType
    {
      get
      {
        return this._ExcludeType;
      }
      set
      {
        this._ExcludeType = value;
      }
    }

    /// <summary>
    /// Geometry of the rebar which defines location and shape.
    /// </summary>
    private ArrayList Polygons
    {
      get
      {
        return this._Polygons;
      }
      set
      {
        this._Polygons = value;
      }
    }

    /// <summary>
    /// Defines how spacings are defined.
    /// </summary>
    public BaseRebarGroup.RebarGroupSpacingTypeEnum SpacingType
    {
      get
      {
        return this._SpacingType;
      }
      set
      {
        this._SpacingType = value;
      }
    }

    /// <summary>
    /// Defines spacings.
    /// </summary>
    public ArrayList Spacings
    {
      get
      {
        return this._Spacings;
      }
      set
      {
        this._Spacings = value;
      }
    }
    public Point StartPoint
    {
      get
      {
        return this._StartPoint;
      }
      set
      {
        this._StartPoint = value;
      }
    }

    public Point EndPoint
    {
      get
      {
        return this._EndPoint;
      }
      set
      {
        this._EndPoint = value;
      }
    }

    /// <summary>
    /// Default constructor.
    /// </summary>
    protected BaseRebarGroup()
    {
      // FromStruct fills the hooks and lists created here in place rather than replacing them, so
      // they must exist before any select, create or modify.
      this.StartHook = new RebarHookData();
      this.EndHook = new RebarHookData();
      this.Polygons = new ArrayList();
      this.Spacings = new ArrayList();
      this.StartPoint = new Point();
      this.EndPoint = new Point();
      this.FromPlaneOffset = 0.0;
      this.StartFromPlaneOffset = 0.0;
      this.EndFromPlaneOffset = 0.0;
    }

    /// <summary>
    /// Fills the native group struct from this object. Throws ArgumentException when there is no
    /// polygon, the first polygon is not a Polygon or has no points, the point totals do not match
    /// on the list path, a later polygon's point count differs on the buffer path, or a spacing is
    /// neither int nor double.
    /// </summary>
    internal virtual void ToStruct(ref GarlaDor.ModelInternal.dotRebarGroup_t P)
    {
      P.Reinforcement.ModelObject.Type.PrimaryType = ModelObjectEnum.REBARGROUP;
      P.SubType = (int) this._Type;
      base.ToStruct(ref P.Reinforcement);
      this.StartHook.ToStruct(ref P.StartHook);
      this.EndHook.ToStruct(ref P.EndHook);
      P.ExcludeType = (int) this.ExcludeType;
      // The buffers hold up to 10 polygons of 99 points each, one 99-slot block per polygon; slots
      // past a polygon's last point stay 0. They are allocated on every call, including calls that
      // take the list path.
      P.aX = new double[990];
      P.aY = new double[990];
      P.aZ = new double[990];
      Polygon polygon = new Polygon();
      // The count is written before the checks below, so a throw can leave the struct partly
      // filled.
      P.nPolygons = this.Polygons.Count;
      if (this.Polygons.Count > 0)
      {
        polygon = this.Polygons[0] as Polygon;
      }
      else
      {
        throw new ArgumentException("Rebar Group Polygons have different number of points");
      }
      // The first polygon's point count is the reference that all later polygons must match. A
      // first entry that is not a Polygon comes back null from the as-cast and is rejected here.
      if (polygon != null && polygon.Points.Count > 0)
      {
        P.nPointsInPolygon = polygon.Points.Count;
      }
      else
      {
        throw new ArgumentException("Rebar Group Polygons have different number of points");
      }
      // Past 10 polygons or 99 points the fixed arrays are not used, and the coordinates stay
      // zero. Instead every point, polygon by polygon, goes into one PointList handed to
      // ListExporter.ExportPointList. FromStruct takes the matching branch from the same counts.
      // Example: 12 polygons of 4 points give 48 points.
      if (this.Polygons.Count > 10 || polygon.Points.Count > 99)
      {
        GarlaDor.ModelInternal.PointList pList = new GarlaDor.ModelInternal.PointList();
        foreach (object rebarPolygon in this.Polygons)
        {
          foreach (Point point in ((Polygon) rebarPolygon).Points)
            pList.Add(point);
        }
        // The total must equal polygon count times the first polygon's count: 12 polygons of 4
        // need 48, so one 5-point polygon gives 49 and throws. A failed export also throws.
        if (pList.Count != this.Polygons.Count * polygon.Points.Count || !GarlaDor.ModelInternal.ListExporter.ExportPointList(pList))
          throw new ArgumentException("Incorrect Rebar Polygon");
      }
      else
      {
        for (int polygonIndex = 0; polygonIndex < this.Polygons.Count; ++polygonIndex)
        {
          ArrayList points = ((Polygon) this.Polygons[polygonIndex]).Points;
          if (points.Count != polygon.Points.Count)
            throw new ArgumentException("Rebar Group Polygons have different number of points");
          for (int pointIndex = 0; pointIndex < points.Count; ++pointIndex)
          {
            Point point = (Point) points[pointIndex];
            // Example: point 5 of polygon 2 goes to slot 5 + 2 * 99 = 203.
            P.aX[pointIndex + polygonIndex * 99] = point.X;
            P.aY[pointIndex + polygonIndex * 99] = point.Y;
            P.aZ[pointIndex + polygonIndex * 99] = point.Z;
          }
        }
      }
      P.SpacingType = (int) this.SpacingType;
      // This is the raw list count, not the number of runs built below: five spacings packed into
      // two runs still send 5.
      P.nSpacingValues = this.Spacings.Count;
      P.aSpacings = new double[BaseRebarGroup.MAX_REBAR_GROUP_SPACING_VALUES];
      P.aSpacingMultipliers = new int[BaseRebarGroup.MAX_REBAR_GROUP_SPACING_VALUES];
      int runIndex = 0;
      // With no spacings, both arrays stay all zero and no run is opened.
      if (this.Spacings.Count > 0)
      {
        for (int spacingIndex = 0; spacingIndex < this.Spacings.Count; ++spacingIndex)
        {
          if (this.Spacings[spacingIndex] is int)
          {
            this.Spacings[spacingIndex] = Convert.ToDouble((int) this.Spacings[spacingIndex]);
          }
          else
          {
            if (!(this.Spacings[spacingIndex] is double))
              throw new ArgumentException("Incorrect Rebar Spacings");
          }
        }
        // The first value always opens run 0 with a count of 1. For any spacing type other than
        // exact spacings it is the only value sent.
        P.aSpacingMultipliers[0] = 1;
        P.aSpacings[0] = (double) this.Spacings[0];
      }
      // Consecutive equal values share one run. Example: 100, 100, 150, 150, 150 gives aSpacings
      // 100, 150 and aSpacingMultipliers 2, 3.
      if (this.SpacingType == BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS)
      {
        for (int spacingIndex = 1; spacingIndex < this.Spacings.Count; ++spacingIndex)
        {
          // Values less than 0.0001 apart count as equal. They join the earlier run, so 100
          // followed by 100.00005 reads back as 100, 100.
          if (Math.Abs((double) this.Spacings[spacingIndex] - (double) this.Spacings[spacingIndex - 1]) < 0.0001)
          {
            ++P.aSpacingMultipliers[runIndex];
          }
          else
          {
            // At most MAX_REBAR_GROUP_SPACING_VALUES runs fit; one more change of value throws.
            if (runIndex < BaseRebarGroup.MAX_REBAR_GROUP_SPACING_VALUES - 1)
            {
              ++runIndex;
            }
            else
            {
              throw new ArgumentException("Number of spacings is incorrect");
            }
            P.aSpacingMultipliers[runIndex] = 1;
            P.aSpacings[runIndex] = (double) this.Spacings[spacingIndex];
          }
        }
      }
      P.StartPoint.ToStruct(this.StartPoint);
      P.EndPoint.ToStruct(this.EndPoint);
      P.Reinforcement.StartFromPlaneOffset = this.StartFromPlaneOffset;
      P.Reinforcement.EndFromPlaneOffset = this.EndFromPlaneOffset;
    }

    /// <summary>
    /// Rebuilds this object from a struct returned by the model, clearing and refilling the polygon
    /// and spacing lists. The derived classes' create, modify and select helpers call it after a
    /// successful delegate call.
    /// </summary>
    internal virtual void FromStruct(ref GarlaDor.ModelInternal.dotRebarGroup_t P)
    {
      base.FromStruct(ref P.Reinforcement);
      this.StartHook.FromStruct(ref P.StartHook);
      this.EndHook.FromStruct(ref P.EndHook);
      this._Type = (BaseRebarGroup.RebarGroupTypeEnum) P.SubType;
      this.ExcludeType = (BaseRebarGroup.ExcludeTypeEnum) P.ExcludeType;
      this.Polygons.Clear();
      // Uses the same limits as ToStruct, so a struct written through the fixed arrays is read
      // back from them and one written through the point list is read from the list.
      if (P.nPolygons <= 10 && P.nPointsInPolygon <= 99)
      {
        for (int polygonIndex = 0; polygonIndex < P.nPolygons; ++polygonIndex)
        {
          Polygon polygon = new Polygon();
          ArrayList arrayList = new ArrayList();
          for (int pointIndex = 0; pointIndex < P.nPointsInPolygon; ++pointIndex)
          {
            Point point = new Point();
            point.X = P.aX[pointIndex + polygonIndex * 99];
            point.Y = P.aY[pointIndex + polygonIndex * 99];
            point.Z = P.aZ[pointIndex + polygonIndex * 99];
            arrayList.Add(point);
          }
          polygon.Points = arrayList;
          this.Polygons.Add(polygon);
        }
      }
      else
      {
        GarlaDor.ModelInternal.PointList plist = new GarlaDor.ModelInternal.PointList();
        // ImportPointList must succeed and return exactly nPolygons * nPointsInPolygon points.
        // These points are packed without gaps, so polygon k starts at k * nPointsInPolygon rather
        // than at k * 99.
        if (!GarlaDor.ModelInternal.ListExporter.ImportPointList(plist) || plist.Count != P.nPolygons * P.nPointsInPolygon)
          throw new ArgumentException("Incorrect Rebar Polygon");
        for (int polygonIndex = 0; polygonIndex < P.nPolygons; ++polygonIndex)
        {
          Polygon polygon = new Polygon();
          ArrayList points = new ArrayList();
          for (int pointIndex = 0; pointIndex < P.nPointsInPolygon; ++pointIndex)
          {
            Point point = plist[pointIndex + polygonIndex * P.nPointsInPolygon];
            points.Add(point);
          }
          polygon.Points = points;
          this.Polygons.Add(polygon);
        }
      }
      this.SpacingType = (BaseRebarGroup.RebarGroupSpacingTypeEnum) P.SpacingType;
      this.Spacings.Clear();
      // Each run's value is added as many times as its count; unused slots have count 0 and add
      // nothing. Example: 100, 150 with counts 2, 3 gives 100, 100, 150, 150, 150.
      if (this.SpacingType == BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS)
      {
        for (int runIndex = 0; runIndex < BaseRebarGroup.MAX_REBAR_GROUP_SPACING_VALUES; ++runIndex)
        {
          for (int repeat = 0; repeat < P.aSpacingMultipliers[runIndex]; ++repeat)
            this.Spacings.Add(P.aSpacings[runIndex]);
        }
      }
      else
      {
        // For other types one value is always added, even when the struct carries 0.
        this.Spacings.Add(P.aSpacings[0]);
      }
      P.StartPoint.FromStruct(this.StartPoint);
      P.EndPoint.FromStruct(this.EndPoint);
      this.StartFromPlaneOffset = P.Reinforcement.StartFromPlaneOffset;
      this.EndFromPlaneOffset = P.Reinforcement.EndFromPlaneOffset;
    }

    /// <summary>
    /// Rebar position exclusion types.
    /// </summary>
    public enum ExcludeTypeEnum
    {
      /// <summary>
      /// The values start at 1 and are cast to and from the struct's int field unchanged.
      /// </summary>
      EXCLUDE_TYPE_NONE = 1,
      EXCLUDE_TYPE_FIRST = 2,
      EXCLUDE_TYPE_LAST = 3,
      EXCLUDE_TYPE_BOTH = 4,
    }

    /// <summary>
    /// Defines rebar group spacings' interpretations.
    /// </summary>
    public enum RebarGroupSpacingTypeEnum
    {
      /// <summary>
      /// Cast to an int for the struct; only SPACING_TYPE_EXACT_SPACINGS changes how the spacing
      /// list is packed and expanded.
      /// </summary>
      SPACING_TYPE_UNDEFINED = 0,
      SPACING_TYPE_EXACT_SPACINGS = 1,
      SPACING_TYPE_EXACT_NUMBER = 2,
      SPACING_TYPE_TARGET_SPACE = 3,
      SPACING_TYPE_EXACT_SPACE_FLEX_AT_START = 4,
      SPACING_TYPE_EXACT_SPACE_FLEX_AT_END = 5,
      SPACING_TYPE_EXACT_SPACE_FLEX_AT_BOTH = 6,
      SPACING_TYPE_EXACT_SPACE_FLEX_AT_MIDDLE = 7,
    }

    /// <summary>
    /// Written as SubType; the derived constructors pick CURVED or CIRCLE.
    /// </summary>
    internal enum RebarGroupTypeEnum
    {
      GROUP = 1,
      CURVED = 4,
      CIRCLE = 5,
    }
  }
}
