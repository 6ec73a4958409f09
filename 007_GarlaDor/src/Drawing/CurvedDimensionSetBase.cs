using System;
using GarlaDor.DrawingInternal;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal.Tools;

namespace GarlaDor.Drawing
{
  /// <summary>
  /// Radial or orthogonal curved dimension
  /// </summary>
  [Serializable]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid("70A27912-DCF6-436A-99B6-BDE3837EDAF2")]
  public abstract class CurvedDimensionSetBase : DimensionSetBase
  {
    private PointList _DimensionPoints;
    private Geometry3d.Point _ArcPoint1;
    private Geometry3d.Point _ArcPoint2;
    private Geometry3d.Point _ArcPoint3;
    internal double _Distance;

    /// <summary>First ArcPoint. Start point of the dimension arc</summary>
    public Geometry3d.Point ArcPoint1
    {
      get { return _ArcPoint1; }
      internal set { _ArcPoint1 = value; }
    }
    /// <summary>Second ArcPoint. Second point of the dimension arc</summary>
    public Geometry3d.Point ArcPoint2
    {
      get { return _ArcPoint2; }
      internal set { _ArcPoint2 = value; }
    }
    /// <summary>Third ArcPoint. End point of the dimension arc</summary>
    public Geometry3d.Point ArcPoint3
    {
      get { return _ArcPoint3; }
      internal set { _ArcPoint3 = value; }
    }
    /// <summary>
    /// Distance to specify position of the dimension 
    /// </summary>
    public double Distance
    {
      get { return _Distance; }
      internal set { _Distance = value; }
    }
    /// <summary>Dimension Attributes</summary>
    public DimensionSetBaseAttributes Attributes
    {
      get { return (DimensionSetBaseAttributes)_Attributes; }
      set { _Attributes = value; }
    }
    /// <summary>Points of the dimension</summary>
    public PointList DimensionPoints
    {
      get { return _DimensionPoints; }
      internal set { _DimensionPoints = value; }
    }

    private void Initialize()
    {
      Type = DrawingObject.ObjectTypes.UNKNOWN;
      // Starts with an empty point list; the constructor that takes points replaces it with the
      // caller's list, not a copy.
      this._DimensionPoints = new PointList();

      _ArcPoint1 = new Geometry3d.Point();
      _ArcPoint2 = new Geometry3d.Point();
      _ArcPoint3 = new Geometry3d.Point();
      _Distance = 0;
    }


    internal CurvedDimensionSetBase(ViewBase View, Geometry3d.Point ArcPoint1, Geometry3d.Point ArcPoint2, Geometry3d.Point ArcPoint3, PointList DimensionPoints, double Distance)
    {
      Initialize();
      SetView(View);

      _ArcPoint1 = ArcPoint1;
      _ArcPoint2 = ArcPoint2;
      _ArcPoint3 = ArcPoint3;
      // The caller's list is kept by reference, so later changes to it show up in this set.
      _DimensionPoints = DimensionPoints;
      _Distance = Distance;
    }

    internal CurvedDimensionSetBase(Identifier Id, Identifier ViewIdentifier, Identifier DrawingIdentifier)
    {
      // Builds a set from identifiers alone, used to select an existing set from the host.
      Initialize();
      this.Identifier = Id;
      this.ViewIdentifier = ViewIdentifier;
      this.DrawingIdentifier = DrawingIdentifier;
    }

    internal CurvedDimensionSetBase()
    {
      Initialize();
    }

    /// <summary>
    /// Throws an InvalidOperationException since CurvedDimension objects cannot be inserted through
    /// a CurvedDimensionSet object.
    /// </summary>
    /// <exception cref="System.InvalidOperationException"></exception>
    public override bool Insert()
    {
      // Public insertion is blocked; new sets are created only through CurvedDimensionSetHandler,
      // which calls InternalInsert.
      throw new System.InvalidOperationException();
    }

    /// <summary>
    /// An internal insert function, needed for the CurvedDimensionSetHandler class.
    /// </summary>
    internal bool InternalInsert()
    {
      return QueryOperation(QueryTypeEnum.QUERY_INSERT);
    }

    /// <summary>
    /// Selects the CurvedDimensionSet object with the same identifier as the caller in GarlaDor
    /// to the object given as a parameter. 
    /// See the properties of DimensionSetBase for more information.
    /// </summary>
    /// <returns>True upon success, otherwise false</returns>
    public override bool Select()
    {
      return QueryOperation(QueryTypeEnum.QUERY_SELECT);
    }

    /// <summary>
    /// Modifies the CurvedDimensionSet object in GarlaDor with corresponding Identifier. 
    /// Prior to calling this function.</summary>
    /// <returns>True upon success, otherwise false</returns>
    public override bool Modify()
    {
      // Only the Attributes property has a public setter, so the points and distance sent here are
      // the values this set already holds.
      return QueryOperation(QueryTypeEnum.QUERY_UPDATE);
    }

    /// <summary>
    /// Deletes the object specified by the CurvedDimensionSet object.
    /// </summary>
    /// <returns>True upon success, otherwise false</returns>
    public override bool Delete()
    {
      return QueryOperation(QueryTypeEnum.QUERY_DELETE);
    }

    /// <summary>
    /// Attributes for the curveddimensionset
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("CB2B36B3-449B-49B9-88DF-469D2EAA5017")]
    public abstract class CurvedDimensionSetBaseAttributes : DimensionSetBaseAttributes
    {
      public CurvedDimensionSetBaseAttributes() : base() { }
      internal CurvedDimensionSetBaseAttributes(bool SkipLoadingAttributes) : base(SkipLoadingAttributes) { }
      public CurvedDimensionSetBaseAttributes(string AttributesFile) : base(AttributesFile) { }
    }
  }
}
