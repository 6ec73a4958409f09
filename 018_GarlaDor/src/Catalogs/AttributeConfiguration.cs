/*
 * Defines the enumerations that type user property fields, catalog objects, drawings, property
 * visibility and storage levels, shape orientation, shape geometry kind and shape metadata values.
 * Most members carry explicit numbers, so the integers stored in structs such as dotcatShape_t
 * (UpAxis, BrepType) stay fixed regardless of source order. CatalogObjectTypeEnum is the
 * exception, numbering implicitly from PART = 1.
 */
using System;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Defines the custom user defined properties of the profile.
    /// </summary>
    public enum UserPropertyFieldTypeEnum
    {
        /// <summary>
        /// FIELDTYPE_UNDEFINED is 0, the value a zero-initialised field takes; numbers run without
        /// gaps from 0 to 81, so appending a new kind as 82 leaves every existing number unchanged.
        /// </summary>
        FIELDTYPE_UNDEFINED = 0,
        FIELDTYPE_NUMBER = 1,
        FIELDTYPE_TEXT = 2,
        FIELDTYPE_DISTANCE = 3,
        FIELDTYPE_PROFILE = 4,
        FIELDTYPE_MATERIAL = 5,
        FIELDTYPE_TEXT_LIST_DISTANCE = 6,
        FIELDTYPE_FILE_IN = 7,
        FIELDTYPE_FILE_OUT = 8,
        FIELDTYPE_BOLT_STANDARD = 9,
        FIELDTYPE_BOLT_SIZE = 10,
        FIELDTYPE_RATIO = 11,
        FIELDTYPE_STRAIN = 12,
        FIELDTYPE_ANGLE = 13,
        FIELDTYPE_DEFORMATION = 14,
        FIELDTYPE_DIMENSION = 15,
        FIELDTYPE_RADIUSOFINERTIA = 16,
        FIELDTYPE_AREA = 17,
        FIELDTYPE_AREAPERLENGTH = 18,
        FIELDTYPE_SECTIONMODULUS = 19,
        FIELDTYPE_MOMENTOFINERTIA = 20,
        FIELDTYPE_TORSIONCONSTANT = 21,
        FIELDTYPE_WARPINGCONSTANT = 22,
        FIELDTYPE_FORCE = 23,
        FIELDTYPE_WEIGHT = 24,
        FIELDTYPE_DISTRIBLOAD = 25,
        FIELDTYPE_SPRINGCONSTANT = 26,
        FIELDTYPE_SURFACELOAD = 27,
        FIELDTYPE_STRENGTH = 28,
        FIELDTYPE_MODULUS = 29,
        FIELDTYPE_DENSITY = 30,
        FIELDTYPE_MOMENT = 31,
        FIELDTYPE_DISTRIBMOMENT = 32,
        FIELDTYPE_ROTSPRINGCONST = 33,
        FIELDTYPE_TEMPERATURE = 34,
        FIELDTYPE_THERMDILATCOEFF = 35,
        FIELDTYPE_ANALYSIS_RESTRAINT = 36,
        FIELDTYPE_VOLUME = 37,
        FIELDTYPE_REBAR_MAIN = 38,
        FIELDTYPE_REBAR_STIRRUP = 39,
        FIELDTYPE_DATE = 40,
        FIELDTYPE_DATE_TIME_SEC = 41,
        FIELDTYPE_DATE_TIME_MIN = 42,
        FIELDTYPE_STUD_STANDARD = 43,
        FIELDTYPE_STUD_SIZE = 44,
        FIELDTYPE_STUD_LENGTH = 45,
        FIELDTYPE_HOLE_TYPE = 46,
        FIELDTYPE_HOLE_DIRECTION = 47,
        FIELDTYPE_WELD_TYPE = 48,
        FIELDTYPE_CHAMFER_TYPE = 49,
        FIELDTYPE_WELDING_SITE = 50,
        FIELDTYPE_FACTOR = 51,
        FIELDTYPE_PART_NAME = 52,
        FIELDTYPE_BOLT_TYPE = 53,
        FIELDTYPE_COMPONENT_NAME = 54,
        FIELDTYPE_REBAR_MESH = 55,
        FIELDTYPE_USERDEFINED = 56,
        FIELDTYPE_YES_NO = 57,
        FIELDTYPE_COMPONENT_STANDARD_FILE = 58,
        FIELDTYPE_REBAR_GRADE = 59,
        FIELDTYPE_REBAR_RADIUS = 60,
        FIELDTYPE_REBAR_SIZE = 61,
        FIELDTYPE_HOOK_SHAPE = 62,
        FIELDTYPE_CROSSBAR_POSITION = 63,
        FIELDTYPE_REBAR_SPLIT_TARGET = 64,
        FIELDTYPE_REBAR_STAGGER_TYPE = 65,
        FIELDTYPE_REBAR_LAPPING_SIDE = 66,
        FIELDTYPE_REBAR_LAPPING_OFFSET_DIRECTION = 67,
        FIELDTYPE_REBAR_LAPPING_OFFSET_TYPE = 68,
        FIELDTYPE_DISTANCE_LIST_TOTAL = 69,
        FIELDTYPE_REBAR_LENGTH_ADJUSTMENT_TYPE = 70,
        FIELDTYPE_SHAPE = 71,
        FIELDTYPE_PLAIN_HOLE_TYPE = 72,
        FIELDTYPE_MASS_FLOW = 73,
        FIELDTYPE_VOLUME_FLOW = 74,
        FIELDTYPE_HEAT_CAPACITY = 75,
        FIELDTYPE_PRESSURE_LOSS = 76,
        FIELDTYPE_VELOCITY = 77,
        FIELDTYPE_FLOW_COEFFICIENT = 78,
        FIELDTYPE_DYNAMIC_VISCOSITY = 79,
        FIELDTYPE_KINEMATIC_VISCOSITY = 80,
        FIELDTYPE_POWER = 81,
    }

    public enum CatalogObjectTypeEnum
    {
        /// <summary>
        /// Only PART has an explicit value; each later member is one more than the previous, so
        /// CONCRETE_BEAM is 8 and STOREY is 48, and inserting or reordering a member renumbers
        /// every member after it. Zero has no name, so default(CatalogObjectTypeEnum) is not a
        /// listed type.
        /// </summary>
        PART = 1,
        STEEL_BEAM,
        STEEL_COLUMN,
        STEEL_ORTHOGONAL_BEAM,
        STEEL_TWIN_PROFILE_BEAM,
        STEEL_CONTOUR_PLATE,
        STEEL_FOLDED_PLATE,
        CONCRETE_BEAM,
        CONCRETE_COLUMN,
        CONCRETE_PAD_FOOTING,
        CONCRETE_STRIP_FOOTING,
        CONCRETE_PANEL,
        CONCRETE_SLAB,
        REINFORCING_BAR,
        SURFACING,
        WELD,
        BOLT,
        STEEL_ASSEMBLY,
        PRECAST_CONCRETE_ASSEMBLY,
        INSITU_CONCRETE_ASSEMBLY,
        POUR_OBJECT,
        POUR_BREAK,
        GRID,
        PROJECT,
        PHASE,
        TASK,
        REFERENCE_MODEL,
        REFERENCE_MODEL_OBJECT,
        SINGLE_PART_DRAWING,
        ASSEMBLY_DRAWING,
        GA_DRAWING,
        MULTI_DRAWING,
        CAST_UNIT_DRAWING,
        BENT_PLATE,
        STEEL_BREP_PART,
        CONCRETE_BREP_PART,
        CHAMFER_OBJECT,
        SURFACE_OBJECT,
        GRID_PLANE,
        STEEL_SPIRAL_BEAM,
        CONCRETE_SPIRAL_BEAM,
        POUR_UNIT,
        STEEL_LOFTED_PLATE,
        CONCRETE_LOFTED_SLAB,
        BUILDING_SPACE,
        BUILDING,
        BUILDING_SECTION,
        STOREY
    }

    /// <summary>
    /// A static class whose only member is DrawingTypes, so the enum is referenced as
    /// AttributeConfiguration.DrawingTypes; UNKNOWN = 0 is what an uninitialised value holds.
    /// </summary>
    public static class AttributeConfiguration
    {
        public enum DrawingTypes
        {
            UNKNOWN = 0,
            GA = 1,
            Assembly = 2,
            CastUnit = 3,
            SinglePart = 4,
            Wizard = 5
        }
    }

    public enum UserPropertyVisibilityEnum
    {
        /// <summary>
        /// VISIBILITY_NORMAL is 0, so a default-initialised value reads as normal.
        /// </summary>
        VISIBILITY_NORMAL = 0,
        VISIBILITY_READONLY = 1,
        VISIBILITY_HIDDEN = 2
    }

    public enum UserPropertyLevelEnum
    {
        /// <summary>
        /// Levels start at 1, leaving 0 without a name, and rise from model to common default in
        /// the order listed.
        /// </summary>
        LEVEL_MODEL = 1,
        LEVEL_PROJECT = 2,
        LEVEL_FIRM = 3,
        LEVEL_ENVIRONMENT = 4,
        LEVEL_COMMONDEFAULT = 5
    }
    public enum ShapeUpAxis
    {
        /// <summary>
        /// Undefined = 0 is the default; the int UpAxis field of dotcatShape_t carries these
        /// values, 0 to 3.
        /// </summary>
        Undefined = 0,
        X_Axis = 1,
        Y_Axis = 2,
        Z_Axis = 3
    }
    public enum BrepType
    {
		/// <summary>
		/// These are the numbers the int BrepType fields of dotcatShape_t and dotcatShapeEnumData_t
		/// hold.
		/// </summary>
		BuildingProduct = 0,
		StructuralShape = 1
    }
    public enum ShapeMetadataTypeEnum {
        /// <summary>
        /// Plain value kinds use 0 and 10 to 12, while measured quantities sit on separate hundreds
        /// (101, 201, 301, 401); casting an unlisted integer such as 102 yields an unnamed value
        /// rather than an error.
        /// </summary>
        Text = 0,
        DateTime = 10, // seconds
        Integer = 11,
        Double = 12,

        Length = 101,
        Area = 201,
        Volume = 301,
        Weight = 401
    }
}
