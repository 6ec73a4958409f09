using System;
using System.Collections.Generic;
using GarlaDor.DrawingInternal;
using GarlaDor.DrawingInternal.Tools;

namespace GarlaDor.Drawing
{
  /// <summary>Dimension consisting of an arc and distance between start and end point</summary>
  [Serializable]
  public abstract class CurvedDimensionBase : DimensionBase
  {
    private Geometry3d.Point _ArcPoint1 = new Geometry3d.Point();
    private Geometry3d.Point _ArcPoint2 = new Geometry3d.Point();
    private Geometry3d.Point _ArcPoint3 = new Geometry3d.Point();
    private Geometry3d.Point _StartPoint = new Geometry3d.Point();
    private Geometry3d.Point _EndPoint = new Geometry3d.Point();
    private double _Distance;
    
    /// <summary>First arc point. Start point of the dimension arc</summary>
    public Geometry3d.Point ArcPoint1
    {
      get { return _ArcPoint1; }
      internal set { _ArcPoint1 = value; }
    }
    /// <summary>Second arc point. Second point of the dimension arc</summary>
    public Geometry3d.Point ArcPoint2
    {
      get { return _ArcPoint2; }
      internal set { _ArcPoint2 = value; }
    }
    /// <summary>Third arc point. End point of the dimension arc</summary>
    public Geometry3d.Point ArcPoint3
    {
      get { return _ArcPoint3; }
      internal set { _ArcPoint3 = value; }
    }
    /// <summary>StartPoint used for distance dimension</summary>
    public Geometry3d.Point StartPoint
    {
      get { return _StartPoint; }
      set { _StartPoint = value; }
    }
    /// <summary>EndPoint used for distance dimension</summary>
    public Geometry3d.Point EndPoint
    {
      get { return _EndPoint; }
      set { _EndPoint = value; }
    }
    /// <summary>
    /// Distance to specify position of the dimension 
    /// </summary>
    public double Distance
    {
      get { return _Distance; }
      set { _Distance = value; }
    }
    /// <summary>Dimension Attributes</summary>
    public CurvedDimensionSetBase.CurvedDimensionSetBaseAttributes Attributes
    {
      get { return (CurvedDimensionSetBase.CurvedDimensionSetBaseAttributes)_Attributes; }
      set { _Attributes = value; }
    }

    private void Initialize()
    {      
      // A placeholder type; each concrete subclass sets its real object type in its own
      // Initialize.
      Type = DrawingObject.ObjectTypes.UNKNOWN;
    }

    internal CurvedDimensionBase()
    {
      Initialize();
    }
    
    internal CurvedDimensionBase(ViewBase TargetView,
      Geometry3d.Point ArcPoint1,
      Geometry3d.Point ArcPoint2,
      Geometry3d.Point ArcPoint3,
      Geometry3d.Point StartPoint,
      Geometry3d.Point EndPoint,
      double Distance,
      CurvedDimensionSetBase.CurvedDimensionSetBaseAttributes Attributes)
    {
      Initialize();
      // The attributes given here may be replaced by the subclass constructor, which runs its own
      // Initialize afterwards.
      SetView(TargetView);
      this._ArcPoint1 = ArcPoint1;
      this._ArcPoint2 = ArcPoint2;
      this._ArcPoint3 = ArcPoint3;
      this._StartPoint = StartPoint;
      this._EndPoint = EndPoint;
      this._Distance = Distance;
      this._Attributes = Attributes;
    }

    ///<summary> Returns a CurvedDimensionSet with values the same as caller.
    ///No geometry objects are inserted to the model.
    ///</summary>
    ///<returns>CurvedDimensionSet</returns>
    public override DimensionSetBase GetDimensionSet()
    {
      // Selects by default, so the returned set is filled from the host.
      return GetDimensionSet(true);
    }

    /// <summary>
    /// Inserts the CurvedDimension object with the parameters given
    /// to GarlaDor. See the properties of DimensionBase for more information.
    /// </summary>
    /// <returns>True upon success, otherwise false</returns>
    public override bool Insert()
    {
      return QueryOperation(QueryTypeEnum.QUERY_INSERT);
    }

    /// <summary>
    /// Selects the CurvedDimension object with the same Identifier as the caller in GarlaDor
    /// to the object given as a parameter. 
    /// See the properties of DimensionBase for more information.
    /// </summary>
    /// <returns>True upon success, otherwise false</returns>
    public override bool Select()
    {
      return QueryOperation(QueryTypeEnum.QUERY_SELECT);
    }

    /// <summary>
    /// Throws an InvalidOperationException since CurvedDimension objects cannot be modified.
    /// It is possible to delete a CurvedDimension object with Delete and create a new CurvedDimension  
    /// object using Insert.
    /// </summary>
    public override bool Modify()
    {
      // Always throws. To change a curved dimension, delete it and insert a new one.
      throw new System.InvalidOperationException();
    }

    /// <summary>
    /// Deletes the CurvedDimension object specified by the CurvedDimension object.
    /// </summary>
    /// <returns>True upon success, otherwise false</returns>
    public override bool Delete()
    {
      return QueryOperation(QueryTypeEnum.QUERY_DELETE);
    }

    /// <summary> Compares the content of an object with the caller.</summary>
    /// <param name="ObjectToCompare">Object to compare</param>
    /// <returns>True if the objects are the same, otherwise false.</returns>
    public override bool IsEqual(object ObjectToCompare)
    {
      // Starts false, so a null argument or one of another type compares unequal.
      bool Equal = false;
      var Other = ObjectToCompare as GarlaDor.Drawing.CurvedDimensionBase;
      if (Other != null)
      {
        Equal = true;
        Equal &= Geometry3d.Point.AreEqual(this.StartPoint, Other.StartPoint);
        Equal &= Geometry3d.Point.AreEqual(this.EndPoint, Other.EndPoint);
        Equal &= Geometry3d.Point.AreEqual(this.ArcPoint1, Other.ArcPoint1);
        Equal &= Geometry3d.Point.AreEqual(this.ArcPoint2, Other.ArcPoint2);
        Equal &= Geometry3d.Point.AreEqual(this.ArcPoint3, Other.ArcPoint3);
        Equal &= Comparer.AreEqual(this.Distance, Other.Distance);
        // Attributes compare through their own IsEqual; a null Attributes on this side throws.
        Equal &= this.Attributes.IsEqual(Other.Attributes);
      }
      return Equal;
    }
  }
}
