using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;
using GarlaDor.DrawingInternal.Tools;

namespace GarlaDor.Drawing
{
  /// <summary>Dimension to display the angle between two specific points</summary>
  [Serializable]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid("D720D688-C399-432E-83A6-6F2E81D3F4E9")]
  public sealed class AngleDimension : DimensionBase
  {
    /// <summary>
    /// The points are stored as absolute positions; the constructors that take vectors add them to
    /// Origin.
    /// </summary>
    Geometry3d.Point _Origin = new Geometry3d.Point();
    Geometry3d.Point _Point1 = new Geometry3d.Point();
    Geometry3d.Point _Point2 = new Geometry3d.Point();
    double _Distance;

    /// <summary>Angle Dimension Attributes</summary>
    public AngleDimensionAttributes Attributes
    {
      get { return (AngleDimensionAttributes)_Attributes; }
      set { _Attributes = value; }
    }
    /// <summary>Where to place the dimension line</summary>
    public Geometry3d.Point Origin
    {
      get { return _Origin; }
      set { _Origin = value; }
    }
    /// <summary>First point of the angled dimension</summary>
    public Geometry3d.Point Point1
    {
      get { return _Point1; }
      set { _Point1 = value; }
    }
    /// <summary>Second point of the angled dimension</summary>
    public Geometry3d.Point Point2
    {
      get { return _Point2; }
      set { _Point2 = value; }
    }
    /// <summary>Distance of the dimension line to the ridge point</summary>
    public double Distance
    {
      get { return _Distance; }
      set { _Distance = value; }
    }

    /// <summary>
    /// Resets every field to defaults. Callers that pass true for SkipLoadingAttributes get
    /// attributes that have not been loaded.
    /// </summary>
    private void Initialize(bool SkipLoadingAttributes = false)
    {
      Type = DrawingObject.ObjectTypes.ANGLE_DIMENSION;
      this._Attributes = new AngleDimensionAttributes(SkipLoadingAttributes);
      this._Origin = new Geometry3d.Point();
      this._Point1 = new Geometry3d.Point();
      this._Point2 = new Geometry3d.Point();
      this._Distance = 0;
    }


    internal AngleDimension()
    {
      Initialize();
    }

    /// <summary>
    /// Lets the internal path create an instance without loading attributes, for example before it
    /// is filled from the host.
    /// </summary>
    internal AngleDimension(bool SkipLoadingAttributes)
    {
      Initialize(SkipLoadingAttributes);
    }

    /// <summary>Generates AngleDimension object based on the given parameters</summary>
    /// <param name="View"> View in which angle is placed </param>
    /// <param name="Origin">Where to place the dimension line</param>
    /// <param name="Point1">First point of the angled dimension</param>
    /// <param name="Point2">Second point of the angled dimension</param>
    /// <param name="Distance">Distance of the dimension line to the ridge point</param>
    public AngleDimension(ViewBase View, Geometry3d.Point Origin, Geometry3d.Point Point1, Geometry3d.Point Point2, double Distance)
      : this(View, Origin, Point1, Point2, Distance, new AngleDimensionAttributes()) { }

    /// <summary>Generates AngleDimension object based on the given parameters</summary>
    /// <param name="View"> View in which angle is placed </param>
    /// <param name="Origin">Where to place the dimension line</param>
    /// <param name="Point1">First point of the angled dimension</param>
    /// <param name="Point2">Second point of the angled dimension</param>
    /// <param name="Distance">Distance of the dimension line to the ridge point</param>
    /// <param name="Attributes">Specifies the behaviour and properties</param>
    public AngleDimension(ViewBase View, Geometry3d.Point Origin, Geometry3d.Point Point1, Geometry3d.Point Point2, double Distance, AngleDimensionAttributes Attributes)
      :this(View, Origin, new Geometry3d.Vector(Point1 - Origin), new Geometry3d.Vector(Point2 - Origin), Distance, Attributes) { }

    /// <summary>Generates AngleDimension object based on the given parameters</summary>
    /// <param name="View"> View in which angle is placed </param>
    /// <param name="Origin">Where to place the dimension line</param>
    /// <param name="Vector1">Local position of first point of the angled dimension</param>
    /// <param name="Vector2">Local position of second point of the angled dimension</param>
    /// <param name="Distance">Distance of the dimension line to the ridge point</param>
    public AngleDimension(ViewBase View, Geometry3d.Point Origin, Geometry3d.Vector Vector1, Geometry3d.Vector Vector2, double Distance)
      :this(View, Origin, Vector1, Vector2, Distance, new AngleDimensionAttributes()) { }

    /// <summary>Generates AngleDimension object based on the given parameters</summary>
    /// <param name="View"> View in which angle is placed </param>
    /// <param name="Origin">Where to place the dimension line</param>
    /// <param name="Vector1">Local position of first point of the angled dimension</param>
    /// <param name="Vector2">Local position of second point of the angled dimension</param>
    /// <param name="Distance">Distance of the dimension line to the ridge point</param>
    /// <param name="Attributes">Specifies the behaviour and properties</param>
    public AngleDimension(ViewBase View, Geometry3d.Point Origin, Geometry3d.Vector Vector1, Geometry3d.Vector Vector2, double Distance, AngleDimensionAttributes Attributes)
    {
      // Initialize runs first, so every value set below overrides its defaults; Attributes is
      // stored as given, including null.
      Initialize();

      SetView(View);
      this._Origin = Origin;
      // Vectors are relative to Origin. For example, Origin (10,0,0) with vector (5,0,0) stores
      // Point1 at (15,0,0).
      this._Point1 = Vector1 + Origin;
      this._Point2 = Vector2 + Origin;
      this._Distance = Distance;
      this._Attributes = Attributes;
    }

    ///<summary>Calculates the angle in degrees from Origin towards angled points of the angled dimension</summary>
    ///<returns>Angle in degrees from Origin towards angled points</returns>
    public double GetAngle()
    {
      // The angle is measured at Origin between the two arms. For example, arms along +X and +Y
      // give 90.
      Geometry3d.Vector vector1 = new Geometry3d.Vector(Point1 - Origin);
      Geometry3d.Vector vector2 = new Geometry3d.Vector(Point2 - Origin);
      return Tool_ObjectGeometry.tool_rad_to_deg(vector1.GetAngleBetween(vector2));
    }

    /// <summary>Returns null. Function is not implemented for AngleDimension</summary>
    public override DimensionSetBase GetDimensionSet()
    {
      // Angle dimensions have no dimension set, so both overloads always throw instead of
      // returning null.
      throw new System.InvalidOperationException("Angledimension.GetDimensionSet");
    }

    /// <summary>Returns null. Function is not implemented for AngleDimension</summary>
    public override DimensionSetBase GetDimensionSet(bool Select)
    {
      throw new System.InvalidOperationException("Angledimension.GetDimensionSet");
    }

    /// <summary>Compares the content of an object with the caller.</summary>
    /// <param name="ObjectToCompare">Object to compare</param>
    /// <returns>True if the objects are the same, otherwise false.</returns>
    public override bool IsEqual(object ObjectToCompare)
    {
      // Different types, or a null argument, always compare unequal; otherwise every field must
      // match, with Comparer deciding floating-point equality.
      bool IsEqual = true;
      AngleDimension Compareangledimension = ObjectToCompare as AngleDimension;
      if (Compareangledimension != null)
      {
        IsEqual &= Geometry3d.Point.AreEqual(this.Origin, Compareangledimension.Origin);
        IsEqual &= Geometry3d.Point.AreEqual(this.Point1, Compareangledimension.Point1);
        IsEqual &= Geometry3d.Point.AreEqual(this.Point2, Compareangledimension.Point2);
        IsEqual &= Comparer.AreEqual(this.Distance, Compareangledimension.Distance);
        // Throws a NullReferenceException when this object's Attributes is null.
        IsEqual &= this.Attributes.IsEqual(Compareangledimension.Attributes);
      }
      else
      {
        IsEqual = false;
      }
      return IsEqual;
    }

    /// <summary>Performs a operation on the object in GarlaDor </summary>
    /// <param name="OperationType">Operation type of the query</param>
    /// <returns>True if no error occurred.</returns>
    protected override bool QueryOperation(QueryTypeEnum OperationType)
    {
      bool OperationSucceeded = false;
      dotGrAngleDimension_t AngleDimensionToExport = new dotGrAngleDimension_t();
      // The struct is filled from this object before the identifier check, because the check reads
      // its identifiers.
      AngleDimensionToExport.ToStruct(this);

      //check identifiers
      if (Exceptions.CheckMinimalExportValues(OperationType,
        AngleDimensionToExport.DimensionBase.DrawingObject.DatabaseObject.DrawingIdentifier.ID,
        AngleDimensionToExport.DimensionBase.DrawingObject.DatabaseObject.ViewIdentifier.ID,
        AngleDimensionToExport.DimensionBase.DrawingObject.DatabaseObject.Identifier.ID,
                                                                                                   true))
      {
        AngleDimensionToExport.DimensionBase.DrawingObject.DatabaseObject.QueryType = OperationType;

        ReturnValuesEnum ReturnValue = (ReturnValuesEnum)DelegateProxy.Delegate.ExportAngleDimensionHandler(ref AngleDimensionToExport);
        // Only the explicit "unsucceeded" code counts as failure; every other return value is
        // treated as success.
        if (ReturnValue != ReturnValuesEnum.DOT_GR_OPERATION_UNSUCCEEDED)
        {
          // Copies the host's result back into this object, for example a new identifier after
          // insert or the stored values after select.
          AngleDimensionToExport.FromStruct(this);
          OperationSucceeded = true;
        }
      }
      return OperationSucceeded;
    }

    /// <summary>
    /// Inserts the AngleDimension object with the parameters given
    /// to GarlaDor. See the properties of DimensionBase for more information.
    /// </summary>
    /// <returns>True upon success, otherwise false</returns>
    public override bool Insert()
    {
      return QueryOperation(QueryTypeEnum.QUERY_INSERT);
    }

    /// <summary>
    /// Selects the AngleDimension object with the same identifier as the caller in GarlaDor
    /// to the object given as a parameter. 
    /// See the properties of DimensionBase for more information.
    /// </summary>
    /// <returns>True upon success, otherwise false</returns>
    public override bool Select()
    {
      return QueryOperation(QueryTypeEnum.QUERY_SELECT);
    }

    /// <summary>
    /// Modifies the AngleDimension object in GarlaDor with corresponding Identifier. 
    /// Prior to calling this function.</summary>
    /// <returns>True upon success, otherwise false</returns>
    public override bool Modify()
    {
      return QueryOperation(QueryTypeEnum.QUERY_UPDATE);
    }

    /// <summary>
    /// Deletes the AngleDimension specified by the AngleDimension object.
    /// </summary>
    /// <returns>True upon success, otherwise false</returns>
    public override bool Delete()
    {
      return QueryOperation(QueryTypeEnum.QUERY_DELETE);
    }
  }
}
