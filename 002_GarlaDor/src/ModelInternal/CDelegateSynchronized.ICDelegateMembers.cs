/*
 * Implements the model interface's members over the host library's entry points. Most members pass
 * their arguments straight through and return the host's result, in some cases turned into a bool.
 * The rest convert between managed lists and host memory. Inputs are copied to arrays and pinned
 * for one call. Outputs the host allocates come back as pointer and count pairs, which TakeList,
 * TakeStrings, TakeBytes and TakeCurves copy and then free with FreeCoTaskMem. Callbacks handed to
 * the host are held in fields, and FetchObjects points DelegateProxy at this instance while it
 * builds model objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.Model.Internal;
using GarlaDor.Model.UI;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// The members of ICDelegate carried to the host library through the entry points declared in
    /// CDelegateSynchronized.cs: each hands its arguments to its entry point as it is declared.
    /// </summary>
    internal sealed partial class CDelegateSynchronized
    {
        /// <summary>Copies the buffer the host allocated into a list and frees the buffer.</summary>
        private static unsafe List<T> TakeList<T>(T* items, int count) where T : unmanaged
        {
            // The capacity is the host's count, so a negative count makes the List constructor
            // throw before the loop runs.
            var list = new List<T>(count);
            for (int k = 0; k < count; k++)
            {
                // Each element is copied by value out of host memory, so the list stays valid
                // after the buffer is freed below.
                list.Add(items[k]);
            }
            // The free must follow the copy loop. With a zero count the pointer still reaches
            // FreeCoTaskMem, which does nothing for a null pointer.
            Marshal.FreeCoTaskMem((IntPtr)items);
            return list;
        }

        /// <summary>
        /// This member and the other int members in this block return the host's code unchanged.
        /// Interpreting it is left to the caller; ProjectInfo and View, for example, treat a result
        /// above zero as success.
        /// </summary>
        public int AcceptNumberingResults() => dotAcceptNumberingResults();
        /// <summary>
        /// The bool members built with != 0 turn any nonzero host result into true, a negative one
        /// included, and only zero into false.
        /// </summary>
        public bool AddAcceptedFinish(string finishName) => dotAddAcceptedFinish(finishName) != 0;
        public bool AddAcceptedMaterial(string profileName, string materialName) => dotAddAcceptedMaterial(profileName, materialName) != 0;
        public bool AddAcceptedProfile(string profileName) => dotAddAcceptedProfile(profileName) != 0;
        public int AutomatedTesting_BroadcastMessage(String testMessage) => dotAutomatedTesting_BroadcastMessage(testMessage);
        public int CancelChangeDetectionInit() => dotCancelChangeDetectionInit();
        public int ChangeDetectionInitInProgress() => dotChangeDetectionInitInProgress();
        public int ClearOldFabricatorSettings() => dotClearOldFabricatorSettings();
        public int ClearVirtualBarCache() => dotClearVirtualBarCache();
        /// <summary>
        /// Both paths go to the host as strings; the member adds no checking of its own.
        /// </summary>
        public int ConvertIFC4toSemantic(string ifc4File, string outputPath) => dotConvertIFC4toSemantic(ifc4File, outputPath);
        public int ConvertIfcGuidToTsGuid(string aIfcGuid, ref dotClientId_t pClientId) => dotConvertIfcGuidToTsGuid(aIfcGuid, ref pClientId);
        public int ConvertReferenceModels() => dotConvertReferenceModels();
        /// <summary>
        /// The client id goes by reference, so whatever the host writes into it reaches the caller.
        /// </summary>
        public int ConvertTsGuidToIfcGuid(string aTsGuid, ref dotClientId_t pClientId) => dotConvertTsGuidToIfcGuid(aTsGuid, ref pClientId);
        /// <summary>
        /// selectedOnly goes to the host as a bool as it is. The info struct is passed by
        /// reference, so the host's writes come back to the caller.
        /// </summary>
        public int CreateExportObjectList(String outPath, bool selectedOnly, ref dotExportSelectionInfo_t info) => dotCreateExportObjectList(outPath, selectedOnly, ref info);
        public bool DeleteAcceptedFinish(string finishName) => dotDeleteAcceptedFinish(finishName) != 0;
        public bool DeleteAcceptedMaterial(string profileName, string materialName) => dotDeleteAcceptedMaterial(profileName, materialName) != 0;
        public bool DeleteAcceptedProfile(string profileName) => dotDeleteAcceptedProfile(profileName) != 0;
        /// <summary>
        /// Argument order matters: the first name is the event expected to be older and the second
        /// the newer one.
        /// </summary>
        public bool EventsDbTimeOrdered(string olderEvent, string newerEvent) => dotEventsDbTimeOrdered(olderEvent, newerEvent) != 0;
        public int ExplodeBentPlate(int partId) => dotExplodeBentPlate(partId);
        public int ExportAddComponentAttributeToStack(ref dotComponentAttribute_t pAttr) => dotExportAddComponentAttributeToStack(ref pAttr);
        public int ExportAddComponentInputToStack(ref dotComponentInputObject_t pObj) => dotExportAddComponentInputToStack(ref pObj);
        public int ExportAddShapeMetadata(string guid, string key, ref dotClientId_t clientId) => dotExportAddShapeMetadata(guid, key, ref clientId);
        /// <summary>
        /// This entry point already returns a bool, so no != 0 conversion is made, unlike the
        /// int-backed bool members.
        /// </summary>
        public bool ExportAddToPourUnit(ref dotPourUnit_t inputPour, ref dotClientId_t clientId) => dotExportAddToPourUnit(ref inputPour, ref clientId);
        public int ExportAllowAutoSave(bool allowed) => dotExportAllowAutoSave(allowed);
        public int ExportAttachPointCloud(ref dotPointCloud_t pPointCloud) => dotExportAttachPointCloud(ref pPointCloud);
        public int ExportBatchEditorHandler(ref dotBatchEditorHandler_t pHandler) => dotExportBatchEditorHandler(ref pHandler);
        public int ExportBuildingHierarchyGetObjectsOperation(ref dotBuildingHierarchyGetObjectsOperation_t GetObjectsOperation) => dotExportBuildingHierarchyGetObjectsOperation(ref GetObjectsOperation);
        public int ExportBuildingHierarchyOperation(ref dotBuildingHierarchyOperation_t Operation) => dotExportBuildingHierarchyOperation(ref Operation);
        public int ExportBuildingHierarchyOverrideOperation(ref dotBuildingHierarchyOverrideOperation_t OverrideOperation) => dotExportBuildingHierarchyOverrideOperation(ref OverrideOperation);
        public int ExportBuildingHierarchySiteOperation(ref dotBuildingHierarchySiteOperation_t Site) => dotExportBuildingHierarchySiteOperation(ref Site);
        public int ExportBuildingHierarchyStoreyOperation(ref dotBuildingHierarchyStoreyOperation_t StoreyOperation) => dotExportBuildingHierarchyStoreyOperation(ref StoreyOperation);
        public bool ExportCalculatePourUnits() => dotExportCalculatePourUnits();
        /// <summary>
        /// Order matters: object1 is asked about relative to object2, and swapping them asks the
        /// opposite question.
        /// </summary>
        public int ExportCheckObject1ModifiedAfterObject2(ref dotIdentifier_t object1, ref dotIdentifier_t object2) => dotExportCheckObject1ModifiedAfterObject2(ref object1, ref object2);
        public int ExportCleanDrawingFiles(bool Silent, string BackupPath) => dotExportCleanDrawingFiles(Silent, BackupPath);
        public bool ExportClearAttributeFileCache() => dotExportClearAttributeFileCache();
        public int ExportClearFilterCache() => dotExportClearFilterCache();
        public int ExportClearTemporaryColor(ref dotIdentifier_t pObjectId) => dotExportClearTemporaryColor(ref pObjectId);
        public int ExportClearTemporaryState(ref dotIdentifier_t pObjectId) => dotExportClearTemporaryState(ref pObjectId);
        public int ExportCommitChanges(ref dotModelCommit_t pModelCommit) => dotExportCommitChanges(ref pModelCommit);
        /// <summary>
        /// The component struct is passed by reference, so changes the host makes to it reach the
        /// caller along with the bool.
        /// </summary>
        public bool ExportComponentLoadAndSaveToAppliedAttributes(ref dotBaseComponent_t pBaseComponent, string fileName) => dotExportComponentLoadAndSaveToAppliedAttributes(ref pBaseComponent, fileName) != 0;
        public bool ExportComponentSaveAppliedAttributes(ref dotBaseComponent_t pBaseComponent, string fileName) => dotExportComponentSaveAppliedAttributes(ref pBaseComponent, fileName) != 0;
        public int ExportConnectGeometryTrees(ref dotClientId_t clientId, int bendShape) => dotExportConnectGeometryTrees(ref clientId, bendShape);
        /// <summary>
        /// The four points go as two sides, start before end for each, with side 1 before side 2.
        /// </summary>
        public int ExportConnectGeometryTreesByPoints(ref dotPoint_t side1Start, ref dotPoint_t side1End, ref dotPoint_t side2Start, ref dotPoint_t side2End, ref dotClientId_t clientId, int bendShape) => dotExportConnectGeometryTreesByPoints(ref side1Start, ref side1End, ref side2Start, ref side2End, ref clientId, bendShape);
        public int ExportConnectGeometryTreesByPointsWithRadius(double radius, ref dotPoint_t side1Start, ref dotPoint_t side1End, ref dotPoint_t side2Start, ref dotPoint_t side2End, ref dotClientId_t clientId) => dotExportConnectGeometryTreesByPointsWithRadius(radius, ref side1Start, ref side1End, ref side2Start, ref side2End, ref clientId);
        public int ExportConnectGeometryTreesByPointsWithRadiusAperture(double largestRadius, double halfAperture, ref dotPoint_t side1Start, ref dotPoint_t side1End, ref dotPoint_t side2Start, ref dotPoint_t side2End, ref dotClientId_t clientId) => dotExportConnectGeometryTreesByPointsWithRadiusAperture(largestRadius, halfAperture, ref side1Start, ref side1End, ref side2Start, ref side2End, ref clientId);
        public int ExportConnectGeometryTreesWithRadius(double radius, ref dotClientId_t clientId) => dotExportConnectGeometryTreesWithRadius(radius, ref clientId);
        /// <summary>
        /// largestRadius and halfAperture are plain doubles, passed by value before the client id.
        /// </summary>
        public int ExportConnectGeometryTreesWithRadiusAperture(double largestRadius, double halfAperture, ref dotClientId_t clientId) => dotExportConnectGeometryTreesWithRadiusAperture(largestRadius, halfAperture, ref clientId);
        public int ExportConvertFromBasePoint(string basePointGuid, ref dotPoint_t pPoint) => dotExportConvertFromBasePoint(basePointGuid, ref pPoint);
        /// <summary>
        /// newItemId is filled by the host; the int result is the host's own status code.
        /// </summary>
        public int ExportConvertPartToItem(int partId, ref int newItemId) => dotExportConvertPartToItem(partId, ref newItemId);
        public int ExportConvertToBasePoint(string basePointGuid, ref dotPoint_t pPoint) => dotExportConvertToBasePoint(basePointGuid, ref pPoint);
        public int ExportCreateAssembly(ref dotAssembly_t pAssembly) => dotExportCreateAssembly(ref pAssembly);
        public int ExportCreateBasePoint(ref dotBasePointData_t pBasePoint) => dotExportCreateBasePoint(ref pBasePoint);
        public int ExportCreateBentPlateByFaces(int part1Id, int part2Id, ref dotPolygon_t face1, ref dotPolygon_t face2, int bendShape) => dotExportCreateBentPlateByFaces(part1Id, part2Id, ref face1, ref face2, bendShape);
        public int ExportCreateBentPlateByFacesAndRadius(int part1Id, int part2Id, ref dotPolygon_t face1, ref dotPolygon_t face2, double radius) => dotExportCreateBentPlateByFacesAndRadius(part1Id, part2Id, ref face1, ref face2, radius);
        public int ExportCreateBentPlateByParts(int part1Id, int part2Id, int bendShape) => dotExportCreateBentPlateByParts(part1Id, part2Id, bendShape);
        public int ExportCreateBentPlateByPartsAndRadius(int part1Id, int part2Id, double radius) => dotExportCreateBentPlateByPartsAndRadius(part1Id, part2Id, radius);
        public int ExportCreateBooleanPart(ref dotBooleanPart_t pBooleanPart) => dotExportCreateBooleanPart(ref pBooleanPart);
        /// <summary>
        /// Clip plane calls take the view struct together with the clip plane struct, both by
        /// reference.
        /// </summary>
        public int ExportCreateClipPlane(ref dotView_t pDotView, ref dotClipPlane_t pDotClipPlane) => dotExportCreateClipPlane(ref pDotView, ref pDotClipPlane);
        public int ExportCreateComponent(ref dotBaseComponent_t pBaseComponent) => dotExportCreateComponent(ref pBaseComponent);
        public int ExportCreateConicalBentPlateByFacesAndRadiusAperture(int part1Id, int part2Id, ref dotPolygon_t face1, ref dotPolygon_t face2, double largestRadius, double halfAperture) => dotExportCreateConicalBentPlateByFacesAndRadiusAperture(part1Id, part2Id, ref face1, ref face2, largestRadius, halfAperture);
        public int ExportCreateConicalBentPlateByPartsAndRadiusAperture(int part1Id, int part2Id, double largerRadius, double halfAperture) => dotExportCreateConicalBentPlateByPartsAndRadiusAperture(part1Id, part2Id, largerRadius, halfAperture);
        public int ExportCreateConicalBentPlateByPartsAndTwoRadiuses(int part1Id, int part2Id, double firstRadius, double secondRadius) => dotExportCreateConicalBentPlateByPartsAndTwoRadiuses(part1Id, part2Id, firstRadius, secondRadius);
        public int ExportCreateControlPlane(ref dotControlObject_t pControlObject) => dotExportCreateControlPlane(ref pControlObject);
        public int ExportCreateDgn(ref dotCreateDgnFromModel_t aDgn) => dotExportCreateDgn(ref aDgn);
        public int ExportCreateDwg(ref dotCreateDwgFromModel_t aDwg) => dotExportCreateDwg(ref aDwg);
        public int ExportCreateEdgeChamfer(ref dotEdgeChamfer_t pEdgeChamfer) => dotExportCreateEdgeChamfer(ref pEdgeChamfer);
        public int ExportCreateFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane) => dotExportCreateFittingOrCutPlane(ref pFittingOrCutPlane);
        public int ExportCreateGrid(ref dotGrid_t pGrid) => dotExportCreateGrid(ref pGrid);
        public int ExportCreateGridPlane(ref dotGridPlane_t pGridPlane) => dotExportCreateGridPlane(ref pGridPlane);
        public int ExportCreateIFC(ref dotCreateIFCFromModel_t aIFC) => dotExportCreateIFC(ref aIFC);
        public int ExportCreateLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes) => dotExportCreateLoad(ref pLoadCommonAttributes, ref pLoadClassAttributes);
        public int ExportCreateLoadGroup(ref dotLoadGroup_t pLoadGroup) => dotExportCreateLoadGroup(ref pLoadGroup);
        public int ExportCreateNC(ref dotCreateNCFromModel_t aNC) => dotExportCreateNC(ref aNC);
        /// <summary>
        /// All seven structs go by reference, so the host can fill the header, contours, holes,
        /// marks, bent lines and numerations in one call.
        /// </summary>
        public int ExportCreateNCStructure(ref dotCreateNCFromModel_t aDotCreateNCFromModel, ref dotDstvHeader pDstvHeader, ref dotDstvContours pDstvContours, ref dotDstvHoles pDstvHoles, ref dotDstvMarks pDstvMarks, ref dotDstvBentLines pDstvBentLines, ref dotDstvNumerations pDstvNumeration) => dotExportCreateNCStructure(ref aDotCreateNCFromModel, ref pDstvHeader, ref pDstvContours, ref pDstvHoles, ref pDstvMarks, ref pDstvBentLines, ref pDstvNumeration);
        public int ExportCreatePourBreak(ref dotPolymeshObject_t pPourBreak) => dotExportCreatePourBreak(ref pPourBreak);
        public int ExportCreateRebarGroup(ref dotRebarGroup_t pRebarGroup) => dotExportCreateRebarGroup(ref pRebarGroup);
        public int ExportCreateRebarMesh(ref dotRebarMesh_t pRebarMesh) => dotExportCreateRebarMesh(ref pRebarMesh);
        public int ExportCreateRebarSplice(ref dotRebarSplice_t pRebarSplice) => dotExportCreateRebarSplice(ref pRebarSplice);
        public int ExportCreateRebarStrand(ref dotRebarStrand_t pRebarStrand) => dotExportCreateRebarStrand(ref pRebarStrand);
        public int ExportCreateReferenceModel(ref dotReferenceModel_t pReferenceModel) => dotExportCreateReferenceModel(ref pReferenceModel);
        public int ExportCreateReferenceModelObjectAttribute(ref dotReferenceModelObjectAttribute_t pRMOAttribute) => dotExportCreateReferenceModelObjectAttribute(ref pRMOAttribute);
        public int ExportCreateReferenceModelObjectAttributeEnumerator(ref dotReferenceModelObjectAttributeEnumerator_t pEnumerator) => dotExportCreateReferenceModelObjectAttributeEnumerator(ref pEnumerator);
        public int ExportCreateReport(ref dotCreateReportFromModel_t aReport) => dotExportCreateReport(ref aReport);
        public int ExportCreateRevit(ref dotCreateRevitFromModel_t aRevit) => dotExportCreateRevit(ref aRevit);
        public int ExportCreateSingleRebar(ref dotSingleRebar_t pSingleRebar) => dotExportCreateSingleRebar(ref pSingleRebar);
        public int ExportCreateTask(ref dotTask_t pTask) => dotExportCreateTask(ref pTask);
        public int ExportCreateTaskDependency(ref dotTaskDependency_t pTaskDependency) => dotExportCreateTaskDependency(ref pTaskDependency);
        public int ExportCreateTaskWorktype(ref dotTaskWorktype_t pTaskWorktype) => dotExportCreateTaskWorktype(ref pTaskWorktype);
        public int ExportCreateWeld(ref dotWeld_t pWeld) => dotExportCreateWeld(ref pWeld);
        public int ExportDaoFindObject(int parentId, string type, string name, int position) => dotExportDaoFindObject(parentId, type, name, position);
        public int ExportDeleteBasePoint(ref dotBasePointData_t pBasePoint) => dotExportDeleteBasePoint(ref pBasePoint);
        public int ExportDeleteClipPlane(ref dotView_t pDotView, ref dotClipPlane_t pDotClipPlane) => dotExportDeleteClipPlane(ref pDotView, ref pDotClipPlane);
        /// <summary>
        /// Deletion is by identifier alone; the identifier struct is passed by reference.
        /// </summary>
        public int ExportDeleteObject(ref dotIdentifier_t pIdentifier) => dotExportDeleteObject(ref pIdentifier);
        public int ExportDeleteUserDefinedAssemblyCoordSys(ref dotAssembly_t pAssembly) => dotExportDeleteUserDefinedAssemblyCoordSys(ref pAssembly);
        public int ExportDetachPointCloud(string pointCloudGuid) => dotExportDetachPointCloud(pointCloudGuid);
        public int ExportDisplayAutoDefaultSettings(ref dotBaseComponent_t pBaseComponent) => dotExportDisplayAutoDefaultSettings(ref pBaseComponent);
        public int ExportDisplayComponentHelp(ref dotBaseComponent_t pBaseComponent) => dotExportDisplayComponentHelp(ref pBaseComponent);
        public int ExportDisplayPrompt(string message) => dotExportDisplayPrompt(message);
        public int ExportDisplayReport(String FileName) => dotExportDisplayReport(FileName);
        public int ExportDrawTemporaryPolyLine(ref dotDrawPolyLine_t pArgument) => dotExportDrawTemporaryPolyLine(ref pArgument);
        public int ExportDrawTemporaryPolyLineWithId(ref dotGraphicPolyLine_t pArgument) => dotExportDrawTemporaryPolyLineWithId(ref pArgument);
        public int ExportDrawTemporaryPolygonSurface(ref dotDrawPolygonSurface_t pArgument) => dotExportDrawTemporaryPolygonSurface(ref pArgument);
        public int ExportDrawTemporaryText(ref dotDrawText_t pArgument) => dotExportDrawTemporaryText(ref pArgument);
        /// <summary>
        /// ViewId goes by value alongside the text struct, unlike ExportDrawTemporaryText, which
        /// takes no view.
        /// </summary>
        public int ExportDrawTemporaryTextToView(ref dotDrawText_t pArgument, int ViewId) => dotExportDrawTemporaryTextToView(ref pArgument, ViewId);
        /// <summary>
        /// ExportGetSnapshotFromDatabase pages through enumerations with this same entry point,
        /// called directly rather than through this member.
        /// </summary>
        public int ExportEnumerateObjects(ref dotEnumerator_t pEnumerator) => dotExportEnumerateObjects(ref pEnumerator);
        public int ExportFabricationHandler(ref dotFabricationHandler_t pHandler) => dotExportFabricationHandler(ref pHandler);
        /// <summary>
        /// dotProfile_t is the struct Profile.ToStruct fills and Profile.FromStruct reads, so a
        /// formatted profile string comes back in aProfileString.
        /// </summary>
        public int ExportFormatProfile(ref dotProfile_t profile) => dotExportFormatProfile(ref profile);
        public int ExportGetActiveView(ref dotView_t pView) => dotExportGetActiveView(ref pView);
        public int ExportGetAttributeFiles(ref dotGetAttributeFiles_t data) => dotExportGetAttributeFiles(ref data);
        public int ExportGetAttributeFilesWithPrefix(ref dotGetAttributeFiles_t data) => dotExportGetAttributeFilesWithPrefix(ref data);
        public int ExportGetBasePoints(ref dotClientId_t ClientId) => dotExportGetBasePoints(ref ClientId);
        public int ExportGetBeamPositioningBox(ref dotBeamPositioningBox_t pBeamPositioningBox) => dotExportGetBeamPositioningBox(ref pBeamPositioningBox);
        /// <summary>
        /// The host's double is returned as it comes.
        /// </summary>
        public double ExportGetBentPlateMinimumRadius(int partId) => dotExportGetBentPlateMinimumRadius(partId);
        public int ExportGetBuildingHierarchyChildObjectGuids(ref dotBuildingHierarchyOperation_t Operation) => dotExportGetBuildingHierarchyChildObjectGuids(ref Operation);
        public int ExportGetClipPlanes(ref dotView_t pDotView, ref dotGetClipPlanes_t pDotGetClipPlanes) => dotExportGetClipPlanes(ref pDotView, ref pDotGetClipPlanes);
        public int ExportGetColorRepresentationForObject(ref dotIdentifier_t pIdentifier, ref dotColor_t pColor) => dotExportGetColorRepresentationForObject(ref pIdentifier, ref pColor);
        /// <summary>
        /// The four ints are written by the host for the identifier passed, since each goes by
        /// reference.
        /// </summary>
        public int ExportGetCommitData(ref dotIdentifier_t pId, ref int pObjectType, ref int pObjectSubType, ref int pCommitType, ref int pCommitSourceType) => dotExportGetCommitData(ref pId, ref pObjectType, ref pObjectSubType, ref pCommitType, ref pCommitSourceType);
        public int ExportGetComponentAttribute(ref dotIdentifier_t pIdentifier, ref dotComponentAttribute_t pAttribute) => dotExportGetComponentAttribute(ref pIdentifier, ref pAttribute);
        public int ExportGetComponentInput(ref dotComponentInputObject_t pObj) => dotExportGetComponentInput(ref pObj);
        public int ExportGetCoordinateSystem(ref dotModelObject_t pModelObject, ref dotCoordinateSystem_t pCoordinateSystem) => dotExportGetCoordinateSystem(ref pModelObject, ref pCoordinateSystem);
        public int ExportGetCurrentView(ref dotView_t pView) => dotExportGetCurrentView(ref pView);
        public int ExportGetDetectedClash(ref dotClash_t pClash) => dotExportGetDetectedClash(ref pClash);
        public int ExportGetDotType(ref dotModelObject_t pModelObject) => dotExportGetDotType(ref pModelObject);
        public int ExportGetFabricatorProject(ref dotFabricatorProject_t pInfo) => dotExportGetFabricatorProject(ref pInfo);
        /// <summary>
        /// The father component's id comes back in FatherComponentId; ObjectId goes by value.
        /// </summary>
        public int ExportGetFatherComponent(int ObjectId, ref int FatherComponentId) => dotExportGetFatherComponent(ObjectId, ref FatherComponentId);
        public int ExportGetIntersectionBoundingBoxes(ref dotIdentifier_t Identifier1, ref dotIdentifier_t Identifier2, ref dotClientId_t ClientId) => dotExportGetIntersectionBoundingBoxes(ref Identifier1, ref Identifier2, ref ClientId);
        public int ExportGetIntersectionPoints(ref dotIntersectionPoints_t pIntersectionPoints) => dotExportGetIntersectionPoints(ref pIntersectionPoints);
        public int ExportGetIntersectionSolid(ref dotIntersectionSolid_t pSolid) => dotExportGetIntersectionSolid(ref pSolid);
        public int ExportGetIsNumberingAllowed() => dotExportGetIsNumberingAllowed();
        public int ExportGetModificationStamp(ref dotModificationStamp_t pModStmp) => dotExportGetModificationStamp(ref pModStmp);
        public int ExportGetNumberOfClashes(ref int pClashes) => dotExportGetNumberOfClashes(ref pClashes);
        public int ExportGetNumberingUpToDate(ref dotNumberingQuery_t pNumberingQuery) => dotExportGetNumberingUpToDate(ref pNumberingQuery);
        public int ExportGetObjectAttribute(int objectId, string attributeName, ref dotClientId_t clientId) => dotExportGetObjectAttribute(objectId, attributeName, ref clientId);
        public int ExportGetObjectExtremaBoxData(ref dotGetObjectExtremaBoxData_t pGetObjectExtremaBoxData) => dotExportGetObjectExtremaBoxData(ref pGetObjectExtremaBoxData);
        /// <summary>
        /// Int32 is the same type as int; pTime and pLocallyModified are both filled by the host.
        /// </summary>
        public int ExportGetObjectLastModified(ref dotIdentifier_t pIdentifier, ref Int32 pTime, ref bool pLocallyModified) => dotExportGetObjectLastModified(ref pIdentifier, ref pTime, ref pLocallyModified);
        public int ExportGetObjectNumberedStatus(ref dotIdentifier_t pIdentifier, ref bool pLocallyNumbered) => dotExportGetObjectNumberedStatus(ref pIdentifier, ref pLocallyNumbered);
        public int ExportGetObjectPhase(ref dotPhase_t pArgument) => dotExportGetObjectPhase(ref pArgument);
        /// <summary>
        /// A bool comes straight from the entry point, with the part's extreme points written into
        /// pMin and pMax.
        /// </summary>
        public bool ExportGetPartExtrema(int PartId, ref dotPoint_t pMin, ref dotPoint_t pMax) => dotExportGetPartExtrema(PartId, ref pMin, ref pMax);
        public int ExportGetPartLine(ref dotPartLine_t pPartLine) => dotExportGetPartLine(ref pPartLine);
        public int ExportGetPartMark(ref dotPartMark_t pPartMark) => dotExportGetPartMark(ref pPartMark);
        public int ExportGetPhaseNumbers(ref dotPhaseNumbers_t pArgument) => dotExportGetPhaseNumbers(ref pArgument);
        public int ExportGetPlane(ref dotPlane_t pPlane) => dotExportGetPlane(ref pPlane);
        public int ExportGetPointCloudVisibleInViews(ref dotClientId_t ClientId, string pointCloudGuid) => dotExportGetPointCloudVisibleInViews(ref ClientId, pointCloudGuid);
        public int ExportGetPointClouds(ref dotClientId_t ClientId) => dotExportGetPointClouds(ref ClientId);
        /// <summary>
        /// Chamfered is an int passed by value; the three axis points come back by reference.
        /// </summary>
        public int ExportGetPolybeamCoordinateSystem(int Id, int SubId, int Chamfered, ref dotPoint_t pX, ref dotPoint_t pY, ref dotPoint_t pZ) => dotExportGetPolybeamCoordinateSystem(Id, SubId, Chamfered, ref pX, ref pY, ref pZ);
        /// <summary>
        /// ProjectInfo.Select calls the member of this name through DelegateProxy.Delegate and
        /// copies the struct in only when the result is above zero.
        /// </summary>
        public int ExportGetProjectInfo(ref dotProjectInfo_t pInfo) => dotExportGetProjectInfo(ref pInfo);
        /// <summary>
        /// ExportGetAllReportProperties calls the same entry point directly, once for each batch in
        /// its list.
        /// </summary>
        public int ExportGetProperties(ref dotGetProperties_t pProperties) => dotExportGetProperties(ref pProperties);
        public int ExportGetReferenceModelObjectByExternalGuid(int referenceModelId, ref dotIdentifier_t externalGuid) => dotExportGetReferenceModelObjectByExternalGuid(referenceModelId, ref externalGuid);
        public int ExportGetReferenceModelRevisionIds(ref dotReferenceModel_t pReferenceModel, ref dotClientId_t ClientId) => dotExportGetReferenceModelRevisionIds(ref pReferenceModel, ref ClientId);
        public int ExportGetSetModelInfo(ref dotModelInfo_t pInfo) => dotExportGetSetModelInfo(ref pInfo);
        public int ExportGetShapeAllMetadataKeys(string guid, ref dotClientId_t clientId) => dotExportGetShapeAllMetadataKeys(guid, ref clientId);
        public int ExportGetShapeMetadataVal(string guid, string key, ref dotClientId_t clientId) => dotExportGetShapeMetadataVal(guid, key, ref clientId);
        public int ExportGetSimilarNumberedObjects(ref dotIdentifier_t pIdentifier, ref dotClientId_t pClientId) => dotExportGetSimilarNumberedObjects(ref pIdentifier, ref pClientId);
        public int ExportGetSolid(ref dotSolid_t pSolid) => dotExportGetSolid(ref pSolid);
        /// <summary>
        /// The host's bool is returned as it is, and the end point comes back in pEndPoint.
        /// </summary>
        public bool ExportGetSpiralBeamEndPoint(double RotationAngle, double TotalRise, ref dotPoint_t pStartPoint, ref dotPoint_t pCenterPoint, ref dotVector_t pRotationAxisDirection, ref dotPoint_t pEndPoint) => dotExportGetSpiralBeamEndPoint(RotationAngle, TotalRise, ref pStartPoint, ref pCenterPoint, ref pRotationAxisDirection, ref pEndPoint);
        public int ExportGetTemporaryColor(ref dotIdentifier_t pObjectId, ref dotColor_t pNewColor) => dotExportGetTemporaryColor(ref pObjectId, ref pNewColor);
        public int ExportGetTemporaryColors(ref dotGetTemporaryColors_t pGetTemporaryColors) => dotExportGetTemporaryColors(ref pGetTemporaryColors);
        public int ExportGetTransformationPlane(ref dotTransformationPlane_t pPlane) => dotExportGetTransformationPlane(ref pPlane);
        public int ExportGetViewCamera(ref dotView_t pDotView, ref dotCamera_t pDotCamera) => dotExportGetViewCamera(ref pDotView, ref pDotCamera);
        public int ExportGetViewIdFromCameraChangedEvent(ref int pViewId) => dotExportGetViewIdFromCameraChangedEvent(ref pViewId);
        public int ExportGetViewPointFromCurrentView(ref dotPoint_t pViewPoint) => dotExportGetViewPointFromCurrentView(ref pViewPoint);
        /// <summary>
        /// View.IsVisible calls the member of this name with a selector of type 1, then reads the
        /// ids separately with ListExporter.ImportIntList.
        /// </summary>
        public int ExportGetViews(ref dotViewSelector_t pViews) => dotExportGetViews(ref pViews);
        public int ExportGetWeldGeometry(ref dotWeldGeometry_t pWeldGeometry) => dotExportGetWeldGeometry(ref pWeldGeometry);
        public int ExportHasUserDefinedAssemblyCoordSys(ref dotAssembly_t pAssembly) => dotExportHasUserDefinedAssemblyCoordSys(ref pAssembly);
        public int ExportHierarchicDefinition(ref dotHierarchicDefinition_t pHierarchicDefinition) => dotExportHierarchicDefinition(ref pHierarchicDefinition);
        public int ExportHierarchicObject(ref dotHierarchicObject_t pHierarchicObject) => dotExportHierarchicObject(ref pHierarchicObject);
        public int ExportHierarchicObjectChildrenOperation(ref dotHierarchicList_t pHierarchicList) => dotExportHierarchicObjectChildrenOperation(ref pHierarchicList);
        public int ExportInitFilterCache() => dotExportInitFilterCache();
        public int ExportInitializeComponentStacks() => dotExportInitializeComponentStacks();
        /// <summary>
        /// OpenView and UseAppliedValues are ints passed by value; the view struct comes back by
        /// reference.
        /// </summary>
        public int ExportInsertView(int OpenView, int UseAppliedValues, ref dotView_t View) => dotExportInsertView(OpenView, UseAppliedValues, ref View);
        public int ExportInsertViewByStandardFile(string fileName, ref dotView_t View) => dotExportInsertViewByStandardFile(fileName, ref View);
        public int ExportLoadComponentAttributes(ref dotBaseComponent_t pBaseComponent) => dotExportLoadComponentAttributes(ref pBaseComponent);
        public int ExportManipulateObject(ref dotManipulateObject_t pArgument) => dotExportManipulateObject(ref pArgument);
        public int ExportModelTestingFeaturesHandler(ref dotModelTestingFeaturesHandler_t pHandler) => dotExportModelTestingFeaturesHandler(ref pHandler);
        public int ExportModifyAssembly(ref dotAssembly_t pAssembly) => dotExportModifyAssembly(ref pAssembly);
        public int ExportModifyBasePoint(ref dotBasePointData_t pBasePoint) => dotExportModifyBasePoint(ref pBasePoint);
        public int ExportModifyBendAngle(double angle, int curvedNodeId, int movingNodeId, ref dotClientId_t clientId) => dotExportModifyBendAngle(angle, curvedNodeId, movingNodeId, ref clientId);
        public int ExportModifyBendSurfaceNode(int geometryNodeId, int firstBoundaryPoints, int secondBoundaryPoints, ref dotContour_t surfacePoints, ref dotClientId_t clientId) => dotExportModifyBendSurfaceNode(geometryNodeId, firstBoundaryPoints, secondBoundaryPoints, ref surfacePoints, ref clientId);
        public int ExportModifyBooleanPart(ref dotBooleanPart_t pBooleanPart) => dotExportModifyBooleanPart(ref pBooleanPart);
        public int ExportModifyClipPlane(ref dotView_t pDotView, ref dotClipPlane_t pDotClipPlane) => dotExportModifyClipPlane(ref pDotView, ref pDotClipPlane);
        public int ExportModifyComponent(ref dotBaseComponent_t pBaseComponent) => dotExportModifyComponent(ref pBaseComponent);
        public int ExportModifyConicalNodeRadiuses(int geometryNodeId, double newMinRadius, double newMaxRadius, ref dotClientId_t clientId) => dotExportModifyConicalNodeRadiuses(geometryNodeId, newMinRadius, newMaxRadius, ref clientId);
        public int ExportModifyControlPlane(ref dotControlObject_t pControlObject) => dotExportModifyControlPlane(ref pControlObject);
        public int ExportModifyEdgeChamfer(ref dotEdgeChamfer_t pEdgeChamfer) => dotExportModifyEdgeChamfer(ref pEdgeChamfer);
        public int ExportModifyFabricatorProject(ref dotFabricatorProject_t pInfo) => dotExportModifyFabricatorProject(ref pInfo);
        public int ExportModifyFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane) => dotExportModifyFittingOrCutPlane(ref pFittingOrCutPlane);
        public int ExportModifyGeometryTreeConicalNodeByScale(int geometryNodeId, double scale, ref dotClientId_t clientId) => dotExportModifyGeometryTreeConicalNodeByScale(geometryNodeId, scale, ref clientId);
        public int ExportModifyGeometryTreeCylindricalNodeCurveType(int geometryNodeId, int newCurveType, ref dotClientId_t clientId) => dotExportModifyGeometryTreeCylindricalNodeCurveType(geometryNodeId, newCurveType, ref clientId);
        public int ExportModifyGeometryTreeCylindricalNodeRadius(int geometryNodeId, double radius, ref dotClientId_t clientId) => dotExportModifyGeometryTreeCylindricalNodeRadius(geometryNodeId, radius, ref clientId);
        public int ExportModifyGeometryTreePolygonNode(int geometryNodeId, ref dotContour_t contour, ref dotClientId_t clientId) => dotExportModifyGeometryTreePolygonNode(geometryNodeId, ref contour, ref clientId);
        public int ExportModifyGrid(ref dotGrid_t pGrid) => dotExportModifyGrid(ref pGrid);
        public int ExportModifyGridPlane(ref dotGridPlane_t pGridPlane) => dotExportModifyGridPlane(ref pGridPlane);
        public int ExportModifyLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes) => dotExportModifyLoad(ref pLoadCommonAttributes, ref pLoadClassAttributes);
        public int ExportModifyLoadGroup(ref dotLoadGroup_t pLoadGroup) => dotExportModifyLoadGroup(ref pLoadGroup);
        public int ExportModifyPartWithGeometryTree(ref dotPart_t pPart) => dotExportModifyPartWithGeometryTree(ref pPart);
        public int ExportModifyPourBreak(ref dotPolymeshObject_t pPourBreak) => dotExportModifyPourBreak(ref pPourBreak);
        public int ExportModifyPourObject(ref dotPourObject_t pPourObject) => dotExportModifyPourObject(ref pPourObject);
        public int ExportModifyPourUnit(ref dotPourUnit_t pPourUnit) => dotExportModifyPourUnit(ref pPourUnit);
        /// <summary>
        /// ProjectInfo.Modify calls the member of this name through DelegateProxy.Delegate and
        /// reports success when the result is above zero.
        /// </summary>
        public int ExportModifyProjectInfo(ref dotProjectInfo_t pInfo) => dotExportModifyProjectInfo(ref pInfo);
        public int ExportModifyRebarGroup(ref dotRebarGroup_t pRebarGroup) => dotExportModifyRebarGroup(ref pRebarGroup);
        public int ExportModifyRebarMesh(ref dotRebarMesh_t pRebarMesh) => dotExportModifyRebarMesh(ref pRebarMesh);
        public int ExportModifyRebarSplice(ref dotRebarSplice_t pRebarSplice) => dotExportModifyRebarSplice(ref pRebarSplice);
        public int ExportModifyRebarStrand(ref dotRebarStrand_t pRebarStrand) => dotExportModifyRebarStrand(ref pRebarStrand);
        public int ExportModifyReferenceModel(ref dotReferenceModel_t pReferenceModel) => dotExportModifyReferenceModel(ref pReferenceModel);
        public int ExportModifySingleRebar(ref dotSingleRebar_t pSingleRebar) => dotExportModifySingleRebar(ref pSingleRebar);
        public int ExportModifyTask(ref dotTask_t pTask) => dotExportModifyTask(ref pTask);
        public int ExportModifyTaskDependency(ref dotTaskDependency_t pTaskDependency) => dotExportModifyTaskDependency(ref pTaskDependency);
        public int ExportModifyTaskWorktype(ref dotTaskWorktype_t pTaskWorktype) => dotExportModifyTaskWorktype(ref pTaskWorktype);
        public int ExportModifyView(ref dotView_t View) => dotExportModifyView(ref View);
        public int ExportModifyWeld(ref dotWeld_t pWeld) => dotExportModifyWeld(ref pWeld);
        public int ExportNumGetObjectsTransformation(ref dotIdentifier_t object1Id, ref dotIdentifier_t object2Id, ref dotCoordinateSystem_t cs1, ref dotCoordinateSystem_t cs2) => dotExportNumGetObjectsTransformation(ref object1Id, ref object2Id, ref cs1, ref cs2);
        public int ExportObjectIncludedToCopyOrMoveOperation(ref dotIdentifier_t object1) => dotExportObjectIncludedToCopyOrMoveOperation(ref object1);
        public int ExportObjectMatchesToFilter(ref dotIdentifier_t pObjectId, string FileName) => dotExportObjectMatchesToFilter(ref pObjectId, FileName);
        public int ExportObjectsIncludedToCopyOrMoveOperation(ref dotClientId_t object1) => dotExportObjectsIncludedToCopyOrMoveOperation(ref object1);
        public int ExportObjectsMatchToFilter(ref dotClientId_t pClientId, string FileName) => dotExportObjectsMatchToFilter(ref pClientId, FileName);
        /// <summary>
        /// Like ExportFormatProfile, this works on the same dotProfile_t that Profile converts to
        /// and from.
        /// </summary>
        public int ExportParseProfile(ref dotProfile_t profile) => dotExportParseProfile(ref profile);
        public int ExportProgressBarOperation(ref dotProgressBar_t pProgressBar) => dotExportProgressBarOperation(ref pProgressBar);
        public int ExportRefreshReferenceFile(ref dotReferenceModel_t pReferenceModel) => dotExportRefreshReferenceFile(ref pReferenceModel);
        public bool ExportRemoveFromPourUnit(ref dotClientId_t clientId) => dotExportRemoveFromPourUnit(ref clientId);
        public int ExportRemoveReferenceModelRevision(int modelId, int revisionId) => dotExportRemoveReferenceModelRevision(modelId, revisionId);
        public int ExportRemoveTemporaryGraphicsObjects(ref dotClientId_t pArgument) => dotExportRemoveTemporaryGraphicsObjects(ref pArgument);
        public int ExportResetTemporaryVisibility(ref dotSetTemporaryStates_t pSetTemporaryState) => dotExportResetTemporaryVisibility(ref pSetTemporaryState);
        /// <summary>
        /// Every option is passed by value, in the order the entry point declares; minDistance is
        /// the only double.
        /// </summary>
        public int ExportRunClashCheckWithOptions(int betweenReferenceModels, int betweenReferenceModelsAndComponents, int objectsInsideReferenceModels, double minDistance, int betweenParts) => dotExportRunClashCheckWithOptions(betweenReferenceModels, betweenReferenceModelsAndComponents, objectsInsideReferenceModels, minDistance, betweenParts);
        public int ExportRunDataRetrieverCommand(string parameter) => dotExportRunDataRetrieverCommand(parameter);
        public int ExportRunOrStopClashCheck(bool RunningClashCheck) => dotExportRunOrStopClashCheck(RunningClashCheck);
        public int ExportSaveAsWebModel(ref dotSaveAsWebModel_t pSaveAsWebModel) => dotExportSaveAsWebModel(ref pSaveAsWebModel);
        public int ExportSelectAssembly(ref dotAssembly_t pAssembly) => dotExportSelectAssembly(ref pAssembly);
        public int ExportSelectBasePoint(string guid, ref dotBasePointData_t pBasePoint) => dotExportSelectBasePoint(guid, ref pBasePoint);
        public int ExportSelectBooleanPart(ref dotBooleanPart_t pBooleanPart) => dotExportSelectBooleanPart(ref pBooleanPart);
        public int ExportSelectComponent(ref dotBaseComponent_t pBaseComponent) => dotExportSelectComponent(ref pBaseComponent);
        public int ExportSelectControlPlane(ref dotControlObject_t pControlObject) => dotExportSelectControlPlane(ref pControlObject);
        public int ExportSelectEdgeChamfer(ref dotEdgeChamfer_t pEdgeChamfer) => dotExportSelectEdgeChamfer(ref pEdgeChamfer);
        public int ExportSelectFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane) => dotExportSelectFittingOrCutPlane(ref pFittingOrCutPlane);
        public int ExportSelectGrid(ref dotGrid_t pGrid) => dotExportSelectGrid(ref pGrid);
        public int ExportSelectGridPlane(ref dotGridPlane_t pGridPlane) => dotExportSelectGridPlane(ref pGridPlane);
        public int ExportSelectLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes) => dotExportSelectLoad(ref pLoadCommonAttributes, ref pLoadClassAttributes);
        public int ExportSelectLoadGroup(ref dotLoadGroup_t pLoadGroup) => dotExportSelectLoadGroup(ref pLoadGroup);
        public int ExportSelectPartWithGeometryTree(ref dotPart_t pPart) => dotExportSelectPartWithGeometryTree(ref pPart);
        public int ExportSelectPointCloud(string pointCloudGuid, ref dotPointCloud_t pPointCloud) => dotExportSelectPointCloud(pointCloudGuid, ref pPointCloud);
        public int ExportSelectPourBreak(ref dotPolymeshObject_t pPourBreak) => dotExportSelectPourBreak(ref pPourBreak);
        public int ExportSelectPourObject(ref dotPourObject_t pPourObject) => dotExportSelectPourObject(ref pPourObject);
        public int ExportSelectPourUnit(ref dotPourUnit_t pPourUnit) => dotExportSelectPourUnit(ref pPourUnit);
        public int ExportSelectRebarGroup(ref dotRebarGroup_t pRebarGroup) => dotExportSelectRebarGroup(ref pRebarGroup);
        public int ExportSelectRebarMesh(ref dotRebarMesh_t pRebarMesh) => dotExportSelectRebarMesh(ref pRebarMesh);
        public int ExportSelectRebarSplice(ref dotRebarSplice_t pRebarSplice) => dotExportSelectRebarSplice(ref pRebarSplice);
        public int ExportSelectRebarStrand(ref dotRebarStrand_t pRebarStrand) => dotExportSelectRebarStrand(ref pRebarStrand);
        public int ExportSelectReferenceModel(ref dotReferenceModel_t pReferenceModel) => dotExportSelectReferenceModel(ref pReferenceModel);
        public int ExportSelectReferenceModelObject(ref dotReferenceModelObject_t pReferenceModelObject) => dotExportSelectReferenceModelObject(ref pReferenceModelObject);
        public int ExportSelectReferenceModelRevision(int modelId, int revisionId, ref dotReferenceModelRevision_t pRevision) => dotExportSelectReferenceModelRevision(modelId, revisionId, ref pRevision);
        public int ExportSelectSingleRebar(ref dotSingleRebar_t pSingleRebar) => dotExportSelectSingleRebar(ref pSingleRebar);
        public int ExportSelectTask(ref dotTask_t pTask) => dotExportSelectTask(ref pTask);
        public int ExportSelectTaskDependency(ref dotTaskDependency_t pTaskDependency) => dotExportSelectTaskDependency(ref pTaskDependency);
        public int ExportSelectTaskWorktype(ref dotTaskWorktype_t pTaskWorktype) => dotExportSelectTaskWorktype(ref pTaskWorktype);
        /// <summary>
        /// View.Select calls the member of this name with the view's packed struct and copies the
        /// answer back only on a result above zero.
        /// </summary>
        public int ExportSelectView(ref dotView_t pView) => dotExportSelectView(ref pView);
        public int ExportSelectWeld(ref dotWeld_t pWeld) => dotExportSelectWeld(ref pWeld);
        public int ExportSetAdvancedOption(ref dotGetAdvancedOption_t pArgument) => dotExportSetAdvancedOption(ref pArgument);
        public int ExportSetAsCurrentBasePoint(string basePointGuid, int value) => dotExportSetAsCurrentBasePoint(basePointGuid, value);
        public int ExportSetAsCurrentRevision(int modelId, int revisionId) => dotExportSetAsCurrentRevision(modelId, revisionId);
        public int ExportSetGetPhaseProperty(ref dotSetGetProperty_t pArgument) => dotExportSetGetPhaseProperty(ref pArgument);
        public int ExportSetNewBentPlateRoot(int geometryNodeId, ref dotClientId_t clientId) => dotExportSetNewBentPlateRoot(geometryNodeId, ref clientId);
        public int ExportSetObjectPhase(ref dotPhase_t pArgument) => dotExportSetObjectPhase(ref pArgument);
        public int ExportSetPlane(ref dotPlane_t pPlane) => dotExportSetPlane(ref pPlane);
        /// <summary>
        /// Visibility goes as an int for one point cloud in one view object.
        /// </summary>
        public int ExportSetPointCloudVisibility(string pointCloudGuid, int viewObjectId, int visible) => dotExportSetPointCloudVisibility(pointCloudGuid, viewObjectId, visible);
        public int ExportSetProperty(ref dotSetProperty_t pProperty) => dotExportSetProperty(ref pProperty);
        public int ExportSetRepresentation(string Representation) => dotExportSetRepresentation(Representation);
        public int ExportSetTemporaryColor(ref dotIdentifier_t pObjectId, ref dotColor_t pNewColor) => dotExportSetTemporaryColor(ref pObjectId, ref pNewColor);
        /// <summary>
        /// ExportSetTemporaryColors_FAST calls the same entry point directly, once for each batch
        /// of object ids.
        /// </summary>
        public int ExportSetTemporaryColors(ref dotSetTemporaryColors_t pSetTemporaryColors) => dotExportSetTemporaryColors(ref pSetTemporaryColors);
        public int ExportSetTemporaryState(ref dotIdentifier_t pObjectId, ref dotTemporaryStatesEnum pNewState) => dotExportSetTemporaryState(ref pObjectId, ref pNewState);
        /// <summary>
        /// ExportSetTemporaryStates_FAST sends its batches through this same entry point directly.
        /// </summary>
        public int ExportSetTemporaryStates(ref dotSetTemporaryStates_t pSetTemporaryStates) => dotExportSetTemporaryStates(ref pSetTemporaryStates);
        public int ExportSetTemporaryVisibility(ref dotSetTemporaryStates_t pSetTemporaryState) => dotExportSetTemporaryVisibility(ref pSetTemporaryState);
        public int ExportSetTransformPlaneAsWorkFloor() => dotExportSetTransformPlaneAsWorkFloor();
        public int ExportSetTransformationPlane(ref dotTransformationPlane_t pPlane) => dotExportSetTransformationPlane(ref pPlane);
        public int ExportSetUserDefinedAssemblyCoordSys(ref dotAssembly_t pAssembly, ref dotCoordinateSystem_t pCoordinateSystem) => dotExportSetUserDefinedAssemblyCoordSys(ref pAssembly, ref pCoordinateSystem);
        public int ExportSetViewCamera(ref dotView_t pDotView, ref dotCamera_t pDotCamera) => dotExportSetViewCamera(ref pDotView, ref pDotCamera);
        public int ExportShadowArea(ref dotAreaPolygons_t pArgument) => dotExportShadowArea(ref pArgument);
        public int ExportShadowAreaComplement(ref dotAreaPolygons_t pArgument) => dotExportShadowAreaComplement(ref pArgument);
        public int ExportSplitPart(int PartId, ref dotPolymeshObject_t pSplit) => dotExportSplitPart(PartId, ref pSplit);
        public int ExportStartCustomComponentCreation(String ComponentName) => dotExportStartCustomComponentCreation(ComponentName);
        public int ExportStartPluginCreation(string ComponentName) => dotExportStartPluginCreation(ComponentName);
        public int ExportTaskObjectAttach(ref dotTaskObjectAttacher_t pSelector) => dotExportTaskObjectAttach(ref pSelector);
        /// <summary>
        /// The host's bool is returned as it is; the data struct goes both ways.
        /// </summary>
        public bool ExportTryGetSubdirectoryFromFileName(ref dotTryGetSubdirectoryFromFileName_t data) => dotExportTryGetSubdirectoryFromFileName(ref data);
        public int ExportUIObjectHighlight(ref dotUIModelObjectHighlighter_t pHighlightor) => dotExportUIObjectHighlight(ref pHighlightor);
        public int ExportUIObjectSelect(ref dotUIModelObjectSelector_t pSelector) => dotExportUIObjectSelect(ref pSelector);
        public int ExportUpdateShapeMetadata(string guid, string key, ref dotClientId_t clientId) => dotExportUpdateShapeMetadata(guid, key, ref clientId);
        /// <summary>
        /// A bool comes straight back; details of an invalid mesh are written into invalidInfo by
        /// the host.
        /// </summary>
        public bool ExportValidatePolymesh(int checkCriteria, ref dotPolymesh_t polymeshToValidate, ref dotPolymeshValidateInvalidInfo_t invalidInfo) => dotExportValidatePolymesh(checkCriteria, ref polymeshToValidate, ref invalidInfo);
        public int ExportViewHideUnselected(bool HideCompletely, bool DrawAsStick) => dotExportViewHideUnselected(HideCompletely, DrawAsStick);
        public int ExportWriteErrorToSessionLog(string message) => dotExportWriteErrorToSessionLog(message);
        public int ExportWriteToSessionLog(string Message) => dotExportWriteToSessionLog(Message);
        /// <summary>
        /// Settings come back in the struct, and any nonzero host result reads as true.
        /// </summary>
        public bool GetAbmSettings(ref dotAbmSettings_t pAbmSettings) => dotGetAbmSettings(ref pAbmSettings) != 0;
        /// <summary>
        /// The entry point carries an Export prefix that the member name lacks; the same holds for
        /// several members below.
        /// </summary>
        public int GetAllowedReferenceModelFileExtensions(ref dotClientId_t pClientId) => dotExportGetAllowedReferenceModelFileExtensions(ref pClientId);
        public int GetAvailableMaterials(string profileName, ref dotClientId_t pClientId) => dotGetAvailableMaterials(profileName, ref pClientId);
        public int GetAvailableProfiles(ref dotClientId_t pClientId) => dotGetAvailableProfiles(ref pClientId);
        /// <summary>
        /// PartId goes by value, unlike most identifier parameters in this block, so the host's
        /// changes to it do not reach the caller.
        /// </summary>
        public int GetDSTVCoordinateSystem(dotIdentifier_t PartId, ref dotCoordinateSystem_t pCoordinateSystem) => dotGetDSTVCoordinateSystem(PartId, ref pCoordinateSystem);
        public int GetDeletedSubmittedPartsCount(string FilePath) => dotGetDeletedSubmittedPartsCount(FilePath);
        public int GetExternalReferenceModelComparisonSets(ref dotClientId_t pClientId) => dotGetExternalReferenceModelComparisonSets(ref pClientId);
        public int GetExternalReferenceModelComparisonTolerances(ref dotClientId_t pClientId) => dotGetExternalReferenceModelComparisonTolerances(ref pClientId);
        public int GetExternalReferenceModelLayers(string aPath, ref dotClientId_t pClientId) => dotGetExternalReferenceModelLayers(aPath, ref pClientId);
        public int GetExternalReferenceModelPath(string aModelTsGuid, ref dotClientId_t pClientId) => dotGetExternalReferenceModelPath(aModelTsGuid, ref pClientId);
        public int GetExternalReferenceModelSelections(ref dotClientId_t pClientId) => dotGetExternalReferenceModelSelections(ref pClientId);
        public int GetHiddenExternalObjects(ref dotClientId_t pClientId) => dotGetHiddenExternalObjects(ref pClientId);
        public int GetImportedExternalReferenceModels(ref dotClientId_t pClientId) => dotGetImportedExternalReferenceModels(ref pClientId);
        public bool GetNumberingSettings(ref dotNumberingSettingsType_t pNumberingSettings) => dotGetNumberingSettings(ref pNumberingSettings) != 0;
        public int GetOverlayModel(string path, ref dotExternalReferenceModel_t aExternalReferenceModel) => dotGetOverlayModel(path, ref aExternalReferenceModel);
        public int GetReferenceModelObjectAttributes(int refererenceModelObjectId, ref dotClientId_t pClientId) => dotGetReferenceModelObjectAttributes(refererenceModelObjectId, ref pClientId);
        /// <summary>
        /// type is an int passed by value; any nonzero result reads as true.
        /// </summary>
        public bool GetReportProperty(string property, int type, ref dotClientId_t pDotClientId) => dotGetReportProperty(property, type, ref pDotClientId) != 0;
        public int GrdrShowPreviewDrawing(int DrawingId) => dotGrdrShowPreviewDrawing(DrawingId);
        public int HideExternalReferenceModel(string aPath) => dotHideExternalReferenceModel(aPath);
        /// <summary>
        /// The entry point returns a bool, so nothing is converted.
        /// </summary>
        public bool HighlightSelectedBoltParts(int boltID) => dotHighlightSelectedBoltParts(boltID);
        public int ImportBuildingHierarchyDataFromReferenceModel(String aReferenceModelFile, int referenceModelId, bool includeSpaces) => dotExportImportBuildingHierarchyDataFromReferenceModel(aReferenceModelFile, referenceModelId, includeSpaces);
        /// <summary>
        /// The three offsets follow the settings struct as doubles, in X, Y, Z order.
        /// </summary>
        public int ImportSemantic(string aPath, string aBasePointGuid, ref dotClientId_t pClientId, ref dotSemanticConversionSettings_t pSettings, double OffsetX, double OffsetY, double OffsetZ) => dotImportSemantic(aPath, aBasePointGuid, ref pClientId, ref pSettings, OffsetX, OffsetY, OffsetZ);
        public bool IsFinishAccepted(string finishName) => dotIsFinishAccepted(finishName) != 0;
        public int IsMacroRunning() => dotExportIsMacroRunning();
        public bool IsMaterialAccepted(string profileName, string materialName) => dotIsMaterialAccepted(profileName, materialName) != 0;
        public bool IsProfileAccepted(string profileName) => dotIsProfileAccepted(profileName) != 0;
        public bool IsValidFabricatorFinish(string finishName) => dotIsValidFabricatorFinish(finishName) != 0;
        public bool IsValidFabricatorMaterial(string profileName, string materialName) => dotIsValidFabricatorMaterial(profileName, materialName) != 0;
        public bool IsValidFabricatorProfile(string profileName) => dotIsValidFabricatorProfile(profileName) != 0;
        public int IsValidProfile(string aProfile) => dotExportIsValidProfile(aProfile);
        public int LaunchExternalReferenceModelComparisonSetsDialog() => dotLaunchExternalReferenceModelComparisonSetsDialog();
        public int LaunchExternalReferenceModelComparisonTolerancesDialog() => dotLaunchExternalReferenceModelComparisonTolerancesDialog();
        public int RejectNumberingResults() => dotRejectNumberingResults();
        public bool RemoveChangeSet(string changeSetName) => dotRemoveChangeSet(changeSetName) != 0;
        public int RemoveExternalReferenceModel(string aPath) => dotRemoveExternalReferenceModel(aPath);
        /// <summary>
        /// The entry point returns a bool directly.
        /// </summary>
        public bool RenameEvent(string oldEventName, string newEventName) => dotRenameEvent(oldEventName, newEventName);
        public int ResetExternalReferenceModelColoring(string aPath, ref dotClientId_t pClientId) => dotResetExternalReferenceModelColoring(aPath, ref pClientId);
        public int RunNumberingCommandWithPreview(bool NumberSelectedSeries, bool IsFullNumbering) => dotRunNumberingCommandWithPreview(NumberSelectedSeries, IsFullNumbering);
        public int SelectObjectsFromModel(int zoomTo, ref dotClientId_t pClientId) => dotSelectObjectsFromModel(zoomTo, ref pClientId);
        public int SelectObjectsInExternalReferenceModel(string aPath, ref dotClientId_t pClientId) => dotSelectObjectsInExternalReferenceModel(aPath, ref pClientId);
        public bool SetAbmSettings(ref dotAbmSettings_t pAbmSettings) => dotSetAbmSettings(ref pAbmSettings) != 0;
        public int SetExternalReferenceModelLayerVisibilities(string aPath, ref dotClientId_t pClientId) => dotSetExternalReferenceModelLayerVisibilities(aPath, ref pClientId);
        /// <summary>
        /// The colour goes as four doubles, red, green, blue and alpha, in that order.
        /// </summary>
        public int SetExternalReferenceModelObjectColoring(string aPath, double red, double green, double blue, double alpha, ref dotClientId_t pClientId) => dotSetExternalReferenceModelObjectColoring(aPath, red, green, blue, alpha, ref pClientId);
        public int SetExternalReferenceModelObjectVisibilities(string aPath, int isVisible, ref dotClientId_t pClientId) => dotSetExternalReferenceModelObjectVisibilities(aPath, isVisible, ref pClientId);
        public int SetSelectedExternalReferenceModel(string aPath) => dotSetSelectedExternalReferenceModel(aPath);
        public int ShowExternalReferenceModel(string aPath, int restrictToWorkArea) => dotShowExternalReferenceModel(aPath, restrictToWorkArea);
        /// <summary>
        /// The four change kinds go as ints by value, between the version strings and the two
        /// titles.
        /// </summary>
        public int StartExternalReferenceModelChangeDetection(string aCurrenVersion, string aNewVersion, int changed, int inserted, int deleted, int unchanged, string comparisonSetTitle, string tolerancesTitle) => dotStartExternalReferenceModelChangeDetection(aCurrenVersion, aNewVersion, changed, inserted, deleted, unchanged, comparisonSetTitle, tolerancesTitle);
        public int StopExternalReferenceModelChangeDetection() => dotStopExternalReferenceModelChangeDetection();
        public int WriteTrbCreatedEvent() => dotWriteTrbCreatedEvent();
        public int ZoomToExternalReferenceModel(string aPath) => dotZoomToExternalReferenceModel(aPath);
        public int ZoomViewToExternalReferenceModel(string aPath, int aViewId) => dotZoomViewToExternalReferenceModel(aPath, aViewId);

        /// <summary>
        /// The entry point's result, if any, is not read: the method returns true whatever the host
        /// did.
        /// </summary>
        public unsafe bool CreateBaseline(string trimbimFilePath)
        {
            dotCreateBaseline(trimbimFilePath);
            return true;
        }

        /// <summary>
        /// ToArray copies the list so fixed can pin it. The pin lasts only for the one call, so the
        /// host may read the points only during it. An empty list pins as a null pointer with count
        /// zero.
        /// </summary>
        public unsafe int ExportBuildingHierarchyBuildingOperation(ref dotBuildingHierarchyBuildingOperation_t Building, ref List<dotContourPoint_t> contour)
        {
            int result;
            fixed (dotContourPoint_t* p1 = contour.ToArray())
            result = dotExportBuildingHierarchyBuildingOperation(ref Building, p1, contour.Count);
            return result;
        }

        public unsafe int ExportCalculateContourPolycurve(ref List<dotContourPoint_t> DotContourPoints, ref List<dotPolycurvePoint_t> CurvePoints)
        {
            // The input is pinned only for the call, while the output is a buffer the host
            // allocates and hands back with its count.
            int result;
            dotPolycurvePoint_t* p1; int n1;
            fixed (dotContourPoint_t* p0 = DotContourPoints.ToArray())
            result = dotExportCalculateContourPolycurve(p0, DotContourPoints.Count, out p1, out n1);
            // TakeList copies the host's buffer into a new list and frees it, replacing whatever
            // list the caller passed in.
            CurvePoints = TakeList(p1, n1);
            return result;
        }

        public unsafe int ExportCalculateContourPolygon(ref List<dotContourPoint_t> contour, ref List<dotPoint_t> polygon)
        {
            int result;
            dotPoint_t* p1; int n1;
            // The contour is pinned for the call; the polygon comes back as a separate host
            // buffer.
            fixed (dotContourPoint_t* p0 = contour.ToArray())
            result = dotExportCalculateContourPolygon(p0, contour.Count, out p1, out n1);
            // The returned list replaces the caller's polygon list outright, and the host buffer
            // is freed inside TakeList.
            polygon = TakeList(p1, n1);
            return result;
        }

        public unsafe int ExportClearAllTemporaryStates()
        {
            // This member always returns 1, whatever the host did.
            dotExportClearAllTemporaryStates();
            return 1;
        }

        public unsafe bool ExportComponentGetAttributeFileExtension(ref dotBaseComponent_t pBaseComponent, ref string fileExtension)
        {
            int result;
            // The StringBuilder's capacity sets the size of the buffer the marshaller hands to the
            // host; 1024 characters here.
            var sb1 = new StringBuilder(1024);
            result = dotExportComponentGetAttributeFileExtension(ref pBaseComponent, sb1);
            // The extension is read out of the buffer only after the call returns.
            fileExtension = sb1.ToString();
            return result != 0;
        }

        public unsafe int ExportCreateControlPolycurve(ref dotControlObject_t pControlObject, ref List<dotPolycurvePoint_t> polycurvePoints)
        {
            int result;
            // Points are pinned only for the call and sent with their count.
            fixed (dotPolycurvePoint_t* p1 = polycurvePoints.ToArray())
            result = dotExportCreateControlPolycurve(ref pControlObject, p1, polycurvePoints.Count);
            return result;
        }

        public unsafe int ExportCreatePart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
        {
            int result;
            fixed (dotContourPoint_t* p1 = contour.ToArray())
            result = dotExportCreatePart(ref pPart, p1, contour.Count);
            return result;
        }

        public unsafe int ExportCreateSurfaceTreatment(ref dotSurfaceTreatment_t pTreatment, ref List<dotContourPoint_t> pContour)
        {
            int result;
            fixed (dotContourPoint_t* p1 = pContour.ToArray())
            result = dotExportCreateSurfaceTreatment(ref pTreatment, p1, pContour.Count);
            return result;
        }

        public unsafe int ExportGetCommandStatus(ref String TSCommand, ref String TSCommandParam, ref bool Status)
        {
            int result;
            // Each output string gets its own 1024-character buffer, which the host fills during
            // the call.
            var sb0 = new StringBuilder(1024);
            var sb1 = new StringBuilder(1024);
            // Status is written by the host directly through the ref parameter.
            result = dotExportGetCommandStatus(sb0, sb1, ref Status);
            TSCommand = sb0.ToString();
            TSCommandParam = sb1.ToString();
            return result;
        }

        public unsafe int ExportGetModificationStampGuid(ref string pModStmp)
        {
            int result;
            var sb0 = new StringBuilder(1024);
            // The stamp's text is copied out only after the host has written it into the buffer.
            result = dotExportGetModificationStampGuid(sb0);
            pModStmp = sb0.ToString();
            return result;
        }

        public unsafe int ExportGetPartContour(int PartId, ref List<dotPolycurvePoint_t> CurvePoints)
        {
            int result;
            dotPolycurvePoint_t* p1; int n1;
            // No input points go to the host; it allocates the contour buffer and returns its
            // count.
            result = dotExportGetPartContour(PartId, out p1, out n1);
            // The caller's list is replaced by the copy, and the host buffer is freed inside
            // TakeList.
            CurvePoints = TakeList(p1, n1);
            return result;
        }

        public unsafe int ExportGetTrackEvent(ref string category, ref string eventName, ref string eventContent)
        {
            int result;
            // Three separate buffers carry category, name and content, filled in that order of
            // parameters.
            var sb0 = new StringBuilder(1024);
            var sb1 = new StringBuilder(1024);
            var sb2 = new StringBuilder(1024);
            result = dotExportGetTrackEvent(sb0, sb1, sb2);
            category = sb0.ToString();
            eventName = sb1.ToString();
            eventContent = sb2.ToString();
            return result;
        }

        public unsafe int ExportGetWriteOutStampGuid(ref string pModStmp)
        {
            int result;
            var sb0 = new StringBuilder(1024);
            // Same pattern as ExportGetModificationStampGuid, with a different entry point.
            result = dotExportGetWriteOutStampGuid(sb0);
            pModStmp = sb0.ToString();
            return result;
        }

        public unsafe int ExportModifyControlPolycurve(ref dotControlObject_t pControlObject, ref List<dotPolycurvePoint_t> polycurvePoints)
        {
            int result;
            // The polycurve points are pinned for the call only.
            fixed (dotPolycurvePoint_t* p1 = polycurvePoints.ToArray())
            result = dotExportModifyControlPolycurve(ref pControlObject, p1, polycurvePoints.Count);
            return result;
        }

        public unsafe int ExportModifyPart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
        {
            int result;
            // The contour is pinned for the call, and the part struct goes both ways.
            fixed (dotContourPoint_t* p1 = contour.ToArray())
            result = dotExportModifyPart(ref pPart, p1, contour.Count);
            return result;
        }

        public unsafe int ExportModifySurfaceTreatment(ref dotSurfaceTreatment_t pTreatment, ref List<dotContourPoint_t> pContour)
        {
            int result;
            fixed (dotContourPoint_t* p1 = pContour.ToArray())
            result = dotExportModifySurfaceTreatment(ref pTreatment, p1, pContour.Count);
            return result;
        }

        public unsafe int ExportSelectControlPolycurve(ref dotControlObject_t pControlObject, ref List<dotPolycurvePoint_t> polycurvePoints)
        {
            int result;
            dotPolycurvePoint_t* p1; int n1;
            // The host allocates the points and returns their count; nothing is sent but the
            // control object.
            result = dotExportSelectControlPolycurve(ref pControlObject, out p1, out n1);
            // The caller's list is replaced, not appended to.
            polycurvePoints = TakeList(p1, n1);
            return result;
        }

        public unsafe int ExportSelectPart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
        {
            int result;
            dotContourPoint_t* p1; int n1;
            // The part struct goes both ways, but the contour only comes back; any contour the
            // caller passed is discarded.
            result = dotExportSelectPart(ref pPart, out p1, out n1);
            contour = TakeList(p1, n1);
            return result;
        }

        public unsafe int ExportSelectSurfaceTreatment(ref dotSurfaceTreatment_t pTreatment, ref List<dotContourPoint_t> pContour)
        {
            int result;
            dotContourPoint_t* p1; int n1;
            // As in ExportSelectPart, the returned contour replaces the caller's list.
            result = dotExportSelectSurfaceTreatment(ref pTreatment, out p1, out n1);
            pContour = TakeList(p1, n1);
            return result;
        }

        public unsafe int ExportUnhideParts()
        {
            // This member always returns 1, whatever the host did.
            dotExportUnhideParts();
            return 1;
        }

        public unsafe int GetHiddenObjects(ref System.Collections.Generic.List<int> ids)
        {
            // The host allocates the id array; the entry point's own result is not read.
            int* p0; int n0;
            dotExportGetHiddenObjects(out p0, out n0);
            // The ids are copied and the host array freed; the method then reports 1 whatever
            // happened.
            ids = TakeList(p0, n0);
            return 1;
        }

        public unsafe bool GetNormalizedPlateProfileName(int objectId, int numOfDimensions, ref string profile)
        {
            int result;
            // The profile name comes back in a 1024-character buffer; numOfDimensions goes by
            // value.
            var sb2 = new StringBuilder(1024);
            result = dotGetNormalizedPlateProfileName(objectId, numOfDimensions, sb2);
            profile = sb2.ToString();
            return result != 0;
        }

        public unsafe bool UnhighlightConnectedObjects()
        {
            // This member always returns true, whatever the host did.
            dotUnhighlightConnectedObjects();
            return true;
        }

        public unsafe int ExportCreateBoltGroup(double NumberOfBolts, double Diameter, ref dotBoltGroup_t pBoltGroup, ref List<double> pBoltDistX, ref List<double> pBoltDistY)
        {
            // X and Y distances are pinned together with their own counts, so the two lists may
            // differ in length. An empty list pins as a null pointer with count zero.
            fixed (double* x = pBoltDistX.ToArray())
            fixed (double* y = pBoltDistY.ToArray())
                return dotExportCreateBoltGroup(NumberOfBolts, Diameter, ref pBoltGroup, x, y, pBoltDistX.Count, pBoltDistY.Count);
        }

        public unsafe int ExportCreateSplitBoltGroup(double NumberOfBolts, double Diameter, ref dotBoltGroup_t pBoltGroup, ref List<double> pBoltDistX, ref List<double> pBoltDistY)
        {
            // Same pinning as ExportCreateBoltGroup; only the entry point differs.
            fixed (double* x = pBoltDistX.ToArray())
            fixed (double* y = pBoltDistY.ToArray())
                return dotExportCreateSplitBoltGroup(NumberOfBolts, Diameter, ref pBoltGroup, x, y, pBoltDistX.Count, pBoltDistY.Count);
        }

        public unsafe int ExportModifyBoltGroup(double NumberOfBolts, double Diameter, ref dotBoltGroup_t pBoltGroup, ref List<double> pBoltDistX, ref List<double> pBoltDistY)
        {
            // Same pinning as ExportCreateBoltGroup; the host changes the group passed in
            // pBoltGroup.
            fixed (double* x = pBoltDistX.ToArray())
            fixed (double* y = pBoltDistY.ToArray())
                return dotExportModifyBoltGroup(NumberOfBolts, Diameter, ref pBoltGroup, x, y, pBoltDistX.Count, pBoltDistY.Count);
        }

        /// <summary>
        /// The host allocates the distance and position arrays; they are copied into the lists and
        /// freed here.
        /// </summary>
        public unsafe int ExportSelectBoltGroup(ref double pNumberOfBolts, ref double pDiameter, ref dotBoltGroup_t pBoltGroup, ref List<double> pBoltDistX, ref List<double> pBoltDistY, ref System.Collections.ArrayList pBoltPositions)
        {
            double* x; double* y; dotPoint_t* positions; int nx; int ny; int npositions;
            // The host fills number, diameter and group by reference and allocates three arrays,
            // each with its own count.
            int result = dotExportSelectBoltGroup(ref pNumberOfBolts, ref pDiameter, ref pBoltGroup, out x, out y, out nx, out ny, out positions, out npositions);
            // All three outputs are replaced with new collections even when the call fails, so the
            // caller always gets non-null ones.
            pBoltDistX = new List<double>();
            pBoltDistY = new List<double>();
            pBoltPositions = new System.Collections.ArrayList();
            for (int i = 0; i < nx; i++) pBoltDistX.Add(x[i]);
            for (int i = 0; i < ny; i++) pBoltDistY.Add(y[i]);
            // Each host point is copied into a new Geometry3d.Point through its X, Y and Z, inside
            // an untyped ArrayList.
            for (int i = 0; i < npositions; i++) pBoltPositions.Add(new GarlaDor.Geometry3d.Point(positions[i].X, positions[i].Y, positions[i].Z));
            // The three buffers are freed only after every copy. A zero count still passes its
            // pointer here, which does nothing when the pointer is null.
            Marshal.FreeCoTaskMem((IntPtr)x);
            Marshal.FreeCoTaskMem((IntPtr)y);
            Marshal.FreeCoTaskMem((IntPtr)positions);
            return result;
        }

        /// <summary>
        /// Each batch of names is read with its own ExportGetProperties call; the result counts
        /// the batches read.
        /// </summary>
        public int ExportGetAllReportProperties(ref List<dotGetProperties_t> pProperties)
        {
            // read counts only the calls that answer above zero. Example: three batches where the
            // second fails give 2.
            int read = 0;
            for (int i = 0; i < pProperties.Count; i++)
            {
                // The List indexer returns a copy of the struct, so the copy is what goes to the
                // host.
                dotGetProperties_t properties = pProperties[i];
                if (dotExportGetProperties(ref properties) > 0)
                {
                    read++;
                }
                // The copy is written back whether or not its call succeeded, so the list holds
                // whatever the host left in each entry.
                pProperties[i] = properties;
            }
            return read;
        }

        public unsafe int ExportSetProperties(List<dotSetProperty_t> Properties)
        {
            // Marshal.SizeOf gives the unmanaged size of the struct, which sets the stride of the
            // buffer.
            int size = Marshal.SizeOf(typeof(dotSetProperty_t));
            // Math.Max keeps the allocation at one slot for an empty list; the host then gets
            // count 0.
            IntPtr buffer = Marshal.AllocCoTaskMem(size * Math.Max(1, Properties.Count));
            try
            {
                for (int i = 0; i < Properties.Count; i++)
                {
                    // Each struct is marshalled into its own slot. With an illustrative 40-byte
                    // struct, entry 2 lands at offset 80. fDeleteOld is false because the slots
                    // are fresh memory with nothing to release.
                    Marshal.StructureToPtr(Properties[i], buffer + i * size, false);
                }
                // The host gets the count and the start of the buffer, which it may read only
                // during this call.
                return dotExportSetProperties(Properties.Count, buffer.ToPointer());
            }
            finally
            {
                // The finally block frees the buffer even when marshalling or the host call
                // throws.
                Marshal.FreeCoTaskMem(buffer);
            }
        }

        /// <summary>
        /// The macro runs with null for the callback parameter.
        /// </summary>
        public int ExportRunMacro(string FileName) => dotExportRunMacroWithCallback(FileName, null);

        public unsafe bool HighlightConnectedObjects(ref List<int> partIds)
        {
            fixed (int* p = partIds.ToArray())
                return dotHighlightConnectedObjects(p, partIds.Count);
        }

        public unsafe bool UnnumberProcurementParts(List<int> partIds)
        {
            fixed (int* p = partIds.ToArray())
                return dotUnnumberProcurementParts(p, partIds.Count) != 0;
        }

        /// <summary>
        /// PtrToStringAnsi copies the host's string, or gives null for a null pointer. The pointer
        /// itself is only read, not freed here.
        /// </summary>
        public string GetTSLanguageCultureString() => Marshal.PtrToStringAnsi(dotGetTSLanguageCultureString());


        public Tuple<double, double> ExportGetBentPlateMaximumRadiuses(int geometryNodeId, ref dotClientId_t clientId)
        {
            // Both radii start at 0.0, so whatever the host does not write comes back as zero.
            double firstRadius = 0.0;
            double secondRadius = 0.0;
            // The entry point's result is not read; the tuple holds the first radius in Item1 and
            // the second in Item2.
            dotExportGetBentPlateMaximumRadiuses(geometryNodeId, ref clientId, ref firstRadius, ref secondRadius);
            return Tuple.Create(firstRadius, secondRadius);
        }

        /// <summary>
        /// The blob goes with its own length. A null blob throws at .Length before the host is
        /// called.
        /// </summary>
        public bool AddChangeSet(string changeSetName, string baseModelPath, byte[] trimbimBlob) => dotAddChangeSet(changeSetName, baseModelPath, trimbimBlob, trimbimBlob.Length) != 0;

        /// <summary>The spline points go first and its slopes after them, in one array.</summary>
        public unsafe int ExportCreateControlSpline(ref dotControlObject_t pControlObject, ref List<dotContourPoint_t> imagePoints, ref List<dotContourPoint_t> slopes)
        {
            // A new list is built, so AddRange leaves the caller's imagePoints untouched.
            List<dotContourPoint_t> all = new List<dotContourPoint_t>(imagePoints);
            all.AddRange(slopes);
            // The host splits the combined array at imagePoints.Count. Example: 4 points and 2
            // slopes give 6 elements, with the slopes at indexes 4 and 5.
            fixed (dotContourPoint_t* p = all.ToArray())
                return dotExportCreateControlSpline(ref pControlObject, p, imagePoints.Count, slopes.Count);
        }

        public unsafe int ExportModifyControlSpline(ref dotControlObject_t pControlObject, ref List<dotContourPoint_t> imagePoints, ref List<dotContourPoint_t> slopes)
        {
            // Same layout as ExportCreateControlSpline: the points first, then the slopes.
            List<dotContourPoint_t> all = new List<dotContourPoint_t>(imagePoints);
            all.AddRange(slopes);
            fixed (dotContourPoint_t* p = all.ToArray())
                return dotExportModifyControlSpline(ref pControlObject, p, imagePoints.Count, slopes.Count);
        }

        /// <summary>The host answers the spline points only; the slopes come back empty.</summary>
        public unsafe int ExportSelectControlSpline(ref dotControlObject_t pControlObject, ref List<dotContourPoint_t> imagePoints, ref List<dotContourPoint_t> slopes)
        {
            dotContourPoint_t* p;
            int n;
            int result = dotExportSelectControlSpline(ref pControlObject, out p, out n);
            // Both lists are replaced even on failure; slopes stays empty.
            imagePoints = new List<dotContourPoint_t>();
            slopes = new List<dotContourPoint_t>();
            for (int i = 0; i < n; i++) imagePoints.Add(p[i]);
            // The host buffer is freed after the points are copied out.
            Marshal.FreeCoTaskMem((IntPtr)p);
            return result;
        }

        public int ExportCreateShapeFromGeometry(int partId, ref string shapeName)
        {
            StringBuilder name = new StringBuilder(1024);
            // The buffer's capacity goes as its size, telling the host how many characters it may
            // write.
            int result = dotExportCreateShapeFromGeometry(partId, name.Capacity, name);
            shapeName = name.ToString();
            return result;
        }

        public int GetExternalReferenceModelEntitiesCount(string aPath)
        {
            // count starts at 0 and is returned in place of the entry point's result, so a host
            // that writes nothing gives 0.
            int count = 0;
            dotGetExternalReferenceModelEntitiesCount(aPath, ref count);
            return count;
        }

        /// <summary>The contour goes in and, for a read, comes back allocated by the host.</summary>
        public unsafe int ExportBuildingSpacesOperation(ref dotBuildingSpacesSpaceOperation_t operation, ref List<dotContourPoint_t> contour)
        {
            dotContourPoint_t[] points = contour.ToArray();
            int result;
            // The input array is pinned for the whole block, since the host may read it through p.
            fixed (dotContourPoint_t* input = points)
            {
                dotContourPoint_t* p = input;
                int n = points.Length;
                // p and n go by reference, so the host may point p at a new buffer of its own and
                // set n to that buffer's length.
                result = dotExportBuildingSpacesOperation(ref operation, ref p, ref n);
                // Only a changed pointer counts as an answer. When p still equals the pinned
                // input, the caller's contour list is left as it was passed in, even if n changed.
                if (p != input)
                {
                    contour = new List<dotContourPoint_t>();
                    for (int i = 0; i < n; i++) contour.Add(p[i]);
                    // A buffer the host returned is freed after its n points are copied.
                    Marshal.FreeCoTaskMem((IntPtr)p);
                }
            }
            return result;
        }

        /// <summary>
        /// The argument order differs from the member's: the entry point takes the identifier first
        /// and maxFaceCount second.
        /// </summary>
        public int GetReferenceModelObjectFaces(int maxFaceCount, ref dotIdentifier_t pReferenceObjectIdentifier, ref dotClientId_t pClientId)
            => dotGetReferenceModelObjectFaces(ref pReferenceObjectIdentifier, maxFaceCount, ref pClientId);

        public bool WriteEventToDatabase(string eventName)
        {
            // The host's answer is not read; true is returned every time.
            dotWriteEventToDatabase(eventName);
            return true;
        }

        /// <summary>
        /// Same string rules as GetTSLanguageCultureString: a copy is returned, or null for a null
        /// pointer, and nothing is freed.
        /// </summary>
        public string GetEventTimeGuid(string eventName) => Marshal.PtrToStringAnsi(dotGetDbEventTimeGuid(eventName));

        // The callbacks handed to the host library, kept alive while the host may call them.
        private LiveSharingChangeSetFunctionPtr liveSharingCallback;
        /// <summary>
        /// RegisterAssertCallback sets this field, and each new registration replaces the delegate
        /// held before.
        /// </summary>
        private AssertEventFunctionPtr assertCallback;
        /// <summary>
        /// ExportModel sets this field on every export, to null when no callback is given.
        /// </summary>
        private ProgressReportFunctionPtr progressCallback;

        /// <summary>Copies the host's array of ANSI strings into a list and frees the strings and the array.</summary>
        private static List<string> TakeStrings(IntPtr items, int count)
        {
            // items is an array of count pointers; each is read at offset k times IntPtr.Size.
            var list = new List<string>(count);
            for (int k = 0; k < count; k++)
            {
                IntPtr item = Marshal.ReadIntPtr(items, k * IntPtr.Size);
                // Each string is copied before its own block is freed. A null entry gives null in
                // the list.
                list.Add(Marshal.PtrToStringAnsi(item));
                Marshal.FreeCoTaskMem(item);
            }
            // The pointer array is freed last, after every string it points to.
            Marshal.FreeCoTaskMem(items);
            return list;
        }

        /// <summary>Copies the host's bytes into an array and frees them.</summary>
        private static unsafe byte[] TakeBytes(byte* data, int size)
        {
            byte[] bytes = new byte[size];
            // The bytes are copied into managed memory before the host buffer is released.
            Marshal.Copy((IntPtr)data, bytes, 0, size);
            Marshal.FreeCoTaskMem((IntPtr)data);
            return bytes;
        }

        /// <summary>Copies the curves into task memory as an array of point arrays with their point counts; TakeCurves frees them.</summary>
        private static unsafe dotPolycurvePoint_t** GiveCurves(List<List<dotPolycurvePoint_t>> curves, out int* pointCounts)
        {
            // Math.Max keeps each allocation at least one element, so an empty curve list still
            // gets valid blocks.
            var pointers = (dotPolycurvePoint_t**)Marshal.AllocCoTaskMem(IntPtr.Size * Math.Max(1, curves.Count));
            pointCounts = (int*)Marshal.AllocCoTaskMem(sizeof(int) * Math.Max(1, curves.Count));
            for (int i = 0; i < curves.Count; i++)
            {
                pointCounts[i] = curves[i].Count;
                // Each curve gets its own block. Example: curves of 3 and 5 points give pointers
                // to blocks of 3 and 5 and pointCounts {3, 5}.
                pointers[i] = (dotPolycurvePoint_t*)Marshal.AllocCoTaskMem(sizeof(dotPolycurvePoint_t) * Math.Max(1, curves[i].Count));
                // The points are copied by value into task memory, so later changes to the lists
                // do not reach the host.
                for (int k = 0; k < curves[i].Count; k++) pointers[i][k] = curves[i][k];
            }
            return pointers;
        }

        /// <summary>Copies an array of point arrays into lists and frees the arrays and the counts.</summary>
        private static unsafe List<List<dotPolycurvePoint_t>> TakeCurves(dotPolycurvePoint_t** curves, int count, int* pointCounts)
        {
            var list = new List<List<dotPolycurvePoint_t>>(count);
            // TakeList copies and frees each point block in turn; curves and pointCounts must hold
            // count entries.
            for (int i = 0; i < count; i++) list.Add(TakeList(curves[i], pointCounts[i]));
            // The two outer arrays are freed only after every inner block has been taken.
            Marshal.FreeCoTaskMem((IntPtr)curves);
            Marshal.FreeCoTaskMem((IntPtr)pointCounts);
            return list;
        }

        /// <summary>The name or string value slot (aName0..aName9, aStringValue0..aStringValue9) of the properties.</summary>
        private static System.Reflection.FieldInfo PropertySlot(string name, int index) => typeof(dotGetProperties_t).GetField(name + index);

        /// <summary>
        /// The objects with the identifiers, built by their type; with selectInstances each is
        /// selected here, through this delegate, since the host has no client connection of its own.
        /// </summary>
        private Serializable<List<ModelObject>> FetchObjects(IEnumerable<dotIdentifier_t> identifiers, bool selectInstances)
        {
            var objects = new List<ModelObject>();
            // The current delegate is saved so it can be restored once the objects are built.
            ICDelegate client = DelegateProxy.Delegate;
            // ModelObject.Select calls through DelegateProxy.Delegate, so pointing it at this
            // instance routes those reads here directly. While it is swapped, every other user of
            // the proxy gets this instance too.
            DelegateProxy.Delegate = this;
            try
            {
                foreach (dotIdentifier_t identifier in identifiers)
                {
                    var header = new dotModelObject_t();
                    // Only the identifier is set; the host fills in the object's type.
                    header.Object.Identifier = identifier;
                    // Identifiers whose type lookup fails are skipped, as are objects whose Select
                    // fails when selectInstances is set. Duplicates give duplicate objects, and
                    // the order of the kept ones follows the input.
                    if (dotExportGetDotType(ref header) > 0)
                    {
                        var id = new Identifier();
                        // The struct's values are copied into a new Identifier for the factory.
                        identifier.FromStruct(id);
                        // The factory picks the class from the primary and secondary types and
                        // gets null for its first argument.
                        ModelObject modelObject = ModelObjectFactory.GetCorrectInstance(null, id, header.Type.PrimaryType, header.Type.SecondaryType);
                        if (!selectInstances || modelObject.Select())
                        {
                            objects.Add(modelObject);
                        }
                    }
                }
            }
            finally
            {
                // The finally block restores the saved delegate even when a Select throws.
                DelegateProxy.Delegate = client;
            }
            // Returning the list relies on a conversion to Serializable<List<ModelObject>> that
            // that type defines.
            return objects;
        }

        public unsafe bool CheckABMNumbering(ref List<dotCheckABMResult_t> checkResults)
        {
            char** guids, marks, preliminaryMarks, profiles, oldProfiles, materials, oldMaterials;
            int* statuses, submittals;
            double* lengths, oldLengths, widths;
            int size;
            // The host returns twelve arrays: seven of strings, two of ints and three of doubles.
            // They all share the one length, size.
            int result = dotCheckABMNumbering(out guids, out statuses, out marks, out submittals, out preliminaryMarks, out lengths, out oldLengths, out profiles, out oldProfiles, out materials, out oldMaterials, out widths, out size);
            // The string arrays are copied and freed here, before any record is built. The record
            // below indexes them as 0 guids, 1 marks, 2 preliminary marks, 3 profiles, 4 old
            // profiles, 5 materials, 6 old materials.
            List<string>[] texts = { TakeStrings((IntPtr)guids, size), TakeStrings((IntPtr)marks, size), TakeStrings((IntPtr)preliminaryMarks, size), TakeStrings((IntPtr)profiles, size), TakeStrings((IntPtr)oldProfiles, size), TakeStrings((IntPtr)materials, size), TakeStrings((IntPtr)oldMaterials, size) };
            // The numeric arrays are copied and freed in the same way, so every host buffer is
            // released whatever result says.
            List<int> statusList = TakeList(statuses, size), submittalList = TakeList(submittals, size);
            List<double> lengthList = TakeList(lengths, size), oldLengthList = TakeList(oldLengths, size), widthList = TakeList(widths, size);
            checkResults = new List<dotCheckABMResult_t>();
            for (int i = 0; i < size; i++)
            {
                // Each record takes the i-th entry of every array, so all arrays must hold size
                // entries.
                checkResults.Add(new dotCheckABMResult_t { Guid = texts[0][i], AbmStatus = statusList[i], AbmMark = texts[1][i], SubmittalNumber = submittalList[i], PreliminaryAbmMark = texts[2][i], Length = lengthList[i], OldLength = oldLengthList[i], Profile = texts[3][i], OldProfile = texts[4][i], Material = texts[5][i], OldMaterial = texts[6][i], Width = widthList[i] });
            }
            // The records are built even when result is 0; only the returned bool reports it.
            return result != 0;
        }

        /// <summary>
        /// This member's name differs from the entry point it calls,
        /// dotExportAppendMetadataToShape; the same holds for the next three members.
        /// </summary>
        public bool ExportAppendMetadata(string guid, ref dotClientId_t clientId) => dotExportAppendMetadataToShape(guid, ref clientId);
        public int ExportChangeManagerAllowNumbering(bool NumberingFlag) => dotExportSetChangeManagementNumberingFlag(NumberingFlag);
        public int ExportChangeManagerAllowSave(bool SaveFlag) => dotExportSetChangeManagementModelSaveFlag(SaveFlag);
        public int ExportCompareObjects(int ObjectId, int ObjectToCompareId) => dotExportCompareTwoObjects(ObjectId, ObjectToCompareId);

        /// <summary>Each attribute is deleted with its own call; the result tells whether all were.</summary>
        public bool ExportComponentDeleteAttributes(ref dotBaseComponent_t pBaseComponent, ref List<string> attributeNames)
        {
            // An empty name list makes no call and returns true.
            bool deleted = true;
            foreach (string name in attributeNames)
            {
                // &= does not stop the loop, so every attribute is tried even after a failure.
                // Example: three names where the second fails give false after three calls.
                deleted &= dotExportComponentDeleteAttribute(ref pBaseComponent, name) != 0;
            }
            return deleted;
        }

        /// <summary>The host answers the applied attributes in the properties' slots, values of the properties' type.</summary>
        public bool ExportComponentGetAppliedAttributes(ref dotBaseComponent_t pBaseComponent, ref List<object> pNames, ref List<object> pValues, bool ignoreDefaultValues)
        {
            // The value arrays are given ten slots, matching the ten name and string fields aName0
            // to aName9 and aStringValue0 to aStringValue9.
            var properties = new dotGetProperties_t { aDoubleValues = new double[10], aIntValues = new int[10], aSuccess = new int[10] };
            int result = dotExportComponentGetAppliedAttributes(ref pBaseComponent, ignoreDefaultValues, ref properties);
            pNames = new List<object>();
            pValues = new List<object>();
            // nProperties, set by the host, says how many slots hold answers.
            for (int i = 0; i < properties.nProperties; i++)
            {
                // PropertySlot joins the base name and index, so "aName" and 3 read the field
                // aName3. GetValue reads from a boxed copy of the struct.
                pNames.Add(PropertySlot("aName", i).GetValue(properties));
                // One Type covers every answered property: 0 reads aIntValues, 1 reads
                // aDoubleValues, and any other value reads the string slots. Example: Type 1 with
                // nProperties 2 gives aDoubleValues[0] and [1].
                pValues.Add(properties.Type == 0 ? properties.aIntValues[i] : properties.Type == 1 ? properties.aDoubleValues[i] : PropertySlot("aStringValue", i).GetValue(properties));
            }
            return result != 0;
        }

        /// <summary>Each attribute is set with its own call, in the slot of its value's type; the result tells whether all were.</summary>
        public bool ExportComponentSetAppliedAttributes(ref dotBaseComponent_t pBaseComponent, ref List<object> pNames, ref List<object> pValues, bool addNewAttributes)
        {
            bool set = true;
            for (int i = 0; i < pNames.Count; i++)
            {
                // Each value goes alone in slot 0, with Type 0 for an int, 1 for a double and 2
                // otherwise. The cast to string throws for a name that is not a string, and
                // pValues must be at least as long as pNames.
                var properties = new dotGetProperties_t { nProperties = 1, aName0 = (string)pNames[i], Type = pValues[i] is int ? 0 : pValues[i] is double ? 1 : 2, aStringValue0 = pValues[i] as string, aDoubleValues = new double[10], aIntValues = new int[10], aSuccess = new int[10] };
                // A value of another type leaves slot 0 at 0; only the slot that matches Type is
                // meant to be read.
                properties.aIntValues[0] = pValues[i] is int integer ? integer : 0;
                properties.aDoubleValues[0] = pValues[i] is double number ? number : 0.0;
                // Like ExportComponentDeleteAttributes, every attribute is tried and one failure
                // makes the result false. An empty name list returns true.
                set &= dotExportComponentSetAppliedAttributes(ref pBaseComponent, addNewAttributes, ref properties) != 0;
            }
            return set;
        }

        public unsafe int ExportCreateLoftedPlate(ref dotPart_t pPart, ref List<List<dotPolycurvePoint_t>> baseCurves, int FaceType)
        {
            int* counts;
            // GiveCurves lays the curves out in task memory in the form the host reads.
            dotPolycurvePoint_t** curves = GiveCurves(baseCurves, out counts);
            int result = dotExportCreateLoftedPlate(ref pPart, curves, baseCurves.Count, counts, FaceType);
            // TakeCurves is used here only to free the blocks; the lists it returns are discarded.
            TakeCurves(curves, baseCurves.Count, counts);
            return result;
        }

        /// <summary>
        /// The settings object goes by value, and any nonzero host result reads as true.
        /// </summary>
        public bool ExportCreateViewSnapshotToFile(string filePath, int viewId, SnapshotSettings settings, bool overwrite) => dotExportCreateViewSnapshotToFile(filePath, viewId, settings, overwrite) != 0;
        public int ExportDeleteAllGraphicObjectContainers(ref dotGraphicObjectContainer_t Id) => dotExportDeleteAllGraphicObjectContainers(ref Id);
        public int ExportDeleteGraphicObjectContainer(ref dotGraphicObjectContainer_t Id) => dotExportDeleteGraphicObjectContainer(ref Id);
        public bool ExportDeleteMetadata(string guid, string key) => dotExportDeleteMetadataFromShape(guid, key);
        public int ExportExtractBentPlateFromComponent(int partId) => dotExtractBentPlateFromComponent(partId);

        /// <summary>The objects are found by GUID and built here (see FetchObjects).</summary>
        public Serializable<List<ModelObject>> ExportFetchFromDatabase(ref List<string> Guids, bool SelectInstances) => FetchObjects(Guids.Select(guid => new dotIdentifier_t { aGUID = guid }), SelectInstances);

        /// <summary>
        /// Each id becomes an identifier with only ID set. The skipping rules are those of
        /// FetchObjects.
        /// </summary>
        public Serializable<List<ModelObject>> ExportFetchFromDatabaseWithIds(ref List<int> Ids, bool SelectInstances) => FetchObjects(Ids.Select(id => new dotIdentifier_t { ID = id }), SelectInstances);

        public unsafe int ExportGetAllProperties(ref dotGetProperties_t pProperties, ref List<object> pNames, ref List<object> pValues)
        {
            IntPtr names, strings;
            int* types, integers;
            double* numbers;
            int count;
            // The host returns two string arrays (names and strings), three plain arrays (types,
            // integers, numbers) and their shared count.
            int result = dotExportGetAllProperties(ref pProperties, out names, out types, out integers, out numbers, out strings, out count);
            // Every array is copied and freed whatever the property types are, since all of them
            // are allocated for each property.
            pNames = TakeStrings(names, count).ConvertAll(name => (object)name);
            List<int> typeList = TakeList(types, count), integerList = TakeList(integers, count);
            List<double> numberList = TakeList(numbers, count);
            List<string> stringList = TakeStrings(strings, count);
            pValues = new List<object>();
            for (int i = 0; i < count; i++)
            {
                // The value is picked by type: 0 gives the integer, 1 the double, anything else
                // the string. The (object) cast gives the conditional the type object, so an int
                // stays boxed as an int. Example: types {0, 2} give {integers[0], strings[1]}.
                pValues.Add(typeList[i] == 0 ? integerList[i] : typeList[i] == 1 ? (object)numberList[i] : stringList[i]);
            }
            return result;
        }

        /// <summary>Each bolted part's pair of hole elevations is added under the part's id.</summary>
        public unsafe int ExportGetBoltedPartsHoleElevations(int boltId, Dictionary<int, Tuple<double, double>> holeElevations)
        {
            int count;
            int* parts;
            double* first, second;
            // The host returns three parallel arrays of count entries: part ids, first elevations
            // and second elevations.
            int result = dotExportGetBoltedPartsHoleElevations(boltId, out count, out parts, out first, out second);
            List<int> partList = TakeList(parts, count);
            List<double> firstList = TakeList(first, count), secondList = TakeList(second, count);
            for (int i = 0; i < count; i++)
            {
                // Indexer assignment overwrites, so a part listed twice keeps its last pair, and
                // entries for other parts already in the dictionary stay. Example: parts {10, 12},
                // first {100, 150}, second {200, 250} add 10 → (100, 200) and 12 → (150, 250).
                holeElevations[partList[i]] = Tuple.Create(firstList[i], secondList[i]);
            }
            return result;
        }

        public bool ExportGetHandlePoints(dotClientId_t clientId, string guid, ref List<Point> handlePoints)
        {
            // The host fills this list struct, which is built with 50 before the call.
            var list = new dotnetPointList_t(50);
            // clientId is a by-value parameter here, so what the host writes to it does not reach
            // the caller.
            bool result = dotExportGetShapeHandlePoints(ref clientId, guid, ref list);
            var points = new PointList();
            list.FromStruct(points);
            // Cast<Point> throws if an item of the PointList is not a Point.
            handlePoints = points.Cast<Point>().ToList();
            return result;
        }

        public unsafe int ExportGetPointInputChangedEvent(ref List<ContourPoint> pPoints)
        {
            dotContourPoint_t* points;
            int count;
            // The host allocates the points and returns their count.
            int result = dotExportGetPointInputChangedEvent(out points, out count);
            pPoints = TakeList(points, count).ConvertAll(point =>
            {
                var contourPoint = new ContourPoint();
                // Each host point is turned into a ContourPoint through FromStruct, in the order
                // the host gave them.
                contourPoint.FromStruct(point);
                return contourPoint;
            });
            return result;
        }

        public unsafe int ExportGetRebarComplexGeometries(ref dotRebarComplexGeometry_t pRebarData, ref List<List<dotPolycurvePoint_t>> pPolycurves)
        {
            dotPolycurvePoint_t** curves;
            int count;
            int* counts;
            // The host returns count curves with their point counts, all in memory it allocated.
            int result = dotExportGetRebarComplexGeometries(ref pRebarData, out curves, out count, out counts);
            // TakeCurves copies every curve and frees every block, so the caller gets managed
            // lists only.
            pPolycurves = TakeCurves(curves, count, counts);
            return result;
        }

        /// <summary>The host answers a bending radius and angle for each bending and a length for each leg.</summary>
        public unsafe int ExportGetRebarPluginData(ref dotRebarPluginData_t data, ref IList<double> bendingRadii, ref IList<double> bendingAngles, ref IList<double> legLengths)
        {
            double* radii, angles, legs;
            // The counts are not returned separately; they are read from data after the host has
            // written it.
            int result = dotExportGetRebarPluginData(ref data, out radii, out angles, out legs);
            // Radii and angles both take NumberOfBendings values. Example: 2 bendings and 3 legs
            // read 2 radii, 2 angles and 3 leg lengths.
            bendingRadii = TakeList(radii, data.NumberOfBendings);
            bendingAngles = TakeList(angles, data.NumberOfBendings);
            legLengths = TakeList(legs, data.NumberOfLegs);
            return result;
        }

        /// <summary>The enumeration's objects, paged through as ExportEnumerateObjects answers them, built here (see FetchObjects).</summary>
        public Serializable<List<ModelObject>> ExportGetSnapshotFromDatabase(ref dotEnumerator_t Enumerator, bool SelectInstances)
        {
            var identifiers = new List<dotIdentifier_t>();
            // Each call answers one page. The loop stops when the host returns 0 or less, or
            // reports MoreObjectsLeft of 0 or less.
            while (dotExportEnumerateObjects(ref Enumerator) > 0)
            {
                for (int i = 0; i < Enumerator.nObjects; i++) identifiers.Add(Enumerator.aObjects[i]);
                // nObjectToStart moves past the page just read. Example: with pages of 100, the
                // starts are 0, 100, 200. The caller's Enumerator comes back advanced, since it is
                // passed by reference.
                Enumerator.nObjectToStart += Enumerator.nObjects;
                if (Enumerator.MoreObjectsLeft <= 0) break;
            }
            // The identifiers gathered from every page go to FetchObjects in one pass.
            return FetchObjects(identifiers, SelectInstances);
        }

        /// <summary>
        /// The member's name differs from the entry point it calls, dotExportCleanPolymesh.
        /// </summary>
        public bool ExportGetSolidBrep(ref dotPolymesh_t polymeshToClean, ref dotPolymesh_t polymeshCleaned) => dotExportCleanPolymesh(ref polymeshToClean, ref polymeshCleaned);

        /// <summary>The text comes in parts of the struct's buffer, ValueStringIteration naming the next part or 0 after the last.</summary>
        public int ExportGetStringPropertyFromDatabase(ref dotStringProperty_t pProperty, ref List<string> stringValues)
        {
            stringValues = new List<string>();
            // The iteration is reset to 0 so the first call asks for the first part, whatever the
            // caller left in the field.
            pProperty.ValueStringIteration = 0;
            do
            {
                // A failing call returns 0, and the parts read before it stay in stringValues.
                if (dotExportGetStringTableProperty(ref pProperty) <= 0) return 0;
                // Example: a text sent as "abc" then "def" comes back as two list entries, the
                // host setting the iteration to 1 and then 0.
                stringValues.Add(pProperty.aValueString);
            }
            while (pProperty.ValueStringIteration != 0);
            return 1;
        }

        public unsafe int ExportGetVirtualBarIdentifiersByGuid(ref dotIdentifier_t inputId, ref IList<int> outputIds)
        {
            int* ids;
            // The entry point's return value is the count, and that count is also what this member
            // returns; a negative one makes TakeList throw.
            int count = dotExportGetVirtualBarIdentifiersByGuid(ref inputId, out ids);
            outputIds = TakeList(ids, count);
            return count;
        }

        public int ExportModel(string aOutPath, string aBasePointGuid, string aBasePointExportType, string aExportType, string aPropertiesPath, int selectedOnly, ref dotCreateTrimBimFromModel_t info, IProgressReportCallback progressCb)
        {
            // A new delegate replaces the one held before on each export, and a null progressCb
            // clears it and passes null to the host.
            progressCallback = progressCb == null ? null : new ProgressReportFunctionPtr(progressCb.OnProgressChanged);
            return dotExportModel(aOutPath, aBasePointGuid, aBasePointExportType, aExportType, aPropertiesPath, selectedOnly, ref info, progressCallback);
        }

        public unsafe int ExportModifyLoftedPlate(ref dotPart_t pPart, ref List<List<dotPolycurvePoint_t>> baseCurves, int FaceType)
        {
            int* counts;
            dotPolycurvePoint_t** curves = GiveCurves(baseCurves, out counts);
            int result = dotExportModifyLoftedPlate(ref pPart, curves, baseCurves.Count, counts, FaceType);
            TakeCurves(curves, baseCurves.Count, counts);
            return result;
        }

        /// <summary>
        /// The items go to the host in kind order, each item's points one after another (a point,
        /// a line's two ends, a polyline's or face's points, a text's place), with the texts apart.
        /// </summary>
        public unsafe int ExportRenderGraphicContainer(ref dotGraphicObjectContainer_t Id, ref List<Point> pPoints, ref List<GraphicLine> pLines, ref List<GraphicPolyLine> pPolyLines, ref List<GraphicFace> pSurfaces, ref List<GraphicText> pTexts)
        {
            // items holds one point sequence per graphic, in the order points, lines, polylines,
            // faces, texts.
            var items = new List<IEnumerable<Point>>();
            items.AddRange(pPoints.Select(point => new[] { point }));
            items.AddRange(pLines.Select(line => new[] { line.Line.Point1, line.Line.Point2 }));
            // Cast<Point> throws if a polyline or face holds anything that is not a Point.
            items.AddRange(pPolyLines.Select(polyLine => polyLine.PolyLine.Points.Cast<Point>()));
            items.AddRange(pSurfaces.Select(face => face.Polygon.Points.Cast<Point>()));
            items.AddRange(pTexts.Select(text => new[] { text.Point }));
            // The sequences are flattened into one point array for the host.
            dotPoint_t[] points = items.SelectMany(item => item).Select(point => new dotPoint_t(point)).ToArray();
            // counts gives each item's length, so the host can split the flat array. Example: 1
            // point, 1 line, a 4-point polyline, no faces and 1 text give counts {1, 2, 4, 1} and
            // 8 points.
            int[] counts = items.Select(item => item.Count()).ToArray();
            fixed (dotPoint_t* p = points)
            fixed (int* c = counts)
                return dotExportRenderGraphicContainer(ref Id, pPoints.Count, pLines.Count, pPolyLines.Count, pSurfaces.Count, pTexts.Count, p, c, pTexts.Select(text => text.Text).ToArray());
        }

        public unsafe int ExportSelectLoftedPlate(ref dotPart_t pPart, ref List<List<dotPolycurvePoint_t>> baseCurves, ref int FaceType)
        {
            dotPolycurvePoint_t** curves;
            int count;
            int* counts;
            int result = dotExportSelectLoftedPlate(ref pPart, ref FaceType, out curves, out count, out counts);
            // The returned curves replace the caller's list, and every host block is freed inside
            // TakeCurves.
            baseCurves = TakeCurves(curves, count, counts);
            return result;
        }

        /// <summary>
        /// The member's name differs from the entry point it calls, dotExportSelectRebarGeometries;
        /// the same holds for the next two members.
        /// </summary>
        public int ExportSelectRebarBars(ref dotWire_t pWire) => dotExportSelectRebarGeometries(ref pWire);
        public bool ExportSetAttributeFileSubdirectory(ref dotTryGetSubdirectoryFromFileName_t data) => dotExportAddAttributeFileSubdir(ref data);
        public bool ExportSetHandlePoints(ref dotClientId_t clientId, string guid) => dotExportSetShapeHandlePoints(ref clientId, guid);

        /// <summary>The text goes in parts of the struct's buffer, ValueStringIteration numbering them from 0; an empty text goes as one empty part.</summary>
        public int ExportSetStringPropertyToDatabase(ref dotStringProperty_t pProperty, ref List<string> stringValues)
        {
            // The do loop makes at least one call, so an empty list still sends part 0.
            int part = 0;
            do
            {
                pProperty.aValueString = part < stringValues.Count ? stringValues[part] : string.Empty;
                pProperty.ValueStringIteration = part;
                // A failing part stops the loop and returns 0; the parts sent before it have
                // already reached the host.
                if (dotExportSetStringTableProperty(ref pProperty) <= 0) return 0;
            }
            while (++part < stringValues.Count);
            return 1;
        }

        /// <summary>The objects go in as many calls as the struct's slots need.</summary>
        public int ExportSetTemporaryColors_FAST(ref List<Identifier> pObjects, ref dotSetTemporaryColors_t pSetTemporaryColors)
        {
            int result = 1;
            // The batch size is the length of the struct's aObjectIDs array. The loop stops at the
            // first result of 0 or less, and an empty object list makes no call and returns 1.
            for (int start = 0; start < pObjects.Count && result > 0; start += pSetTemporaryColors.aObjectIDs.Length)
            {
                // Example: 2500 objects with 1000 slots go as calls of 1000, 1000 and 500.
                pSetTemporaryColors.nObjects = Math.Min(pSetTemporaryColors.aObjectIDs.Length, pObjects.Count - start);
                // Each Identifier's ID is cast to uint for the slot, and the rest of the struct
                // goes unchanged with each batch.
                for (int i = 0; i < pSetTemporaryColors.nObjects; i++) pSetTemporaryColors.aObjectIDs[i] = (uint)pObjects[start + i].ID;
                result = dotExportSetTemporaryColors(ref pSetTemporaryColors);
            }
            return result;
        }

        /// <summary>The objects go in as many calls as the struct's slots need.</summary>
        public int ExportSetTemporaryStates_FAST(ref List<Identifier> pObjects, ref dotSetTemporaryStates_t pSetTemporaryStates)
        {
            int result = 1;
            // Same batching as ExportSetTemporaryColors_FAST, over the temporary states struct.
            for (int start = 0; start < pObjects.Count && result > 0; start += pSetTemporaryStates.aObjectIDs.Length)
            {
                pSetTemporaryStates.nObjects = Math.Min(pSetTemporaryStates.aObjectIDs.Length, pObjects.Count - start);
                // IDs are cast to uint as in the colour batching, filling only the first nObjects
                // slots.
                for (int i = 0; i < pSetTemporaryStates.nObjects; i++) pSetTemporaryStates.aObjectIDs[i] = (uint)pObjects[start + i].ID;
                result = dotExportSetTemporaryStates(ref pSetTemporaryStates);
            }
            return result;
        }

        public unsafe int ExportStartPolyLineInputGeometry(ref dotInputGeometry_t pClientID, ref List<ContourPoint> pPoints)
        {
            // Each ContourPoint is packed into its struct through ToStruct, keeping the list
            // order.
            dotContourPoint_t[] points = pPoints.Select(point =>
            {
                var contourPoint = new dotContourPoint_t();
                point.ToStruct(ref contourPoint);
                return contourPoint;
            }).ToArray();
            // The packed points are pinned only for the call and sent with their count.
            fixed (dotContourPoint_t* p = points)
                return dotExportStartPolyLineInputGeometry(ref pClientID, p, points.Length);
        }

        /// <summary>
        /// Single and multiple picks share the host's one pick entry, which tells them apart by
        /// PickType and calls the wrapper's synchronization when the user is done.
        /// </summary>
        public int ExportUIObjectPick(ref dotUIPickerWrapper_t pPicker) => Pick(ref pPicker);
        /// <summary>
        /// Same path as ExportUIObjectPick; the PickType the caller set is what tells them apart.
        /// </summary>
        public int ExportUIObjectsPick(ref dotUIPickerWrapper_t pPicker) => Pick(ref pPicker);

        private static int Pick(ref dotUIPickerWrapper_t pPicker)
        {
            // The callback is copied into a local because a lambda cannot capture a ref parameter.
            ISyncWrapper sync = pPicker.SyncCallback;
            // The wrapper is copied field by field into the host's picker. SyncCallback becomes a
            // lambda that calls the wrapper's Sync and does nothing when it is null.
            var picker = new dotUIPicker_t { PickType = pPicker.PickType, PickEnum = pPicker.PickEnum, nPoints = pPicker.nPoints, Prompt = pPicker.Prompt, aX = pPicker.aX, aY = pPicker.aY, aZ = pPicker.aZ, IsReferencePointAvailable = pPicker.IsReferencePointAvailable, aRefX = pPicker.aRefX, aRefY = pPicker.aRefY, aRefZ = pPicker.aRefZ, PickCommandStart = pPicker.PickCommandStart, MoreObjectsLeft = pPicker.MoreObjectsLeft, nObjects = pPicker.nObjects, nObjectToStart = pPicker.nObjectToStart, aObjects = pPicker.aObjects, aObjectTypes = pPicker.aObjectTypes, SyncCallback = () => sync?.Sync() };
            int result = dotExportUIObjectPick(ref picker);
            // Only the output fields come back: the points, the command start, the paging fields
            // and the objects. PickType, PickEnum, Prompt and the reference point keep the values
            // the caller set.
            pPicker.nPoints = picker.nPoints;
            pPicker.aX = picker.aX;
            pPicker.aY = picker.aY;
            pPicker.aZ = picker.aZ;
            pPicker.PickCommandStart = picker.PickCommandStart;
            pPicker.MoreObjectsLeft = picker.MoreObjectsLeft;
            pPicker.nObjects = picker.nObjects;
            pPicker.nObjectToStart = picker.nObjectToStart;
            pPicker.aObjects = picker.aObjects;
            pPicker.aObjectTypes = picker.aObjectTypes;
            return result;
        }

        public unsafe int ExportValidateLoftedPlate(ref List<List<dotPolycurvePoint_t>> baseCurves)
        {
            int* counts;
            // Same layout and freeing as ExportCreateLoftedPlate, with no part struct involved.
            dotPolycurvePoint_t** curves = GiveCurves(baseCurves, out counts);
            int result = dotExportValidateLoftedPlate(curves, baseCurves.Count, counts);
            // The blocks are freed after the host has answered; the lists TakeCurves returns are
            // discarded.
            TakeCurves(curves, baseCurves.Count, counts);
            return result;
        }

        public unsafe byte[] GetNumberingTemporaryRecordList()
        {
            byte* records;
            int size;
            // On a zero result the method returns null; otherwise the host's records are copied
            // into an array and freed.
            return dotGetNumberingTemporaryRecordList(out records, out size) != 0 ? TakeBytes(records, size) : null;
        }

        public unsafe int GetOverlayModelEntitiesIfcGuidsFromIds(string path, List<int> ids, ref List<string> guids)
        {
            IntPtr strings;
            int count;
            int result;
            // The ids are pinned only for the call, and the GUID strings are read after the pin
            // ends.
            fixed (int* p = ids.ToArray())
                result = dotGetOverlayModelEntitiesIfcGuidsFromIds(path, p, ids.Count, out strings, out count);
            // The returned strings replace the caller's list, and each one and the array are freed
            // inside TakeStrings.
            guids = TakeStrings(strings, count);
            return result;
        }

        public unsafe int GetOverlayModelEntityIdsFromIfcGuids(string path, List<string> guids, ref List<int> ids)
        {
            // Each GUID is copied into its own ANSI block in task memory, since the host reads
            // plain pointers.
            IntPtr[] strings = guids.Select(Marshal.StringToCoTaskMemAnsi).ToArray();
            int* p;
            int count;
            int result;
            fixed (IntPtr* s = strings)
                result = dotGetOverlayModelEntityIdsFromIfcGuids(path, (IntPtr)s, strings.Length, out p, out count);
            // The string blocks are freed after the call whatever it returned, before the host's
            // ids are taken.
            Array.ForEach(strings, Marshal.FreeCoTaskMem);
            ids = TakeList(p, count);
            return result;
        }

        public int GetOverlayModelHiddenEntityGuids(string path, ref List<string> guids)
        {
            IntPtr strings;
            int count;
            // The host allocates the string array and returns its count.
            int result = dotGetOverlayModelHiddenEntityGuids(path, out strings, out count);
            guids = TakeStrings(strings, count);
            return result;
        }

        public int GetOverlayModelSelectedEntityGuids(string path, ref List<string> guids)
        {
            IntPtr strings;
            int count;
            // Same pattern as the hidden-entity call; the guids list is replaced.
            int result = dotGetOverlayModelSelectedEntityGuids(path, out strings, out count);
            guids = TakeStrings(strings, count);
            return result;
        }

        public int GetOverlayModelTCIdAndVersionId(string path, ref string tcModelId, ref string tcModelVersionId)
        {
            IntPtr modelId, versionId;
            int result = dotGetOverlayModelTCIdAndVersionId(path, out modelId, out versionId);
            // Both strings are copied before their blocks are freed; a null pointer gives null and
            // frees nothing.
            tcModelId = Marshal.PtrToStringAnsi(modelId);
            tcModelVersionId = Marshal.PtrToStringAnsi(versionId);
            Marshal.FreeCoTaskMem(modelId);
            Marshal.FreeCoTaskMem(versionId);
            return result;
        }

        public unsafe byte[] GetPendingChangeSets(string eventName)
        {
            byte* data;
            int size;
            // Same pattern as GetNumberingTemporaryRecordList: null on a zero result, otherwise a
            // copied and freed byte array.
            return dotGetPendingChangeSets(eventName, out data, out size) != 0 ? TakeBytes(data, size) : null;
        }

        public int ImportExternalRefenceModel(ref dotExternalReferenceModel_t aExternalReferenceModel) => dotImportExternalReferenceModel(ref aExternalReferenceModel);

        public unsafe bool ProcessABMNumbering(List<int> selectedModelObjects)
        {
            // The part ids are pinned for the call, and any nonzero result reads as true.
            fixed (int* p = selectedModelObjects.ToArray())
                return dotProcessABMNumberingWithGivenParts(p, selectedModelObjects.Count) != 0;
        }

        public bool RegisterAssertCallback(IAssertEventCallback callback)
        {
            // A new delegate is bound to the callback's method and kept in the field, replacing
            // any earlier registration.
            assertCallback = callback.OnAssertOccured;
            // The host's answer is not read, and the method returns true whatever it did.
            dotRegisterAssertTrackingCB(assertCallback);
            return true;
        }

        public int RunTqlQuery(ref dotUseTql_t tql) => dotExecuteTql(ref tql);

        public unsafe bool SendCustomPartsToABMNumbering(List<int> partIds, string propertiesPath, ref string changesFilePath, ref string allHistoryFilePath)
        {
            // The two output paths come back in separate 1024-character buffers, read after the
            // call.
            var changes = new StringBuilder(1024);
            var history = new StringBuilder(1024);
            int result;
            fixed (int* p = partIds.ToArray())
                result = dotSendCustomPartsToABMNumbering(p, partIds.Count, propertiesPath, changes, history);
            changesFilePath = changes.ToString();
            allHistoryFilePath = history.ToString();
            return result != 0;
        }

        /// <summary>Each change set the host reports is copied out of its buffer and handed to the callback.</summary>
        public bool StartLiveSharing(GarlaDor.Model.Internal.IChangeSetCreatedCallback callback)
        {
            // A new delegate replaces any earlier one, so a second start hands the host a fresh
            // callback.
            liveSharingCallback = (data, size) =>
            {
                // size bytes are copied into a new managed array, so the callback gets bytes that
                // do not depend on the host's buffer.
                byte[] bytes = new byte[size];
                Marshal.Copy(data, bytes, 0, size);
                callback.OnChangeSetCreated(bytes);
            };
            // The host's answer is not read; true is returned every time.
            dotStartLiveSharing(liveSharingCallback);
            return true;
        }

        public bool StopLiveSharing()
        {
            // The host is told to stop before the delegate is dropped, so the delegate stays
            // referenced for as long as it is registered.
            dotEndLiveSharing();
            liveSharingCallback = null;
            return true;
        }
    }
}
