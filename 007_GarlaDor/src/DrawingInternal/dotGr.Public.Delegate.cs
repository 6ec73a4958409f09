/*
 * Declares ICDelegate, a contract whose members take drawing data mostly as ref structs, by-value
 * ids, strings or flags. They answer with an int, a ReturnValuesEnum, a bool or an EditMode. The
 * RemotingService attribute names ICDelegateMarshaler for the interface. ICDelegateRemotingProxy
 * implements it by sending each call as an InvokeMemberCommand. In the proxy's methods each ref
 * argument is read back after the result, so a ref parameter here means the callee may hand a
 * changed value back to the caller.
 */
using System.Collections.Generic;
using System.Linq;

using RemotingPrivate = GarlaDor.DrawingInternal.RemotingPrivate;

namespace GarlaDor.DrawingInternal
{	
    /// <summary>
    /// 
    /// <para>
    /// Contains delegate methods used for exporting.
    /// </para>
    /// 
    /// </summary>
    [Brimeto.Remoting.RemotingService(typeof(ICDelegateMarshaler))]
    public interface ICDelegate
    {
        /// <summary>
        /// Exports the enumerate objects.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportEnumerateObjects(ref global::GarlaDor.DrawingInternal.dotEnumerator_t arg0);

        /// <summary>
        /// Exports the line handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportLineHandler(ref global::GarlaDor.DrawingInternal.dotGrLine_t arg0);

        /// <summary>
        /// Exports the arc handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportArcHandler(ref global::GarlaDor.DrawingInternal.dotGrArc_t arg0);

        /// <summary>
        /// Exports the polyline handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportPolylineHandler(ref global::GarlaDor.DrawingInternal.dotGrPolyline_t arg0);

        /// <summary>
        /// Exports the polygon handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportPolygonHandler(ref global::GarlaDor.DrawingInternal.dotGrPolygon_t arg0);

        /// <summary>
        /// Exports the cloud handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportCloudHandler(ref global::GarlaDor.DrawingInternal.dotGrCloud_t arg0);

        /// <summary>
        /// Exports the rectangle handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportRectangleHandler(ref global::GarlaDor.DrawingInternal.dotGrRectangle_t arg0);

        /// <summary>
        /// Exports the circle handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportCircleHandler(ref global::GarlaDor.DrawingInternal.dotGrCircle_t arg0);

        /// <summary>
        /// Exports the open graphic object attributes handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
        /// <param name="arg1">The argument1.</param>
		int ExportOpenGraphicObjectAttributesHandler(ref global::GarlaDor.DrawingInternal.dotGrOpenGraphicObjectAttributes_t arg0, int arg1);

        /// <summary>
        /// Exports the closed graphic object attributes handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
        /// <param name="arg1">The argument1.</param>
		int ExportClosedGraphicObjectAttributesHandler(ref global::GarlaDor.DrawingInternal.dotGrClosedGraphicObjectAttributes_t arg0, int arg1);

        /// <summary>
        /// Exports the point list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportPointListHandler(ref global::GarlaDor.DrawingInternal.dotGrPointList_t arg0);

        /// <summary>
        /// Exports the get color index from ARGB.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportGetColorIndexFromARGB(ref global::GarlaDor.DrawingInternal.dotARGBColor_t arg0);

        /// <summary>
        /// Exports the get ARGB from color index.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
        /// <param name="arg1">The argument1.</param>
		int ExportGetARGBFromColorIndex(int arg0, ref global::GarlaDor.DrawingInternal.dotARGBColor_t arg1);

        /// <summary>
        /// Exports the is standard color.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportIsStandardColor(int arg0);

        /// <summary>
        /// Exports the get color index from save format.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportGetColorIndexFromSaveFormat(string arg0);

        /// <summary>
        /// Exports the get save format from color index.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
        /// <param name="arg1">The argument1.</param>
		int ExportGetSaveFormatFromColorIndex(int arg0, ref string arg1);

        /// <summary>
        /// Imports the point list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ImportPointListHandler(ref global::GarlaDor.DrawingInternal.dotGrPointList_t arg0);

        /// <summary>
        /// Imports the int list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ImportIntListHandler(ref global::GarlaDor.DrawingInternal.dotGrIntList_t arg0);

        /// <summary>
        /// Exports the int list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportIntListHandler(ref global::GarlaDor.DrawingInternal.dotGrIntList_t arg0);

        /// <summary>
        /// Imports the double list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ImportDoubleListHandler(ref global::GarlaDor.DrawingInternal.dotGrDoubleList_t arg0);

        /// <summary>
        /// Exports the double list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportDoubleListHandler(ref global::GarlaDor.DrawingInternal.dotGrDoubleList_t arg0);

        /// <summary>
        /// Exports the string list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportStringListHandler(ref global::GarlaDor.DrawingInternal.dotGrStringList_t arg0);

        /// <summary>
        /// Imports the string list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ImportStringListHandler(ref global::GarlaDor.DrawingInternal.dotGrStringList_t arg0);

		/// <summary>
		/// Returns ReturnValuesEnum while its import counterpart below returns int. The interface
		/// mixes these two result types, so check each member's declared type before comparing
		/// results.
		/// </summary>
		ReturnValuesEnum ExportMarkElementListHandler(ref dotGrElementList_t pElementList);
		/// <summary>
		/// Takes the same dotGrElementList_t by ref as the export member above.
		/// </summary>
		int ImportMarkElementListHandler(ref dotGrElementList_t pElementList);
		/// <summary>
		/// View export returning ReturnValuesEnum; ExportViewAttributesHandler further down takes
		/// the separate dotGrViewAttributes_t.
		/// </summary>
		ReturnValuesEnum ExportViewHandler(ref dotGrView_t pView);
		/// <summary>
		/// From here most object kinds come as a pair, each by ref: a Handler taking the object
		/// struct and an AttributesHandler taking a separate attributes struct.
		/// </summary>
		int ExportPartHandler(ref dotGrPart_t pPart);
		int ExportPartAttributesHandler(ref dotGrPartAttributes_t pPartAttributes);
		int ExportBoltHandler(ref dotGrBolt_t pBolt);
		int ExportBoltAttributesHandler(ref dotGrBoltAttributes_t pBoltAttributes);
		int ExportEdgeChamferHandler(ref dotGrEdgeChamfer_t pEdgeChamfer);
		int ExportEdgeChamferAttributesHandler(ref dotGrEdgeChamferAttributes_t pEdgeChamferAttributes);
		/// <summary>
		/// The pour pair returns int, while the pour break pair that follows returns
		/// ReturnValuesEnum.
		/// </summary>
		int ExportPourHandler(ref dotGrPour_t pPour);
		int ExportPourAttributesHandler(ref dotGrPourAttributes_t pPourAttributes);
		ReturnValuesEnum ExportPourBreakHandler(ref dotGrPourBreak_t pPourBreak);
		ReturnValuesEnum ExportPourBreakAttributesHandler(ref dotGrPourBreakAttributes_t pPourBreakAttributes);
		/// <summary>
		/// Unlike the surrounding kinds, connection has only a Handler member, with no attributes
		/// counterpart.
		/// </summary>
		int ExportConnectionHandler(ref dotGrConnection_t pConnection);
		int ExportSurfacingHandler(ref dotGrSurfacing_t pSurfacing);
		int ExportSurfacingAttributesHandler(ref dotGrSurfacingAttributes_t pSurfacingAttributes);
		/// <summary>
		/// The weld pair returns ReturnValuesEnum, but the weld mark pair below returns int. All
		/// four weld attributes and weld mark attributes members name their parameter pAttributes.
		/// </summary>
		ReturnValuesEnum ExportWeldHandler(ref dotGrWeld_t pWeld);
		ReturnValuesEnum ExportWeldAttributesHandler(ref dotGrWeldAttributes_t pAttributes);
		int ExportWeldMarkHandler(ref dotGrWeldMark_t pWeldMark);
		int ExportWeldMarkAttributesHandler(ref dotGrWeldMarkAttributes_t pAttributes);
		/// <summary>
		/// The text handler returns ReturnValuesEnum, while its attributes member returns int.
		/// </summary>
		ReturnValuesEnum ExportTextHandler(ref dotGrText_t pText);
		int ExportTextAttributesHandler(ref dotGrTextAttributes_t pTextAttributes);
		/// <summary>
		/// From here to ExportLinkAttributesHandler, every Handler and AttributesHandler pair
		/// returns ReturnValuesEnum.
		/// </summary>
		ReturnValuesEnum ExportEmbeddedObjectHandler(ref dotGrEmbeddedObject_t pEmbeddedObject);
		ReturnValuesEnum ExportEmbeddedObjectAttributesHandler(ref dotGrEmbeddedObjectAttributes_t pEmbeddedObjectAttributes);
		ReturnValuesEnum ExportReferenceModelHandler(ref dotGrReferenceModel_t pReferenceModel);
		ReturnValuesEnum ExportReferenceModelAttributesHandler(ref dotGrReferenceModelAttributes_t pReferenceModelAttributes);
		ReturnValuesEnum ExportTextFileHandler(ref dotGrTextFile_t pTextFile);
		ReturnValuesEnum ExportTextFileAttributesHandler(ref dotGrTextFileAttributes_t pTextFileAttributes);
		ReturnValuesEnum ExportLinkHandler(ref dotGrLink_t pLink);
		ReturnValuesEnum ExportLinkAttributesHandler(ref dotGrLinkAttributes_t pLinkAttributes);
		/// <summary>
		/// The grid and grid line pairs all return int.
		/// </summary>
		int ExportGridHandler(ref dotGrGrid_t pGrid);
		int ExportGridAttributesHandler(ref dotGrGridAttributes_t pGridAttributes);
		int ExportGridLineHandler(ref dotGrGridLine_t pGridLine);
		int ExportGridLineAttributesHandler(ref dotGrGridLineAttributes_t pGridLineAttributes);
		/// <summary>
		/// Takes dotGrDrawingAttributes_t, the same struct as
		/// ExportGetChangedDrawingForUpdatedEvent. ExportDrawingHandlerHandler below is a different
		/// member taking dotGrDrawingHandler_t.
		/// </summary>
		ReturnValuesEnum ExportDrawingHandler(ref dotGrDrawingAttributes_t pDrawing);
		int ExportDrawingHandlerHandler(ref dotGrDrawingHandler_t pHandler);
		/// <summary>
		/// dotClientId_t is passed by value, so only the int result comes back to the caller.
		/// </summary>
		int ExportGetIdsForDrawingsNeedingNumbering(dotClientId_t DotClientId);
		/// <summary>
		/// Members from here to ExportCloningHandler take a handler struct named pHandler and
		/// return int. The exception is ExportCoreInternalCallsHandler, which takes
		/// dotGrCoreInternalCalls_t and returns ReturnValuesEnum.
		/// </summary>
		int ExportLayoutHandler(ref dotGrLayoutHandler_t pHandler);
		int ExportMarkLearningHandler(ref dotGrMarkLearningHandler_t pHandler);
		int ExportMarkListingHandler(ref dotGrMarkListingHandler_t pHandler);
		int ExportExtendedColorsHandler(ref dotGrExtendedColorsHandler_t pHandler);
		ReturnValuesEnum ExportCoreInternalCallsHandler(ref dotGrCoreInternalCalls_t pCoreInternalCalls);
		int ExportOperationHandler(ref dotGrOperationHandler_t pHandler);
		int ExportAssociativityHandler(ref dotGrAssociativityHandler_t pHandler);
		int ExportCloningHandler(ref dotGrCloningHandler_t pHandler);
		int ExportPrintDrawingHandler(ref dotGrPrintDrawing_t pPrintDrawing);
		/// <summary>
		/// Both user property members take the same dotGrUserProperty_t by ref and return
		/// ReturnValuesEnum.
		/// </summary>
		ReturnValuesEnum ExportUserPropertyHandler(ref dotGrUserProperty_t pProperty);
		ReturnValuesEnum ExportModelDatabaseUserPropertyHandler(ref dotGrUserProperty_t pProperty);
		/// <summary>
		/// Dimension members from here to ExportDimensionLinkHandler all return int; their
		/// parameter names vary in style, so tell them apart by type.
		/// </summary>
		int ExportStraightDimensionHandler(ref dotGrStraightDimension_t StraightDimension);
		int ExportStraightDimensionSetHandler(ref dotGrStraightDimensionSet_t StraightDimensionSet);
		/// <summary>
		/// Takes a generic dotGrDrawingObject_t, the same type ExportGetDotType accepts.
		/// </summary>
		int ExportStraightDimensionSetExcludePartsAccordingToFilter(ref dotGrDrawingObject_t drawingObject);
		int ExportStraightDimensionSetAttributesHandler(ref dotGrStraightDimensionSetAttributes_t StraightDimensionSetAttributes);
		int ExportAngleDimensionAttributesHandler(ref dotGrAngleDimensionAttributes_t AngleDimAttr);
		int ExportAngleDimensionHandler(ref dotGrAngleDimension_t pAngleDimension);
		int ExportRadiusDimensionAttributesHandler(ref dotGrRadiusDimensionAttributes_t RadiusDimAttr);
		int ExportRadiusDimensionHandler(ref dotGrRadiusDimension_t pRadiusDimension);
		int ExportCurvedDimensionRadialHandler(ref dotGrCurvedDimensionRadial_t CurvedDimension);
		int ExportCurvedDimensionSetRadialHandler(ref dotGrCurvedDimensionSetRadial_t CurvedDimensionSet);
		int ExportCurvedDimensionSetRadialAttributesHandler(ref dotGrCurvedDimensionSetRadialAttributes_t CurvedDimAttr);
		int ExportCurvedDimensionOrthogonalHandler(ref dotGrCurvedDimensionOrthogonal_t CurvedDimension);
		int ExportCurvedDimensionSetOrthogonalHandler(ref dotGrCurvedDimensionSetOrthogonal_t CurvedDimensionSet);
		int ExportCurvedDimensionSetOrthogonalAttributesHandler(ref dotGrCurvedDimensionSetOrthogonalAttributes_t CurvedDimAttr);
		int ExportDimensionLinkHandler(ref dotGrDimensionLink_t DimensionLink);
		/// <summary>
		/// The mark, symbol and level mark handlers return ReturnValuesEnum, while their attributes
		/// members return int.
		/// </summary>
		ReturnValuesEnum ExportMarkHandler(ref dotGrMarkBase_t pMarkBase);
		int ExportMarkAttributesHandler(ref dotGrMarkBaseAttributes_t pMarkBaseAttributes);
		ReturnValuesEnum ExportSymbolHandler(ref dotGrSymbol_t pSymbol);
		int ExportSymbolAttributesHandler(ref dotGrSymbolAttributes_t pSymbolAttributes);
		ReturnValuesEnum ExportLevelMarkHandler(ref dotGrLevelMark_t pLevelMark);
		int ExportLevelMarkAttributesHandler(ref dotGrLevelMarkAttributes_t pLevelMarkAttributes);
		int ExportGetDotType(ref dotGrDrawingObject_t pModelObject);
		ReturnValuesEnum ExportPickerHandler(ref dotDrawingUIPickerWrapper_t pickerData);
		/// <summary>
		/// The enumerator and the List&lt;object&gt; are both ref, so the callee may return a
		/// changed enumerator and even replace the list object itself. SelectInstances is a
		/// by-value flag.
		/// </summary>
		int ExportGetSnapshotFromDatabase(ref dotEnumerator_t Enumerator, ref List<object> SerializedObjects, bool SelectInstances);
		ReturnValuesEnum ExportDrawingObjectSelectorHandler(ref dotDrawingObjectSelector_t selectorData);
		int ExportViewAttributesHandler(ref dotGrViewAttributes_t pViewAttributes);
		int ExportAutomationHandler(ref dotGrAutomation_t pAutomation);
		ReturnValuesEnum ExportLeaderLineHandler(ref dotGrLeaderLine_t pLeaderLine);
		/// <summary>
		/// Plugin and Filename are ref, so both may come back changed; Applyvalues is passed by
		/// value.
		/// </summary>
		ReturnValuesEnum ExportPluginHandler(ref dotGrPlugin_t Plugin, ref string Filename, bool Applyvalues);
		ReturnValuesEnum ExportReinforcementHandler(ref dotGrReinforcementBase_t pReinforcement);
		/// <summary>
		/// modelIds is a ref List&lt;int&gt;, so the callee may assign a new list rather than fill
		/// the caller's.
		/// </summary>
		ReturnValuesEnum ExportReinforcementSetGroupGetModelIdentifiers(ref dotGrReinforcementSetGroupIdentifiers_t pIdentifiers, ref List<int> modelIds);
		ReturnValuesEnum ExportReinforcementBaseAttributesHandler(ref dotGrReinforcementBaseAttributes_t ReinforcementBaseAttributes);
		ReturnValuesEnum ExportAssociativityRuleHandler(ref dotGrAssociativity_t pAssociativity);
		ReturnValuesEnum ExportDetailMarkHandler(ref dotGrDetailMark_t pDetailMark);
		int ExportDetailMarkAttributesHandler(ref dotGrDetailMarkAttributes_t pDetailMarkAttributes);
		ReturnValuesEnum ExportSectionMarkHandler(ref dotGrSectionMark_t pSectionMark);
		ReturnValuesEnum ExportSectionMarkAttributesHandler(ref dotGrSectionMarkAttributes_t pSectionMarkAttributes);
		ReturnValuesEnum ExportViewCommandHandler(ref dotGrViewCommand_t pViewCommand);
		ReturnValuesEnum ExportPluginQueueHandler(ref dotGrPluginQueue_t pPluginQueue);
		ReturnValuesEnum ExportPickerCommandHandler(ref dotGrPickerCommand_t pPickerCommand);
		ReturnValuesEnum ExportEnumerateCustomLineTypes(ref dotGrCustomLineTypes_t pDotCustomLineTypes);
		int ExportGetChangedDrawingForUpdatedEvent(ref dotGrDrawingAttributes_t pDrawingAttributes);
		int ExportSetDrawingPlotDateById(int drawingId);
		/// <summary>
		/// modelObjectId is ref and drawingId is by value, so besides the result only modelObjectId
		/// can carry a value back.
		/// </summary>
		int ExportGetNextModelObjectIdentifier(ref int modelObjectId, int drawingId);
		/// <summary>
		/// Every member in this parameterless block, down to ExportDisplaySnapshotsDialog, hands
		/// back nothing but its int result.
		/// </summary>
		int ExportDisplayRevisionDialog();
		int ExportDisplayDrawingPropertiesDialog();
		int ExportArePoursShownInDrawing();
		int ExportDisplayDrawingUdaDialog();
		int ExportUpdateSelectedDrawings();
		int ExportNumberDrawings();
		int ExportUpdateSelectedDrawingMarks();
		int ExportRecreateSelectedDrawings();
		int ExportDeleteSelectedDrawings();
		int ExportDisplayDrawingCloningDialog();
		int ExportDisplaySnapshotsDialog();
		/// <summary>
		/// Both snapshot dialog variants take one string by value, so nothing returns through their
		/// parameters.
		/// </summary>
		int ExportDisplaySnapshotDialogByFileName(string fileName);
		int ExportDisplaySnapshotsDialogByGuid(string guid);
		int ExportAddToMasterDrawingCatalog();
		int ExportCopySelectedDrawingsToNewSheet();
		/// <summary>
		/// Highlight and unhighlight members come in pairs with identical by-value int parameters.
		/// </summary>
		int ExportHighlightGridLine(int GridLineId);
		int ExportUnhighlightGridLine(int GridLineId);
		int ExportHighlightPartInView(int ModelId, int ViewId);
		int ExportUnhighlightPartInView(int ModelId, int ViewId);
		/// <summary>
		/// IsStartPoint is an int, not a bool, in both pin members.
		/// </summary>
		int ExportShowAssociativityPinPushed(int DrawingObjectId, int IsStartPoint);
		int ExportShowAssociativityPinUnpushed(int DrawingObjectId, int IsStartPoint);
		int ExportFilterDrawingListByParts();
		int ExportSignalDrawingSelectionChanged();
		int ExportSignalDocumentManagerClosed();
		/// <summary>
		/// The controller is set by value but fetched through a ref parameter, the only way a
		/// controller can come back to the caller here.
		/// </summary>
		int ExportSetDocumentManagerController(IDocumentManagerController documentManagerController);
		int ExportGetDocumentManagerController(ref IDocumentManagerController documentManagerController);
		int ExportTryOpenDrawing(int drawingId);
		int ExportGetNumberOfNonUpToDateObjectsAndPours();
		/// <summary>
		/// Only member returning EditMode; it takes no parameters.
		/// </summary>
		EditMode ExportGetEditMode();
		/// <summary>
		/// The two export file name members differ only in includeRevisionInfo, a bool here and an
		/// int in the Ext variant. exportFileName is the one ref parameter, so a name can come back
		/// through it.
		/// </summary>
		int ExportGetDrawingExportFileName(int drawingId, string drawingFileName, string formatString, bool includeRevisionInfo, bool allowNameWithoutVariables, bool fullFileName, ref string exportFileName);
		int ExportGetDrawingExportFileNameExt(int drawingId, string drawingFileName, string formatString, int includeRevisionInfo, bool allowNameWithoutVariables, bool fullFileName, ref string exportFileName);
		int ExportSelectPartsByDrawings();
		/// <summary>
		/// Takes DotClientId plus two flags, all by value, so nothing but the int result returns.
		/// </summary>
		int ExportGetDrawingsBySelectedParts(dotClientId_t DotClientId, bool ignoreFilters, bool ignoreGADrawings);
		/// <summary>
		/// red, green and blue are bytes, so each channel is limited by its type to 0 to 255; color
		/// is an int.
		/// </summary>
		int ExportSetColorRgb(int color, byte red, byte green, byte blue);
		int ExportSetPenWidth(int color, int penWidth);
		int ExportRefreshColorMode();
		/// <summary>
		/// Returns bool, and because drawingGuid is ref, the callee can also hand back a changed
		/// string.
		/// </summary>
		bool ExportGetDrawingReadyForIssuingChangeEvent(ref string drawingGuid);
		/// <summary>
		/// These two members lack the Export prefix and return bool; both take two strings by
		/// value.
		/// </summary>
		bool LoadAttributeFileNameToDialogAndApply(string pAttributeFileName, string pDialogName);
		bool LoadAttributeFileNameToDialogAndModify(string pAttributeFileName, string pDialogName);
		/// <summary>
		/// dotClientId_t is passed by value, as in the other client id members, so only the int
		/// result returns.
		/// </summary>
		int ExportGetAllColorPaletteFiles(dotClientId_t DotClientId);
    }
}
