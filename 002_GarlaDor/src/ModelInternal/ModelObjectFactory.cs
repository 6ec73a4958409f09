/*
 * Turns a model object identifier into an empty instance of the matching .NET class. The
 * identifier-only overload first asks the native side for the object's type through the delegate
 * proxy and returns null when that lookup gives zero or less. The typed overload skips the lookup
 * and uses the caller's type as given. Both end in one private switch that maps the primary type
 * to a class, creates it with its default constructor and sets the identifier on it, throwing for
 * types it does not know.
 */
using GarlaDor.Model;
using GarlaDor.Model.UI;
using System;
using GarlaDor.ModelInternal.BuildingHierarchy;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Every method here is an extension on Model.Model, so calls read as
    /// model.GetCorrectInstance(...).
    /// </summary>
    [Serializable]
    public static class ModelObjectFactory
    {
        /// <summary>
        /// Only the identifier is filled into the native struct before the lookup; the Type part
        /// that comes back decides the class. A lookup result of zero or less leaves modelObject
        /// null, so callers must check for null.
        /// </summary>
        public static ModelObject GetCorrectInstance(this Model.Model model, Identifier identifier)
        {
            ModelObject modelObject = null;
            var dotModelObject = new dotModelObject_t();
            dotModelObject.Object.Identifier = new GarlaDor.Internal.dotIdentifier_t(identifier);

            // The struct is passed by ref, so the native side can write the object's type back
            // into the same instance that is read on the next line.
            if (DelegateProxy.Delegate.ExportGetDotType(ref dotModelObject) > 0)
            {
                // Both PrimaryType and SecondaryType from the reply are handed to the typed
                // overload, which then builds the object.
                modelObject = model.GetCorrectInstance(identifier, dotModelObject.Type.PrimaryType, dotModelObject.Type.SecondaryType);
            }
            return modelObject;
        }
        
        /// <summary>
        /// Builds the type struct from the caller's values, so no native lookup happens and the
        /// object's real type is not checked; modelObjectSubType is 0 when omitted. Unlike the
        /// identifier-only overload, an unknown type throws ApplicationException instead of
        /// yielding null.
        /// </summary>
        public static ModelObject GetCorrectInstance(this Model.Model model, Identifier identifier, ModelObject.ModelObjectEnum modelObjectType, int modelObjectSubType = 0)
        {
            return model.GetCorrectInstance(identifier, new dotModelObjectType_t { PrimaryType = modelObjectType, SecondaryType = modelObjectSubType });
        }

        /// <summary>
        /// Example: PrimaryType BEAM gives a new Beam whose Identifier is the given identifier.
        /// UNKNOWN, or any value with no case, throws instead. The object carries only the
        /// identifier when returned; this method reads nothing else about it from the model.
        /// </summary>
        private static ModelObject GetCorrectInstance(this Model.Model model, Identifier identifier, dotModelObjectType_t modelObjectType)
        {
            ModelObject modelObject;
            // Every case assigns exactly one new object and breaks, and every other path throws,
            // which is why the Identifier assignment after the switch needs no null check.
            switch (modelObjectType.PrimaryType)
            {
                // Case order has no effect because the switch selects by value, so a new enum
                // value can be added as a case anywhere; without a case it falls into default and
                // throws.
                case ModelObject.ModelObjectEnum.BEAM:
                    modelObject = new Beam();
                    break;
                case ModelObject.ModelObjectEnum.BOOLEANPART:
                    modelObject = new BooleanPart();
                    break;
                case ModelObject.ModelObjectEnum.ASSEMBLY:
                    modelObject = new Assembly();
                    break;
                case ModelObject.ModelObjectEnum.CONTOURPLATE:
                    modelObject = new ContourPlate();
                    break;
                // Control objects are qualified with Model so the class from
                // GarlaDor.Model is the one created.
                case ModelObject.ModelObjectEnum.CONTROL_PLANE:
                    modelObject = new Model.ControlPlane();
                    break;
                case ModelObject.ModelObjectEnum.CUTPLANE:
                    modelObject = new CutPlane();
                    break;
                case ModelObject.ModelObjectEnum.FITTING:
                    modelObject = new Fitting();
                    break;
                case ModelObject.ModelObjectEnum.EDGE_CHAMFER:
                    modelObject = new EdgeChamfer();
                    break;
                case ModelObject.ModelObjectEnum.POLYBEAM:
                    modelObject = new PolyBeam();
                    break;
                case ModelObject.ModelObjectEnum.SURFACE_TREATMENT:
                    modelObject = new SurfaceTreatment();
                    break;
                case ModelObject.ModelObjectEnum.WELD:
                    modelObject = new Weld();
                    break;
                // Each rebar kind, including splices and the circle and curved groups, has its own
                // case and its own class.
                case ModelObject.ModelObjectEnum.SINGLEREBAR:
                    modelObject = new SingleRebar();
                    break;
                case ModelObject.ModelObjectEnum.REBARGROUP:
                    modelObject = new RebarGroup();
                    break;
                case ModelObject.ModelObjectEnum.REBARMESH:
                    modelObject = new RebarMesh();
                    break;
                case ModelObject.ModelObjectEnum.REBARSTRAND:
                    modelObject = new RebarStrand();
                    break;
                case ModelObject.ModelObjectEnum.REBAR_SPLICE:
                    modelObject = new RebarSplice();
                    break;
                case ModelObject.ModelObjectEnum.CIRCLE_REBARGROUP:
                    modelObject = new CircleRebarGroup();
                    break;
                case ModelObject.ModelObjectEnum.CURVED_REBARGROUP:
                    modelObject = new CurvedRebarGroup();
                    break;
                case ModelObject.ModelObjectEnum.BOLT_ARRAY:
                    modelObject = new BoltArray();
                    break;
                case ModelObject.ModelObjectEnum.BOLT_CIRCLE:
                    modelObject = new BoltCircle();
                    break;
                case ModelObject.ModelObjectEnum.BOLT_XYLIST:
                    modelObject = new BoltXYList();
                    break;
                case ModelObject.ModelObjectEnum.LOAD_AREA:
                    modelObject = new LoadArea();
                    break;
                case ModelObject.ModelObjectEnum.LOAD_LINE:
                    modelObject = new LoadLine();
                    break;
                case ModelObject.ModelObjectEnum.LOAD_POINT:
                    modelObject = new LoadPoint();
                    break;
                case ModelObject.ModelObjectEnum.LOAD_GROUP:
                    modelObject = new LoadGroup();
                    break;
                case ModelObject.ModelObjectEnum.LOAD_UNIFORM:
                    modelObject = new LoadUniform();
                    break;
                case ModelObject.ModelObjectEnum.LOAD_TEMPERATURE:
                    modelObject = new LoadTemperature();
                    break;
                case ModelObject.ModelObjectEnum.GRID:
                    modelObject = new Grid();
                    break;
                case ModelObject.ModelObjectEnum.RADIAL_GRID:
                    modelObject = new RadialGrid();
                    break;
                case ModelObject.ModelObjectEnum.GRIDPLANE:
                    modelObject = new GridPlane();
                    break;
                case ModelObject.ModelObjectEnum.GRID_CYLINDRICAL_SURFACE:
                    modelObject = new GridCylindricalSurface();
                    break;
                case ModelObject.ModelObjectEnum.CONNECTION:
                    modelObject = new Connection();
                    break;
                case ModelObject.ModelObjectEnum.COMPONENT:
                    modelObject = new Component();
                    break;
                case ModelObject.ModelObjectEnum.CUSTOM_PART:
                    modelObject = new CustomPart();
                    break;
                case ModelObject.ModelObjectEnum.SEAM:
                    modelObject = new Seam();
                    break;
                case ModelObject.ModelObjectEnum.DETAIL:
                    modelObject = new Detail();
                    break;
                case ModelObject.ModelObjectEnum.REFERENCE_MODEL:
                    modelObject = new ReferenceModel();
                    break;
                case ModelObject.ModelObjectEnum.TASK:
                    modelObject = new Task();
                    break;
                case ModelObject.ModelObjectEnum.TASK_DEPENDENCY:
                    modelObject = new TaskDependency();
                    break;
                case ModelObject.ModelObjectEnum.TASK_WORKTYPE:
                    modelObject = new TaskWorktype();
                    break;
                case ModelObject.ModelObjectEnum.POLYGON_WELD:
                    modelObject = new PolygonWeld();
                    break;
                case ModelObject.ModelObjectEnum.HIERARCHIC_DEFINITION:
                    modelObject = new HierarchicDefinition();
                    break;
                case ModelObject.ModelObjectEnum.HIERARCHIC_OBJECT:
                    modelObject = new HierarchicObject();
                    break;
                case ModelObject.ModelObjectEnum.REFERENCE_MODEL_OBJECT:
                    modelObject = new ReferenceModelObject();
                    break;
                // Pour object and pour break are qualified with Model in the same way as the
                // control objects, so the GarlaDor.Model classes are created; POUR_UNIT below is
                // not qualified.
                case ModelObject.ModelObjectEnum.POUR_OBJECT:
                    modelObject = new Model.PourObject();
                    break;
                case ModelObject.ModelObjectEnum.POUR_BREAK:
                    modelObject = new Model.PourBreak();
                    break;
                case ModelObject.ModelObjectEnum.POUR_UNIT:
                    modelObject = new PourUnit();
                    break;
                case ModelObject.ModelObjectEnum.CONTROL_LINE:
                    modelObject = new Model.ControlLine();
                    break;
                case ModelObject.ModelObjectEnum.BREP:
                    modelObject = new Brep();
                    break;
                case ModelObject.ModelObjectEnum.CONTROL_CIRCLE:
                    modelObject = new Model.ControlCircle();
                    break;
                case ModelObject.ModelObjectEnum.CONTROL_POINT:
                    modelObject = new Model.ControlPoint();
                    break;
                case ModelObject.ModelObjectEnum.REBAR_SET:
                    modelObject = new RebarSet();
                    break;
                case ModelObject.ModelObjectEnum.REBAR_SET_ADDITION:
                    modelObject = new RebarSetAddition();
                    break;
                case ModelObject.ModelObjectEnum.REBAR_PROPERTY_MODIFIER:
                    modelObject = new RebarPropertyModifier();
                    break;
                case ModelObject.ModelObjectEnum.REBAR_END_DETAIL_MODIFIER:
                    modelObject = new RebarEndDetailModifier();
                    break;
                case ModelObject.ModelObjectEnum.REBAR_SPLITTER:
                    modelObject = new RebarSplitter();
                    break;
                case ModelObject.ModelObjectEnum.SURFACE_OBJECT:
                    modelObject = new SurfaceObject();
                    break;
                case ModelObject.ModelObjectEnum.BENT_PLATE:
                    modelObject = new BentPlate();
                    break;
                case ModelObject.ModelObjectEnum.SPIRAL_BEAM:
                    modelObject = new SpiralBeam();
                    break;
                case ModelObject.ModelObjectEnum.CONTROL_ARC:
                    modelObject = new Model.ControlArc();
                    break;
                case ModelObject.ModelObjectEnum.CONTROL_POLYCURVE:
                    modelObject = new Model.ControlPolycurve();
                    break;
                case ModelObject.ModelObjectEnum.CONTROL_SPLINE:
                    modelObject = new Model.ControlSpline();
                    break;
                case ModelObject.ModelObjectEnum.LOFTED_PLATE:
                    modelObject = new LoftedPlate();
                    break;
                // The class name differs from the enum name here, so searching by
                // LEG_SURFACE_OBJECT alone will not find RebarLegSurfaceObject.
                case ModelObject.ModelObjectEnum.LEG_SURFACE_OBJECT:
                    modelObject = new Model.RebarLegSurfaceObject();
                    break;
                case ModelObject.ModelObjectEnum.STOREY:
                    modelObject = new Storey();
                    break;
                case ModelObject.ModelObjectEnum.SPACE:
                    modelObject = new Space();
                    break;
                case ModelObject.ModelObjectEnum.BUILDING:
                    modelObject = new Building();
                    break;
                // BUILDING_SITE creates Site, another case whose class name does not follow the
                // enum name.
                case ModelObject.ModelObjectEnum.BUILDING_SITE:
                    modelObject = new Site();
                    break;
                // UNKNOWN shares the default branch, so it is rejected in the same way as a value
                // no case covers. The message gives the type, the numeric ID and then the GUID in
                // parentheses, for example "Unsupported type UNKNOWN for ID: 42 (" followed by the
                // GUID.
                case ModelObject.ModelObjectEnum.UNKNOWN:
                default:
                    throw new ApplicationException(string.Format("Unsupported type {0} for ID: {1} ({2})", modelObjectType.PrimaryType, identifier.ID,
                        identifier.GUID));
            }
            // Runs after every case that succeeds, so every returned object carries exactly the
            // identifier it was requested with.
            modelObject.Identifier = identifier;

            return modelObject;
        }
    }
}
