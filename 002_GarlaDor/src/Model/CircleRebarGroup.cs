namespace GarlaDor.Model
{
  using System;
  using System.Runtime.InteropServices;
  using GarlaDor.Geometry3d;
  using GarlaDor.ModelInternal;
  using ICurve = GarlaDor.Geometry3d.ICurve;
  using Line = GarlaDor.Geometry3d.Line;

  /// <summary>
  /// Defines circular or spiral rebar inside given radius.
  /// </summary>
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid("2C196539-CEE3-4C04-9210-5D8A542D3B42")]
  [Serializable]
  public sealed class CircleRebarGroup : BaseRebarGroup
  {
    /// <summary>
    /// Single polygon that callers edit. Insert and Modify copy it into the base polygon list, and
    /// only that list is sent.
    /// </summary>
    private Polygon _Polygon;
    private CircleRebarGroup.CircleRebarGroupStirrupTypeEnum _StirrupType;

    /// <summary>
    /// Geometry of Rebarinside Radius.
    ///
    /// Defined by 3 points, in right-handed order:
    ///
    /// First point defines start end for the rebar.
    ///
    /// Second point defines center of the circle.
    ///
    /// Third point defines end end for the rebar.
    ///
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
    /// Circular or spiral rebar.
    /// </summary>
    public CircleRebarGroup.CircleRebarGroupStirrupTypeEnum StirrupType
    {
      get
      {
        return this._StirrupType;
      }
      set
      {
        this._StirrupType = value;
      }
    }

    /// <summary>
    /// Default constructor.
    /// </summary>
    public CircleRebarGroup()
    {
      this.Polygon = new Polygon();
      // Base ToStruct sends this as the group subtype.
      this._Type = RebarGroupTypeEnum.CIRCLE;
      this.StirrupType = CircleRebarGroupStirrupTypeEnum.STIRRUP_TYPE_CIRCLE;
    }

    /// <summary>
    /// Creates this rebar instance in the model. If the instance already exists, nothing is done.
    /// </summary>
    /// <returns>True if the instance have been successfully created or it already existed.</returns>
    public override bool Insert()
    {
      bool success = false;
      // The check throws ArgumentException on bad input instead of returning false, so false here
      // only means the model call failed.
      if (this.CircleRebarGroupParametersCheck())
      {
        // ToStruct reads only the base polygon list, so the polygon has to be added before
        // creating. The list is emptied first so it holds only this polygon.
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
      if (this.CircleRebarGroupParametersCheck())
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
      // Delete needs a father and a valid identifier, while Select needs only the identifier.
      if (this.Father != null && this.Identifier.IsValid())
        success = this.DeleteInstance();
      return success;
    }

    /// <summary>
    /// Collects every missing field into one message before throwing. A Size or Grade of "0" counts
    /// as missing, and the polygon must have exactly three points.
    /// </summary>
    private bool CircleRebarGroupParametersCheck()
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
      // Runs only after the required-field check, so RadiusValues is non-null here.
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
      // A positive return means success. Only then is the object refreshed from the struct the
      // model filled in.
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
      // Same rule as creation: only a positive return refreshes this object.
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
        // Reloads the public Polygon from the first polygon that FromStruct rebuilt.
        this.Polygon = (Polygon) this._Polygons[0];
      }
      return success;
    }

    internal override void ToStruct(ref GarlaDor.ModelInternal.dotRebarGroup_t P)
    {
      // Base fields go first, then the stirrup type, which only circle groups carry.
      base.ToStruct(ref P);
      P.StirrupType = (int) this.StirrupType;
    }

    internal override void FromStruct(ref GarlaDor.ModelInternal.dotRebarGroup_t P)
    {
      base.FromStruct(ref P);
      this.StirrupType = (CircleRebarGroup.CircleRebarGroupStirrupTypeEnum) P.StirrupType;
    }

    public enum CircleRebarGroupStirrupTypeEnum
    {
      /// <summary>
      /// Sent as an integer and cast back on read, so the numbers must not change.
      /// </summary>
      STIRRUP_TYPE_CIRCLE = 0,
      STIRRUP_TYPE_SPIRAL = 1,
    }
  }
}
