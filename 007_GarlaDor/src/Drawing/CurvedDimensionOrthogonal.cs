using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;
using GarlaDor.DrawingInternal.Tools;

namespace GarlaDor.Drawing
{
  /// <summary>Orthogonal curved dimension</summary>
  [Serializable]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid("3B231726-959C-467A-BAE9-BF88CA77610A")]
  public sealed class CurvedDimensionOrthogonal : CurvedDimensionBase
  { 
    /// <summary>Dimension Set Angular Attributes</summary>
    public CurvedDimensionSetOrthogonal.CurvedDimensionSetOrthogonalAttributes Attributes
    {
      // Hides the base property with a narrower type; the cast throws if the stored attributes are
      // a different kind.
      get { return (CurvedDimensionSetOrthogonal.CurvedDimensionSetOrthogonalAttributes)base.Attributes; }
      set { base.Attributes = value; }
    }

    private void Initialize(bool SkipLoadingAttributes = false)
    {
      Type = DrawingObject.ObjectTypes.CURVED_DIMENSION_ORTHOGONAL;
      this._Attributes = new CurvedDimensionSetOrthogonal.CurvedDimensionSetOrthogonalAttributes(SkipLoadingAttributes);
    }


    internal CurvedDimensionOrthogonal()
    {
      Initialize();
    }

    internal CurvedDimensionOrthogonal(bool SkipLoadingAttributes)
    {
      Initialize(SkipLoadingAttributes);
    }
    /// <summary>Creates a new instance of CurvedDimensionOrthogonal. </summary>
    /// <param name="View">View in which dimension is placed </param>
    /// <param name="ArcPoint1">Start point of the dimension arc</param>
    /// <param name="ArcPoint2">Second point of the dimension arc</param>
    /// <param name="ArcPoint3">End point of the dimension arc</param>
    /// <param name="StartPoint">StartPoint used for distance dimension</param>
    /// <param name="EndPoint">EndPoint used for distance dimension</param>
    /// <param name="Distance">Distance to specify position of the dimension </param>
    /// <param name="Attributes">Specifies the behaviour and properties</param>
    public CurvedDimensionOrthogonal(ViewBase View, Geometry3d.Point ArcPoint1, Geometry3d.Point ArcPoint2, Geometry3d.Point ArcPoint3, Geometry3d.Point StartPoint, Geometry3d.Point EndPoint, double Distance, CurvedDimensionSetOrthogonal.CurvedDimensionSetOrthogonalAttributes Attributes) :
      base(View, ArcPoint1, ArcPoint2, ArcPoint3, StartPoint, EndPoint, Distance, Attributes)
    {
      // The base constructor has already stored the given Attributes, but Initialize replaces them
      // with freshly loaded defaults, so they are put back below. A null argument keeps the
      // defaults.
      Initialize();
      if (Attributes != null)
        this._Attributes = Attributes;
    }
    /// <summary>Creates a new instance of CurvedDimensionOrthogonal.</summary>
    /// <param name="View">View in which dimension is placed </param>
    /// <param name="ArcPoint1">Start point of the dimension arc</param>
    /// <param name="ArcPoint2">Second point of the dimension arc</param>
    /// <param name="ArcPoint3">End point of the dimension arc</param>
    /// <param name="StartPoint">StartPoint used for distance dimension</param>
    /// <param name="EndPoint">EndPoint used for distance dimension</param>
    /// <param name="Distance">Distance to specify position of the dimension </param>
    public CurvedDimensionOrthogonal(ViewBase View, Geometry3d.Point ArcPoint1, Geometry3d.Point ArcPoint2, Geometry3d.Point ArcPoint3, Geometry3d.Point StartPoint, Geometry3d.Point EndPoint, double Distance) :
      base(View, ArcPoint1, ArcPoint2, ArcPoint3, StartPoint, EndPoint, Distance, new CurvedDimensionSetOrthogonal.CurvedDimensionSetOrthogonalAttributes())
    {
      // The default attributes built for the base call are discarded here and replaced by those
      // created in Initialize.
      Initialize();
    }

    /// <summary>This method is not applicable.</summary>
    /// <param name="Select">Boolean operation for selecting old way</param>
    /// <returns>CurvedDimensionSetBase</returns>
    public override DimensionSetBase GetDimensionSet(bool Select)
    {
      // The set is built only from the stored identifiers; with Select false it holds identifiers
      // and nothing else.
      CurvedDimensionSetBase set = new CurvedDimensionSetOrthogonal(this.DimensionSetIdentifier,this.ViewIdentifier, this.DrawingIdentifier);
      // The result of Select is ignored, so a failed lookup still returns an unfilled set.
      if (Select)
        set.Select();
      return set;
    }

    /// <summary>
    /// Performs a operation on the object in GarlaDor 
    /// </summary>
    /// <param name="OperationType">Operation type of the query</param>
    /// <returns>True if no error occurred.</returns>
    protected override bool QueryOperation(QueryTypeEnum OperationType)
    {
      bool OperationSucceeded = false;
      dotGrCurvedDimensionOrthogonal_t CurvedDimensionOrthogonalToExport = new dotGrCurvedDimensionOrthogonal_t();
      CurvedDimensionOrthogonalToExport.ToStruct(this);
      // There is no identifier pre-check here, unlike AngleDimension; the host alone decides
      // whether the operation is valid.
      CurvedDimensionOrthogonalToExport.DimensionBase.DrawingObject.DatabaseObject.QueryType = OperationType;

      ReturnValuesEnum ReturnValue = (ReturnValuesEnum)DelegateProxy.Delegate.ExportCurvedDimensionOrthogonalHandler(ref CurvedDimensionOrthogonalToExport);
      // Only the explicit "unsucceeded" code counts as failure; any other return code copies the
      // host's values back into this object.
      if (ReturnValue != ReturnValuesEnum.DOT_GR_OPERATION_UNSUCCEEDED)
      {
        CurvedDimensionOrthogonalToExport.FromStruct(this);
        OperationSucceeded = true;
      }
      return OperationSucceeded;
    }

    /// <summary>Compares the content of an object with the caller.</summary>
    /// <param name="ObjectToCompare">Object to compare</param>
    /// <returns>True if the objects are the same, otherwise false.</returns>
    public override bool IsEqual(object ObjectToCompare)
    {
      bool IsEqual = true;
      CurvedDimensionOrthogonal compa = ObjectToCompare as CurvedDimensionOrthogonal;
      if (compa != null)
      {
        IsEqual &= Geometry3d.Point.AreEqual(ArcPoint1, compa.ArcPoint1);
        IsEqual &= Geometry3d.Point.AreEqual(ArcPoint2, compa.ArcPoint2);
        IsEqual &= Geometry3d.Point.AreEqual(ArcPoint3, compa.ArcPoint3);
        IsEqual &= Geometry3d.Point.AreEqual(StartPoint, compa.StartPoint);
        IsEqual &= Geometry3d.Point.AreEqual(EndPoint, compa.EndPoint);
        IsEqual &= Comparer.AreEqual(this.Distance, compa.Distance);
        // The base comparison repeats the same point and distance checks and also compares the
        // attributes as the base type.
        IsEqual &= base.IsEqual(compa);
        // Throws if either object's Attributes is null.
        IsEqual &= Attributes.IsEqual(compa.Attributes);
      }
      else
      {
        IsEqual = false;
      }
      return IsEqual;
    }
  }
}
