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
      bool flag = false;
      // The check throws ArgumentException on bad input, so false here only means the model call
      // failed.
      if (this.CurvedRebarGroupParametersCheck())
      {
        // The polygon must be in the base list before ToStruct runs. The list is emptied first so
        // it holds only this polygon.
        this._Polygons.Clear();
        this._Polygons.Add((object) this.Polygon);
        flag = this.CreateInstance();
      }
      return flag;
    }

    /// <summary>
    /// Selects and retrieves data for this object from the model.
    /// The identifier property of the object must point to an existing object in the model.
    /// </summary>
    /// <returns>True if the instance have been successfully selected.</returns>
    public override bool Select()
    {
      bool flag = false;
      if ((object) this.Identifier != null && this.Identifier.IsValid())
        flag = this.SelectInstance();
      return flag;
    }

    /// <summary>
    /// Creates this rebar instance in the model as a modification. If the instance does not exist, it creates a new one.
    /// </summary>
    /// <returns>True if the instance have been successfully modified or created.</returns>
    public override bool Modify()
    {
      bool flag = false;
      if (this.CurvedRebarGroupParametersCheck())
      {
        // Replaces the entry left by Insert or a successful Select, or adds one when the list is
        // empty.
        if (this._Polygons.Count == 0)
          this._Polygons.Add((object) this.Polygon);
        else
          this._Polygons[0] = (object) this.Polygon;
        flag = this.ModifyInstance();
      }
      return flag;
    }

    /// <summary>
    /// Deletes this instance from the model.
    /// </summary>
    /// <returns>True if the instance have been successfully deleted from the model.</returns>
    public override bool Delete()
    {
      bool flag = false;
      if (this.Father != null && this.Identifier.IsValid())
        flag = this.DeleteInstance();
      return flag;
    }

    /// <summary>
    /// Reports every missing field in one message. A Size or Grade of "0" counts as missing, and
    /// the polygon must have exactly three points.
    /// </summary>
    private bool CurvedRebarGroupParametersCheck()
    {
      string str = string.Empty;
      if (this.Father == null)
        str += " - Father";
      if (this.Polygon == null || this.Polygon.Points.Count != 3)
        str += " - Polygon";
      if (this.RadiusValues == null || this.RadiusValues.Count == 0)
        str += " - RadiusValues";
      if (this.Spacings == null)
        str += " - Spacings";
      if (this.StartHook == null)
        str += " - StartHook";
      if (this.EndHook == null)
        str += " - EndHook";
      if (this.StartPoint == (Point) null)
        str += " - StartPoint";
      if (this.EndPoint == (Point) null)
        str += " - EndPoint";
      if (string.IsNullOrEmpty(this.Size) || this.Size.Equals("0"))
        str += " - Size";
      if (string.IsNullOrEmpty(this.Grade) || this.Grade.Equals("0"))
        str += " - Grade";
      if (!string.IsNullOrEmpty(str))
        throw new ArgumentException("Required information missing" + str);
      if (this.RadiusValues.Count > 99)
        throw new ArgumentException("Array too long for this type - RadiusValues");
      return true;
    }

    private bool CreateInstance()
    {
      bool flag = false;
      ModuleManager.CheckModules(ModelObjectEnum.REBARGROUP);
      GarlaDor.ModelInternal.dotRebarGroup_t P = new GarlaDor.ModelInternal.dotRebarGroup_t();
      this.ToStruct(ref P);
      // Only a positive return refreshes this object from the filled struct.
      if (GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportCreateRebarGroup(ref P) > 0)
      {
        this.FromStruct(ref P);
        flag = true;
      }
      return flag;
    }

    private bool ModifyInstance()
    {
      bool flag = false;
      ModuleManager.CheckModules(ModelObjectEnum.REBARGROUP);
      GarlaDor.ModelInternal.dotRebarGroup_t P = new GarlaDor.ModelInternal.dotRebarGroup_t();
      this.ToStruct(ref P);
      if (GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportModifyRebarGroup(ref P) > 0)
      {
        this.FromStruct(ref P);
        flag = true;
      }
      return flag;
    }

    private bool SelectInstance()
    {
      bool flag = false;
      GarlaDor.ModelInternal.dotRebarGroup_t P = new GarlaDor.ModelInternal.dotRebarGroup_t();
      // Only the identifier is sent; everything else is read back.
      P.Reinforcement.ModelObject.Object.Identifier.ID = this.Identifier.ID;
      if (GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportSelectRebarGroup(ref P) > 0)
      {
        flag = true;
        this.FromStruct(ref P);
        // Reloads the public Polygon from the first rebuilt polygon.
        this.Polygon = (Polygon) this._Polygons[0];
      }
      return flag;
    }
  }
}
