/*
 * Small interop helpers: enums whose numeric values travel in host structs, a converter from host
 * epoch seconds to local DateTime, and TypeMapper, which turns .NET types into model object type
 * values. TypeMapper scans one fixed table for every entry whose class is the given type or
 * derives from it. A base class therefore expands to several values, and a type with no match
 * yields UNKNOWN. The only state is the static read-only table and epoch, both set once when their
 * class is initialized.
 */
using System;
using System.Collections.Generic;

namespace GarlaDor.Model
{
    /// <summary>Value types of object properties, as sent in the property structs.</summary>
    internal enum ValueType
    {
        /// <summary>
        /// Members take the implicit values 0, 1 and 2; reordering or inserting a member shifts the
        /// numbers sent.
        /// </summary>
        INTEGER_VALUE_TYPE,
        DOUBLE_VALUE_TYPE,
        STRING_VALUE_TYPE
    }

    /// <summary>Sizes of the primitive interop values: the number of doubles each holds.</summary>
    internal enum PrimitiveTypeEnum
    {
        /// <summary>A transformation matrix: four rows of three.</summary>
        MATRIX = 12
    }

    /// <summary>Converts the host's times (seconds since 1970-01-01 UTC).</summary>
    internal static class ConvertDateTime
    {
        /// <summary>
        /// The Utc kind matters: ToLocalTime treats an Unspecified value as local and would give a
        /// different result.
        /// </summary>
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        internal static DateTime FromEpoch(long seconds)
        {
            // Example: 86400 seconds is one day after the epoch at midnight UTC, and it comes back
            // as that instant in the machine's time zone, so at UTC+2 the clock reads 02:00.
            // Negative seconds go back before the epoch.
            return Epoch.AddSeconds(seconds).ToLocalTime();
        }
    }

    /// <summary>
    /// Maps .NET types to the model object types the host filters by: a class to its own type,
    /// a base class (ModelObject, Part, BoltGroup, Load, ...) to the types of all its classes.
    /// </summary>
    internal static class TypeMapper
    {
        /// <summary>
        /// Each entry pairs a concrete class with its own type value. A base class has no entry of
        /// its own and matches every entry whose class derives from it, so for ModelObject both
        /// Fitting and CutPlane match. Table order is the order of the output for such a base
        /// class.
        /// </summary>
        private static readonly KeyValuePair<Type, ModelObject.ModelObjectEnum>[] Types =
        {
            Pair(typeof(Beam), ModelObject.ModelObjectEnum.BEAM),
            Pair(typeof(PolyBeam), ModelObject.ModelObjectEnum.POLYBEAM),
            Pair(typeof(ContourPlate), ModelObject.ModelObjectEnum.CONTOURPLATE),
            Pair(typeof(BooleanPart), ModelObject.ModelObjectEnum.BOOLEANPART),
            Pair(typeof(Fitting), ModelObject.ModelObjectEnum.FITTING),
            Pair(typeof(CutPlane), ModelObject.ModelObjectEnum.CUTPLANE),
            Pair(typeof(EdgeChamfer), ModelObject.ModelObjectEnum.EDGE_CHAMFER),
            Pair(typeof(SurfaceTreatment), ModelObject.ModelObjectEnum.SURFACE_TREATMENT),
            Pair(typeof(Weld), ModelObject.ModelObjectEnum.WELD),
            Pair(typeof(PolygonWeld), ModelObject.ModelObjectEnum.POLYGON_WELD),
            Pair(typeof(LogicalWeld), ModelObject.ModelObjectEnum.LOGICAL_WELD),
            Pair(typeof(Assembly), ModelObject.ModelObjectEnum.ASSEMBLY),
            Pair(typeof(SingleRebar), ModelObject.ModelObjectEnum.SINGLEREBAR),
            Pair(typeof(RebarGroup), ModelObject.ModelObjectEnum.REBARGROUP),
            Pair(typeof(RebarMesh), ModelObject.ModelObjectEnum.REBARMESH),
            Pair(typeof(RebarStrand), ModelObject.ModelObjectEnum.REBARSTRAND),
            Pair(typeof(CircleRebarGroup), ModelObject.ModelObjectEnum.CIRCLE_REBARGROUP),
            Pair(typeof(CurvedRebarGroup), ModelObject.ModelObjectEnum.CURVED_REBARGROUP),
            Pair(typeof(RebarSplice), ModelObject.ModelObjectEnum.REBAR_SPLICE),
            Pair(typeof(RebarSet), ModelObject.ModelObjectEnum.REBAR_SET),
            Pair(typeof(RebarSetAddition), ModelObject.ModelObjectEnum.REBAR_SET_ADDITION),
            Pair(typeof(RebarPropertyModifier), ModelObject.ModelObjectEnum.REBAR_PROPERTY_MODIFIER),
            Pair(typeof(RebarEndDetailModifier), ModelObject.ModelObjectEnum.REBAR_END_DETAIL_MODIFIER),
            Pair(typeof(RebarSplitter), ModelObject.ModelObjectEnum.REBAR_SPLITTER),
            Pair(typeof(BoltArray), ModelObject.ModelObjectEnum.BOLT_ARRAY),
            Pair(typeof(BoltCircle), ModelObject.ModelObjectEnum.BOLT_CIRCLE),
            Pair(typeof(BoltXYList), ModelObject.ModelObjectEnum.BOLT_XYLIST),
            Pair(typeof(LoadPoint), ModelObject.ModelObjectEnum.LOAD_POINT),
            Pair(typeof(LoadLine), ModelObject.ModelObjectEnum.LOAD_LINE),
            Pair(typeof(LoadArea), ModelObject.ModelObjectEnum.LOAD_AREA),
            Pair(typeof(LoadUniform), ModelObject.ModelObjectEnum.LOAD_UNIFORM),
            Pair(typeof(LoadTemperature), ModelObject.ModelObjectEnum.LOAD_TEMPERATURE),
            Pair(typeof(LoadGroup), ModelObject.ModelObjectEnum.LOAD_GROUP),
            Pair(typeof(Grid), ModelObject.ModelObjectEnum.GRID),
            Pair(typeof(RadialGrid), ModelObject.ModelObjectEnum.RADIAL_GRID),
            Pair(typeof(GridPlane), ModelObject.ModelObjectEnum.GRIDPLANE),
            Pair(typeof(GridCylindricalSurface), ModelObject.ModelObjectEnum.GRID_CYLINDRICAL_SURFACE),
            Pair(typeof(Connection), ModelObject.ModelObjectEnum.CONNECTION),
            Pair(typeof(Component), ModelObject.ModelObjectEnum.COMPONENT),
            Pair(typeof(Seam), ModelObject.ModelObjectEnum.SEAM),
            Pair(typeof(Detail), ModelObject.ModelObjectEnum.DETAIL),
            Pair(typeof(CustomPart), ModelObject.ModelObjectEnum.CUSTOM_PART),
            Pair(typeof(ReferenceModel), ModelObject.ModelObjectEnum.REFERENCE_MODEL),
            Pair(typeof(ReferenceModelObject), ModelObject.ModelObjectEnum.REFERENCE_MODEL_OBJECT),
            Pair(typeof(Task), ModelObject.ModelObjectEnum.TASK),
            Pair(typeof(TaskDependency), ModelObject.ModelObjectEnum.TASK_DEPENDENCY),
            Pair(typeof(TaskWorktype), ModelObject.ModelObjectEnum.TASK_WORKTYPE),
            Pair(typeof(HierarchicDefinition), ModelObject.ModelObjectEnum.HIERARCHIC_DEFINITION),
            Pair(typeof(HierarchicObject), ModelObject.ModelObjectEnum.HIERARCHIC_OBJECT),
            Pair(typeof(ControlPlane), ModelObject.ModelObjectEnum.CONTROL_PLANE),
            Pair(typeof(ControlLine), ModelObject.ModelObjectEnum.CONTROL_LINE),
            Pair(typeof(ControlPoint), ModelObject.ModelObjectEnum.CONTROL_POINT),
            Pair(typeof(ControlCircle), ModelObject.ModelObjectEnum.CONTROL_CIRCLE),
            Pair(typeof(ControlArc), ModelObject.ModelObjectEnum.CONTROL_ARC),
            Pair(typeof(ControlPolycurve), ModelObject.ModelObjectEnum.CONTROL_POLYCURVE),
            Pair(typeof(ControlSpline), ModelObject.ModelObjectEnum.CONTROL_SPLINE),
            Pair(typeof(PourObject), ModelObject.ModelObjectEnum.POUR_OBJECT),
            Pair(typeof(PourBreak), ModelObject.ModelObjectEnum.POUR_BREAK),
            Pair(typeof(PourUnit), ModelObject.ModelObjectEnum.POUR_UNIT),
            Pair(typeof(BentPlate), ModelObject.ModelObjectEnum.BENT_PLATE),
            Pair(typeof(LoftedPlate), ModelObject.ModelObjectEnum.LOFTED_PLATE),
            Pair(typeof(SpiralBeam), ModelObject.ModelObjectEnum.SPIRAL_BEAM),
            Pair(typeof(Brep), ModelObject.ModelObjectEnum.BREP),
            Pair(typeof(SurfaceObject), ModelObject.ModelObjectEnum.SURFACE_OBJECT),
            Pair(typeof(RebarLegSurfaceObject), ModelObject.ModelObjectEnum.LEG_SURFACE_OBJECT),
            Pair(typeof(Site), ModelObject.ModelObjectEnum.BUILDING_SITE),
            Pair(typeof(Building), ModelObject.ModelObjectEnum.BUILDING),
            Pair(typeof(Storey), ModelObject.ModelObjectEnum.STOREY),
            Pair(typeof(Space), ModelObject.ModelObjectEnum.SPACE),
        };

        /// <summary>
        /// Only shortens the table initializer; the pair holds exactly the two arguments.
        /// </summary>
        private static KeyValuePair<Type, ModelObject.ModelObjectEnum> Pair(Type type, ModelObject.ModelObjectEnum value)
        {
            return new KeyValuePair<Type, ModelObject.ModelObjectEnum>(type, value);
        }

        /// <summary>
        /// The model object types of the given types, in order; a type that maps to none gives
        /// UNKNOWN, so each type has at least one entry.
        /// </summary>
        internal static ModelObject.ModelObjectEnum[] MapTypesToIntList(Type[] types)
        {
            List<ModelObject.ModelObjectEnum> list = new List<ModelObject.ModelObjectEnum>();
            // A null array gives an empty result instead of an exception.
            foreach (Type type in types ?? new Type[0])
            {
                // The length before this type is scanned; if it is unchanged afterwards, nothing
                // in the table matched.
                int count = list.Count;
                foreach (KeyValuePair<Type, ModelObject.ModelObjectEnum> pair in Types)
                {
                    // The direction is type.IsAssignableFrom(pair.Key): an entry matches when its
                    // class is the given type or derives from it, not the other way round.
                    if (type.IsAssignableFrom(pair.Key))
                    {
                        list.Add(pair.Value);
                    }
                }
                if (list.Count == count)
                {
                    // Example: {typeof(Fitting), typeof(string)} gives [FITTING, UNKNOWN]. Fitting
                    // matches its own entry, and string matches none, so it adds UNKNOWN as a
                    // placeholder.
                    list.Add(ModelObject.ModelObjectEnum.UNKNOWN);
                }
            }
            // The array can be longer than the input when a base class expands, so positions need
            // not line up with the input types.
            return list.ToArray();
        }
    }
}

namespace GarlaDor.ModelInternal
{
    /// <summary>Operations of the hierarchic object and definition structs.</summary>
    internal enum dotGraphicExportOperationEnum_t
    {
        /// <summary>
        /// Implicit values 0 to 3 are the operation codes sent, so the member order is part of the
        /// struct contract.
        /// </summary>
        DOT_GEOPERATION_CREATE,
        DOT_GEOPERATION_SELECT,
        DOT_GEOPERATION_MODIFY,
        DOT_GEOPERATION_DELETE
    }

    /// <summary>Queries of a solid beyond Solid.SolidQueryTypeEnum, numbered after its last one.</summary>
    internal enum dotSolidQuery_t
    {
        /// <summary>
        /// The value is fixed explicitly rather than left implicit, so adding members above it does
        /// not change the query number sent.
        /// </summary>
        QUERY_POLYMESHES = 9
    }

    /// <summary>Creation types of a solid beyond Solid.SolidCreationTypeEnum, numbered after its last one.</summary>
    internal enum dotSolidCreationType_t
    {
        /// <summary>
        /// As with the query enum, the value is fixed so that it stays stable whatever the enum's
        /// other members are.
        /// </summary>
        POLYMESH_WITHOUT_HISTORY = 3
    }
}
