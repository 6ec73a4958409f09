/*
 * Stores a surface treatment's settings as plain properties and exchanges them with the native
 * side through DelegateProxy.Delegate. Insert, Select, Modify and Delete first check their
 * preconditions and only then call the private *Instance helpers. Each helper packs the object
 * into a dotSurfaceTreatment_t with ToStruct, which is the mirror of FromStruct, and passes the
 * polygon separately as a list of contour points. Create copies the new identifier back into the
 * object. Select reads the struct and polygon back into the properties, so Select, Modify and
 * Delete depend on a valid Identifier from an earlier Insert or Select.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.ModelInternal;
using GarlaDor.Model;

using GarlaDor.Datatype;

namespace GarlaDor.Model
{
    [Serializable, ClassInterface(ClassInterfaceType.AutoDual),
    Guid("1A1CC7EA-AAB9-4BCB-BDA3-2D23AD071765")]
    public sealed partial class SurfaceTreatment : ModelObject
    {
        /// <summary>
        /// These values start at 1 and are sent as plain ints by ToStruct. FromStruct casts the
        /// returned int straight back, so an int outside 1–4 becomes an unnamed enum value rather
        /// than an error.
        /// </summary>
        public enum SurfaceTypeEnum
        {
            /// <summary>Concrete Finish</summary>
            CONCRETE_FINISH = 1,
            /// <summary>Special Mix</summary>
            SPECIAL_MIX = 2,
            /// <summary>Tile Surface</summary>
            TILE_SURFACE = 3,
            /// <summary>Steel Finish</summary>
            STEEL_FINISH = 4
        }

        /// <summary>
        /// Sent and read back as an int in the same way as SurfaceTypeEnum, with values 1–7.
        /// </summary>
        public enum SurfaceColorEnum
        {
            /// <summary>White</summary>
            WHITE = 1,
            /// <summary>Red</summary>
            RED = 2,
            /// <summary>Green</summary>
            GREEN = 3,
            /// <summary>Blue</summary>
            BLUE = 4,
            /// <summary>Cyan</summary>
            CYAN = 5,
            /// <summary>Yellow</summary>
            YELLOW = 6,
            /// <summary>Magenta</summary>
            MAGENTA = 7
        }

        private SurfaceTreatment.SurfaceTypeEnum _Type;
        public SurfaceTreatment.SurfaceTypeEnum Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        private SurfaceTreatment.SurfaceColorEnum _Color;
        public SurfaceTreatment.SurfaceColorEnum Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        private Material _Material;
        public Material Material
        {
            get { return _Material; }
            set { _Material = value; }
        }

        private Position _Position;
        public Position Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        private Contour _Polygon;
        public Contour Polygon
        {
            get { return _Polygon; }
            set { _Polygon = value; }
        }

        private GarlaDor.Geometry3d.Point _StartPoint;
        public GarlaDor.Geometry3d.Point StartPoint
        {
            get { return _StartPoint; }
            set { _StartPoint = value; }
        }

        private GarlaDor.Geometry3d.Point _EndPoint;
        public GarlaDor.Geometry3d.Point EndPoint
        {
            get { return _EndPoint; }
            set { _EndPoint = value; }
        }

        private Part _Father;
        public Part Father
        {
            get { return _Father; }
            set { _Father = value; }
        }

        private double _Thickness;
        public double Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _Class;
        public string Class
        {
            get { return _Class; }
            set { _Class = value; }
        }

        private bool _CutByFatherBooleans;
        public bool CutByFatherBooleans
        {
            get { return _CutByFatherBooleans; }
            set { _CutByFatherBooleans = value; }
        }

        /// <summary>
        /// Defaults to an empty string rather than null, so ToStruct always has a string to copy
        /// into aTypeName.
        /// </summary>
        public string TypeName { get; set; } = string.Empty;

        /// <summary>
        /// Leaves Father null, so Insert returns false until a father part is assigned. Position
        /// depth defaults to FRONT, thickness to 1.0 and name to "SURFACING".
        /// </summary>
        public SurfaceTreatment()
        {
            Type = SurfaceTreatment.SurfaceTypeEnum.CONCRETE_FINISH;
            Color = SurfaceTreatment.SurfaceColorEnum.WHITE;
            Material = new Material();
            Position = new Position();
            Position.Depth = Position.DepthEnum.FRONT;

            Polygon = new Contour();
            StartPoint = new GarlaDor.Geometry3d.Point();
            EndPoint = new GarlaDor.Geometry3d.Point();
            Father = null;
            Thickness = 1.0;
            Name = "SURFACING";
            Class = "1";
            TypeName = string.Empty;
        }

        /// <summary>
        /// Returns false without calling the native side if Father, Polygon, StartPoint or EndPoint
        /// is null. On success the Identifier becomes valid for later calls.
        /// </summary>
        public override bool Insert()
        {
            bool Result = false;

            if ((this.Father != null) &&
                (this.Polygon != null) &&
                (this.StartPoint != null) &&
                (this.EndPoint != null))
            {
                Result = CreateInstance();
            }

            return Result;
        }

        /// <summary>
        /// Only needs a valid Identifier. On success it overwrites every property, including
        /// Polygon and Father, with the stored values.
        /// </summary>
        public override bool Select()
        {
            bool Result = false;

            if (Identifier.IsValid())
            {
                Result = SelectInstance();
            }

            return Result;
        }

        /// <summary>
        /// Adds a valid Identifier to Insert's null checks, so the object must first have been
        /// inserted or selected.
        /// </summary>
        public override bool Modify()
        {
            bool Result = false;

            if ((this.Father != null) &&
                this.Identifier.IsValid() &&
                (this.Polygon != null) &&
                (this.StartPoint != null) &&
                (this.EndPoint != null))
            {
                Result = ModifyInstance();
            }

            return Result;
        }

        /// <summary>
        /// Needs both a Father and a valid Identifier; otherwise it returns false without calling
        /// DeleteInstance.
        /// </summary>
        public override bool Delete()
        {
            bool Result = false;

            if ((this.Father != null) &&
                this.Identifier.IsValid())
            {
                Result = DeleteInstance();
            }

            return Result;
        }

        /// <summary>
        /// Runs ModuleManager.CheckModules before any native call. The polygon is flattened into
        /// VectorSeek and the struct is filled; a result greater than zero counts as success.
        /// </summary>
        private bool CreateInstance()
        {
            bool Result = false;

            ModuleManager.CheckModules(ModelObjectEnum.SURFACE_TREATMENT);
            List<dotContourPoint_t> VectorSeek;
            this.Polygon.ToList(out VectorSeek);
            dotSurfaceTreatment_t P_SurfaceTreatment;
            P_SurfaceTreatment = new dotSurfaceTreatment_t();
            this.ToStruct(ref P_SurfaceTreatment);
            if (DelegateProxy.Delegate.ExportCreateSurfaceTreatment(ref P_SurfaceTreatment, ref VectorSeek) > 0)
            {
                // Copies the identifier assigned by the native side into this object, which is
                // what lets later Select, Modify and Delete pass their IsValid checks.
                P_SurfaceTreatment.ModelObject.Object.Identifier.FromStruct(this.Identifier);
                Result = true;
            }

            return Result;
        }

        private bool SelectInstance()
        {
            bool Result = false;
            dotSurfaceTreatment_t P_SurfaceTreatment;
            P_SurfaceTreatment = new dotSurfaceTreatment_t();
            this.ToStruct(ref P_SurfaceTreatment);
            // Starts empty; the native call fills it, and FromList then replaces the current
            // polygon with the stored one.
            List<dotContourPoint_t> PolygonList = new List<dotContourPoint_t>();
            if (DelegateProxy.Delegate.ExportSelectSurfaceTreatment(ref P_SurfaceTreatment, ref PolygonList) > 0)
            {
                Result = true;
                this.Polygon.FromList(PolygonList);
                this.FromStruct(ref P_SurfaceTreatment);
            }

            return Result;
        }

        /// <summary>
        /// Works like CreateInstance, but reads nothing back, so the identifier and properties stay
        /// as they were on the managed side.
        /// </summary>
        private bool ModifyInstance()
        {
            bool Result = false;

            ModuleManager.CheckModules(ModelObjectEnum.SURFACE_TREATMENT);
            List<dotContourPoint_t> VectorSeek;
            this.Polygon.ToList(out VectorSeek);
            dotSurfaceTreatment_t P_SurfaceTreatment;
            P_SurfaceTreatment = new dotSurfaceTreatment_t();
            this.ToStruct(ref P_SurfaceTreatment);
            if (DelegateProxy.Delegate.ExportModifySurfaceTreatment(ref P_SurfaceTreatment, ref VectorSeek) > 0)
            {
                Result = true;
            }

            return Result;
        }

        /// <summary>
        /// The primary type is written before the base fields so that the struct identifies itself
        /// as a surface treatment. Enums are sent as ints and the bool as 0 or 1.
        /// </summary>
        internal void ToStruct(ref dotSurfaceTreatment_t P)
        {
            P.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.SURFACE_TREATMENT;

            base.ToStruct(ref P.ModelObject);

            P.Type = (int)this.Type;
            P.Color = (int)this.Color;
            this.Material.ToStruct(ref P.Material);
            this.Position.ToStruct(ref P.Position);
            P.StartPoint.ToStruct(this.StartPoint);
            P.EndPoint.ToStruct(this.EndPoint);
            // If Father is null, this assigns a new Beam to Father as a side effect, so Father is
            // non-null afterwards. SelectInstance relies on this path, and FromStruct then
            // replaces that Beam.
            if (Father == null)
            {
                Father = new Beam();
            }
            this.Father.ToStruct(ref P.Father);
            P.Thickness = this.Thickness;
            P.aName = this.Name;
            P.aClass = this.Class;
            P.aTypeName = this.TypeName;
            P.CutByFatherBooleans = Convert.ToInt32(this.CutByFatherBooleans);
        }

        /// <summary>
        /// Reverses ToStruct. Start and end points are written into the existing Point instances,
        /// so both must be non-null.
        /// </summary>
        internal void FromStruct(ref dotSurfaceTreatment_t P)
        {
            base.FromStruct(ref P.ModelObject);

            this.Type = (SurfaceTreatment.SurfaceTypeEnum)P.Type;
            this.Color = (SurfaceTreatment.SurfaceColorEnum)P.Color;
            this.Material.FromStruct(ref P.Material);
            this.Position.FromStruct(ref P.Position);
            P.StartPoint.FromStruct(this.StartPoint);
            P.EndPoint.FromStruct(this.EndPoint);
            // Father is rebuilt from the identifier in the struct by selecting it through a new
            // Model. The `as Part` cast yields null when the selected object is not a Part.
            Model Model = new Model();
            Identifier ModelObjectid = new Identifier();
            P.Father.ModelObject.Object.Identifier.FromStruct(ModelObjectid);
            this.Father = Model.SelectModelObject(ModelObjectid) as Part;

            this.Thickness = P.Thickness;
            this.Name = P.aName;
            this.Class = P.aClass;
            this.TypeName = P.aTypeName;
            // Any nonzero value becomes true, matching the 0 or 1 written by ToStruct.
            this.CutByFatherBooleans = System.Convert.ToBoolean(P.CutByFatherBooleans);
        }
    }
}
