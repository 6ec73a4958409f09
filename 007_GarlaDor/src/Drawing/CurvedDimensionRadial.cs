using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;
using GarlaDor.DrawingInternal.Tools;

namespace GarlaDor.Drawing
{
  /// <summary>Radial curved dimension</summary>
  [Serializable]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid("CA58AA09-17DD-4DBB-807E-9C55ACEA0407")]
  public sealed class CurvedDimensionRadial : CurvedDimensionBase
  {    
    /// <summary>Dimension Set Angular Attributes</summary>
    internal CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes Attributes
    {
      // Internal, so public callers reach these attributes only through the base property, typed
      // as CurvedDimensionSetBaseAttributes.
      get { return (CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes)base.Attributes; }
      set { base.Attributes = value; }
    }

    private void Initialize(bool SkipLoadingAttributes = false)
    {
      Type = DrawingObject.ObjectTypes.CURVED_DIMENSION_RADIAL;      
      this._Attributes = new CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes(SkipLoadingAttributes);
    }

    internal CurvedDimensionRadial()
    {
      Initialize();
    }

    internal CurvedDimensionRadial(bool SkipLoadingAttributes)
    {
      Initialize(SkipLoadingAttributes);
    }
    /// <summary>Creates a new instance of CurvedDimensionRadial. </summary>
    /// <param name="View">View in which dimension is placed </param>
    /// <param name="ArcPoint1">Start point of the dimension arc</param>
    /// <param name="ArcPoint2">Second point of the dimension arc</param>
    /// <param name="ArcPoint3">End point of the dimension arc</param>
    /// <param name="StartPoint">StartPoint used for distance dimension</param>
    /// <param name="EndPoint">EndPoint used for distance dimension</param>
    /// <param name="Distance">Distance to specify position of the dimension </param>
    /// <param name="Attributes">Specifies the behaviour and properties</param>
    public CurvedDimensionRadial(ViewBase View, Geometry3d.Point ArcPoint1, Geometry3d.Point ArcPoint2, Geometry3d.Point ArcPoint3, Geometry3d.Point StartPoint, Geometry3d.Point EndPoint, double Distance, CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes Attributes) :
      base(View, ArcPoint1, ArcPoint2, ArcPoint3, StartPoint, EndPoint, Distance, Attributes)
    {
      // Initialize replaces the attributes the base constructor stored, so the given ones are
      // restored below; a null argument keeps the defaults.
      Initialize();
      if (Attributes != null)
        this._Attributes = Attributes;
    }

    /// <summary>Creates a new instance of CurvedDimensionRadial.</summary>
    /// <param name="View">View in which dimension is placed </param>
    /// <param name="ArcPoint1">Start point of the dimension arc</param>
    /// <param name="ArcPoint2">Second point of the dimension arc</param>
    /// <param name="ArcPoint3">End point of the dimension arc</param>
    /// <param name="StartPoint">StartPoint used for distance dimension</param>
    /// <param name="EndPoint">EndPoint used for distance dimension</param>
    /// <param name="Distance">Distance to specify position of the dimension </param>
    public CurvedDimensionRadial(ViewBase View, Geometry3d.Point ArcPoint1, Geometry3d.Point ArcPoint2, Geometry3d.Point ArcPoint3, Geometry3d.Point StartPoint, Geometry3d.Point EndPoint, double Distance) :
      base(View, ArcPoint1, ArcPoint2, ArcPoint3, StartPoint, EndPoint, Distance, new CurvedDimensionSetRadial.CurvedDimensionSetRadialAttributes())
    {
      // The default attributes passed to the base are replaced by the instance Initialize creates.
      Initialize();
    }

    /// <summary>This method is not applicable.</summary>
    /// <param name="Select">Boolean operation for selecting old way</param>
    /// <returns>CurvedDimensionSetBase</returns>
    public override DimensionSetBase GetDimensionSet(bool Select)
    {
      // The set is built from the stored identifiers; it is filled from the host only when Select
      // is true.
      CurvedDimensionSetBase set = new CurvedDimensionSetRadial(this.DimensionSetIdentifier, this.ViewIdentifier, this.DrawingIdentifier);
      // The result of Select is ignored; a failed lookup still returns the set, holding only
      // identifiers.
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
      dotGrCurvedDimensionRadial_t CurvedDimensionRadialToExport = new dotGrCurvedDimensionRadial_t();
      CurvedDimensionRadialToExport.ToStruct(this);
      CurvedDimensionRadialToExport.DimensionBase.DrawingObject.DatabaseObject.QueryType = OperationType;

      // No identifier pre-check is made; the host decides whether the operation is valid.
      ReturnValuesEnum ReturnValue = (ReturnValuesEnum)DelegateProxy.Delegate.ExportCurvedDimensionRadialHandler(ref CurvedDimensionRadialToExport);
      // Any code except the explicit "unsucceeded" counts as success and overwrites this object
      // from the struct.
      if (ReturnValue != ReturnValuesEnum.DOT_GR_OPERATION_UNSUCCEEDED)
      {
        CurvedDimensionRadialToExport.FromStruct(this);
        OperationSucceeded = true;
      }
      return OperationSucceeded;
    }

    /// <summary>
    /// The objects match only when both are radial and all points, distance and attributes match.
    /// </summary>
    public override bool IsEqual(object ObjectToCompare)
    {
      bool IsEqual = true;
      CurvedDimensionRadial compa = ObjectToCompare as CurvedDimensionRadial;
      if (compa != null)
      {
        IsEqual &= Geometry3d.Point.AreEqual(ArcPoint1, compa.ArcPoint1);
        IsEqual &= Geometry3d.Point.AreEqual(ArcPoint2, compa.ArcPoint2);
        IsEqual &= Geometry3d.Point.AreEqual(ArcPoint3, compa.ArcPoint3);
        IsEqual &= Geometry3d.Point.AreEqual(StartPoint, compa.StartPoint);
        IsEqual &= Geometry3d.Point.AreEqual(EndPoint, compa.EndPoint);
        IsEqual &= Comparer.AreEqual(this.Distance, compa.Distance);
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
