using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using GarlaDor.Forming;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Base class for rebars
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("E58028C7-5590-4DE7-BA25-C710D2475F13")]
    public abstract class Reinforcement : ModelObject, IAssemblable
    {
        /// <summary>
        /// Options for selecting group rebar geometry.
        /// </summary>
        [Flags]
        public enum RebarGeometryOptionEnum
        {
            /// <summary>
            /// Default geometry without hooks.
            /// </summary>
            NONE = 0,
            /// <summary>
            /// Geometries of hooks included.
            /// </summary>
            HOOKS = (1 << 0),
            /// <summary>
            /// Rebars are moved to avoid clashes.
            /// </summary>
            AVOID_CLASH = (1 << 1),
            /// <summary>
            /// Rebar lengths are adjusted w.r.t. calculations involving spiral hoops and precambers.
            /// </summary>
            LENGTH_ADJUSTMENTS = (1 << 2)
        }

        /// <summary>
        /// Determines where the offset point is(from the start or from the end of the rebar)
        /// </summary>
        public enum RebarOffsetTypeEnum
        {
            /// <summary>
            /// Measured from cover-thickness(the higher of the 2 topmost points)
            /// </summary>
            OFFSET_TYPE_COVER_THICKNESS,
            /// <summary>
            /// Measured from leg length
            /// </summary>
            OFFSET_TYPE_LEG_LENGTH
        }

        /// <summary>
        /// Selects the simplification type of group rebar geometry.
        /// </summary>
        public enum RebarGeometrySimplificationTypeEnum
        {
            /// <summary>
            /// Consequent parallel arcs are preserved.
            /// </summary>
            NONE,
            /// <summary>
            /// Section roundings are preserved but consequent parallel arcs are solidified.
            /// </summary>
            RATIONALIZED,
            /// <summary>
            /// The total solidification of RATIONALIZED. Middle part solidifications near section roundings are retained.
            /// </summary>
            FABRICATION
        }

        /// <summary>
        /// ToStruct always allocates the offset and radius arrays at exactly
        /// MAX_ON_PLANE_OFFSET_VALUES and MAX_REBAR_RADIUS_VALUES elements and throws
        /// OverflowException when a list is longer. FromStruct never reads past these limits. For
        /// example, 99 on-plane offsets export, but 100 throw.
        /// </summary>
        internal const int MAX_ON_PLANE_OFFSET_VALUES = 99;
        internal const int MAX_REBAR_RADIUS_VALUES = 99;
        internal const int MAX_REBAR_SPACING_VALUES = 99;
        internal const int MAX_REBAR_GROUP_SPACING_VALUES = 1000;
        internal const int MAX_REBAR_POLYGONS = 10;

        /// <summary>
        /// Gets/sets the father of the reinforcement. Can be Beam, ContourPlate, PolyBeam, SpiralBeam, Brep or Bentplate
        /// </summary>
        public ModelObject Father { get; set; }

        /// <summary>
        /// Gets the reinforcement grade
        /// </summary>
        public string Grade { get; set; }

        /// <summary>
        /// Gets the reinforcement name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the reinforcement class
        /// </summary>
        public int Class { get; set; }

        /// <summary>
        /// Gets the numbering series
        /// </summary>
        public NumberingSeries NumberingSeries { get; set; }

        /// <summary>
        /// Gets/sets offsets (mm) from the "from plane".
        /// </summary>
        public ArrayList OnPlaneOffsets { get; set; }

        /// <summary>
        /// Gets/sets offset (mm) of the start of the rebars from the main-reinforcing-plane of the father object of the reinforcement.
        /// </summary>
        public virtual double FromPlaneOffset { get; set; }

        /// <summary>
        /// Gets/sets the offset type for start point:measured from cover-thickness or leg-length
        /// </summary>
        public RebarOffsetTypeEnum StartPointOffsetType { get; set; }

        /// <summary>
        /// Gets/sets the start point offset value, relative to clear cover, when the offset type is OFFSET_TYPE_COVER_THICKNESS,
        /// or absolute value, when the offset type is OFFSET_TYPE_COVER_THICKNESS or OFFSET_TYPE_LEG_LENGTH.
        /// If set to 0, the clear cover will be used instead
        /// </summary>
        public double StartPointOffsetValue { get; set; }

        /// <summary>
        /// Gets/sets the offset type for end point:measured from cover-thickness or leg-length
        /// </summary>
        public RebarOffsetTypeEnum EndPointOffsetType { get; set; }

        /// <summary>
        /// Gets/sets the end point offset value, relative to clear cover, when the offset type is OFFSET_TYPE_COVER_THICKNESS,
        /// or absolute value, when the offset type is OFFSET_TYPE_COVER_THICKNESS or OFFSET_TYPE_LEG_LENGTH.
        /// If set to 0, the clear cover will be used instead
        /// </summary>
        public double EndPointOffsetValue { get; set; }

        /// <summary>
        /// Gets/sets the radii of the curvature edges(fillets) of the rebar.This property is not valid for straight rebars or rebars having curvature edges along the whole rebar path.
        /// </summary>
        public ArrayList RadiusValues { get; set; }

        /// <summary>
        /// Gets/sets the value to increase/decrease rebar length in case of DeformingType_None.
        /// </summary>
        public DeformingType InputPointDeformingState { get; set; }

        /// <summary>
        /// Only SingleRebar exposes this as Size, but ToStruct and FromStruct always carry it for
        /// every reinforcement type.
        /// </summary>
        internal string _Size { get; set; }

        /// <summary>
        /// SelectInnerRebars replaces this with a new list on every call. A list returned earlier
        /// is never refilled, and the field holds only the result of the latest query.
        /// </summary>
        private ArrayList _wires;

        /// <summary>
        /// Default constructor
        /// </summary>
        protected Reinforcement()
        {
            // Father starts as an empty Beam so ToStruct always has a father to write. FromStruct
            // also falls back to a Beam when the native father ID is 0.
            Father = new Beam();
            _Size = string.Empty;
            Grade = string.Empty;
            Name = string.Empty;
            Class = 0;
            NumberingSeries = new NumberingSeries();
            OnPlaneOffsets = new ArrayList();
            FromPlaneOffset = 0.0;
            StartPointOffsetType = RebarOffsetTypeEnum.OFFSET_TYPE_COVER_THICKNESS;
            StartPointOffsetValue = 0.0;
            EndPointOffsetType = RebarOffsetTypeEnum.OFFSET_TYPE_COVER_THICKNESS;
            EndPointOffsetValue = 0.0;
            RadiusValues = new ArrayList();
            _wires = new ArrayList();
            // Unknown stays in place after FromStruct when the native value is not a defined
            // DeformingType.
            InputPointDeformingState = DeformingType.Unknown;
        }

        /// <summary>
        /// Gets the rebar geometries of the group rebar(main rebar and spiral hoops).Main rebars will be retrieved according to the function mode; hoop geometries are always
        /// without hooks and with possible closing gap.
        /// </summary>
        /// <param name="options">The options of the function.</param>
        /// <returns>The list of RebarGeometries;the list may be empty</returns>
        public ArrayList GetRebarGeometries(RebarGeometryOptionEnum options)
        {
            // Each flag maps to one argument. For example, HOOKS | AVOID_CLASH passes (true, true,
            // false), so length adjustments are off unless LENGTH_ADJUSTMENTS is set, while the
            // bool overloads always pass true for them.
            SelectInnerRebars(options.HasFlag(RebarGeometryOptionEnum.HOOKS), options.HasFlag(RebarGeometryOptionEnum.AVOID_CLASH), options.HasFlag(RebarGeometryOptionEnum.LENGTH_ADJUSTMENTS));
            return _wires;
        }

        /// <summary>
        /// Gets the rebar geometries of the group rebar(main rebar and spiral hoops).Main rebars geometry are retrieved according to the 'main' bool parameter;
        /// hoop geometries are always without hooks and with possible closing gap.
        /// </summary>
        /// <param name="withHooks">Main rebars geometry are retrieved according to this parameter.</param>
        /// <returns>The list of RebarGeometries;the list may be empty</returns>
        public ArrayList GetRebarGeometries(bool withHooks)
        {
            // Length adjustments are always on and clashes are not avoided in this overload.
            SelectInnerRebars(withHooks, false, true);
            return _wires;
        }

        /// <summary>
        /// Gets the rebar geometries of the group rebar, avoiding clashes (main rebar and spiral hoops).Main rebars will be retrieved according to the function mode; hoop geometries are always
        /// without hooks and with possible closing gap.
        /// </summary>
        /// <param name="withHooks">Main rebars geometry are retrieved according to this parameter; hoop geometries are always without hooks and with possible closing gap</param>
        /// <returns>The list of RebarGeometries;the list may be empty</returns>
        public ArrayList GetRebarGeometriesWithoutClashes(bool withHooks)
        {
            // Same as GetRebarGeometries(bool), except geometries are moved to avoid clashes.
            SelectInnerRebars(withHooks, true, true);
            return _wires;
        }

        /// <summary>
        /// Gets the complex rebar geometries of the group rebar, avoiding clashes (main rebar and spiral hoops).Main rebars will be retrieved according to the function mode; hoop geometries are always
        /// without hooks and with possible closing gap.
        /// </summary>
        /// <param name="withHooks">Main rebars geometry are retrieved according to this parameter;hoop geometries without hooks</param>
        /// <param name="withoutClashes">True to modify rebar geometries to prevent clash.</param>
        /// <param name="lengthAdjustments">True to modify the length of splitted rebars with precambers</param>
        /// <returns>The list of RebarComplexGeometries; the list may be empty</returns>
        public List<RebarComplexGeometry> GetRebarComplexGeometries(bool withHooks, bool withoutClashes, bool lengthAdjustments)
        {
            return GetComplexGeometries(withHooks, withoutClashes, lengthAdjustments, RebarGeometrySimplificationTypeEnum.NONE);
        }

        /// <summary>
        /// Gets the complex rebar geometries of the group rebar, avoiding clashes (main rebar and spiral hoops).Main rebars will be retrieved according to the function mode; hoop geometries are always
        /// without hooks and with possible closing gap.
        /// </summary>
        /// <param name="withHooks">Main rebars geometry are retrieved according to this parameter;hoop geometries without hooks</param>
        /// <param name="withoutClashes">True to modify rebar geometries to prevent clash.</param>
        /// <param name="lengthAdjustments">True to modify the length of splitted rebars with precambers</param>
        /// <param name="simplified">Geometry simplification type</param>
        /// <returns>The list of RebarComplexGeometries; the list may be empty</returns>
        public List<RebarComplexGeometry> GetRebarComplexGeometries(bool withHooks, bool withoutClashes, bool lengthAdjustments, RebarGeometrySimplificationTypeEnum simplified)
        {
            return GetComplexGeometries(withHooks, withoutClashes, lengthAdjustments, simplified);
        }

        /// <summary>
        /// Checks if rebar has valid geometry
        /// </summary>
        /// <returns>True if the geometry of the rebar is valid.</returns>
        public bool IsGeometryValid()
        {
            // Only the group identifier is filled in. Validity means the native bar selection
            // returned a positive value. The fetched geometry is discarded and _wires is not
            // touched.
            bool returnValue = false;

            dotWire_t structRebar = new dotWire_t();

            structRebar.GroupIdentifier.ToStruct(Identifier);

            if (DelegateProxy.Delegate.ExportSelectRebarBars(ref structRebar) > 0)
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Gets the number of atomic rebars of the group rebar (main rebar and spiral hoops).
        /// </summary>
        /// <returns>The number of rebars; 1 for SingleRebar</returns>
        public int GetNumberOfRebars()
        {
            // A single rebar is counted without any native call. A group is counted as the number
            // of polygons the native selection returns, spiral hoops included.
            if (this is SingleRebar)
            {
                return 1;
            }

            SelectInnerRebars(true, false, true);

            return _wires.Count;
        }

        /// <summary>
        /// Gets the geometry of a single rebar from the group rebar by index; please note that it returns the copy of geometry.
        /// </summary>
        /// <param name="index">The index of the rebar in the group rebar starting from 0</param>
        /// <param name="withHooks">Main rebar geometry are retrieved according to this parameter</param>
        /// <returns>The rebar geometry or null if the index is out of bounds</returns>
        public RebarGeometry GetSingleRebar (int index, bool withHooks)
        {
            RebarGeometry geometry = null;

            // Each call reruns the whole native selection, so reading indices 0 to n-1 one by one
            // costs n full queries. GetRebarGeometries returns all of them in one query.
            SelectInnerRebars(withHooks, false, true);

            // A negative or too-large index, or a failed selection that leaves _wires empty,
            // returns null rather than throwing.
            if (_wires != null && index >= 0 && index < _wires.Count)
            {
                geometry = (RebarGeometry)_wires[index];
            }

            return geometry;
        }

        /// <summary>
        /// Gets the geometry of a single rebar from the group rebar by index; please note that it returns the copy of geometry.
        /// The geometry may be modified to prevent clash.
        /// </summary>
        /// <param name="index">The index of the rebar in the group rebar starting from 0</param>
        /// <param name="withHooks">Main rebar geometry are retrieved according to this parameter</param>
        /// <returns>The rebar geometry or null if the index is out of bounds</returns>
        public RebarGeometry GetSingleRebarWithoutClash(int index, bool withHooks)
        {
            RebarGeometry geometry = null;

            // Same as GetSingleRebar, but the selection moves bars to avoid clashes, so the
            // geometry at an index can differ from the one GetSingleRebar returns.
            SelectInnerRebars(withHooks, true, true);

            if (_wires != null && index >= 0 && index < _wires.Count)
            {
                geometry = (RebarGeometry)_wires[index];
            }

            return geometry;
        }

        /// <summary>
        /// Returns the rebar's solid. Returns null if the rebar does not exist or the Identifier is invalid
        /// </summary>
        /// <returns>Solid</returns>
        public Solid GetSolid()
        {
            Solid solid = null;

            // With an invalid Identifier no native call is made and null is returned.
            if (Identifier.IsValid())
            {
                solid = new Solid(this.Identifier, Solid.SolidCreationTypeEnum.NORMAL);
            }

            return solid;
        }

        /// <summary>
        /// Gets the Father pour of this reinforcement
        /// </summary>
        /// <returns>Pour father</returns>
        public PourObject GetFatherPour()
        {
            PourObject pour = null;

            if(this.Identifier.IsValid())
            {
               // Only the first father found is used. If it is not a PourObject, the as-cast gives
               // null.
               ModelObjectEnumerator objects = new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_FATHERS, ModelObjectEnumerator.EnumeratorSubTypeEnum.POUR_OBJECT_ASSOCIATED_TO, this);
                    
                if ( objects.MoveNext() )
                    pour = objects.Current as PourObject;
            }

            return pour;
        }

        /// <summary>
        /// Gets the Father pour unit of this reinforcement
        /// </summary>
        /// <returns>Pour unit father</returns>
        public PourUnit GetFatherPourUnit()
        {
            PourUnit pourUnit = null;

            if(this.Identifier.IsValid())
            {
                // Only the first father found is used. If it is not a PourUnit, the as-cast gives
                // null.
                ModelObjectEnumerator objects = new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_FATHERS, ModelObjectEnumerator.EnumeratorSubTypeEnum.POUR_UNIT_ASSOCIATED_TO, this);
                    
                if ( objects.MoveNext() )
                    pourUnit = objects.Current as PourUnit;
            }

            return pourUnit;
        }

        /// <summary>
        /// Gets the parents Assembly if the model object is assembled, null otherwise.
        /// </summary>
        /// <returns>Assembly if the model object is Assembled otherwise null</returns>
        public Assembly GetAssembly()
        {
            Assembly returnValue = null;

            //Valid Identifier ?
            if (Identifier.IsValid())
            {
                // Select fails when the reinforcement belongs to no assembly, and null is then
                // returned instead of the empty Assembly.
                returnValue = new Assembly();

                //Is exist ?
                if (!returnValue.Select(this))
                {
                    returnValue = null;
                }

            }

            return returnValue;
        }

        /// <summary>
        /// Creates rebar copies for each inner rebar of the group rebar.
        /// </summary>
        /// <param name="withHooks">True to include hooks in rebar geometries.</param>
        /// <param name="withoutClashes">True to modify rebar geometries to prevent clashes.</param>
        /// <param name="lengthAdjustments">True to modify the length of splitted rebars with precambers</param>
        private void SelectInnerRebars(bool withHooks, bool withoutClashes, bool lengthAdjustments)
        {
            // The list is reset before the native call, so a failed call (return value not
            // positive) yields an empty list rather than the previous result.
            this._wires = new ArrayList();

            dotWire_t structRebar = new dotWire_t();

            structRebar.ClientIdentifier = dotClientId_t.GetClientId();

            structRebar.GroupIdentifier.ToStruct(this.Identifier);
            // The native struct takes flags as 1 or 0.
            structRebar.WithHooks = Convert.ToInt32(withHooks);
            structRebar.WithoutClashes = Convert.ToInt32(withoutClashes);
            structRebar.LengthAdjustments = Convert.ToInt32(lengthAdjustments);

            if (DelegateProxy.Delegate.ExportSelectRebarBars(ref structRebar) > 0)
            {
                int structPointsCount;

                // When UsingLists is positive, the geometry comes through separately imported
                // lists instead of the struct's inline arrays. lWires then holds one point count
                // per polygon.
                if (structRebar.UsingLists > 0)
                {
                    IntList lWires = new IntList();
                    PointList lPoints = new PointList();
                    DoubleList lAngles = new DoubleList();

                    ListExporter.ImportIntList(lWires);
                    ListExporter.ImportPointList(lPoints);
                    ListExporter.ImportDoubleList(lAngles);

                    // This is the running start offset of each polygon in lPoints. For example,
                    // polygons of 3, 5 and 4 points start at offsets 0, 3 and 8.
                    structPointsCount = 0;

                    // Convert data to wires and add to the _wires ArrayList
                    for (int i = 0; i < structRebar.nPolygons; i++)
                    {
                        RebarGeometry actRebar = new RebarGeometry();
                        // The offset must be used before it is advanced past polygon i.
                        actRebar.FromLists(lPoints, lAngles, i, structPointsCount, lWires[i]);
                        structPointsCount += lWires[i];
                        this._wires.Add(actRebar);
                    }
                }
                else
                {
                    int pointSum;

                    // Same running offset as in the list path, but over the inline points, with
                    // anPolygonPoints giving each polygon's count.
                    pointSum = 0;

                    // Convert data to wires and add to the _wires ArrayList
                    for (int i = 0; i < structRebar.nPolygons; i++)
                    {
                        RebarGeometry actRebar = new RebarGeometry();
                        actRebar.FromStruct(structRebar, i, pointSum);
                        pointSum += structRebar.anPolygonPoints[i];
                        this._wires.Add(actRebar);
                    }
                }
            }
        }

        private List<RebarComplexGeometry> GetComplexGeometries(bool withHooks, bool withoutClashes, bool lengthAdjustments, RebarGeometrySimplificationTypeEnum simplified)
        {
            List<RebarComplexGeometry> rebarGeometries = new List<RebarComplexGeometry>();
            dotRebarComplexGeometry_t structRebar = new dotRebarComplexGeometry_t
            {
                ClientIdentifier = dotClientId_t.GetClientId(),
                WithHooks = Convert.ToInt32(withHooks),
                WithoutClashes = Convert.ToInt32(withoutClashes),
                LengthAdjustments = Convert.ToInt32(lengthAdjustments),
                Simplified = Convert.ToInt32(simplified)
            };
            
            structRebar.ReinforcementIdentifier.ToStruct(this.Identifier);

            var listOfPoints = new List<List<dotPolycurvePoint_t>>();
            if (DelegateProxy.Delegate.ExportGetRebarComplexGeometries(ref structRebar, ref listOfPoints) > 0)
            {
                int rebarCount = listOfPoints.Count;
                rebarGeometries.Capacity = rebarCount;
                var diametersAndBendings = structRebar.aDiametersAndBendings;
                var legOrigins = structRebar.aLegOrigins;
                // bendingIdx is passed by ref and advanced by every FromData call. All geometries
                // therefore read from one flat diameters-and-bendings array and must be built in
                // listOfPoints order.
                int bendingIdx = 0;
                // A negative first element marks that the inline array is not used, and the data
                // is imported from the list exporter instead. Doubles are imported before the int
                // list below.
                if (structRebar.aDiametersAndBendings[0] < 0)
                {
                    DoubleList daBlist = new DoubleList();
                    ListExporter.ImportDoubleList(daBlist);
                    diametersAndBendings = daBlist.ToArray();
                }

                if (structRebar.aLegOrigins[0] < 0)
                {
                    IntList legsList = new IntList();
                    ListExporter.ImportIntList(legsList);
                    legOrigins = legsList.ToArray();
                }

                // If the two arrays differ in length, no geometry is built and an empty list is
                // returned even though the native call succeeded.
                if (legOrigins.Count() == diametersAndBendings.Count())
                {
                    for (int i = 0; i < listOfPoints.Count; ++i)
                    {
                        var complexGeometry = listOfPoints[i];
                        var actualGeometry = new RebarComplexGeometry();
                        actualGeometry.FromData(diametersAndBendings, legOrigins, complexGeometry, ref bendingIdx);
                        rebarGeometries.Add(actualGeometry);
                    }
                }
            }

            return rebarGeometries;
        }

        /// <summary>
        /// Internal exporting needs to be overridden if something needs to be converted to struct
        /// </summary>
        internal virtual void ToStruct( ref dotReinforcement_t p)
        {
            base.ToStruct( ref p.ModelObject );

            p.ClientId = dotClientId_t.GetClientId();
            // A null Father is replaced on the object itself, so exporting changes Father as a
            // side effect.
            if (this.Father == null)
            {
                this.Father = new Beam();
            }
            this.Father.ToStruct(ref p.Father);

            p.aSize = this._Size;
            p.aGrade = this.Grade;
            p.aName = this.Name;
            p.Class = this.Class;

            this.NumberingSeries.ToStruct(ref p.NumberingSeries);

            // The check runs before any array is written, so an overflow leaves the struct partly
            // filled.
            if (this.OnPlaneOffsets.Count > Reinforcement.MAX_ON_PLANE_OFFSET_VALUES) throw new System.OverflowException();
            p.nOnPlaneOffsetValues = this.OnPlaneOffsets.Count;
            // The array is always full size. Entries past Count stay 0.0, and nOnPlaneOffsetValues
            // tells how many are used.
            p.aOnPlaneOffsets = new double[MAX_ON_PLANE_OFFSET_VALUES];
            for (int i = 0; i < this.OnPlaneOffsets.Count; i++)
            {
                // This is an unboxing cast, so every entry must be a boxed double. An int entry
                // throws InvalidCastException.
                p.aOnPlaneOffsets[i] = (double)this.OnPlaneOffsets[i];
            }

            p.StartFromPlaneOffset = this.FromPlaneOffset;
            p.StartPointOffsetType = (int)this.StartPointOffsetType;
            p.StartPointOffsetValue = this.StartPointOffsetValue;
            p.EndPointOffsetType = (int)this.EndPointOffsetType;
            p.EndPointOffsetValue = this.EndPointOffsetValue;

            // Same limit and full-size array rule as for on-plane offsets.
            if (this.RadiusValues.Count > Reinforcement.MAX_REBAR_RADIUS_VALUES) throw new System.OverflowException();
            p.nRadiusValues = this.RadiusValues.Count;
            p.aRadiusValues = new double[MAX_REBAR_RADIUS_VALUES];
            p.DeformingType = (int)this.InputPointDeformingState;

            for (int i = 0; i < this.RadiusValues.Count; i++)
            {
                // Every radius entry must be a boxed double for this cast.
                p.aRadiusValues[i] = (double)this.RadiusValues[i];
            }
        }

        internal void FromStruct(ref dotReinforcement_t p)
        {
            base.FromStruct(ref p.ModelObject);

            // A father ID of 0 means no father is set, and an empty Beam is used instead.
            if (p.Father.Object.Identifier.ID != 0)
            {
                // Each supported father is rebuilt from the struct and then selected from the
                // model. Any other type throws ApplicationException after the base fields have
                // already been overwritten.
                switch (p.Father.Type.PrimaryType)
                {
                    case ModelObject.ModelObjectEnum.BEAM:
                        this.Father = new Beam();
                        this.Father.FromStruct(ref p.Father);
                        this.Father.Select();
                        break;
                    case ModelObject.ModelObjectEnum.CONTOURPLATE:
                        this.Father = new ContourPlate();
                        this.Father.FromStruct(ref p.Father);
                        this.Father.Select();
                        break;
                    case ModelObject.ModelObjectEnum.BENT_PLATE:
                        this.Father = new BentPlate();
                        this.Father.FromStruct(ref p.Father);
                        this.Father.Select();
                        break;
                    case ModelObject.ModelObjectEnum.LOFTED_PLATE:
                        this.Father = new LoftedPlate();
                        this.Father.FromStruct(ref p.Father);
                        this.Father.Select();
                        break;
                    case ModelObject.ModelObjectEnum.SPIRAL_BEAM:
                        this.Father = new SpiralBeam();
                        this.Father.FromStruct(ref p.Father);
                        this.Father.Select();
                        break;
                    case ModelObject.ModelObjectEnum.POLYBEAM:
                        this.Father = new PolyBeam();
                        this.Father.FromStruct(ref p.Father);
                        this.Father.Select();
                        break;
                    case ModelObject.ModelObjectEnum.BREP:
                        this.Father = new Brep();
                        this.Father.FromStruct(ref p.Father);
                        this.Father.Select();
                        break;
                    default:
                        throw new System.ApplicationException("Unsupported father type of the reinforcement!");
                }
            }
            else
            {
                this.Father = new Beam();
            }

            this._Size = p.aSize;
            this.Grade = p.aGrade;
            this.Name = p.aName;
            this.Class = p.Class;

            this.NumberingSeries.FromStruct(ref p.NumberingSeries);

            // The list is refilled from scratch and capped at the maximum even if the native count
            // is larger.
            this.OnPlaneOffsets.Clear();
            for (int i = 0; i < Reinforcement.MAX_ON_PLANE_OFFSET_VALUES && i < p.nOnPlaneOffsetValues; i++)
            {
                this.OnPlaneOffsets.Add(p.aOnPlaneOffsets[i]);
            }

            this.FromPlaneOffset = p.StartFromPlaneOffset;
            this.StartPointOffsetType = (RebarOffsetTypeEnum)p.StartPointOffsetType;
            this.StartPointOffsetValue = p.StartPointOffsetValue;
            this.EndPointOffsetType = (RebarOffsetTypeEnum)p.EndPointOffsetType;
            this.EndPointOffsetValue = p.EndPointOffsetValue;

            // Undefined native values are skipped, so the previous InputPointDeformingState is
            // kept.
            if (Enum.IsDefined(typeof(DeformingType), p.DeformingType))
            {
                this.InputPointDeformingState = (DeformingType)p.DeformingType;
            }

            this.RadiusValues.Clear();
            // The list is refilled from scratch and capped at MAX_REBAR_RADIUS_VALUES even if the
            // native count is larger.
            for (int i = 0; i < Reinforcement.MAX_REBAR_RADIUS_VALUES && i < p.nRadiusValues; i++)
            {
                this.RadiusValues.Add(p.aRadiusValues[i]);
            }
        }
    }
}
