/*
 * Declares ICDelegate, one broad contract for working with a model: creating, reading, changing
 * and deleting objects, views and temporary display, numbering, reference models, exports and live
 * sharing. Members carry their data in parameters, many passed by ref, so the callee can read the
 * caller's value and also write a result back into the caller's variable. Most members return an
 * int and a smaller set return bool. Apart from the few with other return types, a call can hand
 * data back only through its ref arguments or by filling a reference-type argument in place. Many
 * object kinds have Create, Select and Modify members with matching parameter shapes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;

using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.Model.Internal;
using GarlaDor.Model.UI;
using GarlaDor.Geometry3d;
using Tekla.Technology.Serialization;
using Brimeto.Remoting;


namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// The attribute names ICDelegateMarshaler as the remoting service type for this interface.
    /// Every implementer must match each signature below exactly, so changing a parameter between
    /// by-value and ref, changing its type, or changing a return type breaks implementers and any
    /// caller that uses that member. Members marked ComVisible(false) stay on the .NET interface
    /// but are left out of what COM clients see.
    /// </summary>
    [RemotingService(typeof(ICDelegateMarshaler))]
    public interface ICDelegate
    {
        /// <summary>
        /// Each of the UI members takes a single helper argument by ref, so the callee can update
        /// the caller's helper in place. Pick and ObjectsPick take the same wrapper type and differ
        /// only by name, so the signature alone does not show how single and multiple picking
        /// differ.
        /// </summary>
        int ExportUIObjectHighlight(ref dotUIModelObjectHighlighter_t pHighlightor);
        int ExportUIObjectSelect(ref dotUIModelObjectSelector_t pSelector);
        int ExportUIObjectPick(ref dotUIPickerWrapper_t pPicker);
        int ExportUIObjectsPick(ref dotUIPickerWrapper_t pPicker);
        int ExportTaskObjectAttach(ref dotTaskObjectAttacher_t pSelector);
        /// <summary>
        /// Create, Select and Modify for parts share this shape: a part plus a contour list, both
        /// by ref. Because the list is by ref, the callee may assign a new list to the caller's
        /// variable instead of filling the one passed in. Callers should read the variable again
        /// after the call rather than keep an earlier reference to the list.
        /// </summary>
        int ExportCreatePart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour);
        int ExportCreateAssembly(ref dotAssembly_t pAssembly);
        /// <summary>
        /// Base curves are nested point lists. FaceType is passed by value here and in
        /// ExportModifyLoftedPlate, so those calls cannot report a face type back. Only
        /// ExportSelectLoftedPlate takes it by ref and can return one.
        /// </summary>
        int ExportCreateLoftedPlate(ref dotPart_t pPart, ref List<List<dotPolycurvePoint_t>> baseCurves, int FaceType);
        /// <summary>
        /// Takes only the curves, with no part argument, so the curve lists can be checked before
        /// any part value exists. They are passed by ref, just as in the create call.
        /// </summary>
        int ExportValidateLoftedPlate(ref List<List<dotPolycurvePoint_t>> baseCurves);
        /// <summary>
        /// Both objects are named only by int ids passed by value, so nothing but the return value
        /// can come back from this call.
        /// </summary>
        int ExportCompareObjects(int ObjectId, int ObjectToCompareId);
        /// <summary>
        /// The bolt count is a double, not an int, here and in the split and modify variants, and
        /// the X and Y distances are separate double lists. Create and split have identical
        /// signatures, so calling one in place of the other still compiles. ExportSelectBoltGroup
        /// takes count and diameter by ref instead and adds an ArrayList of positions.
        /// </summary>
        int ExportCreateBoltGroup(double NumberOfBolts, double Diameter, ref dotBoltGroup_t pBoltGroup, ref List<double> pBoltDistX, ref List<double> pBoltDistY);
        int ExportCreateSplitBoltGroup(double NumberOfBolts, double Diameter, ref dotBoltGroup_t pBoltGroup, ref List<double> pBoltDistX, ref List<double> pBoltDistY);
        int ExportCreateBooleanPart(ref dotBooleanPart_t pBooleanPart);
        int ExportCreateFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane);
        int ExportCreateEdgeChamfer(ref dotEdgeChamfer_t pEdgeChamfer);
        /// <summary>
        /// Surface treatments carry a contour list beside the treatment, the same pairing used for
        /// parts. The Select and Modify members reuse that pairing.
        /// </summary>
        int ExportCreateSurfaceTreatment(ref dotSurfaceTreatment_t pTreatment, ref List<dotContourPoint_t> pContour);
        int ExportCreateWeld(ref dotWeld_t pWeld);
        int ExportCreateSingleRebar(ref dotSingleRebar_t pSingleRebar);
        int ExportCreateRebarGroup(ref dotRebarGroup_t pRebarGroup);
        int ExportCreateRebarMesh(ref dotRebarMesh_t pRebarMesh);
        int ExportCreateRebarStrand(ref dotRebarStrand_t pRebarStrand);
        int ExportCreateRebarSplice(ref dotRebarSplice_t pRebarSplice);
        int ExportCreateControlPlane(ref dotControlObject_t pControlObject);
        /// <summary>
        /// Polycurve control objects add one point list. Splines, on the next line, add two contour
        /// point lists, image points and slopes. These are separate arguments of the same type, so
        /// passing them in swapped order still compiles.
        /// </summary>
        int ExportCreateControlPolycurve(ref dotControlObject_t pControlObject, ref List<dotPolycurvePoint_t> polycurvePoints);
        int ExportCreateControlSpline(ref dotControlObject_t pControlObject, ref List<dotContourPoint_t> imagePoints, ref List<dotContourPoint_t> slopes);
        int ExportCreateGridPlane(ref dotGridPlane_t pGridPlane);
        int ExportCreateGrid(ref dotGrid_t pGrid);
        int ExportCreateReferenceModel(ref dotReferenceModel_t pReferenceModel);
        int ExportCreateReferenceModelObjectAttributeEnumerator(ref dotReferenceModelObjectAttributeEnumerator_t pEnumerator);
        int ExportCreateReferenceModelObjectAttribute(ref dotReferenceModelObjectAttribute_t pRMOAttribute);
        int ExportCreateTask(ref dotTask_t pTask);
        int ExportCreateTaskDependency(ref dotTaskDependency_t pTaskDependency);
        int ExportCreateTaskWorktype(ref dotTaskWorktype_t pTaskWorktype);
        /// <summary>
        /// Loads travel as two arguments, common attributes and class attributes. ExportSelectLoad
        /// and ExportModifyLoad take the same pair.
        /// </summary>
        int ExportCreateLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes);
        int ExportCreateLoadGroup(ref dotLoadGroup_t pLoadGroup);
        int ExportCreateComponent(ref dotBaseComponent_t pBaseComponent);
        /// <summary>
        /// Bent plates can be made from two part ids alone, or from part ids plus a face polygon
        /// for each. The bend is given as an int shape, one radius, two radii, or a larger radius
        /// with a half aperture. Only the conical variants take two radius-like doubles.
        /// </summary>
        int ExportCreateBentPlateByParts(int part1Id, int part2Id, int bendShape);
        int ExportCreateBentPlateByPartsAndRadius(int part1Id, int part2Id, double radius);
        int ExportCreateConicalBentPlateByPartsAndRadiusAperture(int part1Id, int part2Id, double largerRadius, double halfAperture);
        int ExportCreateConicalBentPlateByPartsAndTwoRadiuses(int part1Id, int part2Id, double firstRadius, double secondRadius);
        int ExportCreateBentPlateByFaces(int part1Id, int part2Id, ref dotPolygon_t face1, ref dotPolygon_t face2, int bendShape);
        int ExportCreateBentPlateByFacesAndRadius(int part1Id, int part2Id, ref dotPolygon_t face1, ref dotPolygon_t face2, double radius);
        int ExportCreateConicalBentPlateByFacesAndRadiusAperture(int part1Id, int part2Id, ref dotPolygon_t face1, ref dotPolygon_t face2, double largestRadius, double halfAperture);
        /// <summary>
        /// Connect members name their target through a dotClientId_t by ref. The shape-based
        /// variants put bendShape last, while the radius variants put the radius doubles first and
        /// the client id last. Argument order therefore differs across this family.
        /// </summary>
        int ExportConnectGeometryTrees(ref dotClientId_t clientId, int bendShape);
        int ExportConnectGeometryTreesWithRadius(double radius, ref dotClientId_t clientId);
        int ExportConnectGeometryTreesWithRadiusAperture(double largestRadius, double halfAperture, ref dotClientId_t clientId);
        /// <summary>
        /// The points variants add two edges, each given as a start and end point for side 1 and
        /// side 2, all passed by ref.
        /// </summary>
        int ExportConnectGeometryTreesByPoints(ref dotPoint_t side1Start, ref dotPoint_t side1End, ref dotPoint_t side2Start, ref dotPoint_t side2End, ref dotClientId_t clientId, int bendShape);
        int ExportConnectGeometryTreesByPointsWithRadius(double radius, ref dotPoint_t side1Start, ref dotPoint_t side1End, ref dotPoint_t side2Start, ref dotPoint_t side2End, ref dotClientId_t clientId);
        int ExportConnectGeometryTreesByPointsWithRadiusAperture(double largestRadius, double halfAperture, ref dotPoint_t side1Start, ref dotPoint_t side1End, ref dotPoint_t side2Start, ref dotPoint_t side2End, ref dotClientId_t clientId);
        /// <summary>
        /// Node edits address a geometry tree node by int id, then take the new value, then the
        /// client id. The conical radius edit sets the new minimum and maximum together in one
        /// call.
        /// </summary>
        int ExportModifyGeometryTreeCylindricalNodeRadius(int geometryNodeId, double radius, ref dotClientId_t clientId);
        int ExportModifyConicalNodeRadiuses(int geometryNodeId, double newMinRadius, double newMaxRadius, ref dotClientId_t clientId);
        int ExportModifyGeometryTreeConicalNodeByScale(int geometryNodeId, double scale, ref dotClientId_t clientId);
        int ExportModifyGeometryTreeCylindricalNodeCurveType(int geometryNodeId, int newCurveType, ref dotClientId_t clientId);
        int ExportModifyGeometryTreePolygonNode(int geometryNodeId, ref dotContour_t contour, ref dotClientId_t clientId);
        int ExplodeBentPlate(int partId);
        int ExportSetNewBentPlateRoot(int geometryNodeId, ref dotClientId_t clientId);
        int ExportModifyBendAngle(double angle, int curvedNodeId, int movingNodeId, ref dotClientId_t clientId);
        int ExportExtractBentPlateFromComponent(int partId);
        int ExportModifyBendSurfaceNode(int geometryNodeId, int firstBoundaryPoints, int secondBoundaryPoints, ref dotContour_t surfacePoints, ref dotClientId_t clientId);
        /// <summary>
        /// Returns the radius itself as a double, so this member has no separate status return to
        /// check.
        /// </summary>
        double ExportGetBentPlateMinimumRadius(int partId);
        /// <summary>
        /// Both maximum radii come back together in one Tuple, as Item1 and Item2, rather than
        /// through ref arguments.
        /// </summary>
        Tuple<double, double> ExportGetBentPlateMaximumRadiuses(int geometryNodeId, ref dotClientId_t clientId);
        /// <summary>
        /// Returns bool. Every point and vector argument is by ref, inputs included, while the
        /// angle and rise are by value. The computed end point can only come back through pEndPoint
        /// or through changes to the other ref arguments.
        /// </summary>
        bool ExportGetSpiralBeamEndPoint(double RotationAngle, double TotalRise, ref dotPoint_t pStartPoint, ref dotPoint_t pCenterPoint, ref dotVector_t pRotationAxisDirection, ref dotPoint_t pEndPoint);
        int ExportDisplayComponentHelp(ref dotBaseComponent_t pBaseComponent);
        int ExportDisplayAutoDefaultSettings(ref dotBaseComponent_t pBaseComponent);
        /// <summary>
        /// String and string name the same type, so the custom component and plugin start calls
        /// have the same signature apart from their names.
        /// </summary>
        int ExportStartCustomComponentCreation(String ComponentName);
        int ExportStartPluginCreation(string ComponentName);
        /// <summary>
        /// The extension comes back through the ref string, and the outcome is reported separately
        /// as the bool return.
        /// </summary>
        bool ExportComponentGetAttributeFileExtension(ref dotBaseComponent_t pBaseComponent, ref string fileExtension);
        bool ExportComponentSaveAppliedAttributes(ref dotBaseComponent_t pBaseComponent, string fileName);
        bool ExportComponentLoadAndSaveToAppliedAttributes(ref dotBaseComponent_t pBaseComponent, string fileName);
        /// <summary>
        /// Attribute names and values move in two separate List&lt;object&gt; arguments. The only
        /// flags are ignoreDefaultValues on the get side and addNewAttributes on the set side.
        /// </summary>
        bool ExportComponentGetAppliedAttributes(ref dotBaseComponent_t pBaseComponent, ref List<object> pNames, ref List<object> pValues, bool ignoreDefaultValues);
        bool ExportComponentSetAppliedAttributes(ref dotBaseComponent_t pBaseComponent, ref List<object> pNames, ref List<object> pValues, bool addNewAttributes);
        /// <summary>
        /// Deletion takes the names as a List&lt;string&gt; by ref, unlike the object lists used
        /// for get and set.
        /// </summary>
        bool ExportComponentDeleteAttributes(ref dotBaseComponent_t pBaseComponent, ref List<string> attributeNames);
        /// <summary>
        /// Validation writes what it finds into a separate invalidInfo argument. Cleaning, on the
        /// next line, takes the input and output polymesh as two distinct ref arguments, so the
        /// input variable need not be overwritten.
        /// </summary>
        bool ExportValidatePolymesh(int checkCriteria, ref dotPolymesh_t polymeshToValidate, ref dotPolymeshValidateInvalidInfo_t invalidInfo);
        bool ExportGetSolidBrep(ref dotPolymesh_t polymeshToClean, ref dotPolymesh_t polymeshCleaned);
        int ExportCreatePourBreak(ref dotPolymeshObject_t pPourBreak);
        int ExportSplitPart(int PartId, ref dotPolymeshObject_t pSplit);
        /// <summary>
        /// The father component id comes back in FatherComponentId by ref, separate from the int
        /// return.
        /// </summary>
        int ExportGetFatherComponent(int ObjectId, ref int FatherComponentId);
        /// <summary>
        /// The coordinate system comes back as three points, pX, pY and pZ. Chamfered is an int,
        /// not a bool.
        /// </summary>
        int ExportGetPolybeamCoordinateSystem(int Id, int SubId, int Chamfered, ref dotPoint_t pX, ref dotPoint_t pY, ref dotPoint_t pZ);
        /// <summary>
        /// Converts a contour point list into a plain point list. Input and output are separate ref
        /// lists.
        /// </summary>
        int ExportCalculateContourPolygon(ref List<dotContourPoint_t> contour, ref List<dotPoint_t> polygon);
        int ExportGetPartLine(ref dotPartLine_t pPartLine);
        int ExportSelectPartWithGeometryTree(ref dotPart_t pPart);
        /// <summary>
        /// Hidden from COM by the attribute. The part and contour have the same shape as in
        /// ExportCreatePart and ExportModifyPart, so a selected part and its contour fit the modify
        /// call directly.
        /// </summary>
        [ComVisible(false)]
        int ExportSelectPart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour);
        /// <summary>
        /// FaceType is by ref only here among the lofted plate members, so this is the one call
        /// that can hand a face type back.
        /// </summary>
        int ExportSelectLoftedPlate(ref dotPart_t pPart, ref List<List<dotPolycurvePoint_t>> baseCurves, ref int FaceType);
        int ExportFormatProfile(ref dotProfile_t profile);
        int ExportParseProfile(ref dotProfile_t profile);
        /// <summary>
        /// Count and diameter are by ref here, unlike in create and modify. Bolt positions come
        /// back in a non-generic ArrayList, whose items are typed object and must be cast when
        /// read.
        /// </summary>
        int ExportSelectBoltGroup(ref double pNumberOfBolts, ref double pDiameter, ref dotBoltGroup_t pBoltGroup, ref List<double> pBoltDistX, ref List<double> pBoltDistY, ref System.Collections.ArrayList pBoltPositions);
        /// <summary>
        /// The dictionary is passed by value, so the callee can add to or change the caller's
        /// instance but cannot replace it. Keys are ints and each value is a pair of doubles.
        /// </summary>
        int ExportGetBoltedPartsHoleElevations(int boltId, Dictionary<int, Tuple<double, double>> holeElevations);
        int ExportSelectBooleanPart(ref dotBooleanPart_t pBooleanPart);
        int ExportSelectFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane);
        int ExportSelectEdgeChamfer(ref dotEdgeChamfer_t pEdgeChamfer);
        int ExportSelectSurfaceTreatment(ref dotSurfaceTreatment_t pTreatment, ref List<dotContourPoint_t> pContour);
        int ExportSelectWeld(ref dotWeld_t pWeld);
        int ExportGetWeldGeometry(ref dotWeldGeometry_t pWeldGeometry);
        int ExportSelectSingleRebar(ref dotSingleRebar_t pSingleRebar);
        int ExportSelectRebarGroup(ref dotRebarGroup_t pRebarGroup);
        int ExportSelectRebarBars(ref dotWire_t pWire);
        /// <summary>
        /// Complex rebar geometry comes back as nested polycurve point lists, the same shape as
        /// lofted plate base curves.
        /// </summary>
        int ExportGetRebarComplexGeometries(ref dotRebarComplexGeometry_t pRebarData, ref List<List<dotPolycurvePoint_t>> pPolycurves);
        /// <summary>
        /// Bending radii, angles and leg lengths are three IList&lt;double&gt; arguments by ref.
        /// Any IList implementation can be passed in, and the callee may assign a different one
        /// back.
        /// </summary>
        int ExportGetRebarPluginData(ref dotRebarPluginData_t data, ref IList<double> bendingRadii, ref IList<double> bendingAngles, ref IList<double> legLengths);
        /// <summary>
        /// Takes one identifier and returns int ids in an IList by ref.
        /// </summary>
        int ExportGetVirtualBarIdentifiersByGuid(ref dotIdentifier_t inputId, ref IList<int> outputIds);
        int ExportSelectRebarMesh(ref dotRebarMesh_t pRebarMesh);
        int ExportSelectRebarStrand(ref dotRebarStrand_t pRebarStrand);
        int ExportSelectRebarSplice(ref dotRebarSplice_t pRebarSplice);
        int ExportSelectControlPlane(ref dotControlObject_t pControlObject);
        int ExportSelectControlPolycurve(ref dotControlObject_t pControlObject, ref List<dotPolycurvePoint_t> polycurvePoints);
        int ExportSelectControlSpline(ref dotControlObject_t pControlObject, ref List<dotContourPoint_t> imagePoints, ref List<dotContourPoint_t> slopes);
        int ExportSelectGridPlane(ref dotGridPlane_t pGridPlane);
        int ExportSelectGrid(ref dotGrid_t pGrid);
        int ExportSelectReferenceModel(ref dotReferenceModel_t pReferenceModel);
        int ExportSelectReferenceModelObject(ref dotReferenceModelObject_t pReferenceModelObject);
        int ExportSelectTask(ref dotTask_t pTask);
        int ExportSelectTaskDependency(ref dotTaskDependency_t pTaskDependency);
        int ExportSelectTaskWorktype(ref dotTaskWorktype_t pTaskWorktype);
        int ExportSelectLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes);
        int ExportSelectLoadGroup(ref dotLoadGroup_t pLoadGroup);
        int ExportSelectAssembly(ref dotAssembly_t pAssembly);
        int ExportSelectComponent(ref dotBaseComponent_t pBaseComponent);
        int ExportSelectPourObject(ref dotPourObject_t pPourObject);
        int ExportSelectPourBreak(ref dotPolymeshObject_t pPourBreak);
        int ExportSelectPourUnit(ref dotPourUnit_t pPourUnit);
        int ExportModifyPourBreak(ref dotPolymeshObject_t pPourBreak);
        int ExportModifyPart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour);
        int ExportModifyLoftedPlate(ref dotPart_t pPart, ref List<List<dotPolycurvePoint_t>> baseCurves, int FaceType);
        int ExportModifyPartWithGeometryTree(ref dotPart_t pPart);
        int ExportModifyBoltGroup(double NumberOfBolts, double Diameter, ref dotBoltGroup_t pBoltGroup, ref List<double> pBoltDistX, ref List<double> pBoltDistY);
        int ExportModifyBooleanPart(ref dotBooleanPart_t pBooleanPart);
        int RunTqlQuery(ref dotUseTql_t tql);
        int ExportModifyFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane);
        int ExportModifyEdgeChamfer(ref dotEdgeChamfer_t pEdgeChamfer);
        int ExportModifySurfaceTreatment(ref dotSurfaceTreatment_t pTreatment, ref List<dotContourPoint_t> pContour);
        int ExportModifyWeld(ref dotWeld_t pWeld);
        int ExportModifySingleRebar(ref dotSingleRebar_t pSingleRebar);
        int ExportModifyRebarGroup(ref dotRebarGroup_t pRebarGroup);
        int ExportModifyRebarMesh(ref dotRebarMesh_t pRebarMesh);
        int ExportModifyRebarStrand(ref dotRebarStrand_t pRebarStrand);
        int ExportModifyRebarSplice(ref dotRebarSplice_t pRebarSplice);
        int ExportModifyControlPlane(ref dotControlObject_t pControlObject);
        int ExportModifyControlPolycurve(ref dotControlObject_t pControlObject, ref List<dotPolycurvePoint_t> polycurvePoints);
        int ExportModifyControlSpline(ref dotControlObject_t pControlObject, ref List<dotContourPoint_t> imagePoints, ref List<dotContourPoint_t> slopes);
        int ExportModifyGridPlane(ref dotGridPlane_t pGridPlane);
        int ExportModifyGrid(ref dotGrid_t pGrid);
        int ExportModifyReferenceModel(ref dotReferenceModel_t pReferenceModel);
        int ExportModifyTask(ref dotTask_t pTask);
        int ExportModifyTaskDependency(ref dotTaskDependency_t pTaskDependency);
        int ExportModifyTaskWorktype(ref dotTaskWorktype_t pTaskWorktype);
        int ExportModifyLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes);
        int ExportModifyLoadGroup(ref dotLoadGroup_t pLoadGroup);
        int ExportModifyAssembly(ref dotAssembly_t pAssembly);
        int ExportModifyComponent(ref dotBaseComponent_t pBaseComponent);
        int ExportModifyPourObject(ref dotPourObject_t pPourObject);
        int ExportModifyPourUnit(ref dotPourUnit_t pPourUnit);
        /// <summary>
        /// Pour unit membership changes and recalculation return bool. Adding names both the target
        /// pour unit and a client id, while removal takes only the client id and recalculation
        /// takes nothing.
        /// </summary>
        bool ExportAddToPourUnit(ref dotPourUnit_t inputPour, ref dotClientId_t clientId);
        bool ExportRemoveFromPourUnit(ref dotClientId_t clientId);
        bool ExportCalculatePourUnits();
        /// <summary>
        /// Metadata members address shapes by a guid string, and the keyed ones by a key string as
        /// well. Most take a client id by ref, but delete takes neither a client id nor any ref
        /// argument.
        /// </summary>
        bool ExportAppendMetadata(string guid, ref dotClientId_t clientId);
        int ExportAddShapeMetadata(string guid, string key, ref dotClientId_t clientId);
        int ExportUpdateShapeMetadata(string guid, string key, ref dotClientId_t clientId);
        int ExportGetShapeMetadataVal(string guid, string key, ref dotClientId_t clientId);
        int ExportGetShapeAllMetadataKeys(string guid, ref dotClientId_t clientId);
        bool ExportDeleteMetadata(string guid, string key);
        /// <summary>
        /// Getting handle points takes the client id by value, while setting takes it by ref. The
        /// points come back in a List&lt;Point&gt; by ref.
        /// </summary>
        bool ExportGetHandlePoints(dotClientId_t clientId, string guid, ref List<Point> handlePoints);
        bool ExportSetHandlePoints(ref dotClientId_t clientId, string guid);
        int ExportRefreshReferenceFile(ref dotReferenceModel_t pReferenceModel);
        int ExportGetReferenceModelRevisionIds(ref dotReferenceModel_t pReferenceModel, ref dotClientId_t ClientId);
        /// <summary>
        /// A revision is addressed by the pair of a model id and a revision id, both ints by value,
        /// in the select, remove and set-current calls.
        /// </summary>
        int ExportSelectReferenceModelRevision(int modelId, int revisionId, ref dotReferenceModelRevision_t pRevision);
        int ExportRemoveReferenceModelRevision(int modelId, int revisionId);
        int ExportSetAsCurrentRevision(int modelId, int revisionId);
        int ExportGetBasePoints(ref dotClientId_t ClientId);
        int ExportSelectBasePoint(string guid, ref dotBasePointData_t pBasePoint);
        int ExportCreateBasePoint(ref dotBasePointData_t pBasePoint);
        int ExportModifyBasePoint(ref dotBasePointData_t pBasePoint);
        int ExportDeleteBasePoint(ref dotBasePointData_t pBasePoint);
        /// <summary>
        /// The point is the only by-ref argument, so a converted point can only come back through
        /// the same variable that carried the input.
        /// </summary>
        int ExportConvertToBasePoint(string basePointGuid, ref dotPoint_t pPoint);
        int ExportConvertFromBasePoint(string basePointGuid, ref dotPoint_t pPoint);
        /// <summary>
        /// The value is passed as an int, not a bool.
        /// </summary>
        int ExportSetAsCurrentBasePoint(string basePointGuid, int value);
        int ExportAttachPointCloud(ref dotPointCloud_t pPointCloud);
        int ExportDetachPointCloud(string pointCloudGuid);
        int ExportGetPointClouds(ref dotClientId_t ClientId);
        int ExportGetPointCloudVisibleInViews(ref dotClientId_t ClientId, string pointCloudGuid);
        int ExportSelectPointCloud(string pointCloudGuid, ref dotPointCloud_t pPointCloud);
        /// <summary>
        /// Visibility is set per point cloud guid and per view object id, with visible given as an
        /// int.
        /// </summary>
        int ExportSetPointCloudVisibility(string pointCloudGuid, int viewObjectId, int visible);
        int ExportDaoFindObject(int parentId, string type, string name, int position);
        int ExportCleanDrawingFiles(bool Silent, string BackupPath);
        int ExportHierarchicDefinition(ref dotHierarchicDefinition_t pHierarchicDefinition);
        int ExportHierarchicObject(ref dotHierarchicObject_t pHierarchicObject);
        int ExportHierarchicObjectChildrenOperation(ref dotHierarchicList_t pHierarchicList);
        int ExportGetBuildingHierarchyChildObjectGuids(ref dotBuildingHierarchyOperation_t Operation);
        int ExportBuildingHierarchyOperation(ref dotBuildingHierarchyOperation_t Operation);
        int ExportBuildingHierarchySiteOperation(ref dotBuildingHierarchySiteOperation_t Site);
        /// <summary>
        /// Building and space operations carry a contour list beside the operation value, the same
        /// pairing used for parts.
        /// </summary>
        int ExportBuildingHierarchyBuildingOperation(ref dotBuildingHierarchyBuildingOperation_t Building, ref List<dotContourPoint_t> contour);
        int ExportBuildingHierarchyStoreyOperation(ref dotBuildingHierarchyStoreyOperation_t StoreyOperation);
        int ExportBuildingHierarchyOverrideOperation(ref dotBuildingHierarchyOverrideOperation_t OverrideOperation);
        int ExportBuildingHierarchyGetObjectsOperation(ref dotBuildingHierarchyGetObjectsOperation_t GetObjectsOperation);
        int ExportBuildingSpacesOperation(ref dotBuildingSpacesSpaceOperation_t operation, ref List<dotContourPoint_t> contour);
        /// <summary>
        /// Deletion and enumeration each take a single argument by ref.
        /// </summary>
        int ExportDeleteObject(ref dotIdentifier_t pIdentifier);
        int ExportEnumerateObjects(ref dotEnumerator_t pEnumerator);
        /// <summary>
        /// Hidden from COM. String properties travel as a property descriptor plus a
        /// List&lt;string&gt; by ref, for both the set and the get member.
        /// </summary>
        [ComVisible(false)]
        int ExportSetStringPropertyToDatabase(ref dotStringProperty_t pProperty, ref List<string> stringValues);
        [ComVisible(false)]
        int ExportGetStringPropertyFromDatabase(ref dotStringProperty_t pProperty, ref List<string> stringValues);
        /// <summary>
        /// Returns a Serializable wrapper around a list of model objects instead of an int status,
        /// and SelectInstances is the only flag. The three fetch variants select by enumerator, by
        /// a list of guid strings, or by a list of int ids.
        /// </summary>
        [ComVisible(false)]
        Serializable<List<ModelObject>> ExportGetSnapshotFromDatabase(ref dotEnumerator_t Enumerator, bool SelectInstances);
        [ComVisible(false)]
        Serializable<List<ModelObject>> ExportFetchFromDatabase(ref List<string> Guids, bool SelectInstances);
        [ComVisible(false)]
        Serializable<List<ModelObject>> ExportFetchFromDatabaseWithIds(ref List<int> Ids, bool SelectInstances);
        /// <summary>
        /// Face geometry comes back as a three-level point list, along with separate vector, shell
        /// index and face origin id lists, each its own ref argument.
        /// </summary>
        [ComVisible(false)]
        int ExportGetSolidSerialized(ref dotSolid_t dotSolid, ref List<List<List<dotPoint_t>>> serializedFaceList, ref List<dotPoint_t> serializedVectorList, ref List<int> serializedShellIndexList, ref List<int> serializedFaceOriginIdList);
        [ComVisible(false)]
        int ExportGetSolidMerged(ref dotSolid_t dotSolid, ref dotPolymesh_t polymeshes);
        /// <summary>
        /// Takes two solids and writes separate output lists for faces, vectors, origin part ids,
        /// shell indices, edge vertices, edge types and edge shell indices.
        /// </summary>
        [ComVisible(false)]
        int ExportGetCutSolidSerialized(ref dotSolid_t dotSolid1, ref dotSolid_t dotSolid2,
                                        ref List<List<List<dotPoint_t>>> serializedFaceList,
                                        ref List<dotPoint_t> serializedVectorList,
                                        ref List<int> serializedFaceOriginPartIdList,
                                        ref List<int> serializedShellIndexList,
                                        ref List<dotPoint_t> serializedEdgeVertexList,
                                        ref List<int> serializedEdgeTypeList,
                                        ref List<int> serializedEdgeShellIndexList);
        int ExportGetSolid(ref dotSolid_t pSolid);
        int ExportGetIntersectionSolid(ref dotIntersectionSolid_t pSolid);
        int ExportGetIntersectionPoints(ref dotIntersectionPoints_t pIntersectionPoints);
        int ExportCommitChanges(ref dotModelCommit_t pModelCommit);
        /// <summary>
        /// A single bool either runs or stops clash checking. The options variant takes int flags
        /// plus a double minimum distance, and the clash count comes back through a ref int.
        /// </summary>
        int ExportRunOrStopClashCheck(bool RunningClashCheck);
        int ExportRunClashCheckWithOptions(int betweenReferenceModels, int betweenReferenceModelsAndComponents, int objectsInsideReferenceModels, double minDistance, int betweenParts);
        int ExportGetIntersectionBoundingBoxes(ref dotIdentifier_t Identifier1, ref dotIdentifier_t Identifier2, ref dotClientId_t ClientId);
        int ExportGetDetectedClash(ref dotClash_t pClash);
        int ExportGetNumberOfClashes(ref int pClashes);
        /// <summary>
        /// Command, parameter and status are all by ref, so the callee can write each of them back.
        /// </summary>
        int ExportGetCommandStatus(ref String TSCommand, ref String TSCommandParam, ref bool Status);
        int ExportGetTrackEvent(ref string category, ref string eventName, ref string eventContent);
        int ExportGetViewIdFromCameraChangedEvent(ref int pViewId);
        /// <summary>
        /// Object type, subtype, commit type and commit source type come back as separate ref ints
        /// beside the identifier.
        /// </summary>
        int ExportGetCommitData(ref dotIdentifier_t pId, ref int pObjectType, ref int pObjectSubType, ref int pCommitType, ref int pCommitSourceType);
        int ExportGetDotType(ref dotModelObject_t pModelObject);
        int ExportGetPartMark(ref dotPartMark_t pPartMark);
        int ExportGetCoordinateSystem(ref dotModelObject_t pModelObject, ref dotCoordinateSystem_t pCoordinateSystem);
        /// <summary>
        /// User defined assembly coordinate systems have set, has and delete members, each taking
        /// the assembly argument by ref.
        /// </summary>
        int ExportSetUserDefinedAssemblyCoordSys(ref dotAssembly_t pAssembly, ref dotCoordinateSystem_t pCoordinateSystem);
        int ExportHasUserDefinedAssemblyCoordSys(ref dotAssembly_t pAssembly);
        int ExportDeleteUserDefinedAssemblyCoordSys(ref dotAssembly_t pAssembly);
        int ExportGetPlane(ref dotPlane_t pPlane);
        int ExportSetPlane(ref dotPlane_t pPlane);
        int ExportGetTransformationPlane(ref dotTransformationPlane_t pPlane);
        int ExportSetTransformationPlane(ref dotTransformationPlane_t pPlane);
        /// <summary>
        /// Point lists here are List&lt;ContourPoint&gt;, not the dotContourPoint_t lists used
        /// elsewhere in the interface.
        /// </summary>
        int ExportGetPointInputChangedEvent(ref List<ContourPoint> pPoints);
        int ExportStartPolyLineInputGeometry(ref dotInputGeometry_t pClientID, ref List<ContourPoint> pPoints);
        int ExportSetProperty(ref dotSetProperty_t pProperty);
        /// <summary>
        /// Takes the property list by value, unlike the single-property member that takes its
        /// argument by ref. The callee can change the list's contents but cannot replace the list.
        /// </summary>
        int ExportSetProperties(List<dotSetProperty_t> Properties);
        /// <summary>
        /// Hidden from COM. All report properties come back as one list of property descriptors by
        /// ref.
        /// </summary>
        [ComVisible(false)]
        int ExportGetAllReportProperties(ref List<dotGetProperties_t> pProperties);
        /// <summary>
        /// Hidden from COM. Names and values come back as two List&lt;object&gt; arguments next to
        /// the descriptor.
        /// </summary>
        [ComVisible(false)]
        int ExportGetAllProperties(ref dotGetProperties_t pProperties, ref List<object> pNames, ref List<object> pValues);
        int ExportGetProperties(ref dotGetProperties_t pProperties);
        int ExportGetSetModelInfo(ref dotModelInfo_t pInfo);
        int ExportGetProjectInfo(ref dotProjectInfo_t pInfo);
        int ExportModifyProjectInfo(ref dotProjectInfo_t pInfo);
        int ExportGetFabricatorProject(ref dotFabricatorProject_t pInfo);
        int ExportModifyFabricatorProject(ref dotFabricatorProject_t pInfo);
        /// <summary>
        /// Initialize takes no arguments. The stack members that follow add one attribute or one
        /// input object per call.
        /// </summary>
        int ExportInitializeComponentStacks();
        int ExportAddComponentAttributeToStack(ref dotComponentAttribute_t pAttr);
        int ExportAddComponentInputToStack(ref dotComponentInputObject_t pObj);
        int ExportGetComponentInput(ref dotComponentInputObject_t pObj);
        int ExportLoadComponentAttributes(ref dotBaseComponent_t pBaseComponent);
        int ExportGetComponentAttribute(ref dotIdentifier_t pIdentifier, ref dotComponentAttribute_t pAttribute);
        int ExportGetNumberingUpToDate(ref dotNumberingQuery_t pNumberingQuery);
        int ExportGetIsNumberingAllowed();
        int ExportGetSimilarNumberedObjects(ref dotIdentifier_t pIdentifier, ref dotClientId_t pClientId);
        /// <summary>
        /// Takes two identifiers and writes two coordinate systems back by ref.
        /// </summary>
        int ExportNumGetObjectsTransformation(ref dotIdentifier_t object1Id, ref dotIdentifier_t object2Id, ref dotCoordinateSystem_t cs1, ref dotCoordinateSystem_t cs2);
        int ExportCreateReport(ref dotCreateReportFromModel_t aReport);
        int ExportDisplayReport(String FileName);
        int ExportDisplayPrompt(string message);
        int ExportGetAttributeFiles(ref dotGetAttributeFiles_t data);
        int ExportGetAttributeFilesWithPrefix(ref dotGetAttributeFiles_t data);
        bool ExportTryGetSubdirectoryFromFileName(ref dotTryGetSubdirectoryFromFileName_t data);
        bool ExportSetAttributeFileSubdirectory(ref dotTryGetSubdirectoryFromFileName_t data);
        bool ExportClearAttributeFileCache();
        int ExportWriteToSessionLog(string Message);
        int ExportWriteErrorToSessionLog(string message);
        int ExportCreateNC(ref dotCreateNCFromModel_t aNC);
        /// <summary>
        /// NC structure output is split into separate header, contours, holes, marks, bent lines
        /// and numerations arguments, all by ref.
        /// </summary>
        int ExportCreateNCStructure(ref dotCreateNCFromModel_t aDotCreateNCFromModel, ref dotDstvHeader pDstvHeader, ref dotDstvContours pDstvContours,
                        ref dotDstvHoles pDstvHoles, ref dotDstvMarks pDstvMarks,
                        ref dotDstvBentLines pDstvBentLines, ref dotDstvNumerations pDstvNumeration);
        /// <summary>
        /// The external reference model members from here on have no Export prefix, and most of
        /// them address a model by a path string.
        /// </summary>
        int ImportExternalRefenceModel(ref dotExternalReferenceModel_t aExternalReferenceModel);
        int GetOverlayModel(string path, ref dotExternalReferenceModel_t aExternalReferenceModel);
        int GetImportedExternalReferenceModels(ref dotClientId_t pClientId);
        int RemoveExternalReferenceModel(string aPath);
        /// <summary>
        /// Flags such as restrictToWorkArea and isVisible are ints rather than bools.
        /// </summary>
        int ShowExternalReferenceModel(string aPath, int restrictToWorkArea);
        int HideExternalReferenceModel(string aPath);
        int SetExternalReferenceModelObjectVisibilities(string aPath, int isVisible, ref dotClientId_t pClientId);
        int SelectObjectsInExternalReferenceModel(string aPath, ref dotClientId_t pClientId);
        int ZoomToExternalReferenceModel(string aPath);
        int ZoomViewToExternalReferenceModel(string aPath, int aViewId);
        int SetSelectedExternalReferenceModel(string aPath);
        int GetExternalReferenceModelLayers(string aPath, ref dotClientId_t pClientId);
        int SetExternalReferenceModelLayerVisibilities(string aPath, ref dotClientId_t pClientId);
        /// <summary>
        /// Colour is given as four doubles: red, green, blue and alpha.
        /// </summary>
        int SetExternalReferenceModelObjectColoring(string aPath, double red, double green, double blue, double alpha, ref dotClientId_t pClientId);
        int ResetExternalReferenceModelColoring(string aPath, ref dotClientId_t pClientId);
        /// <summary>
        /// The changed, inserted, deleted and unchanged flags are separate ints. The comparison set
        /// and the tolerances are named by title strings.
        /// </summary>
        int StartExternalReferenceModelChangeDetection(string aCurrenVersion, string aNewVersion, int changed, int inserted, int deleted, int unchanged, string comparisonSetTitle, string tolerancesTitle);
        int StopExternalReferenceModelChangeDetection();
        int GetExternalReferenceModelSelections(ref dotClientId_t pClientId);
        int GetOverlayModelSelectedEntityGuids(string path, ref List<string> guids);
        int SelectObjectsFromModel(int zoomTo, ref dotClientId_t pClientId);
        int LaunchExternalReferenceModelComparisonTolerancesDialog();
        int LaunchExternalReferenceModelComparisonSetsDialog();
        int GetExternalReferenceModelComparisonTolerances(ref dotClientId_t pClientId);
        int GetExternalReferenceModelComparisonSets(ref dotClientId_t pClientId);
        int ChangeDetectionInitInProgress();
        int CancelChangeDetectionInit();
        int GetExternalReferenceModelPath(string aModelTsGuid, ref dotClientId_t pClientId);
        int GetHiddenExternalObjects(ref dotClientId_t pClientId);
        int GetOverlayModelHiddenEntityGuids(string path, ref List<string> guids);
        int GetExternalReferenceModelEntitiesCount(string aPath);
        int ConvertTsGuidToIfcGuid(string aTsGuid, ref dotClientId_t pClientId);
        int ConvertIfcGuidToTsGuid(string aIfcGuid, ref dotClientId_t pClientId);
        /// <summary>
        /// Input lists are passed by value and output lists by ref, so the caller must supply an
        /// output variable that the callee can assign.
        /// </summary>
        int GetOverlayModelEntityIdsFromIfcGuids(string path, List<string> guids, ref List<int> ids);
        int GetOverlayModelEntitiesIfcGuidsFromIds(string path, List<int> ids, ref List<string> guids);
        int GetReferenceModelObjectAttributes(int refererenceModelObjectId, ref dotClientId_t pClientId);
        /// <summary>
        /// Both ids come back as strings by ref.
        /// </summary>
        int GetOverlayModelTCIdAndVersionId(string path, ref string tcModelId, ref string tcModelVersionId);
        int GetAllowedReferenceModelFileExtensions(ref dotClientId_t pClientId);
        int GetReferenceModelObjectFaces(int maxFaceCount, ref dotIdentifier_t pReferenceObjectIdentifier, ref dotClientId_t pClientId);
        int IsValidProfile(string aProfile);
        int ImportBuildingHierarchyDataFromReferenceModel(String aReferenceModelFile, int referenceModelId, bool includeSpaces);
        int ImportSemantic(string aPath, string aBasePointGuid, ref dotClientId_t pClientId,
        ref dotSemanticConversionSettings_t pSettings, double OffsetX, double OffsetY, double OffsetZ);
        /// <summary>
        /// Progress reporting goes through the IProgressReportCallback argument. selectedOnly is an
        /// int here, while CreateExportObjectList takes a bool.
        /// </summary>
        int ExportModel(string aOutPath, string aBasePointGuid, string aBasePointExportType, string aExportType, string aPropertiesPath, int selectedOnly, ref dotCreateTrimBimFromModel_t info, IProgressReportCallback progressCb);
        int ConvertReferenceModels();
        int CreateExportObjectList(String outPath, bool selectedOnly, ref dotExportSelectionInfo_t info);
        int ExportCreateIFC(ref dotCreateIFCFromModel_t aIFC);
        int ConvertIFC4toSemantic(string ifc4File, string outputPath);
        int ExportCreateRevit(ref dotCreateRevitFromModel_t aRevit);
        int ExportCreateDgn(ref dotCreateDgnFromModel_t aDgn);
        int ExportCreateDwg(ref dotCreateDwgFromModel_t aDwg);
        /// <summary>
        /// The part id is passed by value here, unlike most identifier arguments in this interface.
        /// </summary>
        int GetDSTVCoordinateSystem(dotIdentifier_t PartId, ref dotCoordinateSystem_t pCoordinateSystem);
        int ExportRunMacro(String FileName);
        int IsMacroRunning();
        int ExportSaveAsWebModel(ref dotSaveAsWebModel_t pSaveAsWebModel);
        /// <summary>
        /// The new item id comes back through a ref int. Shape creation, on the next line, returns
        /// the shape name through a ref string.
        /// </summary>
        int ExportConvertPartToItem(int partId, ref int newItemId);
        int ExportCreateShapeFromGeometry(int partId, ref string shapeName);
        int ExportManipulateObject(ref dotManipulateObject_t pArgument);
        /// <summary>
        /// Filter membership checks take a filter file name string. Filter cache init and clear
        /// take no arguments.
        /// </summary>
        int ExportObjectsMatchToFilter(ref dotClientId_t pClientId, string FileName);
        int ExportObjectMatchesToFilter(ref dotIdentifier_t pObjectId, string FileName);
        int ExportInitFilterCache();
        int ExportClearFilterCache();
        int ExportProgressBarOperation(ref dotProgressBar_t pProgressBar);
        /// <summary>
        /// The ViewId overload sends temporary text to a given view.
        /// </summary>
        int ExportDrawTemporaryText(ref dotDrawText_t pArgument);
        int ExportDrawTemporaryTextToView(ref dotDrawText_t pArgument, int ViewId);
        int ExportDrawTemporaryPolyLine(ref dotDrawPolyLine_t pArgument);
        int ExportDrawTemporaryPolyLineWithId(ref dotGraphicPolyLine_t pArgument);
        int ExportRemoveTemporaryGraphicsObjects(ref dotClientId_t pArgument);
        int ExportDrawTemporaryPolygonSurface(ref dotDrawPolygonSurface_t pArgument);
        int ExportSetObjectPhase(ref dotPhase_t pArgument);
        int ExportSetGetPhaseProperty(ref dotSetGetProperty_t pArgument);
        int ExportGetObjectPhase(ref dotPhase_t pArgument);
        /// <summary>
        /// Last modified time comes back as an Int32 by ref, with a separate bool for local
        /// modification.
        /// </summary>
        int ExportGetObjectLastModified(ref dotIdentifier_t pIdentifier, ref Int32 pTime, ref bool pLocallyModified);
        int ExportGetObjectNumberedStatus(ref dotIdentifier_t pIdentifier, ref bool pLocallyNumbered);
        int ExportGetPhaseNumbers(ref dotPhaseNumbers_t pArgument);
        int ExportGetModificationStamp(ref dotModificationStamp_t pModStmp);
        /// <summary>
        /// OpenView and UseAppliedValues are ints rather than bools.
        /// </summary>
        int ExportInsertView(int OpenView, int UseAppliedValues, ref dotView_t View);
        int ExportInsertViewByStandardFile(string fileName, ref dotView_t View);
        int ExportModifyView(ref dotView_t View);
        int ExportSelectView(ref dotView_t pView);
        int ExportGetViews(ref dotViewSelector_t pViews);
        int ExportGetCurrentView(ref dotView_t pView);
        int ExportGetActiveView(ref dotView_t pView);
        int ExportGetViewPointFromCurrentView(ref dotPoint_t pViewPoint);
        int ExportSetRepresentation(string Representation);
        int ExportViewHideUnselected(bool HideCompletely, bool DrawAsStick);
        int ExportGetClipPlanes(ref dotView_t pDotView, ref dotGetClipPlanes_t pDotGetClipPlanes);
        int ExportGetObjectExtremaBoxData(ref dotGetObjectExtremaBoxData_t pGetObjectExtremaBoxData);
        int ExportCreateClipPlane(ref dotView_t pDotView, ref dotClipPlane_t pDotClipPlane);
        int ExportDeleteClipPlane(ref dotView_t pDotView, ref dotClipPlane_t pDotClipPlane);
        int ExportModifyClipPlane(ref dotView_t pDotView, ref dotClipPlane_t pDotClipPlane);
        int ExportSetTransformPlaneAsWorkFloor();
        /// <summary>
        /// Temporary state and colour members work either per identifier or per batch. The _FAST
        /// variants take the object list as a separate List&lt;Identifier&gt; by ref beside the
        /// batch settings.
        /// </summary>
        int ExportSetTemporaryState(ref dotIdentifier_t pObjectId, ref dotTemporaryStatesEnum pNewState);
        int ExportSetTemporaryStates(ref dotSetTemporaryStates_t pSetTemporaryStates);
        int ExportSetTemporaryStates_FAST(ref List<Identifier> pObjects, ref dotSetTemporaryStates_t pSetTemporaryStates);
        int ExportSetTemporaryColor(ref dotIdentifier_t pObjectId, ref dotColor_t pNewColor);
        int ExportGetTemporaryColor(ref dotIdentifier_t pObjectId, ref dotColor_t pNewColor);
        int ExportSetTemporaryColors(ref dotSetTemporaryColors_t pSetTemporaryColors);
        int ExportGetTemporaryColors(ref dotGetTemporaryColors_t pGetTemporaryColors);
        int ExportSetTemporaryVisibility(ref dotSetTemporaryStates_t pSetTemporaryState);
        int ExportResetTemporaryVisibility(ref dotSetTemporaryStates_t pSetTemporaryState);
        int ExportSetTemporaryColors_FAST(ref List<Identifier> pObjects, ref dotSetTemporaryColors_t pSetTemporaryColors);
        /// <summary>
        /// The clear calls act on one identifier at a time. ExportClearAllTemporaryStates takes no
        /// arguments.
        /// </summary>
        int ExportClearTemporaryState(ref dotIdentifier_t pObjectId);
        int ExportClearTemporaryColor(ref dotIdentifier_t pObjectId);
        int ExportClearAllTemporaryStates();
        int ExportUnhideParts();
        int ExportGetViewCamera(ref dotView_t pDotView, ref dotCamera_t pDotCamera);
        int ExportSetViewCamera(ref dotView_t pDotView, ref dotCamera_t pDotCamera);
        /// <summary>
        /// These switches take a plain bool by value.
        /// </summary>
        int ExportAllowAutoSave(bool allowed);
        int ExportChangeManagerAllowSave(bool SaveFlag);
        int ExportChangeManagerAllowNumbering(bool NumberingFlag);
        int ExportShadowArea(ref dotAreaPolygons_t pArgument);
        int ExportShadowAreaComplement(ref dotAreaPolygons_t pArgument);
        int ExportGetColorRepresentationForObject(ref dotIdentifier_t pIdentifier, ref dotColor_t pColor);
        int ExportGetReferenceModelObjectByExternalGuid(int referenceModelId, ref dotIdentifier_t externalGuid);
        int ExportCheckObject1ModifiedAfterObject2(ref dotIdentifier_t object1, ref dotIdentifier_t object2);
        int ExportObjectIncludedToCopyOrMoveOperation(ref dotIdentifier_t object1);
        int ExportObjectsIncludedToCopyOrMoveOperation(ref dotClientId_t object1);
        int ExportSetAdvancedOption(ref dotGetAdvancedOption_t pArgument);
        int ExportGetBeamPositioningBox(ref dotBeamPositioningBox_t pBeamPositioningBox);
        int GrdrShowPreviewDrawing(int DrawingId);
        int ExportDasStartCommand(String CommandName, String Parameter);
        int ExportDasStartAction(String ActionName, String Parameter);
        int ExportSaveOperation(ref dotSaveOperation_t pOperation);
        int ExportUndoOperation(ref dotUndoOperation_t pOperation);
        int ExportGetDataBaseVersionInfoFromModel(ref dotModelInfo_t pInfo);
        int ExportBhMoveObjects(ref dotClientId_t clientId, ref dotPoint_t moveVector);
        int ExportCreateNewModel(ref dotModelInfo_t pInfo);
        int ExportSharingOperation(ref dotSharingOperation_t pOperation);
        int ExportModel2Operation(ref dotModel2Operation_t pOperation);
        int ExportExternalDrawOperation(ref dotExternalDrawOperation_t pOperation);
        int ExportTranslateLabel(ref dotTranslateLabel_t pTranslateLabel);
        /// <summary>
        /// Export and Import list handlers come in pairs per element type: int, double, string,
        /// path, point and edge. Both members of a pair take the same list type by ref.
        /// </summary>
        int ExportIntListHandler(ref dotnetIntList_t pIntList);
        int ImportIntListHandler(ref dotnetIntList_t pIntList);
        int ExportDoubleListHandler(ref dotnetDoubleList_t pDoubleList);
        int ImportDoubleListHandler(ref dotnetDoubleList_t pDoubleList);
        int ExportStringListHandler(ref dotnetStringList_t pStringList);
        int ImportStringListHandler(ref dotnetStringList_t pStringList);
        int ExportPathListHandler(ref dotnetPathList_t pPathList);
        int ImportPathListHandler(ref dotnetPathList_t pPathList);
        int ExportPointListHandler(ref dotnetPointList_t pPointList);
        int ImportPointListHandler(ref dotnetPointList_t pPointList);
        int ExportEdgeListHandler(ref dotnetEdgeList_t pEdgeList);
        int ImportEdgeListHandler(ref dotnetEdgeList_t pEdgeList);
        int ExportGetModificationStampGuid(ref string pModStmp);
        int ExportGetWriteOutStampGuid(ref string pModStmp);
        /// <summary>
        /// Rebar set create, modify and select share one six-argument shape, so the lists read by
        /// select can be passed straight to modify. Rebar set additions share a three-argument
        /// shape in the same way.
        /// </summary>
        int ExportCreateRebarSet(ref dotRebarSet_t dotRebarSet, ref List<dotLegFace_t> dotLegFaceList, ref List<dotGuideline_t> dotGuidelineList, ref List<dotContourPoint_t> dotContourPointList, ref List<dotSpacingZone_t> dotSpacingZoneList, ref List<dotSpacingElement_t> dotSpacingElementList);
        int ExportModifyRebarSet(ref dotRebarSet_t dotRebarSet, ref List<dotLegFace_t> dotLegFaceList, ref List<dotGuideline_t> dotGuidelineList, ref List<dotContourPoint_t> dotContourPointList, ref List<dotSpacingZone_t> dotSpacingZoneList, ref List<dotSpacingElement_t> dotSpacingElementList);
        int ExportSelectRebarSet(ref dotRebarSet_t dotRebarSet, ref List<dotLegFace_t> dotLegFaceList, ref List<dotGuideline_t> dotGuidelineList, ref List<dotContourPoint_t> dotContourPointList, ref List<dotSpacingZone_t> dotSpacingZoneList, ref List<dotSpacingElement_t> dotSpacingElementList);
        int ExportCreateRebarSetAddition(ref dotRebarSetAddition_t dotRebarSetAddition, ref List<dotLegFace_t> dotLegFaceList, ref List<dotContourPoint_t> dotContourPointList);
        int ExportModifyRebarSetAddition(ref dotRebarSetAddition_t dotRebarSetAddition, ref List<dotLegFace_t> dotLegFaceList, ref List<dotContourPoint_t> dotContourPointList);
        int ExportSelectRebarSetAddition(ref dotRebarSetAddition_t dotRebarSetAddition, ref List<dotLegFace_t> dotLegFaceList, ref List<dotContourPoint_t> dotContourPointList);
        int ExportGetSetModstamp(ref dotModStamp_t ModStampData);
        int ExportModStampCompare(ref dotModStampCompare_t ModStampCompare);
        /// <summary>
        /// Property strips carry a spacing element list, while end detail strips and splitters take
        /// only the strip value.
        /// </summary>
        int ExportCreateRebarPropertyStrip(ref dotRebarPropertyStrip_t pStrip, ref List<dotSpacingElement_t> dotSpacingElementList);
        int ExportModifyRebarPropertyStrip(ref dotRebarPropertyStrip_t pStrip, ref List<dotSpacingElement_t> dotSpacingElementList);
        int ExportSelectRebarPropertyStrip(ref dotRebarPropertyStrip_t pStrip, ref List<dotSpacingElement_t> dotSpacingElementList);
        int ExportCreateRebarEndDetailStrip(ref dotRebarEndDetailStrip_t pStrip);
        int ExportModifyRebarEndDetailStrip(ref dotRebarEndDetailStrip_t pStrip);
        int ExportSelectRebarEndDetailStrip(ref dotRebarEndDetailStrip_t pStrip);
        int ExportCreateRebarSplitter(ref dotRebarSplitter_t pStrip);
        int ExportModifyRebarSplitter(ref dotRebarSplitter_t pStrip);
        int ExportSelectRebarSplitter(ref dotRebarSplitter_t pStrip);
        /// <summary>
        /// Takes the single rebar id by value, so the only result is the int return.
        /// </summary>
        int ExportSingleRebarGetRebarSet(int singleRebarId);
        int ExportGetShapeMetadata(string guid, ref dotClientId_t clientId);
        int ExportCreateSurfaceObject(ref dotSurfaceObject_t pSurfaceObject);
        int ExportSelectSurfaceObject(ref dotSurfaceObject_t pSurfaceObject);
        int ExportModifySurfaceObject(ref dotSurfaceObject_t pSurfaceObject);
        int ExportCreateLegSurfaceObject(ref dotLegSurfaceObject_t pSurfaceObject);
        int ExportSelectLegSurfaceObject(ref dotLegSurfaceObject_t pSurfaceObject);
        int ExportModifyLegSurfaceObject(ref dotLegSurfaceObject_t pSurfaceObject);
        /// <summary>
        /// Surfaces by face take a hit point and face normal by ref plus an object id. The
        /// attribute variant adds name and class strings, and the leg variant adds a rebar set id.
        /// </summary>
        int ExportCreateSurfaceByFace(ref dotPoint_t hitPoint, ref dotPoint_t faceNormal, int id);
        int ExportCreateSurfaceByFaceAndAttrib(ref dotPoint_t hitPoint, ref dotPoint_t faceNormal, int id, string name, string surfaceClass);
        int ExportCreateLegSurfaceByFace(ref dotPoint_t hitPoint, ref dotPoint_t faceNormal, int id, int rebarSetId);
        /// <summary>
        /// Returns a List&lt;int&gt; directly rather than a status code.
        /// </summary>
        List<int> ExportGetAssociateSurfaces(int id);
        int ExportGetParentObject(int surfaceId);
        int ExportGetAssemblyId(int identifier, ref int rootAssemblyIdentifier);
        int ExportGetObjectAssemblyPrimary(int objectId, ref int objectAssemblyPrimaryId);
        int ExportGetSurfaceGeometryType(int surfaceId);
        int ExportSelectConversionLink(ref dotConversionLink_t pConversionLink);
        int ExportCreateConversionLink(ref dotConversionLink_t pConversionLink);
        int ExportDeleteConversionLink(ref dotConversionLink_t pConversionLink);
        int ExportGetDatabaseVersion(ref int version);
        int ExportRunDataRetrieverCommand(string parameter);
        /// <summary>
        /// The fingerprint is written to a ref string. Comparison takes two fingerprint strings and
        /// returns bool.
        /// </summary>
        int ExportFingerprint(ref dotPolymesh_t pInput, ref string fingerprint);
        bool ExportCompareFingerprints(string fingerprint1, string fingerprint2);
        /// <summary>
        /// Graphic container content is given as five separate lists: points, lines, polylines,
        /// faces and texts.
        /// </summary>
        int ExportRenderGraphicContainer(ref dotGraphicObjectContainer_t Id, ref List<Point> pPoints, ref List<GraphicLine> pLines, ref List<GraphicPolyLine> pPolyLines, ref List<GraphicFace> pSurfaces, ref List<GraphicText> pTexts);
        int ExportDeleteGraphicObjectContainer(ref dotGraphicObjectContainer_t Id);
        int ExportDeleteAllGraphicObjectContainers(ref dotGraphicObjectContainer_t Id);
        int ExportMarkObjectModifiedForOrganizer(int objectId);
        int ExportGetPartContour(int PartId, ref List<dotPolycurvePoint_t> CurvePoints);
        int ExportModelTestingFeaturesHandler(ref dotModelTestingFeaturesHandler_t pHandler);
        bool ExportGetPartExtrema(int PartId, ref dotPoint_t pMin, ref dotPoint_t pMax);
        int ExportBatchEditorHandler(ref dotBatchEditorHandler_t pHandler);
        int ExportFabricationHandler(ref dotFabricationHandler_t pHandler);
        /// <summary>
        /// Setting passes the controller by value, while getting takes it by ref so the callee can
        /// hand an instance back.
        /// </summary>
        int ExportSetPrintingController(IPrintingController PrintingController);
        int ExportGetPrintingController(ref IPrintingController PrintingController);
        int ExportCalculateContourPolycurve(ref List<dotContourPoint_t> DotContourPoints, ref List<dotPolycurvePoint_t> CurvePoints);
        int ExportGetObjectAttribute(int objectId, string attributeName, ref dotClientId_t clientId);
        int AutomatedTesting_BroadcastMessage(String testMessage);
        int WriteTrbCreatedEvent();
        /// <summary>
        /// Takes a file path, view id, snapshot settings and an overwrite flag, and returns bool.
        /// </summary>
        bool ExportCreateViewSnapshotToFile(string filePath, int viewId, SnapshotSettings settings, bool overwrite);
        /// <summary>
        /// Starting live sharing takes a change-set callback, while stopping takes nothing.
        /// </summary>
        bool StartLiveSharing(GarlaDor.Model.Internal.IChangeSetCreatedCallback callback);
        bool StopLiveSharing();
        bool CreateBaseline(string trimbimFilePath);
        /// <summary>
        /// Pending change sets come back as a raw byte array, and AddChangeSet takes its data as a
        /// byte array blob.
        /// </summary>
        byte[] GetPendingChangeSets(string eventName);
        bool AddChangeSet(string changeSetName, string baseModelPath, byte[] trimbimBlob);
        bool RemoveChangeSet(string changeSetName);
        string GetEventTimeGuid(string eventName);
        /// <summary>
        /// Takes two event names, older first, and returns bool.
        /// </summary>
        bool EventsDbTimeOrdered(string olderEvent, string newerEvent);
        bool WriteEventToDatabase(string eventName);
        bool RenameEvent(string oldEventName, string newEventName);
        /// <summary>
        /// Highlighting works either by one bolt id or by a part id list passed by ref.
        /// Unhighlighting takes no arguments.
        /// </summary>
        bool HighlightSelectedBoltParts(int boltID);
        bool HighlightConnectedObjects(ref List<int> PartIds);
        bool UnhighlightConnectedObjects();
        string GetTSLanguageCultureString();
        int GetAvailableProfiles(ref dotClientId_t pClientId);
        int GetAvailableMaterials(string profileName, ref dotClientId_t pClientId);
        byte[] GetNumberingTemporaryRecordList();
        bool GetNumberingSettings(ref dotNumberingSettingsType_t pNumberingSettings);
        bool GetReportProperty(string property, int type, ref dotClientId_t pDotClientId);
        bool RegisterAssertCallback(IAssertEventCallback callback);
        /// <summary>
        /// Accept and reject take no arguments, so their signatures do not say which numbering run
        /// they act on.
        /// </summary>
        int RunNumberingCommandWithPreview(bool NumberSelectedSeries, bool IsFullNumbering);
        int AcceptNumberingResults();
        int RejectNumberingResults();
        /// <summary>
        /// Check results come back in a list by ref.
        /// </summary>
        bool CheckABMNumbering(ref List<dotCheckABMResult_t> checkResults);
        int GetDeletedSubmittedPartsCount(string FilePath);
        bool ProcessABMNumbering(List<int> selectedModelObjects);
        bool UnnumberProcurementParts(List<int> partIds);
        /// <summary>
        /// Two output file paths come back by ref string beside the input part ids and properties
        /// path.
        /// </summary>
        bool SendCustomPartsToABMNumbering(List<int> partIds, string propertiesPath, ref string changesFilePath, ref string allHistoryFilePath);
        bool GetAbmSettings(ref dotAbmSettings_t pAbmSettings);
        bool SetAbmSettings(ref dotAbmSettings_t pAbmSettings);
        int ClearOldFabricatorSettings();
        /// <summary>
        /// Profiles, materials and finishes each have an IsValid, an IsAccepted, an Add and a
        /// Delete member. Materials are always addressed by profile name plus material name.
        /// </summary>
        bool IsValidFabricatorProfile(string profileName);
        bool GetNormalizedPlateProfileName(int objectId, int numOfDimensions, ref string profile);
        bool IsValidFabricatorMaterial(string profileName, string materialName);
        bool IsValidFabricatorFinish(string finishName);
        bool IsProfileAccepted(string profileName);
        bool IsMaterialAccepted(string profileName, string materialName);
        bool IsFinishAccepted(string finishName);
        bool AddAcceptedProfile(string profileName);
        bool AddAcceptedMaterial(string profileName, string materialName);
        bool AddAcceptedFinish(string finishName);
        bool DeleteAcceptedProfile(string profileName);
        bool DeleteAcceptedMaterial(string profileName, string materialName);
        bool DeleteAcceptedFinish(string finishName);
        int ClearVirtualBarCache();
        /// <summary>
        /// The fully qualified List&lt;int&gt; is the same type as List&lt;int&gt; used elsewhere
        /// in the interface.
        /// </summary>
        int GetHiddenObjects(ref System.Collections.Generic.List<int> ids);
    }
}
