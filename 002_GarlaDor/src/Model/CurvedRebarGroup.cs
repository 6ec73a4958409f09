namespace GarlaDor.Model
{
  using System;
  using System.Runtime.InteropServices;
  using GarlaDor.Geometry3d;
  using GarlaDor.ModelInternal;
  using ICurve = GarlaDor.Geometry3d.ICurve;
  using Line = GarlaDor.Geometry3d.Line;

  /// <summary>
  /// A rebar inside polygon.
  /// </summary>
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid("4AF98F71-BF1F-48F9-A9E5-1C01AEC34B46")]
  [Serializable]
  public sealed class CurvedRebarGroup : BaseRebarGroup
  {
    /// <summary>
    /// Single polygon that callers edit. Insert and Modify copy it into the base polygon list,
    /// which is what gets sent.
    /// </summary>
    private Polygon _Polygon;

    /// <summary>
    /// Geometry of rebar which defines the location and shape.
    /// Defined by three points: start, center of the hook (circle) and end.
    /// </summary>
    public Polygon Polygon
    {
      get
      {
        return this._Polygon;
      }
      set
      {
        this._Polygon = value;
      }
    }

    /// <summary>
    /// Default constructor.
    /// </summary>
    public CurvedRebarGroup()
    {
      this.Polygon = new Polygon();
      // Base ToStruct sends this as the group subtype.
      this._Type = RebarGroupTypeEnum.CURVED;
    }

    /// <summary>
    /// Creates this rebar instance in the model. If the instance already exists, nothing is done.
    /// </summary>
    /// <returns>True if the instance have been successfully created or it already existed.</returns>
    public override bool Insert()
    {
      bool success = false;
      // The check throws ArgumentException on bad input, so false here only means the model call
      // failed.
      if (this.CurvedRebarGroupParametersCheck())
      {
        // The polygon must be in the base list before ToStruct runs. The list is emptied first so
        // it holds only this polygon.
        this._Polygons.Clear();
        this._Polygons.Add(this.Polygon);
        success = this.CreateInstance();
      }
      return success;
    }

    /// <summary>
    /// Selects and retrieves data for this object from the model.
    /// The identifier property of the object must point to an existing object in the model.
    /// </summary>
    /// <returns>True if the instance have been successfully selected.</returns>
    public override bool Select()
    {
      bool success = false;
      if ((object) this.Identifier != null && this.Identifier.IsValid())
        success = this.SelectInstance();
      return success;
    }

    /// <summary>
    /// Creates this rebar instance in the model as a modification. If the instance does not exist, it creates a new one.
    /// </summary>
    /// <returns>True if the instance have been successfully modified or created.</returns>
    public override bool Modify()
    {
      bool success = false;
      if (this.CurvedRebarGroupParametersCheck())
      {
        // Replaces the entry left by Insert or a successful Select, or adds one when the list is
        // empty.
        if (this._Polygons.Count == 0)
          this._Polygons.Add(this.Polygon);
        else
          this._Polygons[0] = this.Polygon;
        success = this.ModifyInstance();
      }
      return success;
    }

    /// <summary>
    /// Deletes this instance from the model.
    /// </summary>
    /// <returns>True if the instance have been successfully deleted from the model.</returns>
    public override bool Delete()
    {
      bool success = false;
      if (this.Father != null && this.Identifier.IsValid())
        success = this.DeleteInstance();
      return success;
    }

    /// <summary>
    /// Reports every missing field in one message. A Size or Grade of "0" counts as missing, and
    /// the polygon must have exactly three points.
    /// </summary>
    private bool CurvedRebarGroupParametersCheck()
    {
      string missing = string.Empty;
      if (this.Father == null)
        missing += " - Father";
      if (this.Polygon == null || this.Polygon.Points.Count != 3)
        missing += " - Polygon";
      if (this.RadiusValues == null || this.RadiusValues.Count == 0)
        missing += " - RadiusValues";
      if (this.Spacings == null)
        missing += " - Spacings";
      if (this.StartHook == null)
        missing += " - StartHook";
      if (this.EndHook == null)
        missing += " - EndHook";
      if (this.StartPoint == (Point) null)
        missing += " - StartPoint";
      if (this.EndPoint == (Point) null)
        missing += " - EndPoint";
      if (string.IsNullOrEmpty(this.Size) || this.Size.Equals("0"))
        missing += " - Size";
      if (string.IsNullOrEmpty(this.Grade) || this.Grade.Equals("0"))
        missing += " - Grade";
      if (!string.IsNullOrEmpty(missing))
        throw new ArgumentException("Required information missing" + missing);
      if (this.RadiusValues.Count > 99)
        throw new ArgumentException("Array too long for this type - RadiusValues");
      return true;
    }

    private bool CreateInstance()
    {
      bool success = false;
      ModuleManager.CheckModules(ModelObjectEnum.REBARGROUP);
      GarlaDor.ModelInternal.dotRebarGroup_t P = new GarlaDor.ModelInternal.dotRebarGroup_t();
      this.ToStruct(ref P);
      // Only a positive return refreshes this object from the filled struct.
      if (GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportCreateRebarGroup(ref P) > 0)
      {
        this.FromStruct(ref P);
        success = true;
      }
      return success;
    }

    private bool ModifyInstance()
    {
      bool success = false;
      ModuleManager.CheckModules(ModelObjectEnum.REBARGROUP);
      GarlaDor.ModelInternal.dotRebarGroup_t P = new GarlaDor.ModelInternal.dotRebarGroup_t();
      this.ToStruct(ref P);
      if (GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportModifyRebarGroup(ref P) > 0)
      {
        this.FromStruct(ref P);
        success = true;
      }
      return success;
    }

    private bool SelectInstance()
    {
      bool success = false;
      GarlaDor.ModelInternal.dotRebarGroup_t P = new GarlaDor.ModelInternal.dotRebarGroup_t();
      // Only the identifier is sent; everything else is read back.
      P.Reinforcement.ModelObject.Object.Identifier.ID = this.Identifier.ID;
      if (GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportSelectRebarGroup(ref P) > 0)
      {
        success = true;
        this.FromStruct(ref P);
        // Reloads the public Polygon from the first rebuilt polygon.
        this.Polygon = (Polygon) this._Polygons[0];
      }
      return success;
    }
  }
}
