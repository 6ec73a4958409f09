/*
 * Declares the stored state of CDelegateWrapper: a long run of private fields, each of a generic
 * type nested in WrapperFunctionalityBase, and then two protected fields that hold an ICDelegate
 * and a WrapperFunctionalityBase. The class is marked [Serializable] and derives from
 * MarshalByRefObject, so code in another application domain works with an instance through a proxy
 * rather than a copy. It implements ICDelegate and also keeps an ICDelegate of its own in
 * _instance. Nothing here assigns a field. Many fields share one exact generic type, so the
 * compiler cannot catch two same-typed fields being wired the wrong way round.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Tekla.Common.Geometry;
using GarlaDor;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.Model.Internal;
using GarlaDor.Model.UI;
using GarlaDor.ModelInternal;
using GarlaDor.Solid;
using Tekla.Technology.Serialization;
using PartGuid = System.Guid;
using ViewGuid = System.Guid;

namespace GarlaDor.ModelInternal
{
    [Serializable]
    public partial class CDelegateWrapper : MarshalByRefObject, ICDelegate
    {

        /// <summary>
        /// Every field type here has one shape: the digit in the nested type name equals the count
        /// of r and v letters after it, and the type takes exactly one more type argument than that
        /// count. TargetMethod1r has the single letter r and two type arguments,
        /// dotUIModelObjectSelector_t and int. The trailing argument is int for most fields in this
        /// class, and the fields that end in another type are noted where they appear.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotUIModelObjectSelector_t, int> _exportUIObjectSelect;
        private WrapperFunctionalityBase.TargetMethod1r<dotUIModelObjectHighlighter_t, int> _exportUIObjectHighlight;
        /// <summary>
        /// _exportUIObjectPick and _exportUIObjectsPick have the very same type,
        /// TargetMethod1r&lt;dotUIPickerWrapper_t, int&gt;, so giving one the other's target
        /// compiles without warning, and the names differ by a single letter.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotUIPickerWrapper_t, int> _exportUIObjectPick;
        private WrapperFunctionalityBase.TargetMethod1r<dotUIPickerWrapper_t, int> _exportUIObjectsPick;
        private WrapperFunctionalityBase.TargetMethod1r<dotTaskObjectAttacher_t, int> _exportTaskObjectAttach;
        /// <summary>
        /// This pair of arguments, a dotPart_t and a List&lt;dotContourPoint_t&gt;, repeats exactly
        /// in _exportSelectPart and _exportModifyPart, so the compiler treats these three fields as
        /// interchangeable and only their names tell them apart.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotPart_t, List<dotContourPoint_t>, int> _exportCreatePart;
        private WrapperFunctionalityBase.TargetMethod1r<dotAssembly_t, int> _exportCreateAssembly;
        /// <summary>
        /// This field and _exportModifyLoftedPlate are TargetMethod3rrv, but
        /// _exportSelectLoftedPlate is TargetMethod3rrr. All three have the same type arguments,
        /// yet the last letter makes the select field a different type, so a target that fits this
        /// field does not fit that one.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3rrv<dotPart_t, List<List<dotPolycurvePoint_t>>, int, int> _exportCreateLoftedPlate;
        /// <summary>
        /// Takes only the nested polycurve point list that the lofted plate fields carry, without
        /// their dotPart_t and the int after it, so its type matches none of them.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<List<List<dotPolycurvePoint_t>>, int> _exportValidateLoftedPlate;
        /// <summary>
        /// The two TargetMethod3vvv fields differ only in their third type argument, int here and
        /// double in _exportCreateBentPlateByPartsAndRadius. The two leading ints and the trailing
        /// int are the same.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vvv<int, int, int, int> _exportCreateBentPlateByParts;
        private WrapperFunctionalityBase.TargetMethod3vvv<int, int, double, int> _exportCreateBentPlateByPartsAndRadius;
        /// <summary>
        /// _exportCreateConicalBentPlateByPartsAndRadiusAperture and
        /// _exportCreateConicalBentPlateByPartsAndTwoRadiuses share TargetMethod4vvvv&lt;int, int,
        /// double, double, int&gt; exactly. Within each, the two doubles have the same type, so
        /// only their position tells them apart.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod4vvvv<int, int, double, double, int> _exportCreateConicalBentPlateByPartsAndRadiusAperture;
        private WrapperFunctionalityBase.TargetMethod4vvvv<int, int, double, double, int> _exportCreateConicalBentPlateByPartsAndTwoRadiuses;
        /// <summary>
        /// The connect-geometry-trees fields keep no common argument order. Here dotClientId_t
        /// comes first. In the two radius variants below the doubles lead and dotClientId_t comes
        /// last, and the letters change with it: 2rv, then 2vr, then 3vvr.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rv<dotClientId_t, int, int> _exportConnectGeometryTrees;
        private WrapperFunctionalityBase.TargetMethod2vr<double, dotClientId_t, int> _exportConnectGeometryTreesWithRadius;
        private WrapperFunctionalityBase.TargetMethod3vvr<double, double, dotClientId_t, int> _exportConnectGeometryTreesWithRadiusAperture;
        /// <summary>
        /// Both by-points variants carry four dotPoint_t and one dotClientId_t, but in different
        /// places. In this TargetMethod6rrrrrv the points lead and an extra int follows the
        /// dotClientId_t. In the TargetMethod6vrrrrr below a double leads and there is no extra
        /// int. Each has six letters and seven type arguments.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod6rrrrrv<dotPoint_t, dotPoint_t, dotPoint_t, dotPoint_t, dotClientId_t, int, int> _exportConnectGeometryTreesByPoints;
        private WrapperFunctionalityBase.TargetMethod6vrrrrr<double, dotPoint_t, dotPoint_t, dotPoint_t, dotPoint_t, dotClientId_t, int> _exportConnectGeometryTreesByPointsWithRadius;
        /// <summary>
        /// Adds a second leading double to the shape above, giving seven letters and eight type
        /// arguments: two doubles, four dotPoint_t, a dotClientId_t and the trailing int.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod7vvrrrrr<double, double, dotPoint_t, dotPoint_t, dotPoint_t, dotPoint_t, dotClientId_t, int> _exportConnectGeometryTreesByPointsWithRadiusAperture;
        /// <summary>
        /// _exportCreateBentPlateByFaces and _exportCreateBentPlateByFacesAndRadius both use
        /// TargetMethod5vvrrv, with two ints and two dotPolygon_t in the same places. Only the
        /// fifth argument changes, int here and double there. The conical variant inserts a second
        /// double and becomes TargetMethod6vvrrvv.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod5vvrrv<int, int, dotPolygon_t, dotPolygon_t, int, int> _exportCreateBentPlateByFaces;
        private WrapperFunctionalityBase.TargetMethod5vvrrv<int, int, dotPolygon_t, dotPolygon_t, double, int> _exportCreateBentPlateByFacesAndRadius;
        private WrapperFunctionalityBase.TargetMethod6vvrrvv<int, int, dotPolygon_t, dotPolygon_t, double, double, int> _exportCreateConicalBentPlateByFacesAndRadiusAperture;
        /// <summary>
        /// _exportModifyGeometryTreeCylindricalNodeRadius and
        /// _exportModifyGeometryTreeConicalNodeByScale are both TargetMethod3vvr&lt;int, double,
        /// dotClientId_t, int&gt;, so their types cannot keep them apart. The curve-type field has
        /// the same shape with int in place of the double.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vvr<int, double, dotClientId_t, int> _exportModifyGeometryTreeCylindricalNodeRadius;
        /// <summary>
        /// Two doubles sit between the int and the dotClientId_t, making this a four-letter
        /// TargetMethod4vvvr rather than the three-letter shape of the neighbouring node fields.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod4vvvr<int, double, double, dotClientId_t, int> _exportModifyConicalNodeRadiuses;
        private WrapperFunctionalityBase.TargetMethod3vvr<int, double, dotClientId_t, int> _exportModifyGeometryTreeConicalNodeByScale;
        private WrapperFunctionalityBase.TargetMethod3vvr<int, int, dotClientId_t, int> _exportModifyGeometryTreeCylindricalNodeCurveType;
        /// <summary>
        /// Same three-letter count as the node fields above, but the middle letter is r and the
        /// middle argument is a dotContour_t, so this type matches none of them.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vrr<int, dotContour_t, dotClientId_t, int> _exportModifyGeometryTreePolygonNode;
        private WrapperFunctionalityBase.TargetMethod2vr<int, dotClientId_t, int> _exportSetNewBentPlateRoot;
        /// <summary>
        /// Here the double comes first, ahead of two ints and the dotClientId_t, while an int leads
        /// in the node fields above. Anything assigned must match this exact order of type
        /// arguments.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod4vvvr<double, int, int, dotClientId_t, int> _exportModifyBendAngle;
        /// <summary>
        /// _explodeBentPlate and _exportExtractBentPlateFromComponent share TargetMethod1v&lt;int,
        /// int&gt;. So do _gdrShowPreviewDrawing, _exportSingleRebarGetRebarSet,
        /// _exportGetParentObject, _exportGetSurfaceGeometryType and
        /// _exportMarkObjectModifiedForOrganizer. _explodeBentPlate also lacks the _export part of
        /// its neighbours' names, so a search on that prefix skips it.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<int, int> _explodeBentPlate;
        private WrapperFunctionalityBase.TargetMethod1v<int, int> _exportExtractBentPlateFromComponent;
        private WrapperFunctionalityBase.TargetMethod5vvvrr<int, int, int, dotContour_t, dotClientId_t, int> _exportModifyBendSurfaceNode;
        /// <summary>
        /// The trailing type argument here is double, not int, on a TargetMethod1v that takes a
        /// single int.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<int, double> _exportGetBentPlateMinimumRadius;
        /// <summary>
        /// Trails Tuple&lt;double, double&gt; where the minimum radius field above trails a single
        /// double. The arguments differ too: an int plus a dotClientId_t here, one int there.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vr<int, dotClientId_t, Tuple<double, double>> _exportGetBentPlateMaximumRadius;
        /// <summary>
        /// Six letters and seven type arguments: two doubles, two dotPoint_t, a dotVector_t and a
        /// third dotPoint_t, with bool trailing instead of int.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod6vvrrrr<double, double, dotPoint_t, dotPoint_t, dotVector_t, dotPoint_t, bool> _exportGetSpiralBeamEndPoint;
        /// <summary>
        /// Two v-marked ints with an int trailing, the same TargetMethod2vv&lt;int, int, int&gt;
        /// used by _exportRemoveReferenceModelRevision and _exportSetAsCurrentRevision.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vv<int, int, int> _exportCompareObjects;
        /// <summary>
        /// _exportCreateBoltGroup, _exportCreateSplitBoltGroup and _exportModifyBoltGroup all have
        /// TargetMethod5vvrrr&lt;double, double, dotBoltGroup_t, List&lt;double&gt;,
        /// List&lt;double&gt;, int&gt;. The two doubles share a type, and so do the two double
        /// lists, so the types do not tell either pair apart.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod5vvrrr<double, double, dotBoltGroup_t, List<double>, List<double>, int> _exportCreateBoltGroup;
        private WrapperFunctionalityBase.TargetMethod5vvrrr<double, double, dotBoltGroup_t, List<double>, List<double>, int> _exportCreateSplitBoltGroup;
        /// <summary>
        /// Boolean parts, fitting or cut planes, edge chamfers, welds, surface treatments and each
        /// rebar kind in this run have create, select and modify fields. Each trio shares one type
        /// built on that kind's dot type, so within a trio the compiler accepts any of the three.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotBooleanPart_t, int> _exportCreateBooleanPart;
        private WrapperFunctionalityBase.TargetMethod1r<dotFittingOrCutPlane_t, int> _exportCreateFittingOrCutPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotEdgeChamfer_t, int> _exportCreateEdgeChamfer;
        private WrapperFunctionalityBase.TargetMethod2rr<dotSurfaceTreatment_t, List<dotContourPoint_t>, int> _exportCreateSurfaceTreatment;
        private WrapperFunctionalityBase.TargetMethod1r<dotWeld_t, int> _exportCreateWeld;
        private WrapperFunctionalityBase.TargetMethod1r<dotSingleRebar_t, int> _exportCreateSingleRebar;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarGroup_t, int> _exportCreateRebarGroup;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarMesh_t, int> _exportCreateRebarMesh;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarStrand_t, int> _exportCreateRebarStrand;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarSplice_t, int> _exportCreateRebarSplice;
        private WrapperFunctionalityBase.TargetMethod1r<dotControlObject_t, int> _exportCreateControlPlane;
        private WrapperFunctionalityBase.TargetMethod2rr<dotControlObject_t, List<dotPolycurvePoint_t>, int> _exportCreateControlPolycurve;
        /// <summary>
        /// The spline fields carry two separate List&lt;dotContourPoint_t&gt; arguments of
        /// identical type. Create, select and modify spline all share this TargetMethod3rrr
        /// signature.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3rrr<dotControlObject_t, List<dotContourPoint_t>, List<dotContourPoint_t>, int> _exportCreateControlSpline;
        private WrapperFunctionalityBase.TargetMethod1r<dotGridPlane_t, int> _exportCreateGridPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotGrid_t, int> _exportCreateGrid;
        /// <summary>
        /// Reading and writing string properties share TargetMethod2rr&lt;dotStringProperty_t,
        /// List&lt;string&gt;, int&gt;, so the get and set fields can be swapped without a compile
        /// error.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotStringProperty_t, List<string>, int> _exportGetStringPropertyFromDatabase;
        private WrapperFunctionalityBase.TargetMethod2rr<dotStringProperty_t, List<string>, int> _exportSetStringPropertyToDatabase;
        /// <summary>
        /// These three fields trail Serializable&lt;List&lt;ModelObject&gt;&gt;, a generic type
        /// distinct from the SerializableAttribute on the class. They share the 2rv letters and the
        /// bool second argument but differ in the first: a dotEnumerator_t here, a
        /// List&lt;string&gt; for _exportFetchFromDatabase and a List&lt;int&gt; for
        /// _exportFetchFromDatabaseWithIds.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rv<dotEnumerator_t, bool, Serializable<List<ModelObject>>> _exportGetSnapshotFromDatabase;
        private WrapperFunctionalityBase.TargetMethod2rv<List<string>, bool, Serializable<List<ModelObject>>> _exportFetchFromDatabase;
        private WrapperFunctionalityBase.TargetMethod2rv<List<int>, bool, Serializable<List<ModelObject>>> _exportFetchFromDatabaseWithIds;
        /// <summary>
        /// A triple-nested List&lt;List&lt;List&lt;dotPoint_t&gt;&gt;&gt; follows the dotSolid_t,
        /// then a flat point list and two int lists: five letters, with int trailing.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod5rrrrr<dotSolid_t, List<List<List<dotPoint_t>>>, List<dotPoint_t>, List<int>, List<int>, int> _exportGetSolidSerialized;
        private WrapperFunctionalityBase.TargetMethod2rr<dotSolid_t, dotPolymesh_t, int> _exportGetSolidMerged;
        /// <summary>
        /// The widest signature in this class, with nine r letters and ten type arguments. Two
        /// dotSolid_t come first, then the same four lists as _exportGetSolidSerialized, then a
        /// further point list and two int lists, before the trailing int.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod9rrrrrrrrr<dotSolid_t, dotSolid_t, List<List<List<dotPoint_t>>>, List<dotPoint_t>, List<int>, List<int>, List<dotPoint_t>, List<int>, List<int>, int> _exportGetCutSolidSerialized;
        private WrapperFunctionalityBase.TargetMethod1r<dotReferenceModel_t, int> _exportCreateReferenceModel;
        private WrapperFunctionalityBase.TargetMethod1r<dotReferenceModelObjectAttributeEnumerator_t, int> _exportCreateReferenceModelObjectAttributeEnumerator;
        private WrapperFunctionalityBase.TargetMethod1r<dotReferenceModelObjectAttribute_t, int> _exportCreateReferenceModelObjectAttribute;
        private WrapperFunctionalityBase.TargetMethod1r<dotTask_t, int> _exportCreateTask;
        private WrapperFunctionalityBase.TargetMethod1r<dotTaskDependency_t, int> _exportCreateTaskDependency;
        private WrapperFunctionalityBase.TargetMethod1r<dotTaskWorktype_t, int> _exportCreateTaskWorktype;
        /// <summary>
        /// The dotLoadCommonAttributes_t plus dotLoadClassAttributes_t pair recurs unchanged in
        /// _exportSelectLoad and _exportModifyLoad.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotLoadCommonAttributes_t, dotLoadClassAttributes_t, int> _exportCreateLoad;
        private WrapperFunctionalityBase.TargetMethod1r<dotLoadGroup_t, int> _exportCreateLoadGroup;
        /// <summary>
        /// _exportCreateComponent, _exportDisplayComponentHelp and
        /// _exportDisplayAutoDefaultSettings are TargetMethod1r&lt;dotBaseComponent_t, int&gt;. So
        /// are _exportSelectComponent, _exportModifyComponent and _exportLoadComponentAttributes,
        /// and the type gives no guard against pointing one at another's target.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotBaseComponent_t, int> _exportCreateComponent;
        private WrapperFunctionalityBase.TargetMethod1r<dotBaseComponent_t, int> _exportDisplayComponentHelp;
        private WrapperFunctionalityBase.TargetMethod1r<dotBaseComponent_t, int> _exportDisplayAutoDefaultSettings;
        /// <summary>
        /// This field and the next two share the type arguments dotBaseComponent_t, string and a
        /// trailing bool. This one is TargetMethod2rr, while the save and load-and-save fields are
        /// TargetMethod2rv, so those two match each other but not this one.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotBaseComponent_t, string, bool> _exportComponentGetAttributeFileExtension;
        private WrapperFunctionalityBase.TargetMethod2rv<dotBaseComponent_t, string, bool> _exportComponentSaveAppliedAttributes;
        private WrapperFunctionalityBase.TargetMethod2rv<dotBaseComponent_t, string, bool> _exportComponentLoadAndSaveToAppliedAttributes;
        /// <summary>
        /// Getting and setting applied attributes use one TargetMethod4rrrv type: two
        /// List&lt;object&gt; arguments and a bool, then the trailing bool. List&lt;object&gt;
        /// accepts any element, so element types are not checked at this level.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod4rrrv<dotBaseComponent_t, List<object>, List<object>, bool, bool> _exportComponentGetAppliedAttributes;
        private WrapperFunctionalityBase.TargetMethod4rrrv<dotBaseComponent_t, List<object>, List<object>, bool, bool> _exportComponentSetAppliedAttributes;
        /// <summary>
        /// Trails bool like the attribute fields above but takes a List&lt;string&gt; in place of a
        /// single string.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotBaseComponent_t, List<string>, bool> _exportComponentDeleteAttributes;
        /// <summary>
        /// TargetMethod1v&lt;string, int&gt; takes one string with an int trailing. The session
        /// log, prompt, report, macro and many external reference model fields use the same type.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _exportStartCustomComponentCreation;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _exportStartPluginCreation;
        /// <summary>
        /// Two ints, the second r-marked, with an int trailing. _exportConvertPartToItem,
        /// _exportGetAssemblyId and _exportGetObjectAssemblyPrimary share this exact
        /// TargetMethod2vr&lt;int, int, int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vr<int, int, int> _exportGetFatherComponent;
        /// <summary>
        /// Three v-marked ints and three r-marked dotPoint_t give six letters and seven type
        /// arguments.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod6vvvrrr<int, int, int, dotPoint_t, dotPoint_t, dotPoint_t, int> _exportGetPolybeamCoordinateSystem;
        /// <summary>
        /// Starts from List&lt;dotContourPoint_t&gt; like _exportCalculateContourPolycurve, but its
        /// second list holds dotPoint_t where that one holds dotPolycurvePoint_t, so the two are
        /// distinct types.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<List<dotContourPoint_t>, List<dotPoint_t>, int> _exportCalculateContourPolygon;
        private WrapperFunctionalityBase.TargetMethod1r<dotPartLine_t, int> _exportGetPartLine;
        /// <summary>
        /// Takes a dotPart_t alone, the same TargetMethod1r&lt;dotPart_t, int&gt; as
        /// _exportModifyPartWithGeometryTree. The contour-list variants take a second argument and
        /// do not match.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotPart_t, int> _exportSelectPartWithGeometryTree;
        private WrapperFunctionalityBase.TargetMethod2rr<dotPart_t, List<dotContourPoint_t>, int> _exportSelectPart;
        private WrapperFunctionalityBase.TargetMethod3rrr<dotPart_t, List<List<dotPolycurvePoint_t>>, int, int> _exportSelectLoftedPlate;
        private WrapperFunctionalityBase.TargetMethod1r<dotProfile_t, int> _exportFormatProfile;
        private WrapperFunctionalityBase.TargetMethod1r<dotProfile_t, int> _exportParseProfile;
        /// <summary>
        /// ArrayList is the non-generic collection from System.Collections, and this is the one
        /// field here that uses it. It follows the same two doubles, dotBoltGroup_t and two double
        /// lists as the bolt group fields, so this is TargetMethod6rrrrrr and fits none of them.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod6rrrrrr<double, double, dotBoltGroup_t, List<double>, List<double>, ArrayList, int> _exportSelectBoltGroup;
        /// <summary>
        /// The second argument is a Dictionary keyed by int with a Tuple&lt;double, double&gt; per
        /// key, and both arguments are v-marked.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vv<int, Dictionary<int, Tuple<double, double>>, int> _exportGetBoltedPartsHoleElevations;
        private WrapperFunctionalityBase.TargetMethod1r<dotBooleanPart_t, int> _exportSelectBooleanPart;
        private WrapperFunctionalityBase.TargetMethod1r<dotFittingOrCutPlane_t, int> _exportSelectFittingOrCutPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotEdgeChamfer_t, int> _exportSelectEdgeChamfer;
        private WrapperFunctionalityBase.TargetMethod2rr<dotSurfaceTreatment_t, List<dotContourPoint_t>, int> _exportSelectSurfaceTreatment;
        private WrapperFunctionalityBase.TargetMethod1r<dotWeld_t, int> _exportSelectWeld;
        private WrapperFunctionalityBase.TargetMethod1r<dotWeldGeometry_t, int> _exportGetWeldGeometry;
        private WrapperFunctionalityBase.TargetMethod1r<dotSingleRebar_t, int> _exportSelectSingleRebar;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarGroup_t, int> _exportSelectRebarGroup;
        private WrapperFunctionalityBase.TargetMethod1r<dotWire_t, int> _exportSelectRebarBars;
        private WrapperFunctionalityBase.TargetMethod2rr<dotRebarComplexGeometry_t, List<List<dotPolycurvePoint_t>>, int> _exportGetRebarComplexGeometries;
        /// <summary>
        /// Three IList&lt;double&gt; arguments rather than List&lt;double&gt;, so any
        /// implementation of that interface fits, not only List itself.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod4rrrr<dotRebarPluginData_t, IList<double>, IList<double>, IList<double>, int> _exportGetRebarPluginData;
        /// <summary>
        /// Uses IList&lt;int&gt; in the same way, beside a dotIdentifier_t.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotIdentifier_t, IList<int>, int> _exportGetVirtualBarIdentifiersByGuid;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarMesh_t, int> _exportSelectRebarMesh;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarStrand_t, int> _exportSelectRebarStrand;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarSplice_t, int> _exportSelectRebarSplice;
        private WrapperFunctionalityBase.TargetMethod1r<dotControlObject_t, int> _exportSelectControlPlane;
        private WrapperFunctionalityBase.TargetMethod2rr<dotControlObject_t, List<dotPolycurvePoint_t>, int> _exportSelectControlPolycurve;
        private WrapperFunctionalityBase.TargetMethod3rrr<dotControlObject_t, List<dotContourPoint_t>, List<dotContourPoint_t>, int> _exportSelectControlSpline;
        private WrapperFunctionalityBase.TargetMethod1r<dotGridPlane_t, int> _exportSelectGridPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotGrid_t, int> _exportSelectGrid;
        private WrapperFunctionalityBase.TargetMethod1r<dotReferenceModel_t, int> _exportSelectReferenceModel;
        private WrapperFunctionalityBase.TargetMethod1r<dotReferenceModelObject_t, int> _exportSelectReferenceModelObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotTask_t, int> _exportSelectTask;
        private WrapperFunctionalityBase.TargetMethod1r<dotTaskDependency_t, int> _exportSelectTaskDependency;
        private WrapperFunctionalityBase.TargetMethod1r<dotTaskWorktype_t, int> _exportSelectTaskWorktype;
        private WrapperFunctionalityBase.TargetMethod2rr<dotLoadCommonAttributes_t, dotLoadClassAttributes_t, int> _exportSelectLoad;
        private WrapperFunctionalityBase.TargetMethod1r<dotLoadGroup_t, int> _exportSelectLoadGroup;
        private WrapperFunctionalityBase.TargetMethod1r<dotAssembly_t, int> _exportSelectAssembly;
        private WrapperFunctionalityBase.TargetMethod1r<dotBaseComponent_t, int> _exportSelectComponent;
        private WrapperFunctionalityBase.TargetMethod1r<dotPourObject_t, int> _exportSelectPourObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotPourUnit_t, int> _exportSelectPourUnit;
        /// <summary>
        /// Creating, selecting and modifying a pour break share
        /// TargetMethod1r&lt;dotPolymeshObject_t, int&gt;. _exportSplitPart puts an int before the
        /// same dotPolymeshObject_t and is a TargetMethod2vr.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotPolymeshObject_t, int> _exportCreatePourBreak;
        private WrapperFunctionalityBase.TargetMethod1r<dotPolymeshObject_t, int> _exportSelectPourBreak;
        private WrapperFunctionalityBase.TargetMethod1r<dotPolymeshObject_t, int> _exportModifyPourBreak;
        private WrapperFunctionalityBase.TargetMethod2vr<int, dotPolymeshObject_t, int> _exportSplitPart;
        private WrapperFunctionalityBase.TargetMethod1r<dotPart_t, int> _exportModifyPartWithGeometryTree;
        private WrapperFunctionalityBase.TargetMethod2rr<dotPart_t, List<dotContourPoint_t>, int> _exportModifyPart;
        private WrapperFunctionalityBase.TargetMethod3rrv<dotPart_t, List<List<dotPolycurvePoint_t>>, int, int> _exportModifyLoftedPlate;
        private WrapperFunctionalityBase.TargetMethod5vvrrr<double, double, dotBoltGroup_t, List<double>, List<double>, int> _exportModifyBoltGroup;
        private WrapperFunctionalityBase.TargetMethod1r<dotBooleanPart_t, int> _exportModifyBooleanPart;
        private WrapperFunctionalityBase.TargetMethod1r<dotFittingOrCutPlane_t, int> _exportModifyFittingOrCutPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotEdgeChamfer_t, int> _exportModifyEdgeChamfer;
        private WrapperFunctionalityBase.TargetMethod2rr<dotSurfaceTreatment_t, List<dotContourPoint_t>, int> _exportModifySurfaceTreatment;
        private WrapperFunctionalityBase.TargetMethod1r<dotWeld_t, int> _exportModifyWeld;
        private WrapperFunctionalityBase.TargetMethod1r<dotSingleRebar_t, int> _exportModifySingleRebar;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarGroup_t, int> _exportModifyRebarGroup;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarMesh_t, int> _exportModifyRebarMesh;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarStrand_t, int> _exportModifyRebarStrand;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarSplice_t, int> _exportModifyRebarSplice;
        private WrapperFunctionalityBase.TargetMethod1r<dotControlObject_t, int> _exportModifyControlPlane;
        private WrapperFunctionalityBase.TargetMethod2rr<dotControlObject_t, List<dotPolycurvePoint_t>, int> _exportModifyControlPolycurve;
        private WrapperFunctionalityBase.TargetMethod3rrr<dotControlObject_t, List<dotContourPoint_t>, List<dotContourPoint_t>, int> _exportModifyControlSpline;
        private WrapperFunctionalityBase.TargetMethod1r<dotGridPlane_t, int> _exportModifyGridPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotGrid_t, int> _exportModifyGrid;
        private WrapperFunctionalityBase.TargetMethod1r<dotReferenceModel_t, int> _exportModifyReferenceModel;
        private WrapperFunctionalityBase.TargetMethod1r<dotTask_t, int> _exportModifyTask;
        private WrapperFunctionalityBase.TargetMethod1r<dotTaskDependency_t, int> _exportModifyTaskDependency;
        private WrapperFunctionalityBase.TargetMethod1r<dotTaskWorktype_t, int> _exportModifyTaskWorktype;
        private WrapperFunctionalityBase.TargetMethod2rr<dotLoadCommonAttributes_t, dotLoadClassAttributes_t, int> _exportModifyLoad;
        private WrapperFunctionalityBase.TargetMethod1r<dotLoadGroup_t, int> _exportModifyLoadGroup;
        private WrapperFunctionalityBase.TargetMethod1r<dotAssembly_t, int> _exportModifyAssembly;
        private WrapperFunctionalityBase.TargetMethod1r<dotBaseComponent_t, int> _exportModifyComponent;
        private WrapperFunctionalityBase.TargetMethod1r<dotPourObject_t, int> _exportModifyPourObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotPourUnit_t, int> _exportModifyPourUnit;
        /// <summary>
        /// The pour unit membership fields trail bool. Adding takes a dotPourUnit_t and a
        /// dotClientId_t, removing takes only the dotClientId_t, and _exportCalculatePourUnits is a
        /// TargetMethod0&lt;bool&gt; with no letters and only its trailing type argument.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotPourUnit_t, dotClientId_t, bool> _exportAddToPourUnit;
        private WrapperFunctionalityBase.TargetMethod1r<dotClientId_t, bool> _exportRemoveFromPourUnit;
        private WrapperFunctionalityBase.TargetMethod0<bool> _exportCalculatePourUnits;
        /// <summary>
        /// The metadata fields mix trailing types: _exportAppendMetadata and _exportDeleteMetadata
        /// trail bool, while the add, update, get-value and get-all-keys fields trail int.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotClientId_t, bool> _exportAppendMetadata;
        /// <summary>
        /// Adding, updating and reading a single shape metadata value share
        /// TargetMethod3vvr&lt;string, string, dotClientId_t, int&gt; exactly. The two strings have
        /// one type, so only their position separates them.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vvr<string, string, dotClientId_t, int> _exportAddShapeMetadata;
        private WrapperFunctionalityBase.TargetMethod3vvr<string, string, dotClientId_t, int> _exportUpdateShapeMetadata;
        private WrapperFunctionalityBase.TargetMethod3vvr<string, string, dotClientId_t, int> _exportGetShapeMetadataVal;
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotClientId_t, int> _exportGetShapeAllMetadataKeys;
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, bool> _exportDeleteMetadata;
        /// <summary>
        /// Point is written with its full namespace because System.Drawing and
        /// GarlaDor.Geometry3d are both imported and both declare a Point, so the short
        /// name would be ambiguous here. The same applies to the point list of the graphic
        /// container slot at 473.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vvr<dotClientId_t, string, System.Collections.Generic.List<GarlaDor.Geometry3d.Point>, bool> _exportGetHandlePoints;
        /// <summary>
        /// Drops the point list of the get field above and uses the letters rv instead of vvr, so
        /// the two are different types even though both start with dotClientId_t and string and
        /// both trail bool.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rv<dotClientId_t, string, bool> _exportSetHandlePoints;
        private WrapperFunctionalityBase.TargetMethod1r<dotReferenceModel_t, int> _exportRefreshReferenceFile;
        private WrapperFunctionalityBase.TargetMethod2rr<dotReferenceModel_t, dotClientId_t, int> _exportGetReferenceModelRevisionIds;
        /// <summary>
        /// Selecting a revision takes two ints and a dotReferenceModelRevision_t. Removing a
        /// revision and setting the current revision share TargetMethod2vv&lt;int, int, int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vvr<int, int, dotReferenceModelRevision_t, int> _exportSelectReferenceModelRevision;
        private WrapperFunctionalityBase.TargetMethod2vv<int, int, int> _exportRemoveReferenceModelRevision;
        private WrapperFunctionalityBase.TargetMethod2vv<int, int, int> _exportSetAsCurrentRevision;
        private WrapperFunctionalityBase.TargetMethod1r<dotClientId_t, int> _exportGetBasePoints;
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotBasePointData_t, int> _exportSelectBasePoint;
        /// <summary>
        /// _exportCreateBasePoint, _exportModifyBasePoint and _exportDeleteBasePoint share
        /// TargetMethod1r&lt;dotBasePointData_t, int&gt;. _exportSelectBasePoint adds a leading
        /// string and is a TargetMethod2vr.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotBasePointData_t, int> _exportCreateBasePoint;
        private WrapperFunctionalityBase.TargetMethod1r<dotBasePointData_t, int> _exportModifyBasePoint;
        private WrapperFunctionalityBase.TargetMethod1r<dotBasePointData_t, int> _exportDeleteBasePoint;
        /// <summary>
        /// Converting to and from a base point share TargetMethod2vr&lt;string, dotPoint_t,
        /// int&gt;, so only the name gives the direction.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotPoint_t, int> _exportConvertToBasePoint;
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotPoint_t, int> _exportConvertFromBasePoint;
        private WrapperFunctionalityBase.TargetMethod2vv<string, int, int> _exportSetAsCurrentBasePoint;
        private WrapperFunctionalityBase.TargetMethod1r<dotPointCloud_t, int> _exportAttachPointCloud;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _exportDetachPointCloud;
        private WrapperFunctionalityBase.TargetMethod1r<dotClientId_t, int> _exportGetPointClouds;
        private WrapperFunctionalityBase.TargetMethod2rv<dotClientId_t, string, int> _exportGetPointCloudVisibleInViews;
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotPointCloud_t, int> _exportSelectPointCloud;
        /// <summary>
        /// Three v-marked arguments, a string and two ints, with an int trailing. The two ints
        /// share a type and differ only by position.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vvv<string, int, int, int> _exportSetPointCloudVisibility;
        /// <summary>
        /// Four v-marked arguments, an int, two strings and another int, then the trailing int.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod4vvvv<int, string, string, int, int> _exportDaoFindObject;
        private WrapperFunctionalityBase.TargetMethod2vv<bool, string, int> _exportCleanDrawingFiles;
        private WrapperFunctionalityBase.TargetMethod1r<dotHierarchicDefinition_t, int> _exportHierarchicDefinition;
        private WrapperFunctionalityBase.TargetMethod1r<dotHierarchicObject_t, int> _exportHierarchicObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotHierarchicList_t, int> _exportHierarchicObjectChildrenOperation;
        /// <summary>
        /// Getting child object guids and the general hierarchy operation share
        /// TargetMethod1r&lt;dotBuildingHierarchyOperation_t, int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotBuildingHierarchyOperation_t, int> _exportGetBuildingHierarchyChildObjectGuids;
        private WrapperFunctionalityBase.TargetMethod1r<dotBuildingHierarchyOperation_t, int> _exportBuildingHierarchyOperation;
        private WrapperFunctionalityBase.TargetMethod1r<dotBuildingHierarchySiteOperation_t, int> _exportBuildingHierarchySiteOperation;
        /// <summary>
        /// The building operation and _exportBuildingSpacesOperation also take a
        /// List&lt;dotContourPoint_t&gt;, making them TargetMethod2rr. This name starts with a
        /// capital E, so a case-sensitive search for _export misses it.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotBuildingHierarchyBuildingOperation_t, List<dotContourPoint_t>, int> _ExportBuildingHierarchyBuildingOperation;
        private WrapperFunctionalityBase.TargetMethod1r<dotBuildingHierarchyStoreyOperation_t, int> _exportBuildingHierarchyStoreyOperation;
        private WrapperFunctionalityBase.TargetMethod1r<dotBuildingHierarchyOverrideOperation_t, int> _exportBuildingHierarchyOverrideOperation;
        private WrapperFunctionalityBase.TargetMethod1r<dotBuildingHierarchyGetObjectsOperation_t, int> _exportBuildingHierarchyGetObjectsOperation;
        private WrapperFunctionalityBase.TargetMethod2rr<dotBuildingSpacesSpaceOperation_t, List<dotContourPoint_t>, int> _exportBuildingSpacesOperation;
        private WrapperFunctionalityBase.TargetMethod1r<dotIdentifier_t, int> _exportDeleteObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotEnumerator_t, int> _exportEnumerateObjects;
        private WrapperFunctionalityBase.TargetMethod1r<dotSolid_t, int> _exportGetSolid;
        private WrapperFunctionalityBase.TargetMethod1r<dotIntersectionSolid_t, int> _exportGetIntersectionSolid;
        private WrapperFunctionalityBase.TargetMethod1r<dotIntersectionPoints_t, int> _exportGetIntersectionPoints;
        private WrapperFunctionalityBase.TargetMethod1r<dotModelCommit_t, int> _exportCommitChanges;
        /// <summary>
        /// A single bool argument, the same TargetMethod1v&lt;bool, int&gt; used by
        /// _exportAllowAutoSave, _exportChangeManagerAllowSave and
        /// _exportChangeManagerAllowNumbering.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<bool, int> _exportRunOrStopClashCheck;
        /// <summary>
        /// Five v-marked arguments: three ints, a double in fourth place and a final int, then the
        /// trailing int.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod5vvvvv<int, int, int, double, int, int> _exportRunClashCheckWithOptions;
        private WrapperFunctionalityBase.TargetMethod3rrr<dotIdentifier_t, dotIdentifier_t, dotClientId_t, int> _exportGetIntersectionBoundingBoxes;
        private WrapperFunctionalityBase.TargetMethod1r<dotClash_t, int> _exportGetDetectedClash;
        /// <summary>
        /// TargetMethod1r&lt;int, int&gt; is shared by _exportGetNumberOfClashes,
        /// _exportGetViewIdFromCameraChangedEvent and _exportGetDatabaseVersion. It differs from
        /// the TargetMethod1v&lt;int, int&gt; fields only by its letter, which still makes it a
        /// separate type.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<int, int> _exportGetNumberOfClashes;
        private WrapperFunctionalityBase.TargetMethod1r<int, int> _exportGetViewIdFromCameraChangedEvent;
        /// <summary>
        /// Both fields take three r-marked arguments. The command status field ends its list with a
        /// bool, and the track event field with a third string.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3rrr<string, string, bool, int> _exportGetCommandStatus;
        private WrapperFunctionalityBase.TargetMethod3rrr<string, string, string, int> _exportGetTrackEvent;
        /// <summary>
        /// A dotIdentifier_t and four r-marked ints, then the trailing int: five letters, six type
        /// arguments.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod5rrrrr<dotIdentifier_t, int, int, int, int, int> _exportGetCommitData;
        private WrapperFunctionalityBase.TargetMethod1r<dotModelObject_t, int> _exportGetDotType;
        private WrapperFunctionalityBase.TargetMethod1r<dotPartMark_t, int> _exportGetPartMark;
        /// <summary>
        /// This field and _exportSetUserDefinedAssemblyCoordSys both end in dotCoordinateSystem_t
        /// but start with dotModelObject_t and dotAssembly_t, so they are not interchangeable. The
        /// has and delete fields that follow do share TargetMethod1r&lt;dotAssembly_t, int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotModelObject_t, dotCoordinateSystem_t, int> _exportGetCoordinateSystem;
        private WrapperFunctionalityBase.TargetMethod2rr<dotAssembly_t, dotCoordinateSystem_t, int> _exportSetUserDefinedAssemblyCoordSys;
        private WrapperFunctionalityBase.TargetMethod1r<dotAssembly_t, int> _exportHasUserDefinedAssemblyCoordSys;
        private WrapperFunctionalityBase.TargetMethod1r<dotAssembly_t, int> _exportDeleteUserDefinedAssemblyCoordSys;
        /// <summary>
        /// Get and set come in same-typed pairs here: dotPlane_t for the plane pair,
        /// dotTransformationPlane_t for the transformation plane pair.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotPlane_t, int> _exportGetPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotPlane_t, int> _exportSetPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotTransformationPlane_t, int> _exportGetTransformationPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotTransformationPlane_t, int> _exportSetTransformationPlane;
        /// <summary>
        /// These two use List&lt;ContourPoint&gt;, a type without the dot prefix and _t suffix, so
        /// they do not fit the List&lt;dotContourPoint_t&gt; fields elsewhere.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<List<ContourPoint>, int> _exportGetPointInputChangedEvent;
        private WrapperFunctionalityBase.TargetMethod2rr<dotInputGeometry_t, List<ContourPoint>, int> _exportStartPolyLineInputGeometry;
        private WrapperFunctionalityBase.TargetMethod1r<dotSetProperty_t, int> _exportSetProperty;
        /// <summary>
        /// Setting several properties takes a List&lt;dotSetProperty_t&gt; through TargetMethod1v,
        /// while _exportSetProperty takes one dotSetProperty_t through TargetMethod1r. Both the
        /// letter and the argument differ.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<List<dotSetProperty_t>, int> _exportSetProperties;
        private WrapperFunctionalityBase.TargetMethod1r<dotGetProperties_t, int> _exportGetProperties;
        /// <summary>
        /// Two List&lt;object&gt; arguments follow the dotGetProperties_t, so element types are
        /// unchecked here, as with the applied attribute fields.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3rrr<dotGetProperties_t, List<object>, List<object>, int> _exportGetAllProperties;
        private WrapperFunctionalityBase.TargetMethod1r<List<dotGetProperties_t>, int> _exportGetAllReportProperties;
        private WrapperFunctionalityBase.TargetMethod1r<dotModelInfo_t, int> _exportGetSetModelInfo;
        /// <summary>
        /// The project info pair shares TargetMethod1r&lt;dotProjectInfo_t, int&gt;, and the
        /// fabricator project pair that follows shares TargetMethod1r&lt;dotFabricatorProject_t,
        /// int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotProjectInfo_t, int> _exportGetProjectInfo;
        private WrapperFunctionalityBase.TargetMethod1r<dotProjectInfo_t, int> _exportModifyProjectInfo;
        private WrapperFunctionalityBase.TargetMethod1r<dotFabricatorProject_t, int> _exportGetFabricatorProject;
        private WrapperFunctionalityBase.TargetMethod1r<dotFabricatorProject_t, int> _exportModifyFabricatorProject;
        /// <summary>
        /// TargetMethod0&lt;int&gt; has no letters and only the trailing int. Many fields here use
        /// it, among them the numbering-allowed, change detection, filter cache and numbering
        /// result fields.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod0<int> _exportInitializeComponentStacks;
        private WrapperFunctionalityBase.TargetMethod1r<dotComponentAttribute_t, int> _exportAddComponentAttributeToStack;
        /// <summary>
        /// Adding component input to the stack and getting component input share
        /// TargetMethod1r&lt;dotComponentInputObject_t, int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotComponentInputObject_t, int> _exportAddComponentInputToStack;
        private WrapperFunctionalityBase.TargetMethod1r<dotComponentInputObject_t, int> _exportGetComponentInput;
        private WrapperFunctionalityBase.TargetMethod1r<dotBaseComponent_t, int> _exportLoadComponentAttributes;
        private WrapperFunctionalityBase.TargetMethod2rr<dotIdentifier_t, dotComponentAttribute_t, int> _exportGetComponentAttribute;
        private WrapperFunctionalityBase.TargetMethod1r<dotNumberingQuery_t, int> _exportGetNumberingUpToDate;
        private WrapperFunctionalityBase.TargetMethod0<int> _exportGetIsNumberingAllowed;
        private WrapperFunctionalityBase.TargetMethod2rr<dotIdentifier_t, dotClientId_t, int> _exportGetSimilarNumberedObjects;
        /// <summary>
        /// Two dotIdentifier_t and then two dotCoordinateSystem_t, four r letters. Each pair shares
        /// one type, so swapping the two identifiers or the two coordinate systems is not caught by
        /// type.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod4rrrr<dotIdentifier_t, dotIdentifier_t, dotCoordinateSystem_t, dotCoordinateSystem_t, int> _exportNumGetObjectsTransformation;
        private WrapperFunctionalityBase.TargetMethod1r<dotCreateReportFromModel_t, int> _exportCreateReport;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _exportDisplayReport;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _exportDisplayPrompt;
        /// <summary>
        /// exportGetAttributeFiles and exportGetAttributeFilesWithPrefix have no leading
        /// underscore, unlike most fields here, and share TargetMethod1r&lt;dotGetAttributeFiles_t,
        /// int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotGetAttributeFiles_t, int> exportGetAttributeFiles;
        private WrapperFunctionalityBase.TargetMethod1r<dotGetAttributeFiles_t, int> exportGetAttributeFilesWithPrefix;
        /// <summary>
        /// _exportTryGetSubdirectoryFromFileName and _exporSetAttributeFileSubdirectory share
        /// TargetMethod1r&lt;dotTryGetSubdirectoryFromFileName_t, bool&gt;. The second name reads
        /// _expor, so a search on _export does not find it.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotTryGetSubdirectoryFromFileName_t, bool> _exportTryGetSubdirectoryFromFileName;
        private WrapperFunctionalityBase.TargetMethod1r<dotTryGetSubdirectoryFromFileName_t, bool> _exporSetAttributeFileSubdirectory;
        private WrapperFunctionalityBase.TargetMethod0<bool> _exportRefreshCachedAttributeFiles;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _exportWriteToSessionLog;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _exportWriteErrorToSessionLog;
        private WrapperFunctionalityBase.TargetMethod1r<dotCreateNCFromModel_t, int> _exportCreateNC;
        /// <summary>
        /// Seven r letters and eight type arguments: a dotCreateNCFromModel_t, then six dotDstv
        /// types without the _t suffix, then the trailing int. The plain _exportCreateNC above
        /// takes only the first of these.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod7rrrrrrr<dotCreateNCFromModel_t, dotDstvHeader, dotDstvContours, dotDstvHoles, dotDstvMarks, dotDstvBentLines, dotDstvNumerations, int> _exportCreateNCStructure;
        /// <summary>
        /// From here the external reference model fields use prefixes such as _import, _get,
        /// _remove and _show instead of _export, and _SetExternalReferenceModelObjectVisibilities
        /// starts with a capital letter.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotExternalReferenceModel_t, int> _importExternalReferenceModel;
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotExternalReferenceModel_t, int> _getOverlayModel;
        private WrapperFunctionalityBase.TargetMethod1r<dotClientId_t, int> _getImportedExternalReferenceModels;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _removeExternalReferenceModel;
        private WrapperFunctionalityBase.TargetMethod2vv<string, int, int> _showExternalReferenceModel;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _hideExternalReferenceModel;
        private WrapperFunctionalityBase.TargetMethod3vvr<string, int, dotClientId_t, int> _SetExternalReferenceModelObjectVisibilities;
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotClientId_t, int> _selectObjectsInExternalReferenceModel;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _zoomToExternalReferenceModel;
        private WrapperFunctionalityBase.TargetMethod2vv<string, int, int> _zoomViewToExternalReferenceModel;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _setSelectedExternalReferenceModel;
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotClientId_t, int> _getExternalReferenceModelLayers;
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotClientId_t, int> _setExternalReferenceModelLayerVisibilities;
        /// <summary>
        /// A string, four v-marked doubles and an r-marked dotClientId_t: six letters, seven type
        /// arguments. The four doubles cannot be told apart by type.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod6vvvvvr<string, double, double, double, double, dotClientId_t, int> _setExternalReferenceModelObjectColoring;
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotClientId_t, int> _resetExternalReferenceModelColoring;
        /// <summary>
        /// Eight v-marked arguments, two strings, four ints and two more strings, then the trailing
        /// int. Nine type arguments make this the widest all-v shape in the class.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod8vvvvvvvv<string, string, int, int, int, int, string, string, int> _startExternalReferenceModelChangeDetection;
        private WrapperFunctionalityBase.TargetMethod0<int> _stopExternalReferenceModelChangeDetection;
        private WrapperFunctionalityBase.TargetMethod1r<dotClientId_t, int> _getExternalReferenceModelSelections;
        /// <summary>
        /// _getOverlayModelSelectedEntityGuids and _getOverlayModelHiddenEntityGuids share
        /// TargetMethod2vr&lt;string, List&lt;string&gt;, int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vr<string, List<string>, int> _getOverlayModelSelectedEntityGuids;
        private WrapperFunctionalityBase.TargetMethod2vr<int, dotClientId_t, int> _selectObjectsFromModel;
        private WrapperFunctionalityBase.TargetMethod0<int> _launchExternalReferenceModelComparisonTolerancesDialog;
        private WrapperFunctionalityBase.TargetMethod0<int> _launchExternalReferenceModelComparisonSetsDialog;
        private WrapperFunctionalityBase.TargetMethod1r<dotClientId_t, int> _getExternalReferenceModelComparisonTolerances;
        private WrapperFunctionalityBase.TargetMethod1r<dotClientId_t, int> _getExternalReferenceModelComparisonSets;
        private WrapperFunctionalityBase.TargetMethod0<int> _changeDetectionInitInProgress;
        private WrapperFunctionalityBase.TargetMethod1r<dotClientId_t, int> _getHiddenExternalObjects;
        private WrapperFunctionalityBase.TargetMethod2vr<string, List<string>, int> _getOverlayModelHiddenEntityGuids;
        private WrapperFunctionalityBase.TargetMethod0<int> _cancelChangeDetectionInit;
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotClientId_t, int> _getExternalReferenceModelPath;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _getExternalReferenceModelEntitiesCount;
        /// <summary>
        /// _convertTsGuidToIfcGuid and _convertIfcGuidToTsGuid share TargetMethod2vr&lt;string,
        /// dotClientId_t, int&gt;, so only the field name gives the direction of conversion.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotClientId_t, int> _convertTsGuidToIfcGuid;
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotClientId_t, int> _convertIfcGuidToTsGuid;
        private WrapperFunctionalityBase.TargetMethod1r<List<int>, int> _getHiddenObjects;
        /// <summary>
        /// These two mirror each other. After a leading string, the first takes a
        /// List&lt;string&gt; then a List&lt;int&gt;, and the second a List&lt;int&gt; then a
        /// List&lt;string&gt;, so they are distinct types although both are TargetMethod3vvr.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vvr<string, List<string>, List<int>, int> _getEntityIdsFromIfcGuids;
        private WrapperFunctionalityBase.TargetMethod3vvr<string, List<int>, List<string>, int> _getEntitiesIfcGuidsFromIds;
        private WrapperFunctionalityBase.TargetMethod2vr<int, dotClientId_t, int> _getReferenceModelObjectAttributes;
        /// <summary>
        /// Three strings and an int trailing. The two r-marked strings share a type, so only their
        /// position separates them.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vrr<string, string, string, int> _getOverlayModelTCIdAndVersionId;
        private WrapperFunctionalityBase.TargetMethod1r<dotClientId_t, int> _getAllowedReferenceModelFileExtensions;
        private WrapperFunctionalityBase.TargetMethod3vrr<int, dotIdentifier_t, dotClientId_t, int> _getReferenceModelObjectFaces;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _isValidProfile;
        private WrapperFunctionalityBase.TargetMethod3vvv<string, int, bool, int> _importBuildingHierarchyDataFromReferenceModel;
        /// <summary>
        /// Seven letters and eight type arguments: two strings, a dotClientId_t, a
        /// dotSemanticConversionSettings_t and three doubles, with an int trailing.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod7vvrrvvv<string, string, dotClientId_t, dotSemanticConversionSettings_t, double, double, double, int> _importSemantic;
        /// <summary>
        /// The only field here whose arguments include an IProgressReportCallback, placed last. Of
        /// the eight letters, only the seventh, for dotCreateTrimBimFromModel_t, is r.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod8vvvvvvrv<string, string, string, string, string, int, dotCreateTrimBimFromModel_t, IProgressReportCallback, int> _exportModel;
        private WrapperFunctionalityBase.TargetMethod0<int> _convertReferenceModels;
        private WrapperFunctionalityBase.TargetMethod3vvr<string, bool, dotExportSelectionInfo_t, int> _createExportObjectList;
        private WrapperFunctionalityBase.TargetMethod1r<dotCreateIFCFromModel_t, int> _exportCreateIFC;
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, int> _convertIFC4toSemantic;
        private WrapperFunctionalityBase.TargetMethod1r<dotUseTql_t, int> _useTQL;
        /// <summary>
        /// The IFC, Revit, DGN and DWG export fields each take their own FromModel type, so no two
        /// of them share a type.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotCreateRevitFromModel_t, int> _exportCreateRevit;
        private WrapperFunctionalityBase.TargetMethod1r<dotCreateDgnFromModel_t, int> _exportCreateDgn;
        private WrapperFunctionalityBase.TargetMethod1r<dotCreateDwgFromModel_t, int> _exportCreateDwg;
        private WrapperFunctionalityBase.TargetMethod2vr<dotIdentifier_t, dotCoordinateSystem_t, int> _getDSTVCoordinateSystem;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _exportRunMacro;
        private WrapperFunctionalityBase.TargetMethod0<int> _isMacroRunning;
        private WrapperFunctionalityBase.TargetMethod1r<dotSaveAsWebModel_t, int> _exportSaveAsWebModel;
        private WrapperFunctionalityBase.TargetMethod2vr<int, int, int> _exportConvertPartToItem;
        private WrapperFunctionalityBase.TargetMethod2vr<int, string, int> _exportCreateShapeFromGeometry;
        private WrapperFunctionalityBase.TargetMethod1r<dotManipulateObject_t, int> _exportManipulateObject;
        /// <summary>
        /// Same type as _exportGetPointCloudVisibleInViews, TargetMethod2rv&lt;dotClientId_t,
        /// string, int&gt;. _exportObjectMatchesToFilter differs only by taking a dotIdentifier_t
        /// first.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rv<dotClientId_t, string, int> _exportObjectsMatchToFilter;
        private WrapperFunctionalityBase.TargetMethod2rv<dotIdentifier_t, string, int> _exportObjectMatchesToFilter;
        private WrapperFunctionalityBase.TargetMethod0<int> _exportInitFilterCache;
        private WrapperFunctionalityBase.TargetMethod0<int> _exportClearFilterCache;
        private WrapperFunctionalityBase.TargetMethod1r<dotProgressBar_t, int> _exportProgressBarOperation;
        /// <summary>
        /// The temporary text field takes a dotDrawText_t alone, and the view variant adds a
        /// v-marked int after it.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotDrawText_t, int> _exportDrawTemporaryText;
        private WrapperFunctionalityBase.TargetMethod2rv<dotDrawText_t, int, int> _exportDrawTemporaryTextToView;
        private WrapperFunctionalityBase.TargetMethod1r<dotDrawPolyLine_t, int> _exportDrawTemporaryPolyLine;
        private WrapperFunctionalityBase.TargetMethod1r<dotGraphicPolyLine_t, int> _exportDrawTemporaryPolyLineWithId;
        private WrapperFunctionalityBase.TargetMethod1r<dotClientId_t, int> _exportRemoveTemporaryGraphicsObjects;
        private WrapperFunctionalityBase.TargetMethod1r<dotDrawPolygonSurface_t, int> _exportDrawTemporaryPolygonSurface;
        private WrapperFunctionalityBase.TargetMethod1v<bool, int> _exportAllowAutoSave;
        private WrapperFunctionalityBase.TargetMethod1v<bool, int> _exportChangeManagerAllowSave;
        private WrapperFunctionalityBase.TargetMethod1v<bool, int> _exportChangeManagerAllowNumbering;
        private WrapperFunctionalityBase.TargetMethod1r<dotAreaPolygons_t, int> _exportShadowArea;
        private WrapperFunctionalityBase.TargetMethod1r<dotAreaPolygons_t, int> _exportShadowAreaComplement;
        private WrapperFunctionalityBase.TargetMethod2vr<int, dotIdentifier_t, int> _exportGetReferenceModelObjectByExternalGuid;
        private WrapperFunctionalityBase.TargetMethod2rr<dotIdentifier_t, dotIdentifier_t, int> _exportCheckObject1ModifiedAfterObject2;
        private WrapperFunctionalityBase.TargetMethod1r<dotIdentifier_t, int> _exportObjectIncludedToCopyOrMoveOperation;
        private WrapperFunctionalityBase.TargetMethod1r<dotClientId_t, int> _exportObjectsIncludedToCopyOrMoveOperation;
        /// <summary>
        /// Setting and getting an object phase share TargetMethod1r&lt;dotPhase_t, int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotPhase_t, int> _exportSetObjectPhase;
        private WrapperFunctionalityBase.TargetMethod1r<dotSetGetProperty_t, int> _exportSetGetPhaseProperty;
        private WrapperFunctionalityBase.TargetMethod1r<dotPhase_t, int> _exportGetObjectPhase;
        private WrapperFunctionalityBase.TargetMethod1r<dotPhaseNumbers_t, int> _exportGetPhaseNumbers;
        private WrapperFunctionalityBase.TargetMethod1r<dotModificationStamp_t, int> _exportGetModificationStamp;
        /// <summary>
        /// A dotIdentifier_t, an int and a bool, all r-marked, then the trailing int. The numbered
        /// status field below keeps the identifier and bool but drops the int.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3rrr<dotIdentifier_t, int, bool, int> _exportGetObjectLastModified;
        private WrapperFunctionalityBase.TargetMethod2rr<dotIdentifier_t, bool, int> _exportGetObjectNumberedStatus;
        private WrapperFunctionalityBase.TargetMethod1r<string, int> _exportGetModificationStampGuids;
        private WrapperFunctionalityBase.TargetMethod1r<string, int> _exportGetWriteOutStampGuid;
        /// <summary>
        /// Inserting a view takes two ints before the dotView_t, and inserting by standard file
        /// takes a string before it. The modify, select, current and active view fields take the
        /// dotView_t alone and share TargetMethod1r&lt;dotView_t, int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vvr<int, int, dotView_t, int> _exportInsertView;
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotView_t, int> _exportInsertViewByStandardFile;
        private WrapperFunctionalityBase.TargetMethod1r<dotView_t, int> _exportModifyView;
        private WrapperFunctionalityBase.TargetMethod1r<dotView_t, int> _exportSelectView;
        private WrapperFunctionalityBase.TargetMethod1r<dotViewSelector_t, int> _exportGetViews;
        private WrapperFunctionalityBase.TargetMethod1r<dotView_t, int> _exportGetCurrentView;
        private WrapperFunctionalityBase.TargetMethod1r<dotView_t, int> _exportGetActiveView;
        private WrapperFunctionalityBase.TargetMethod1r<dotPoint_t, int> _exportGetViewPointFromCurrentView;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _exportSetRepresentation;
        private WrapperFunctionalityBase.TargetMethod2vv<bool, bool, int> _exportViewHideUnselected;
        /// <summary>
        /// _exportCreateClipPlane, _exportDeleteClipPlane and _exportModifyClipPlane share
        /// TargetMethod2rr&lt;dotView_t, dotClipPlane_t, int&gt;. This get field takes a
        /// dotGetClipPlanes_t in second place instead.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotView_t, dotGetClipPlanes_t, int> _exportGetClipPlanes;
        private WrapperFunctionalityBase.TargetMethod1r<dotGetObjectExtremaBoxData_t, int> _exportGetObjectExtremaBoxData;
        private WrapperFunctionalityBase.TargetMethod2rr<dotView_t, dotClipPlane_t, int> _exportCreateClipPlane;
        private WrapperFunctionalityBase.TargetMethod2rr<dotView_t, dotClipPlane_t, int> _exportDeleteClipPlane;
        private WrapperFunctionalityBase.TargetMethod2rr<dotView_t, dotClipPlane_t, int> _exportModifyClipPlane;
        private WrapperFunctionalityBase.TargetMethod0<int> _exportSetTransformPlaneAsWorkFloor;
        private WrapperFunctionalityBase.TargetMethod2rr<dotIdentifier_t, dotTemporaryStatesEnum, int> _exportSetTemporaryState;
        /// <summary>
        /// _exportSetTemporaryStates, _exportSetTemporaryVisibility and
        /// _exportResetTemporaryVisibility share TargetMethod1r&lt;dotSetTemporaryStates_t,
        /// int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotSetTemporaryStates_t, int> _exportSetTemporaryStates;
        /// <summary>
        /// The _FAST variants take a List&lt;Identifier&gt; first and the settings object second,
        /// so they are TargetMethod2rr rather than the TargetMethod1r of the plain states and
        /// colours fields.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<List<Identifier>, dotSetTemporaryStates_t, int> _exportSetTemporaryStates_FAST;
        /// <summary>
        /// Setting and getting a temporary colour share TargetMethod2rr&lt;dotIdentifier_t,
        /// dotColor_t, int&gt;, and so does _exportGetColorRepresentationForObject.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotIdentifier_t, dotColor_t, int> _exportSetTemporaryColor;
        private WrapperFunctionalityBase.TargetMethod2rr<dotIdentifier_t, dotColor_t, int> _exportGetTemporaryColor;
        private WrapperFunctionalityBase.TargetMethod1r<dotSetTemporaryColors_t, int> _exportSetTemporaryColors;
        private WrapperFunctionalityBase.TargetMethod1r<dotGetTemporaryColors_t, int> _exportGetTemporaryColors;
        private WrapperFunctionalityBase.TargetMethod1r<dotSetTemporaryStates_t, int> _exportSetTemporaryVisibility;
        private WrapperFunctionalityBase.TargetMethod1r<dotSetTemporaryStates_t, int> _exportResetTemporaryVisibility;
        private WrapperFunctionalityBase.TargetMethod2rr<List<Identifier>, dotSetTemporaryColors_t, int> _exportSetTemporaryColors_FAST;
        private WrapperFunctionalityBase.TargetMethod1r<dotIdentifier_t, int> _exportClearTemporaryState;
        private WrapperFunctionalityBase.TargetMethod1r<dotIdentifier_t, int> _exportClearTemporaryColor;
        private WrapperFunctionalityBase.TargetMethod0<int> _exportClearAllTemporaryStates;
        private WrapperFunctionalityBase.TargetMethod0<int> _exportUnhideParts;
        private WrapperFunctionalityBase.TargetMethod2rr<dotView_t, dotCamera_t, int> _exportGetViewCamera;
        private WrapperFunctionalityBase.TargetMethod2rr<dotView_t, dotCamera_t, int> _exportSetViewCamera;
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, int> _exportDasStartCommand;
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, int> _exportDasStartAction;
        /// <summary>
        /// For each list kind (int, double, string, path, point, and edge further down), the export
        /// handler and its import partner share one TargetMethod1r type, so within a pair the types
        /// give no protection against a swap.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotnetIntList_t, int> _exportIntListHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetIntList_t, int> _importIntListHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetDoubleList_t, int> _exportDoubleListHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetDoubleList_t, int> _importDoubleListHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetStringList_t, int> _exportStringListHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetStringList_t, int> _importStringListHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetPathList_t, int> _exportPathListHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetPathList_t, int> _importPathListHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetPointList_t, int> _exportPointListHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetPointList_t, int> _importPointListHandler;
        /// <summary>
        /// Shares TargetMethod1r&lt;dotModelInfo_t, int&gt; with _exportGetSetModelInfo and
        /// _exportCreateNewModel.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotModelInfo_t, int> _exportGetDataBaseVersionInfoFromModel;
        private WrapperFunctionalityBase.TargetMethod2rr<dotClientId_t, dotPoint_t, int> _exportBhMoveObjects;
        private WrapperFunctionalityBase.TargetMethod1r<dotModelInfo_t, int> _exportCreateNewModel;
        private WrapperFunctionalityBase.TargetMethod1r<dotSharingOperation_t, int> _exportSharingOperation;
        private WrapperFunctionalityBase.TargetMethod1r<dotModel2Operation_t, int> _exportModel2Operation;
        private WrapperFunctionalityBase.TargetMethod1r<dotExternalDrawOperation_t, int> _exportExternalDrawOperation;
        private WrapperFunctionalityBase.TargetMethod1r<dotSaveOperation_t, int> _exportSaveOperation;
        private WrapperFunctionalityBase.TargetMethod1r<dotUndoOperation_t, int> _exportUndoOperation;
        private WrapperFunctionalityBase.TargetMethod2rr<dotIdentifier_t, dotColor_t, int> _exportGetColorRepresentationForObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotGetAdvancedOption_t, int> _exportSetAdvancedOption;
        private WrapperFunctionalityBase.TargetMethod1r<dotBeamPositioningBox_t, int> _exportGetBeamPositioningBox;
        private WrapperFunctionalityBase.TargetMethod1v<int, int> _gdrShowPreviewDrawing;
        private WrapperFunctionalityBase.TargetMethod1r<dotTranslateLabel_t, int> _exportTranslateLabel;
        /// <summary>
        /// Create, modify and select for a rebar set share a TargetMethod6rrrrrr over a
        /// dotRebarSet_t and five lists. The addition, property strip, end detail strip and
        /// splitter fields that follow repeat this pattern with one shared type per trio.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod6rrrrrr<dotRebarSet_t, List<dotLegFace_t>, List<dotGuideline_t>, List<dotContourPoint_t>, List<dotSpacingZone_t>, List<dotSpacingElement_t>, int> _exportCreateRebarSet;
        private WrapperFunctionalityBase.TargetMethod6rrrrrr<dotRebarSet_t, List<dotLegFace_t>, List<dotGuideline_t>, List<dotContourPoint_t>, List<dotSpacingZone_t>, List<dotSpacingElement_t>, int> _exportModifyRebarSet;
        private WrapperFunctionalityBase.TargetMethod6rrrrrr<dotRebarSet_t, List<dotLegFace_t>, List<dotGuideline_t>, List<dotContourPoint_t>, List<dotSpacingZone_t>, List<dotSpacingElement_t>, int> _exportSelectRebarSet;
        private WrapperFunctionalityBase.TargetMethod3rrr<dotRebarSetAddition_t, List<dotLegFace_t>, List<dotContourPoint_t>, int> _exportCreateRebarSetAddition;
        private WrapperFunctionalityBase.TargetMethod3rrr<dotRebarSetAddition_t, List<dotLegFace_t>, List<dotContourPoint_t>, int> _exportModifyRebarSetAddition;
        private WrapperFunctionalityBase.TargetMethod3rrr<dotRebarSetAddition_t, List<dotLegFace_t>, List<dotContourPoint_t>, int> _exportSelectRebarSetAddition;
        private WrapperFunctionalityBase.TargetMethod1r<dotModStamp_t, int> _exportGetSetModStamp;
        private WrapperFunctionalityBase.TargetMethod1r<dotModStampCompare_t, int> _exportModStampCompare;
        private WrapperFunctionalityBase.TargetMethod2rr<dotRebarPropertyStrip_t, List<dotSpacingElement_t>, int> _exportCreateRebarPropertyStrip;
        private WrapperFunctionalityBase.TargetMethod2rr<dotRebarPropertyStrip_t, List<dotSpacingElement_t>, int> _exportModifyRebarPropertyStrip;
        private WrapperFunctionalityBase.TargetMethod2rr<dotRebarPropertyStrip_t, List<dotSpacingElement_t>, int> _exportSelectRebarPropertyStrip;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarEndDetailStrip_t, int> _exportCreateRebarEndDetailStrip;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarEndDetailStrip_t, int> _exportModifyRebarEndDetailStrip;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarEndDetailStrip_t, int> _exportSelectRebarEndDetailStrip;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarSplitter_t, int> _exportCreateRebarSplitter;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarSplitter_t, int> _exportModifyRebarSplitter;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarSplitter_t, int> _exportSelectRebarSplitter;
        private WrapperFunctionalityBase.TargetMethod1v<int, int> _exportSingleRebarGetRebarSet;
        /// <summary>
        /// Same type as _exportGetShapeAllMetadataKeys, TargetMethod2vr&lt;string, dotClientId_t,
        /// int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotClientId_t, int> _exportGetShapeMetadata;
        /// <summary>
        /// The surface object and leg surface object fields form two more same-typed trios of
        /// create, select and modify.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotSurfaceObject_t, int> _exportCreateSurfaceObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotSurfaceObject_t, int> _exportSelectSurfaceObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotSurfaceObject_t, int> _exportModifySurfaceObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotLegSurfaceObject_t, int> _exportCreateLegSurfaceObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotLegSurfaceObject_t, int> _exportSelectLegSurfaceObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotLegSurfaceObject_t, int> _exportModifyLegSurfaceObject;
        /// <summary>
        /// These surface-by-face fields begin with _Export and take two dotPoint_t first. The plain
        /// one then takes an int, the attribute variant an int and two strings, and the leg variant
        /// two ints.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3rrv<dotPoint_t, dotPoint_t, int, int> _ExportCreateSurfaceByFace;
        private WrapperFunctionalityBase.TargetMethod5rrvvv<dotPoint_t, dotPoint_t, int, string, string, int> _ExportCreateSurfaceByFaceAndAttrib;
        private WrapperFunctionalityBase.TargetMethod4rrvv<dotPoint_t, dotPoint_t, int, int, int> _ExportCreateLegSurfaceByFace;
        /// <summary>
        /// Trails List&lt;int&gt;, not int, on a TargetMethod1v that takes a single int.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<int, List<int>> _exportGetAssociateSurfaces;
        private WrapperFunctionalityBase.TargetMethod1v<int, int> _exportGetParentObject;
        private WrapperFunctionalityBase.TargetMethod2vr<int, int, int> _exportGetAssemblyId;
        private WrapperFunctionalityBase.TargetMethod2vr<int, int, int> _exportGetObjectAssemblyPrimary;
        private WrapperFunctionalityBase.TargetMethod1v<int, int> _exportGetSurfaceGeometryType;
        /// <summary>
        /// Creating, selecting and deleting a conversion link share
        /// TargetMethod1r&lt;dotConversionLink_t, int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotConversionLink_t, int> _exportCreateConversionLink;
        private WrapperFunctionalityBase.TargetMethod1r<dotConversionLink_t, int> _exportSelectConversionLink;
        private WrapperFunctionalityBase.TargetMethod1r<dotConversionLink_t, int> _exportDeleteConversionLink;
        private WrapperFunctionalityBase.TargetMethod1r<int, int> _exportGetDatabaseVersion;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _exportRunDataRetrieverCommand;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetEdgeList_t, int> _exportEdgeListHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetEdgeList_t, int> _importEdgeListHandler;
        /// <summary>
        /// One fingerprint field takes a dotPolymesh_t and a string through TargetMethod2rr and
        /// trails int. The other takes two v-marked strings and trails bool.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotPolymesh_t, string, int> _exportFingerprint;
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, bool> _compareFingerprints;
        /// <summary>
        /// Takes an int, a dotPolymesh_t and a dotPolymeshValidateInvalidInfo_t and trails bool.
        /// _exportGetSolidBrep below also trails bool, taking two dotPolymesh_t.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vrr<int, dotPolymesh_t, dotPolymeshValidateInvalidInfo_t, bool> _exportValidatePolymesh;
        private WrapperFunctionalityBase.TargetMethod2rr<dotPolymesh_t, dotPolymesh_t, bool> _exportGetSolidBrep;
        /// <summary>
        /// Six r letters: the container, then a point list and four lists of graphic line,
        /// polyline, face and text types, which have no dot prefix or _t suffix.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod6rrrrrr<dotGraphicObjectContainer_t, List<GarlaDor.Geometry3d.Point>, List<GraphicLine>, List<GraphicPolyLine>, List<GraphicFace>, List<GraphicText>, int> _exportRenderGraphicContainer;
        /// <summary>
        /// Deleting one container and deleting all containers share
        /// TargetMethod1r&lt;dotGraphicObjectContainer_t, int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotGraphicObjectContainer_t, int> _exportDeleteGraphicObjectContainer;
        private WrapperFunctionalityBase.TargetMethod1r<dotGraphicObjectContainer_t, int> _exportDeleteAllGraphicObjectContainers;
        private WrapperFunctionalityBase.TargetMethod1v<int, int> _exportMarkObjectModifiedForOrganizer;
        private WrapperFunctionalityBase.TargetMethod2vr<int, List<dotPolycurvePoint_t>, int> _exportGetPartContour;
        private WrapperFunctionalityBase.TargetMethod1r<dotModelTestingFeaturesHandler_t, int> _exportModelTestHandler;
        /// <summary>
        /// Two r-marked dotPoint_t after an int, with bool trailing.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vrr<int, dotPoint_t, dotPoint_t, bool> _exportGetPartExtrema;
        private WrapperFunctionalityBase.TargetMethod1r<dotBatchEditorHandler_t, int> _exportBatchEditorHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotFabricationHandler_t, int> _exportFabricationHandler;
        /// <summary>
        /// Setting and getting the printing controller use the same type arguments,
        /// IPrintingController and int, but different letters, 1v and 1r, so the two fields are of
        /// different types.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<IPrintingController, int> _exportSetPrintingController;
        private WrapperFunctionalityBase.TargetMethod1r<IPrintingController, int> _exportGetPrintingController;
        private WrapperFunctionalityBase.TargetMethod2rr<List<dotContourPoint_t>, List<dotPolycurvePoint_t>, int> _exportCalculateContourPolycurve;
        private WrapperFunctionalityBase.TargetMethod3vvr<int, string, dotClientId_t, int> _exportGetObjectAttribute;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _automatedTesting_BroadcastMessage;
        private WrapperFunctionalityBase.TargetMethod0<int> _WriteTrbCreatedEvent;
        /// <summary>
        /// No leading underscore. Four v-marked arguments, a string, an int, a SnapshotSettings
        /// written with its full namespace and a bool, with bool trailing.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod4vvvv<string, int, GarlaDor.Model.UI.SnapshotSettings, bool, bool> exportCreateViewSnapshotToFile;
        /// <summary>
        /// From here most names are camelCase without an underscore. This field takes an
        /// IChangeSetCreatedCallback, and stopLiveSharing is a TargetMethod0&lt;bool&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<IChangeSetCreatedCallback, bool> setLiveSharingChangeSetCallback;
        private WrapperFunctionalityBase.TargetMethod0<bool> stopLiveSharing;
        private WrapperFunctionalityBase.TargetMethod1v<string, bool> createBaseline;
        /// <summary>
        /// getPendingChangeSets trails byte[], and addChangeSet takes a byte[] third, after two
        /// strings.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<string, byte[]> getPendingChangeSets;
        private WrapperFunctionalityBase.TargetMethod3vvv<string, string, byte[], bool> addChangeSet;
        private WrapperFunctionalityBase.TargetMethod1v<string, bool> removeChangeSet;
        /// <summary>
        /// One of the few fields that trail string. getTSLanguageCultureString is a
        /// TargetMethod0&lt;string&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<string, string> getEventTimeGuid;
        /// <summary>
        /// eventsDbTimeOrdered and renameEvent share TargetMethod2vv&lt;string, string, bool&gt;
        /// with the fabricator material fields.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, bool> eventsDbTimeOrdered;
        private WrapperFunctionalityBase.TargetMethod1v<string, bool> writeEventToDatabase;
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, bool> renameEvent;
        /// <summary>
        /// Highlighting selected bolt parts takes one int through TargetMethod1v, highlighting
        /// connected objects takes a List&lt;int&gt; through TargetMethod1r, and unhighlighting
        /// takes nothing. All three trail bool.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<int, bool> highlightSelectedBoltParts;
        private WrapperFunctionalityBase.TargetMethod1r<List<int>, bool> highlightConnectedObjects;
        private WrapperFunctionalityBase.TargetMethod0<string> getTSLanguageCultureString;
        private WrapperFunctionalityBase.TargetMethod0<bool> unhighlightConnectedObjects;
        private WrapperFunctionalityBase.TargetMethod1r<dotClientId_t, int> _getAdditionalProfiles;
        private WrapperFunctionalityBase.TargetMethod2vr<string, dotClientId_t, int> _getAdditionalMaterials;
        /// <summary>
        /// TargetMethod0&lt;byte[]&gt;: no arguments and a byte array trailing.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod0<byte[]> getNumberingTemporaryRecordList;
        private WrapperFunctionalityBase.TargetMethod1r<dotNumberingSettingsType_t, bool> getNumberingSettings;
        private WrapperFunctionalityBase.TargetMethod3vvr<string, int, dotClientId_t, bool> getReportProperty;
        private WrapperFunctionalityBase.TargetMethod1v<IAssertEventCallback, bool> setAssertEventCallback;
        /// <summary>
        /// Takes two bools and trails int. acceptNumberingResults and rejectNumberingResults share
        /// TargetMethod0&lt;int&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vv<bool, bool, int> runNumberingCommandWithPreview;
        private WrapperFunctionalityBase.TargetMethod0<int> acceptNumberingResults;
        private WrapperFunctionalityBase.TargetMethod0<int> rejectNumberingResults;
        private WrapperFunctionalityBase.TargetMethod1r<List<dotCheckABMResult_t>, bool> checkABMNumbering;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> getDeletedSubmittedPartsCount;
        /// <summary>
        /// processABMNumbering2 and unnumberProcurementParts share
        /// TargetMethod1v&lt;List&lt;int&gt;, bool&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<List<int>, bool> processABMNumbering2;
        private WrapperFunctionalityBase.TargetMethod1v<List<int>, bool> unnumberProcurementParts;
        /// <summary>
        /// A List&lt;int&gt; and a string, both v-marked, then two r-marked strings: four letters
        /// and five type arguments, with bool trailing.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod4vvrr<List<int>, string, string, string, bool> sendCustomPartsToABMNumbering;
        /// <summary>
        /// Getting and setting the settings share TargetMethod1r&lt;dotAbmSettings_t, bool&gt;.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotAbmSettings_t, bool> getAbmSettings;
        private WrapperFunctionalityBase.TargetMethod1r<dotAbmSettings_t, bool> setAbmSettings;
        private WrapperFunctionalityBase.TargetMethod0<int> clearVirtualBarCache;
        private WrapperFunctionalityBase.TargetMethod0<int> clearOldFabricatorSettings;
        /// <summary>
        /// Two ints, then an r-marked string, with bool trailing.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod3vvr<int, int, string, bool> getNormalizedPlateProfileName;
        /// <summary>
        /// The fabricator checks come in profile, material and finish sets of validate,
        /// is-accepted, add and delete. Profile and finish fields take one string and material
        /// fields take two, so every profile field has the same TargetMethod1v&lt;string, bool&gt;
        /// type as every finish field.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<string, bool> isValidFabricatorProfile;
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, bool> isValidFabricatorMaterial;
        private WrapperFunctionalityBase.TargetMethod1v<string, bool> isValidFabricatorFinish;
        private WrapperFunctionalityBase.TargetMethod1v<string, bool> isProfileAccepted;
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, bool> isMaterialAccepted;
        private WrapperFunctionalityBase.TargetMethod1v<string, bool> isFinishAccepted;
        private WrapperFunctionalityBase.TargetMethod1v<string, bool> addAcceptedProfile;
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, bool> addAcceptedMaterial;
        private WrapperFunctionalityBase.TargetMethod1v<string, bool> addAcceptedFinish;
        private WrapperFunctionalityBase.TargetMethod1v<string, bool> deleteAcceptedProfile;
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, bool> deleteAcceptedMaterial;
        private WrapperFunctionalityBase.TargetMethod1v<string, bool> deleteAcceptedFinish;

        /// <summary>
        /// Typed as ICDelegate, the same interface this class implements, so it can hold any
        /// implementation, another CDelegateWrapper included. It is protected, so derived classes
        /// can read and replace it, and nothing in these declarations sets it.
        /// </summary>
        protected ICDelegate _instance;
        /// <summary>
        /// A WrapperFunctionalityBase, the type that declares every TargetMethod type used by the
        /// private fields above. Like _instance, it is protected and is not set in these
        /// declarations.
        /// </summary>
        protected WrapperFunctionalityBase _functionality;
    }
}
