/*
 * Defines load objects that copy their attributes into interop structs and pass them to
 * DelegateProxy.Delegate export calls to create, read or change them. Load holds the attributes
 * every load shares and copies them to and from dotLoadCommonAttributes_t. LoadArea adds three
 * positions, four vectors, a form and a distance, which go into dotLoadClassAttributes_t.
 * LoadGroup copies its attributes to and from dotLoadGroup_t. Each public Insert, Select or Modify
 * first checks the identifier or required fields, then calls a private *Instance method. That
 * method builds fresh structs, fills them with ToStruct, calls the export, and on success copies
 * back either the new identifier (create) or every field (select).
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model { 
  [System.Serializable]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.GuidAttribute("07F1D126-1F8E-411D-AF90-ED5376249EC4")]
  public abstract class Load : GarlaDor.Model.ModelObject
  {
    /// <summary>
    /// FatherId is checked only by LoadArea.Insert, and only when LoadAttachment is
    /// LOAD_ATTACHMENT_ATTACH_TO_MEMBER; it then must be valid or the insert returns false.
    /// </summary>
    private Identifier _FatherId;
    private GarlaDor.Model.Load.LoadSpanningEnum _Spanning;
    /// <summary>
    /// The setter below calls Normalize on the stored vector right after assigning it, so what is
    /// read back is the vector as left by Normalize, not the raw value passed in.
    /// </summary>
    private GarlaDor.Geometry3d.Vector _PrimaryAxisDirection;
    /// <summary>
    /// Written to the struct as an int through Convert.ToInt32, so true becomes 1 and false becomes
    /// 0; FromStruct turns any nonzero value back into true.
    /// </summary>
    private bool _AutomaticPrimaryAxisWeight;
    private double _Weight;
    private double _LoadDispersionAngle;
    private bool _CreateFixedSupportConditionsAutomatically;
    private GarlaDor.Model.Load.LoadAttachmentEnum _LoadAttachment;
    private GarlaDor.Model.Load.LoadPartNamesEnum _PartNames;
    private string _PartFilter;
    private double _BoundingBoxDx;
    private double _BoundingBoxDy;
    private double _BoundingBoxDz;
    /// <summary>
    /// Holds the load's group; only its Identifier reaches the struct, so the other group
    /// attributes here do not affect what is sent for the load.
    /// </summary>
    private GarlaDor.Model.LoadGroup _Group;
    
    public Identifier FatherId {
      get {
        return _FatherId;
      }
      set {
        _FatherId = value;
      }
    }
    
    public GarlaDor.Model.Load.LoadSpanningEnum Spanning {
      get {
        return _Spanning;
      }
      set {
        _Spanning = value;
      }
    }
    
    public GarlaDor.Geometry3d.Vector PrimaryAxisDirection {
      get {
        return _PrimaryAxisDirection;
      }
      set {
        _PrimaryAxisDirection = value;
        _PrimaryAxisDirection.Normalize();
      }
    }
    
    public bool AutomaticPrimaryAxisWeight {
      get {
        return _AutomaticPrimaryAxisWeight;
      }
      set {
        _AutomaticPrimaryAxisWeight = value;
      }
    }
    
    public double Weight {
      get {
        return _Weight;
      }
      set {
        _Weight = value;
      }
    }
    
    public double LoadDispersionAngle {
      get {
        return _LoadDispersionAngle;
      }
      set {
        _LoadDispersionAngle = value;
      }
    }
    
    public bool CreateFixedSupportConditionsAutomatically {
      get {
        return _CreateFixedSupportConditionsAutomatically;
      }
      set {
        _CreateFixedSupportConditionsAutomatically = value;
      }
    }
    
    public GarlaDor.Model.Load.LoadAttachmentEnum LoadAttachment {
      get {
        return _LoadAttachment;
      }
      set {
        _LoadAttachment = value;
      }
    }
    
    public GarlaDor.Model.Load.LoadPartNamesEnum PartNames {
      get {
        return _PartNames;
      }
      set {
        _PartNames = value;
      }
    }
    
    public string PartFilter {
      get {
        return _PartFilter;
      }
      set {
        _PartFilter = value;
      }
    }
    
    public double BoundingBoxDx {
      get {
        return _BoundingBoxDx;
      }
      set {
        _BoundingBoxDx = value;
      }
    }
    
    public double BoundingBoxDy {
      get {
        return _BoundingBoxDy;
      }
      set {
        _BoundingBoxDy = value;
      }
    }
    
    public double BoundingBoxDz {
      get {
        return _BoundingBoxDz;
      }
      set {
        _BoundingBoxDz = value;
      }
    }
    
    public GarlaDor.Model.LoadGroup Group {
      get {
        // Each read of Group with a valid identifier calls Select, a round trip that refreshes the
        // group's attributes. The check also matters because LoadGroup.Select throws
        // ArgumentException on an invalid identifier, so an unset group is returned as it is.
        if (_Group.Identifier.IsValid()) {
          _Group.Select();
        }
        return _Group;
      }
      set {
        _Group = value;
      }
    }
    internal static readonly int MAX_LOAD_POSITION_POINTS = 99;
    
    /// <summary>
    /// ToStruct writes these values as raw ints and FromStruct casts them back without a check, so
    /// an int outside the listed members comes back as an unnamed enum value rather than failing.
    /// </summary>
    public enum LoadAttachmentEnum {
      
      LOAD_ATTACHMENT_ATTACH_TO_MEMBER = 4001,
      
      LOAD_ATTACHMENT_DONT_ATTACH = 4003,
    }
    
    public enum LoadPartNamesEnum {
      
      LOAD_PART_NAMES_EXCLUDE = 0,
      
      LOAD_PART_NAMES_INCLUDE = 1,
    }
    
    public enum LoadSpanningEnum {
      
      LOAD_SPANNING_SINGLE = 1,
      
      LOAD_SPANNING_DOUBLE = 2,
    }
    
    /// <summary>
    /// Defaults go through the property setters, so the (1,0,0) axis also passes through Normalize.
    /// The bounding box starts at 1000 on each axis, and Weight starts at 0.5 with automatic
    /// weighting on.
    /// </summary>
    public Load()
    {
      FatherId = new Identifier();
      Spanning = LoadSpanningEnum.LOAD_SPANNING_DOUBLE;
      PrimaryAxisDirection = new GarlaDor.Geometry3d.Vector(1.0, 0.0, 0.0);
      AutomaticPrimaryAxisWeight = true;
      Weight = 0.5;
      LoadDispersionAngle = 0.0;
      CreateFixedSupportConditionsAutomatically = false;
      LoadAttachment = LoadAttachmentEnum.LOAD_ATTACHMENT_DONT_ATTACH;
      PartNames = LoadPartNamesEnum.LOAD_PART_NAMES_INCLUDE;
      PartFilter = "";
      BoundingBoxDx = 1000;
      BoundingBoxDy = 1000;
      BoundingBoxDz = 1000;
      Group = new LoadGroup();
    }
    
    /// <summary>
    /// Fills the shared part of the struct: first the base ModelObject part, then each attribute,
    /// with enums and bools turned into ints. It is virtual and is called by LoadArea.ToStruct
    /// after that method has set the primary type.
    /// </summary>
    internal virtual void ToStruct(ref GarlaDor.ModelInternal.dotLoadCommonAttributes_t L)
    {
      base.ToStruct(ref L.ModelObject);
      L.FatherId.ToStruct(FatherId);
      L.Spanning = (int)Spanning;
      L.PrimaryAxisDirection.ToStruct(PrimaryAxisDirection);
      L.AutomaticPrimaryAxisWeight = System.Convert.ToInt32(AutomaticPrimaryAxisWeight);
      L.Weight = Weight;
      L.LoadDispersionAngle = LoadDispersionAngle;
      L.CreateFixedSupportConditionsAutomatically = System.Convert.ToInt32(CreateFixedSupportConditionsAutomatically);
      L.LoadAttachment = (int)LoadAttachment;
      L.PartNames = (int)PartNames;
      L.aPartFilter = PartFilter;
      L.BoundingBoxDx = BoundingBoxDx;
      L.BoundingBoxDy = BoundingBoxDy;
      L.BoundingBoxDz = BoundingBoxDz;
      // LoadGroupId is reset to a fresh struct before it is filled. Reading Group on the next line
      // goes through its getter, so a group with a valid identifier is selected again here before
      // its identifier is copied.
      L.LoadGroupId = new GarlaDor.Internal.dotIdentifier_t();
      L.LoadGroupId.ToStruct(Group.Identifier);
    }
    
    /// <summary>
    /// Reverse of ToStruct. Calls of the form struct.FromStruct(target) write the struct's values
    /// into the existing managed object, so FatherId and PrimaryAxisDirection are filled in place
    /// instead of being replaced.
    /// </summary>
    internal void FromStruct(ref GarlaDor.ModelInternal.dotLoadCommonAttributes_t L)
    {
      base.FromStruct(ref L.ModelObject);
      L.FatherId.FromStruct(FatherId);
      Spanning = (GarlaDor.Model.Load.LoadSpanningEnum)L.Spanning;
      L.PrimaryAxisDirection.FromStruct(PrimaryAxisDirection);
      AutomaticPrimaryAxisWeight = System.Convert.ToBoolean(L.AutomaticPrimaryAxisWeight);
      Weight = L.Weight;
      LoadDispersionAngle = L.LoadDispersionAngle;
      CreateFixedSupportConditionsAutomatically = System.Convert.ToBoolean(L.CreateFixedSupportConditionsAutomatically);
      LoadAttachment = (GarlaDor.Model.Load.LoadAttachmentEnum)L.LoadAttachment;
      PartNames = (GarlaDor.Model.Load.LoadPartNamesEnum)L.PartNames;
      PartFilter = L.aPartFilter;
      BoundingBoxDx = L.BoundingBoxDx;
      BoundingBoxDy = L.BoundingBoxDy;
      BoundingBoxDz = L.BoundingBoxDz;
      // Group is replaced by a new LoadGroup holding only the returned identifier. Its name, type
      // and other attributes stay at their constructor defaults until the next read of Group
      // selects it with that identifier.
      Group = new LoadGroup();
      Group.Identifier = new Identifier();
      L.LoadGroupId.FromStruct(Group.Identifier);
    }
  }
  
  [System.Serializable]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.GuidAttribute("CB56F0CA-CC96-470B-8106-7C060B162245")]
  public sealed class LoadArea : GarlaDor.Model.Load
  {
    /// <summary>
    /// Position1 to Position3 are sent together, in this order, as the points of a Polygon.
    /// </summary>
    private GarlaDor.Geometry3d.Point _Position1;
    private GarlaDor.Geometry3d.Point _Position2;
    private GarlaDor.Geometry3d.Point _Position3;
    /// <summary>
    /// P1 to P4 are copied one to one into the LPoint struct's P1 to P4 fields with no other
    /// handling here.
    /// </summary>
    private GarlaDor.Geometry3d.Vector _P1;
    private GarlaDor.Geometry3d.Vector _P2;
    private GarlaDor.Geometry3d.Vector _P3;
    private GarlaDor.Geometry3d.Vector _P4;
    private GarlaDor.Model.LoadArea.AreaLoadFormEnum _LoadForm;
    private double _DistanceA;
    
    public GarlaDor.Geometry3d.Point Position1 {
      get {
        return _Position1;
      }
      set {
        _Position1 = value;
      }
    }
    
    public GarlaDor.Geometry3d.Point Position2 {
      get {
        return _Position2;
      }
      set {
        _Position2 = value;
      }
    }
    
    public GarlaDor.Geometry3d.Point Position3 {
      get {
        return _Position3;
      }
      set {
        _Position3 = value;
      }
    }
    
    public GarlaDor.Geometry3d.Vector P1 {
      get {
        return _P1;
      }
      set {
        _P1 = value;
      }
    }
    
    public GarlaDor.Geometry3d.Vector P2 {
      get {
        return _P2;
      }
      set {
        _P2 = value;
      }
    }
    
    public GarlaDor.Geometry3d.Vector P3 {
      get {
        return _P3;
      }
      set {
        _P3 = value;
      }
    }
    
    public GarlaDor.Geometry3d.Vector P4 {
      get {
        return _P4;
      }
      set {
        _P4 = value;
      }
    }
    
    public GarlaDor.Model.LoadArea.AreaLoadFormEnum LoadForm {
      get {
        return _LoadForm;
      }
      set {
        _LoadForm = value;
      }
    }
    
    public double DistanceA {
      get {
        return _DistanceA;
      }
      set {
        _DistanceA = value;
      }
    }
    
    public enum AreaLoadFormEnum {
      
      LOAD_FORM_AREA_PARALLELOGRAM = 1002,
      
      LOAD_FORM_AREA_TRIANGLE = 1003,
    }
    
    /// <summary>
    /// Every reference member is given a fresh object so that the null checks in Insert and Modify
    /// pass by default. The form starts as parallelogram and DistanceA as 0.
    /// </summary>
    public LoadArea()
    {
      Position1 = new GarlaDor.Geometry3d.Point();
      Position2 = new GarlaDor.Geometry3d.Point();
      Position3 = new GarlaDor.Geometry3d.Point();
      P1 = new GarlaDor.Geometry3d.Vector();
      P2 = new GarlaDor.Geometry3d.Vector();
      P3 = new GarlaDor.Geometry3d.Vector();
      P4 = new GarlaDor.Geometry3d.Vector();
      LoadForm = AreaLoadFormEnum.LOAD_FORM_AREA_PARALLELOGRAM;
      DistanceA = 0;
    }
    
    /// <summary>
    /// Returns false without calling the export if any vector or position is null. It also returns
    /// false when the load is set to attach to a member but FatherId is not valid. Unlike Select,
    /// Modify and Delete, it never throws.
    /// </summary>
    public override bool Insert()
    {
      bool Success = false;
      if (PrimaryAxisDirection != null && P1 != null && P2 != null && P3 != null && P4 != null && Position1 != null && Position2 != null && Position3 != null && (LoadAttachment != LoadAttachmentEnum.LOAD_ATTACHMENT_ATTACH_TO_MEMBER || FatherId.IsValid())) {
        Success = CreateInstance();
      }
      return Success;
    }
    
    /// <summary>
    /// An invalid identifier throws ArgumentException rather than returning false. So callers get
    /// false only when the export itself reports failure.
    /// </summary>
    public override bool Select()
    {
      bool Success = false;
      if (Identifier.IsValid()) {
        Success = SelectInstance();
      }
      else {
        throw new System.ArgumentException("Identifier not valid");
      }
      return Success;
    }
    
    /// <summary>
    /// Checks the identifier first, throwing if it is invalid, then the same null checks as Insert.
    /// It does not check FatherId against the attachment setting; it returns false when a member is
    /// null.
    /// </summary>
    public override bool Modify()
    {
      bool Success = false;
      if (Identifier.IsValid()) {
        if (PrimaryAxisDirection != null && P1 != null && P2 != null && P3 != null && P4 != null && Position1 != null && Position2 != null && Position3 != null) {
          Success = ModifyInstance();
        }
      }
      else {
        throw new System.ArgumentException("Identifier not valid");
      }
      return Success;
    }
    
    /// <summary>
    /// Like Select, it needs a valid identifier and throws ArgumentException otherwise; the result
    /// of DeleteInstance is passed back unchanged.
    /// </summary>
    public override bool Delete()
    {
      bool Success = false;
      if (Identifier.IsValid()) {
        Success = DeleteInstance();
      }
      else {
        throw new System.ArgumentException("Identifier not valid");
      }
      return Success;
    }
    
    /// <summary>
    /// CheckModules runs before any struct is built. A return value above zero from
    /// ExportCreateLoad counts as success, and only then is the new identifier copied back into
    /// Identifier. That copy is what lets later Select, Modify and Delete pass their IsValid check.
    /// </summary>
    private bool CreateInstance()
    {
      bool Success = false;
      ModuleManager.CheckModules(GarlaDor.Model.ModelObject.ModelObjectEnum.LOAD_AREA);
      GarlaDor.ModelInternal.dotLoadCommonAttributes_t L = new GarlaDor.ModelInternal.dotLoadCommonAttributes_t();
      GarlaDor.ModelInternal.dotLoadClassAttributes_t LPoint = new GarlaDor.ModelInternal.dotLoadClassAttributes_t();
      ToStruct(ref L, ref LPoint);
      if (DelegateProxy.Delegate.ExportCreateLoad(ref L, ref LPoint) > 0) {
        Success = true;
        L.ModelObject.Object.Identifier.FromStruct(Identifier);
      }
      return Success;
    }
    
    /// <summary>
    /// ToStruct runs first so the outgoing struct carries this object's identifier through the base
    /// ModelObject part. On success, FromStruct overwrites every local attribute with the returned
    /// values. Unlike create and modify, no CheckModules call is made.
    /// </summary>
    private bool SelectInstance()
    {
      bool Success = false;
      GarlaDor.ModelInternal.dotLoadCommonAttributes_t L = new GarlaDor.ModelInternal.dotLoadCommonAttributes_t();
      GarlaDor.ModelInternal.dotLoadClassAttributes_t LPoint = new GarlaDor.ModelInternal.dotLoadClassAttributes_t();
      ToStruct(ref L, ref LPoint);
      if (DelegateProxy.Delegate.ExportSelectLoad(ref L, ref LPoint) > 0) {
        Success = true;
        FromStruct(ref L, ref LPoint);
      }
      return Success;
    }
    
    /// <summary>
    /// On success only the flag is returned; the structs are not read back, so local fields keep
    /// the values that were sent.
    /// </summary>
    private bool ModifyInstance()
    {
      bool Success = false;
      ModuleManager.CheckModules(GarlaDor.Model.ModelObject.ModelObjectEnum.LOAD_AREA);
      GarlaDor.ModelInternal.dotLoadCommonAttributes_t L = new GarlaDor.ModelInternal.dotLoadCommonAttributes_t();
      GarlaDor.ModelInternal.dotLoadClassAttributes_t LPoint = new GarlaDor.ModelInternal.dotLoadClassAttributes_t();
      ToStruct(ref L, ref LPoint);
      if (DelegateProxy.Delegate.ExportModifyLoad(ref L, ref LPoint) > 0) {
        Success = true;
      }
      return Success;
    }
    
    /// <summary>
    /// Tags the common struct as LOAD_AREA and then fills the shared attributes through
    /// Load.ToStruct. The three positions are wrapped in a new Polygon, so their order (1, 2, 3) is
    /// the order they take in LPoint.Position.
    /// </summary>
    internal void ToStruct(ref GarlaDor.ModelInternal.dotLoadCommonAttributes_t L, ref GarlaDor.ModelInternal.dotLoadClassAttributes_t LPoint)
    {
      L.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.LOAD_AREA;
      base.ToStruct(ref L);
      LPoint.P1.ToStruct(P1);
      LPoint.P2.ToStruct(P2);
      LPoint.P3.ToStruct(P3);
      LPoint.P4.ToStruct(P4);
      LPoint.LoadForm = (int)LoadForm;
      LPoint.DistanceA = DistanceA;
      Polygon P = new Polygon();
      P.Points.Add(Position1);
      P.Points.Add(Position2);
      P.Points.Add(Position3);
      P.ToStruct(ref LPoint.Position);
    }
    
    /// <summary>
    /// Reads the shared attributes and then the area fields. The position polygon must hold at
    /// least three points or a plain Exception is thrown. With four or more points, only the first
    /// three are kept and the rest are dropped.
    /// </summary>
    internal void FromStruct(ref GarlaDor.ModelInternal.dotLoadCommonAttributes_t L, ref GarlaDor.ModelInternal.dotLoadClassAttributes_t LPoint)
    {
      FromStruct(ref L);
      LPoint.P1.FromStruct(P1);
      LPoint.P2.FromStruct(P2);
      LPoint.P3.FromStruct(P3);
      LPoint.P4.FromStruct(P4);
      LoadForm = (AreaLoadFormEnum)LPoint.LoadForm;
      DistanceA = LPoint.DistanceA;
      Polygon P = new Polygon();
      P.FromStruct(ref LPoint.Position);
      if (P.Points.Count < 3) {
        throw new System.Exception("Erroneous number of position points returned for the LoadArea");
      }
      // Each point is cast to Geometry3d.Point, so an element of another type would throw
      // InvalidCastException here.
      Position1 = (GarlaDor.Geometry3d.Point)P.Points[0];
      Position2 = (GarlaDor.Geometry3d.Point)P.Points[1];
      Position3 = (GarlaDor.Geometry3d.Point)P.Points[2];
    }
  }
  
  [System.Serializable]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.GuidAttribute("3CF44923-4209-4FA2-8566-B7EF0B7B4959")]
  public sealed class LoadGroup : GarlaDor.Model.ModelObject
  {
    /// <summary>
    /// GroupName is the only field CheckVariables looks at: null blocks Insert and Modify, while an
    /// empty string passes.
    /// </summary>
    private string _GroupName;
    private GarlaDor.Model.LoadGroup.LoadGroupType _GroupType;
    private GarlaDor.Model.LoadGroup.LoadGroupDirection _Direction;
    /// <summary>
    /// Compatible and Incompatible are plain ints copied to and from the struct unchanged; nothing
    /// here gives them any meaning or range.
    /// </summary>
    private int _Compatible;
    private int _Incompatible;
    /// <summary>
    /// Color is stored in the struct as the int of the enum, 0 to 7 for the listed members.
    /// </summary>
    private GarlaDor.Model.LoadGroup.Colors _Color;
    
    public string GroupName {
      get {
        return _GroupName;
      }
      set {
        _GroupName = value;
      }
    }
    
    public GarlaDor.Model.LoadGroup.LoadGroupType GroupType {
      get {
        return _GroupType;
      }
      set {
        _GroupType = value;
      }
    }
    
    public GarlaDor.Model.LoadGroup.LoadGroupDirection Direction {
      get {
        return _Direction;
      }
      set {
        _Direction = value;
      }
    }
    
    public int Compatible {
      get {
        return _Compatible;
      }
      set {
        _Compatible = value;
      }
    }
    
    public int Incompatible {
      get {
        return _Incompatible;
      }
      set {
        _Incompatible = value;
      }
    }
    
    public GarlaDor.Model.LoadGroup.Colors Color {
      get {
        return _Color;
      }
      set {
        _Color = value;
      }
    }
    
    public enum Colors {
      
      BLACK = 0,
      
      WHITE = 1,
      
      RED = 2,
      
      GREEN = 3,
      
      BLUE = 4,
      
      CYAN = 5,
      
      YELLOW = 6,
      
      MAGENTA = 7,
    }
    
    public enum LoadGroupDirection {
      
      DIR_X = 1,
      
      DIR_Y = 2,
      
      DIR_Z = 3,
      
      DIR_NEG_X = 4,
      
      DIR_NEG_Y = 5,
      
      DIR_NEG_Z = 6,
    }
    
    public enum LoadGroupType {
      
      EUROCODE_DEFAULT_GROUP = 1000,
      
      EUROCODE_SELF_WEIGHT = 1001,
      
      EUROCODE_PERMANENT_LOAD = 1002,
      
      EUROCODE_PRE_STRESS_LOAD = 1003,
      
      EUROCODE_LIVE_LOAD_HOUSING = 1004,
      
      EUROCODE_LIVE_LOAD_PUBLIC_BUILDINGS = 1005,
      
      EUROCODE_LIVE_LOAD_THEATRES_RESTAURANTS = 1006,
      
      EUROCODE_LIVE_LOAD_WAREHOUSES = 1007,
      
      EUROCODE_LIVE_LOAD_STORAGE_BUILDINGS = 1008,
      
      EUROCODE_TRAFFIC_LOAD_LIGHT_VEHICLES = 1009,
      
      EUROCODE_TRAFFIC_LOAD_HEAVY_VEHICLES = 1010,
      
      EUROCODE_TRAFFIC_LOAD_ROOFS = 1011,
      
      EUROCODE_SNOW_LOAD = 1012,
      
      EUROCODE_WIND_LOAD = 1013,
      
      EUROCODE_FORCES_DUE_TO_TEMPERATURE_EFFECTS = 1014,
      
      EUROCODE_IMPERFECTION_LOAD_DUE_TO_DEAD_LOADS = 1015,
      
      EUROCODE_IMPERFECTION_LOAD_DUE_TO_LIVE_LOADS = 1016,
      
      EUROCODE_IMPERFECTION_LOAD_DUE_TO_SNOW_LOADS = 1017,
      
      EUROCODE_ACCIDENTAL_LOAD = 1018,
      
      EUROCODE_EARTHQUAKE_LOAD = 1019,
      
      BRITISH_CODE_DEAD_LOAD_ALONE = 2001,
      
      BRITISH_CODE_DEADLOAD = 2002,
      
      BRITISH_CODE_IMPOSED_LOAD = 2003,
      
      BRITISH_CODE_WIND_LOAD = 2004,
      
      BRITISH_CODE_TEMPERATURE_LOAD = 2005,
      
      BRITISH_CODE_VERTICAL_CRANE_LOAD = 2006,
      
      BRITISH_CODE_HORIZONTAL_CRANE_LOAD = 2007,
      
      AISC_DEAD_LOAD_ALONE = 3001,
      
      AISC_DEAD_LOAD = 3002,
      
      AISC_LIVE_LOAD = 3003,
      
      AISC_ROOF_LIVE_LOAD = 3004,
      
      AISC_WIND_LOAD = 3005,
      
      AISC_SNOW_LOAD = 3006,
      
      AISC_RAINWATER_LOAD = 3007,
      
      AISC_EARTHQUAKE_LOAD = 3008,
      
      CM66_PERMANENT_LOAD_FR = 6001,
      
      CM66_EXPLOITATION_LOAD_FR = 6002,
      
      CM66_TEMPERATURE_LOAD_FR = 6003,
      
      CM66_WIND_LOAD_FR = 6004,
      
      CM66_SNOW_LOAD_FR = 6005,
      
      CM66_SEISMIC_LOAD_HORIZONTAL_FR = 6006,
      
      CM66_SEISMIC_LOAD_VERTICAL_FR = 6007,
      
      BAEL91_PERMANENT_LOAD_FR = 7001,
      
      BAEL91_EXPLOITATION_LOAD_FR = 7002,
      
      BAEL91_TEMPERATURE_LOAD_FR = 7003,
      
      BAEL91_WIND_LOAD_FR = 7004,
      
      BAEL91_SNOW_LOAD_FR = 7005,
      
      BAEL91_SEISMIC_LOAD_FR = 7006,
      
      BAEL91_ACCIDENTAL_LOAD_FR = 7007,
      
      UBC_DEAD_LOAD = 8001,
      
      UBC_LIVE_LOAD = 8002,
      
      UBC_ROOF_LIVE_LOAD = 8003,
      
      UBC_WIND_LOAD = 8004,
      
      UBC_SNOW_LOAD = 8005,
      
      UBC_TEMPERATURE_LOAD = 8006,
      
      UBC_FLUIDS_LOAD = 8007,
      
      UBC_SOIL_LOAD = 8008,
      
      UBC_PONDING_LOAD = 8009,
      
      UBC_SEISMIC_LOAD = 8010,
      
      IBC_DEAD_LOAD = 9001,
      
      IBC_LIVE_LOAD = 9002,
      
      IBC_ROOF_LIVE_LOAD = 9003,
      
      IBC_WIND_LOAD = 9004,
      
      IBC_SNOW_LOAD = 9005,
      
      IBC_TEMPERATURE_LOAD = 9006,
      
      IBC_FLUIDS_LOAD = 9007,
      
      IBC_SOIL_LOAD = 9008,
      
      IBC_RAIN_LOAD = 9009,
      
      IBC_PONDING_LOAD = 9010,
      
      IBC_SEISMIC_LOAD = 9011,
      
      ACI_DEAD_LOAD = 9101,
      
      ACI_LIVE_LOAD = 9102,
      
      ACI_ROOF_LIVE_LOAD = 9103,
      
      ACI_WIND_LOAD = 9104,
      
      ACI_SEISMIC_LOAD = 9105,
      
      ACI_SNOW_LOAD = 9106,
      
      ACI_FLUIDS_LOAD = 9107,
      
      ACI_SOIL_LOAD = 9108,
      
      ACI_RAIN_LOAD = 9109,
      
      ACI_TEMPERATURE_LOAD = 9110,
    }
    
    /// <summary>
    /// GroupType and Direction start at 0, which is not a named member of either enum, since types
    /// begin at 1000 and directions at 1. A group that is inserted without setting them therefore
    /// sends 0 for both fields.
    /// </summary>
    public LoadGroup()
    {
      GroupName = "";
      GroupType = 0;
      Direction = 0;
      Compatible = 0;
      Incompatible = 0;
      Color = Colors.BLACK;
    }
    
    /// <summary>
    /// The sole validation for LoadGroup; no enum values or ints are checked before they are sent.
    /// </summary>
    private bool CheckVariables()
    {
      return GroupName != null;
    }
    
    /// <summary>
    /// Returns false without calling the export when GroupName is null; it never throws on that
    /// path.
    /// </summary>
    public override bool Insert()
    {
      bool Success = false;
      if (CheckVariables()) {
        Success = CreateInstance();
      }
      return Success;
    }
    
    /// <summary>
    /// Throws ArgumentException on an invalid identifier; this is why Load's Group getter checks
    /// IsValid before calling it.
    /// </summary>
    public override bool Select()
    {
      bool Success = false;
      if (Identifier.IsValid()) {
        Success = SelectInstance();
      }
      else {
        throw new System.ArgumentException("Identifier not valid");
      }
      return Success;
    }
    
    /// <summary>
    /// The identifier check comes first and throws, so a null GroupName only leads to false when
    /// the identifier is valid.
    /// </summary>
    public override bool Modify()
    {
      bool Success = false;
      if (Identifier.IsValid()) {
        if (CheckVariables()) {
          Success = ModifyInstance();
        }
      }
      else {
        throw new System.ArgumentException("Identifier not valid");
      }
      return Success;
    }
    
    public override bool Delete()
    {
      bool Success = false;
      if (Identifier.IsValid()) {
        Success = DeleteInstance();
      }
      else {
        throw new System.ArgumentException("Identifier not valid");
      }
      return Success;
    }
    
    /// <summary>
    /// Same pattern as LoadArea.CreateInstance: CheckModules for LOAD_GROUP runs first, a result
    /// above zero means success, and the new identifier is copied back into Identifier.
    /// </summary>
    private bool CreateInstance()
    {
      bool Success = false;
      ModuleManager.CheckModules(GarlaDor.Model.ModelObject.ModelObjectEnum.LOAD_GROUP);
      GarlaDor.ModelInternal.dotLoadGroup_t Group = new GarlaDor.ModelInternal.dotLoadGroup_t();
      ToStruct(ref Group);
      if (DelegateProxy.Delegate.ExportCreateLoadGroup(ref Group) > 0) {
        Success = true;
        Group.ModelObject.Object.Identifier.FromStruct(Identifier);
      }
      return Success;
    }
    
    /// <summary>
    /// The outgoing struct carries this object's identifier through ToStruct; on success FromStruct
    /// replaces every local attribute with the returned values.
    /// </summary>
    private bool SelectInstance()
    {
      bool Success = false;
      GarlaDor.ModelInternal.dotLoadGroup_t Group = new GarlaDor.ModelInternal.dotLoadGroup_t();
      ToStruct(ref Group);
      if (DelegateProxy.Delegate.ExportSelectLoadGroup(ref Group) > 0) {
        Success = true;
        FromStruct(ref Group);
      }
      return Success;
    }
    
    /// <summary>
    /// Only the success flag is returned; local fields are not refreshed from the struct.
    /// </summary>
    private bool ModifyInstance()
    {
      bool Success = false;
      ModuleManager.CheckModules(GarlaDor.Model.ModelObject.ModelObjectEnum.LOAD_GROUP);
      GarlaDor.ModelInternal.dotLoadGroup_t Group = new GarlaDor.ModelInternal.dotLoadGroup_t();
      ToStruct(ref Group);
      if (DelegateProxy.Delegate.ExportModifyLoadGroup(ref Group) > 0) {
        Success = true;
      }
      return Success;
    }
    
    /// <summary>
    /// Base ModelObject data is filled first, then each attribute, with the three enums cast to
    /// int.
    /// </summary>
    internal void ToStruct(ref GarlaDor.ModelInternal.dotLoadGroup_t Group)
    {
      base.ToStruct(ref Group.ModelObject);
      Group.GroupName = GroupName;
      Group.GroupType = (int)GroupType;
      Group.Direction = (int)Direction;
      Group.Compatible = Compatible;
      Group.Incompatible = Incompatible;
      Group.Color = (int)Color;
    }
    
    /// <summary>
    /// Ints from the struct are cast back to the enums without a range check, so, for example, a
    /// GroupType of 0 comes back as an unnamed LoadGroupType value.
    /// </summary>
    internal void FromStruct(ref GarlaDor.ModelInternal.dotLoadGroup_t Group)
    {
      base.FromStruct(ref Group.ModelObject);
      GroupName = Group.GroupName;
      GroupType = (LoadGroupType)Group.GroupType;
      Direction = (LoadGroupDirection)Group.Direction;
      Compatible = Group.Compatible;
      Incompatible = Group.Incompatible;
      Color = (Colors)Group.Color;
    }
  }
}
