/*
 * Forwards drawing, model, color, dialog and selection requests from managed callers to the native
 * functions exported by garlador_application.dll, returning the native status either as an int or
 * cast to ReturnValuesEnum. Most public methods are one-line pass-throughs that hand their struct
 * by reference, so whatever the native side writes is visible to the caller afterwards. A few
 * methods do real work: string results go through fixed-capacity StringBuilder buffers,
 * ExportGetSnapshotFromDatabase pages a native enumerator into managed drawing instances, and
 * ExportReinforcementSetGroupGetModelIdentifiers copies and frees an unmanaged int array.
 * ExportPickerHandler runs a two-step pick, either directly or marshalled through BeginInvoke with
 * waits between the steps, and plugin attribute loads are routed to dialog loading instead of the
 * native plugin handler.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
using GarlaDor.Model;
using GarlaDor.Drawing;
using DotNetKit;
namespace GarlaDor.DrawingInternal
{
    /// <summary>
    /// The fixed Guid and the AutoDual class interface expose this class's public methods to COM
    /// clients under a stable identity. ComVisible(false) on a member, as on
    /// ExportLeaderLineHandler, keeps that member off the generated interface.
    /// </summary>
    [Guid("6758E94E-F901-4D14-93CC-BAB303C22631"),
    ClassInterface(ClassInterfaceType.AutoDual)]
    internal class CDelegateSynchronized : SynchronizeInvoke, ICDelegate
    {

        #region Imported C functions

        /// <summary>
        /// None of these imports sets CharSet, so string parameters marshal as ANSI and bool as a
        /// 4-byte Win32 BOOL. A ref struct parameter reaches native code as a pointer, and any
        /// values written there are copied back into the caller's struct. Keep each signature in
        /// step with the native export, because a mismatch is not caught at compile time and only
        /// shows up as corrupted data or a crash at call time.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportLineHandler(ref dotGrLine_t pLine);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportArcHandler(ref dotGrArc_t pArc);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportPolylineHandler(ref dotGrPolyline_t pPolyline);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportPolygonHandler(ref dotGrPolygon_t pPolygon);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportCloudHandler(ref dotGrCloud_t pCloud);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportRectangleHandler(ref dotGrRectangle_t pRectangle);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportCircleHandler(ref dotGrCircle_t pCircle);

        /// <summary>
        /// ObjectType goes along with the shared open-attribute struct, so one native entry point
        /// can serve several open graphic object kinds. The closed-object import that follows takes
        /// the same pairing.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportOpenGraphicObjectAttributesHandler(ref dotGrOpenGraphicObjectAttributes_t pOpenGraphicObjectAttributes, int ObjectType);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportClosedGraphicObjectAttributesHandler(ref dotGrClosedGraphicObjectAttributes_t pClosedGraphicObjectAttributes, int ObjectType);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportGridHandler(ref dotGrGrid_t pGrid);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportGridAttributesHandler(ref dotGrGridAttributes_t pGridAttributes);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportGridLineHandler(ref dotGrGridLine_t pGridLine);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportGridLineAttributesHandler(ref dotGrGridLineAttributes_t pGridLineAttributes);

        /// <summary>
        /// Each list type has one export and one import entry point taking the same struct. Both
        /// directions must therefore agree on that struct's layout.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportPointListHandler(ref dotGrPointList_t pPointList);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrImportPointListHandler(ref dotGrPointList_t pPointList);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportIntListHandler(ref dotGrIntList_t pIntList);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrImportIntListHandler(ref dotGrIntList_t pIntList);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportDoubleListHandler(ref dotGrDoubleList_t pDoubleList);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrImportDoubleListHandler(ref dotGrDoubleList_t pDoubleList);

        /// <summary>
        /// These two take the native string list form. The managed wrappers reach them only through
        /// dotGrStringList_t.CallNative, never directly.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportStringListHandler(ref dotGrNativeStringList_t pStringList);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrImportStringListHandler(ref dotGrNativeStringList_t pStringList);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportMarkElementListHandler(ref dotGrElementList_t pElementList);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrImportMarkElementListHandler(ref dotGrElementList_t pElementList);

        /// <summary>
        /// Several imports declare ReturnValuesEnum as their return type. The native int is
        /// reinterpreted as the enum's underlying value with no check that it is a defined member.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportViewHandler(ref dotGrView_t pView);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportEnumeratorHandler(ref dotEnumerator_t pEnumerator);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportPartHandler(ref dotGrPart_t pPart);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportPartAttributesHandler(ref dotGrPartAttributes_t pPartAttributes);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportBoltHandler(ref dotGrBolt_t pBolt);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportBoltAttributesHandler(ref dotGrBoltAttributes_t pBoltAttributes);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportEdgeChamferHandler(ref dotGrEdgeChamfer_t pEdgeChamfer); 

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportEdgeChamferAttributesHandler(ref dotGrEdgeChamferAttributes_t pEdgeChamferAttributes); 

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportPourHandler(ref dotGrPour_t pPour);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportPourAttributesHandler(ref dotGrPourAttributes_t pPourAttributes); 

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportPourBreakHandler(ref dotGrPourBreak_t pPourBreak);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportPourBreakAttributesHandler(ref dotGrPourBreakAttributes_t pPourBreakAttributes); 

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportConnectionHandler(ref dotGrConnection_t pConnection);

        /// <summary>
        /// The out int* receives a pointer to an array allocated on the native side.
        /// ExportReinforcementSetGroupGetModelIdentifiers reads that array and then releases it
        /// with FreeCoTaskMem, which requires the memory to come from the COM task allocator.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static unsafe extern int dotGrExportReinforcementSetGroupGetModelIdentifiers(ref dotGrReinforcementSetGroupIdentifiers_t pIdentifiers, out int* pModelIds); 

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportReinforcementBaseAttributesHandler(ref dotGrReinforcementBaseAttributes_t pReinforcementBaseAttributes); 

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportSurfacingHandler(ref dotGrSurfacing_t pSurfacing);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportSurfacingAttributesHandler(ref dotGrSurfacingAttributes_t pSurfacingAttributes);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportWeldHandler(ref dotGrWeld_t pWeld); 

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportWeldAttributesHandler(ref dotGrWeldAttributes_t pAttributes); 

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportWeldMarkHandler(ref dotGrWeldMark_t pWeldMark);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportWeldMarkAttributesHandler(ref dotGrWeldMarkAttributes_t pAttributes);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportTextHandler(ref dotGrText_t pText);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportTextAttributesHandler(ref dotGrTextAttributes_t pTextAttributes);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportPluginHandler(ref dotGrPlugin_t pPlugin);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportEmbeddedObjectHandler(ref dotGrEmbeddedObject_t pEmbeddedObject);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportEmbeddedObjectAttributesHandler(ref dotGrEmbeddedObjectAttributes_t pEmbeddedObjectAttributes);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportReferenceModelHandler(ref dotGrReferenceModel_t pReferenceModel);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportReferenceModelAttributesHandler(ref dotGrReferenceModelAttributes_t pReferenceModelAttributes);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportTextFileHandler(ref dotGrTextFile_t pTextFile);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportTextFileAttributesHandler(ref dotGrTextFileAttributes_t pTextFileAttributes);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportLinkHandler(ref dotGrLink_t pLink);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportLinkAttributesHandler(ref dotGrLinkAttributes_t pLinkAttributes);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportDrawingHandler(ref dotGrDrawingAttributes_t pDrawing);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportDrawingHandlerHandler(ref dotGrDrawingHandler_t pHandler);

        /// <summary>
        /// dotClientId_t is passed by value here, unlike the ref handler structs. The native side
        /// receives a copy and cannot write anything back through it.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportGetIdsForDrawingsNeedingNumbering(dotClientId_t DotClientId);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportLayoutHandler(ref dotGrLayoutHandler_t pHandler);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportMarkLearningHandler(ref dotGrMarkLearningHandler_t pHandler);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportMarkListingHandler(ref dotGrMarkListingHandler_t pHandler);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportExtendedColorsHandler(ref dotGrExtendedColorsHandler_t pHandler);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportCoreInternalCallsHandler(ref dotGrCoreInternalCalls_t pCoreInternalCalls);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportOperationHandler(ref dotGrOperationHandler_t pHandler);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportAssociativityHandler(ref dotGrAssociativityHandler_t pHandler);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportCloningHandler(ref dotGrCloningHandler_t pHandler);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportPrintDrawing(ref dotGrPrintDrawing_t pPrintDrawing);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportUserPropertyHandler(ref dotGrUserProperty_t pProperty);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportModelDatabaseUserPropertyHandler(ref dotGrUserProperty_t pProperty);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportStraightDimensionHandler(ref dotGrStraightDimension_t straightDimension);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportStraightDimensionSetHandler(ref dotGrStraightDimensionSet_t straightDimensionSet);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportStraightDimensionSetExcludePartsAccordingToFilter(ref dotGrDrawingObject_t drawingObject);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportDimensionLinkHandler(ref dotGrDimensionLink_t DimensionLink);        

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportStraightDimensionSetAttributesHandler(ref dotGrStraightDimensionSetAttributes_t StraightDimensionSetAttributes);       

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportAngleDimensionHandler(ref dotGrAngleDimension_t pAngleDimension);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportAngleDimensionAttributeHandler(ref dotGrAngleDimensionAttributes_t pAngleDimAttr);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportRadiusDimensionHandler(ref dotGrRadiusDimension_t pRadiusDimension);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportRadiusDimensionAttributeHandler(ref dotGrRadiusDimensionAttributes_t pRadiusDimAttr);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportCurvedDimensionRadialHandler(ref dotGrCurvedDimensionRadial_t CurvedDimension);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportCurvedDimensionSetRadialHandler(ref dotGrCurvedDimensionSetRadial_t CurvedDimensionSet);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportCurvedDimensionSetRadialAttributesHandler(ref dotGrCurvedDimensionSetRadialAttributes_t CurvedDimensionSetAttributes);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportCurvedDimensionOrthogonalHandler(ref dotGrCurvedDimensionOrthogonal_t CurvedDimension);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportCurvedDimensionSetOrthogonalHandler(ref dotGrCurvedDimensionSetOrthogonal_t CurvedDimensionSet);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportCurvedDimensionSetOrthogonalAttributesHandler(ref dotGrCurvedDimensionSetOrthogonalAttributes_t CurvedDimensionSetAttributes);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportMarkHandler(ref dotGrMarkBase_t pMarkBase);

        /// <summary>
        /// The color functions work on an int color index and an ARGB struct. The wrappers further
        /// down add only the debugger step-through attribute on top of these calls.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotExportGetColorIndexFromARGB(ref dotARGBColor_t ARGB);

        [DllImport("garlador_application.dll")]
        public static extern int dotExportGetARGBFromColorIndex(
                Int32 ColorIndex,
                ref dotARGBColor_t ARGB
            );

        [DllImport("garlador_application.dll")]
        public static extern int dotExportIsStandardColor(Int32 ColorIndex);

        /// <summary>
        /// The String parameter marshals as an ANSI, null-terminated string, so characters with no
        /// ANSI equivalent do not survive the trip.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotExportGetColorIndexFromSaveFormat(
                String SaveFormat
            );

        /// <summary>
        /// MaxChars tells the native side how many characters the StringBuilder can take.
        /// ExportGetSaveFormatFromColorIndex passes the buffer's own capacity here.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern
        int dotExportGetSaveFormatFromColorIndex(
                Int32 ColorIndex,
                Int32 MaxChars,
                StringBuilder SaveFormat
            );

        /// <summary>
        /// Like the numbering call above, this takes only the client id by value, so no result
        /// struct comes back to the caller.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportGetAllColorPaletteFiles(dotClientId_t DotClientId);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportMarkAttributesHandler(ref dotGrMarkBaseAttributes_t pMarkBaseAttributes);

        /// <summary>
        /// This is the picker entry point. ExportPickerHandler calls it twice per pick, either
        /// directly or through ExportPickerHandlerDelegate, and it has no public wrapper of its
        /// own.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportPickerHandler(ref dotDrawingUIPicker_t pickerData);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportDrawingObjectSelectorHandler(ref dotDrawingObjectSelector_t pickerData);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportViewAttributesHandler(ref dotGrViewAttributes_t pViewAttributes);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportSymbolHandler(ref dotGrSymbol_t pSymbol);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportSymbolAttributesHandler(ref dotGrSymbolAttributes_t pSymbolAttributes);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportLevelMarkHandler(ref dotGrLevelMark_t pLevelMark);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportLevelMarkAttributesHandler(ref dotGrLevelMarkAttributes_t pLevelMarkAttributes);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportAutomationHandler(ref dotGrAutomation_t pAutomation);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportLeaderLineHandler(ref dotGrLeaderLine_t LeaderLineStruct);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportGetDotType(ref dotGrDrawingObject_t pModelObject);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportReinforcementHandler(ref dotGrReinforcementBase_t pReinforcement);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportAssociativityRuleHandler(ref dotGrAssociativity_t pAssociativity);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportDetailMarkHandler(ref dotGrDetailMark_t pDotDetailMark);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportDetailMarkAttributesHandler(ref dotGrDetailMarkAttributes_t pDotDetailMarkAttributes);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportSectionMarkHandler(ref dotGrSectionMark_t pDotSectionMark);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportSectionMarkAttributesHandler(ref dotGrSectionMarkAttributes_t pDotSectionMarkAttributes);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportViewCommandHandler(ref dotGrViewCommand_t pDotViewCommand);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportPluginQueueHandler(ref dotGrPluginQueue_t pPluginQueue);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportPickerCommandHandler(ref dotGrPickerCommand_t pPickerCommand);

        [DllImport("garlador_application.dll")]
        public static extern ReturnValuesEnum dotGrExportEnumerateCustomLineTypes(ref dotGrCustomLineTypes_t pDotCustomLineTypes);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportGetChangedDrawingForUpdatedEvent(ref dotGrDrawingAttributes_t pDrawingAttributes);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportSetDrawingPlotDateById(Int32 drawingId);

        /// <summary>
        /// modelObjectId is passed by reference, so the native side can both read and replace the
        /// caller's value.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportGetNextModelObjectIdentifier(ref Int32 modelObjectId, Int32 drawingId);

        /// <summary>
        /// The parameterless imports from here on act on state held by the native application, such
        /// as the current drawing selection. The wrappers pass through whatever int each one
        /// returns.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotExportDisplayRevisionDialog();

        [DllImport("garlador_application.dll")]
        public static extern int dotExportDisplayDrawingPropertiesDialog();

        [DllImport("garlador_application.dll")]
        public static extern int dotExportArePoursShownInDrawing();

        [DllImport("garlador_application.dll")]
        public static extern int dotExportDisplayDrawingUdaDialog();

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportUpdateSelectedDrawings();

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportNumberDrawings();

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportUpdateSelectedDrawingMarks();

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportRecreateSelectedDrawings();

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportDeleteSelectedDrawings();

        [DllImport("garlador_application.dll")]
        public static extern int dotExportDisplayDrawingCloningDialog();

        [DllImport("garlador_application.dll")]
        public static extern int dotExportDisplaySnapshotsDialog();

        /// <summary>
        /// The file name and guid travel as ANSI strings. Nothing here checks or converts them
        /// before the call.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotExportDisplaySnapshotDialogByFileName(string fileName);

        [DllImport("garlador_application.dll")]
        public static extern int dotExportDisplaySnapshotsDialogByGuid(string guid);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportAddToMasterDrawingCatalog();

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportCopySelectedDrawingsToNewSheet();

        /// <summary>
        /// Highlight and unhighlight take raw ids, the part pair also needing a view id. The
        /// matching wrappers forward them unchanged.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotGrHighlightGridLine(int GridLineId);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrUnhighlightGridLine(int GridLineId);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrHighlightPartInView(int ModelId, int ViewId);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrUnhighlightPartInView(int ModelId, int ViewId);

        /// <summary>
        /// IsStartPoint is a managed bool marshalled as a 4-byte BOOL. The public wrappers take an
        /// int and convert it to bool first.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotGrShowAssociativityPinPushed(int DrawingObjectId, bool IsStartPoint);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrShowAssociativityPinUnpushed(int DrawingObjectId, bool IsStartPoint);

        [DllImport("garlador_application.dll")]
        public static extern int dotExportFilterDrawingListByParts();

        [DllImport("garlador_application.dll")]
        public static extern int dotExportSignalDrawingSelectionChanged();

        [DllImport("garlador_application.dll")]
        public static extern int dotExportSignalDocumentManagerClosed();

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportTryOpenDrawing(int drawingId);

        [DllImport("garlador_application.dll")]
        public static extern int dotGetNumberOfNonUpToDateObjectsAndPours();

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportGetEditMode();

        /// <summary>
        /// The StringBuilder is an output buffer whose size is not passed to native code, so the
        /// wrapper's preallocated capacity is all the room the native side gets.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportGetDrawingExportFileName(
                int drawingId, 
                string drawingFileName, 
                string formatString, 
                bool includeRevisionInfo,
                bool allowNameWithoutVariables,
                bool fullFileName,
                StringBuilder exportFileName);

        /// <summary>
        /// The Ext variant differs only in taking includeRevisionInfo as an int rather than a bool.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportGetDrawingExportFileNameExt(
                int drawingId,
                string drawingFileName,
                string formatString,
                int includeRevisionInfo,
                bool allowNameWithoutVariables,
                bool fullFileName,
                StringBuilder exportFileName);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportSelectPartsByDrawings();

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportGetDrawingsBySelectedParts(
                dotClientId_t DotClientId,
                bool ignoreFilters,
                bool ignoreGADrawings
                );

        /// <summary>
        /// The three color channels are bytes, so each one is limited to the range 0 to 255.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportSetColorRgb(Int32 color, byte red, byte green, byte blue);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportSetPenWidth(Int32 color, Int32 penWidth);

        [DllImport("garlador_application.dll")]
        public static extern int dotGrExportRefreshColorMode();

        /// <summary>
        /// The bool return is read from a 4-byte BOOL, so any nonzero native value comes back as
        /// true. The StringBuilder receives the drawing guid text.
        /// </summary>
        [DllImport("garlador_application.dll")]
        public static extern bool dotGrExportGetDrawingReadyForIssuingChangeEvent(StringBuilder guidString);

        #endregion

        /// <summary>
        /// A constructor that only checks where the instance is created, with no other setup.
        /// </summary>
        public CDelegateSynchronized()
        {
            AppDomain domain = AppDomain.CurrentDomain;

            // AppDomains whose friendly name begins with "test-domain-" or "domain-" return early
            // and skip the default-domain check entirely.
            if (domain.FriendlyName.StartsWith("test-domain-") || domain.FriendlyName.StartsWith("domain-"))
                return;

            // A failed check is reported through the trace listeners with this message.
            // Construction itself continues unless a listener ends the process.
            Trace.Assert(AppDomain.CurrentDomain.IsDefaultAppDomain(),
                         "CDelegateSynchronized must be instantiated in default application domain");
        }

        /// <summary>
        /// This is the first of the thin forwarding wrappers. Each one passes the caller's struct
        /// straight to its import and returns the native result untouched.
        /// </summary>
        public int ExportLineHandler(ref dotGrLine_t pLine)
        {
            return dotGrExportLineHandler(ref pLine);
        }

        public int ExportArcHandler(ref dotGrArc_t pArc)
        {
            return dotGrExportArcHandler(ref pArc);
        }

        public int ExportPolylineHandler(ref dotGrPolyline_t pPolyline)
        {
            return dotGrExportPolylineHandler(ref pPolyline);
        }

        public int ExportPolygonHandler(ref dotGrPolygon_t pPolygon)
        {
            return dotGrExportPolygonHandler(ref pPolygon);
        }

        public int ExportCloudHandler(ref dotGrCloud_t pCloud)
        {
            return dotGrExportCloudHandler(ref pCloud);
        }

        public int ExportRectangleHandler(ref dotGrRectangle_t pRectangle)
        {
            return dotGrExportRectangleHandler(ref pRectangle);
        }

        public int ExportCircleHandler(ref dotGrCircle_t pCircle)
        {
            return dotGrExportCircleHandler(ref pCircle);
        }

        /// <summary>
        /// ObjectType is widened from Int32 to the import's int, which is the same type, so it
        /// passes through unchanged.
        /// </summary>
        public int ExportOpenGraphicObjectAttributesHandler(ref dotGrOpenGraphicObjectAttributes_t pOpenGraphicObjectAttributes, Int32 ObjectType)
        {
            return dotGrExportOpenGraphicObjectAttributesHandler(ref pOpenGraphicObjectAttributes, ObjectType);
        }

        public int ExportClosedGraphicObjectAttributesHandler(ref dotGrClosedGraphicObjectAttributes_t pClosedGraphicObjectAttributes, Int32 ObjectType)
        {
            return dotGrExportClosedGraphicObjectAttributesHandler(ref pClosedGraphicObjectAttributes, ObjectType);
        }

        public int ExportPointListHandler(ref dotGrPointList_t pPointList)
        {
            return dotGrExportPointListHandler(ref pPointList);
        }

        /// <summary>
        /// The import direction uses the same struct as the export above it, so any field the
        /// native side fills is visible to the caller when this returns.
        /// </summary>
        public int ImportPointListHandler(ref dotGrPointList_t pPointList)
        {
            return dotGrImportPointListHandler(ref pPointList);
        }

        public int ExportIntListHandler(ref dotGrIntList_t pIntList)
        {
            return dotGrExportIntListHandler(ref pIntList);
        }

        public int ImportIntListHandler(ref dotGrIntList_t pIntList)
        {
            return dotGrImportIntListHandler(ref pIntList);
        }

        public int ExportDoubleListHandler(ref dotGrDoubleList_t pDoubleList)
        {
            return dotGrExportDoubleListHandler(ref pDoubleList);
        }

        public int ImportDoubleListHandler(ref dotGrDoubleList_t pDoubleList)
        {
            return dotGrImportDoubleListHandler(ref pDoubleList);
        }

        /// <summary>
        /// dotGrStringList_t is not the type the import accepts. CallNative receives the struct
        /// together with the native entry point as a delegate and performs the call in the native
        /// string list form.
        /// </summary>
        public int ExportStringListHandler(ref dotGrStringList_t pStringList)
        {
            return dotGrStringList_t.CallNative(ref pStringList, dotGrExportStringListHandler);
        }

        /// <summary>
        /// This uses the same CallNative route as the export, so both string list directions depend
        /// on that conversion.
        /// </summary>
        public int ImportStringListHandler(ref dotGrStringList_t pStringList)
        {
            return dotGrStringList_t.CallNative(ref pStringList, dotGrImportStringListHandler);
        }

        /// <summary>
        /// The wrapper turns the import's int into ReturnValuesEnum, while the matching import
        /// method below keeps returning a plain int.
        /// </summary>
        public ReturnValuesEnum ExportMarkElementListHandler(ref dotGrElementList_t pElementList)
        {
            return (ReturnValuesEnum)dotGrExportMarkElementListHandler(ref pElementList);
        }

        public int ImportMarkElementListHandler(ref dotGrElementList_t pElementList)
        {
            return dotGrImportMarkElementListHandler(ref pElementList);
        }

        //Gets the color index of a given ARGB value
        [DebuggerStepThrough()]
        public int ExportGetColorIndexFromARGB(ref dotARGBColor_t ARGB)
        {
            return dotExportGetColorIndexFromARGB(ref ARGB);
        }

        //Gets the current ARGB value of a given color index
        [DebuggerStepThrough()]
        public int ExportGetARGBFromColorIndex(Int32 ColorIndex, ref dotARGBColor_t ARGB)
        {
            return dotExportGetARGBFromColorIndex(ColorIndex, ref ARGB);
        }

        //Returns true if a color index is a standard color, false if it's a user color
        [DebuggerStepThrough()]
        public int ExportIsStandardColor(Int32 ColorIndex)
        {
            return dotExportIsStandardColor(ColorIndex);
        }

        //Get the color index from a color save format
        [DebuggerStepThrough()]
        public int ExportGetColorIndexFromSaveFormat(String SaveFormat)
        {
            // A null SaveFormat marshals as a null pointer, and how that is handled is up to the
            // native function.
            return dotExportGetColorIndexFromSaveFormat(SaveFormat);
        }

        //Gets the color save format from a given color index
        [DebuggerStepThrough()]
        public int ExportGetSaveFormatFromColorIndex(Int32 ColorIndex, ref String SaveFormat)
        {
            // MaxChars is both the StringBuilder capacity and the limit reported to native code.
            // Change the two together, or the native side may be told there is more room than the
            // buffer has.
            Int32 MaxChars = 128;
            StringBuilder saveString = new StringBuilder(MaxChars);

            Int32 retval = dotExportGetSaveFormatFromColorIndex(ColorIndex, MaxChars, saveString);
            // SaveFormat is overwritten whatever retval reports, so on failure it receives
            // whatever the buffer holds, which may be an empty string.
            SaveFormat = saveString.ToString();

            return retval;
        }

        //Gets all available color palette files
        [DebuggerStepThrough()]
        public int ExportGetAllColorPaletteFiles(dotClientId_t DotClientId)
        {
            // The palette files are not returned through this call. Only the client id and the
            // native status cross the boundary here.
            return dotGrExportGetAllColorPaletteFiles(DotClientId);
        }

        /// <summary>
        /// The grid and grid line wrappers are plain pass-throughs, each pairing an object handler
        /// with its attributes handler.
        /// </summary>
        public int ExportGridHandler(ref dotGrGrid_t pGrid)
        {
            return dotGrExportGridHandler(ref pGrid);
        }
        public int ExportGridAttributesHandler(ref dotGrGridAttributes_t pGridAttributes)
        {
            return dotGrExportGridAttributesHandler(ref pGridAttributes);
        }
        public int ExportGridLineHandler(ref dotGrGridLine_t pGridLine)
        {
            return dotGrExportGridLineHandler(ref pGridLine);
        }
        public int ExportGridLineAttributesHandler(ref dotGrGridLineAttributes_t pGridLineAttributes)
        {
            return dotGrExportGridLineAttributesHandler(ref pGridLineAttributes);
        }


        /// <summary>
        /// The import already returns ReturnValuesEnum, so the cast leaves the value as the native
        /// side produced it.
        /// </summary>
        public ReturnValuesEnum ExportViewHandler(ref dotGrView_t pView)
        {
            return (ReturnValuesEnum)dotGrExportViewHandler(ref pView);
        }

        /// <summary>
        /// This is a single enumerator step. ExportGetSnapshotFromDatabase calls it repeatedly and
        /// reads the batch fields the call leaves in the struct.
        /// </summary>
        public int ExportEnumerateObjects(ref dotEnumerator_t pEnumerator)
        {
            return dotGrExportEnumeratorHandler(ref pEnumerator);
        }

        /// <summary>
        /// Pages through the native enumerator until it reports no more objects and appends managed
        /// instances to SerializedObjects. The method always returns 1. Failures appear only as
        /// objects missing from the list and as trace output.
        /// </summary>
        public int ExportGetSnapshotFromDatabase(ref dotEnumerator_t Enumerator, ref List<object> SerializedObjects, bool SelectInstances)
        {
            // Each pass makes one native enumerator call. A return of zero or less ends the
            // snapshot before the batch is examined.
            while (ExportEnumerateObjects(ref Enumerator) > 0)
            {
                // nObjects gives how many entries of the parallel aObjectIDs and aObjectTypes
                // arrays belong to this batch.
                for (int i = 0; i < Enumerator.nObjects; i++)
                {
                    // The test reads batch-wide fields, not the entry at i, so an entire batch
                    // goes down one branch. When both FatherId and DrawingId are zero the entries
                    // are built as drawings; otherwise they are drawing objects of DrawingId.
                    if ((Enumerator.FatherId.ID == 0) && (Enumerator.DrawingId.ID == 0))
                    {
                        Drawing.Drawing oDrawing = null;
                        try
                        {
                            // If creating the instance throws, nothing is added for that entry, but
                            // nObjectToStart is still advanced in the catch. The exception is traced
                            // and the loop carries on with the next index.
                            oDrawing = Drawing.Drawing.GetCorrectInstance(new Identifier(Enumerator.aObjectIDs[i]), (Drawing.DrawingType)Enumerator.aObjectTypes[i], false);
                            // nObjectToStart moves forward right after the instance is created and
                            // before selection. If Select then throws, the catch sees a non-null
                            // oDrawing and does not count that entry a second time. For a batch of
                            // 3 whose second Select fails, the counter still rises by 3 and all
                            // three drawings are added.
                            Enumerator.nObjectToStart++;

                            // SelectInstances picks full selection; otherwise the drawing is only
                            // cache-selected.
                            if (SelectInstances)
                            {
                                oDrawing.Select();
                            }
                            else
                            {
                                oDrawing.CachedSelect();
                            }
                        }
                        catch (Exception e)
                        {
                            // Only the exception message is traced, with no stack or object id,
                            // and processing moves on to the next index.
                            Trace.WriteLine("Snapshot drawing entry failed: " + e.Message);
                            if (oDrawing == null)
                            {
                                Enumerator.nObjectToStart++;
                            }
                        }

                        // A drawing whose selection threw is still added, because oDrawing was
                        // assigned before the failing call.
                        if (oDrawing != null)
                        {
                            SerializedObjects.Add(oDrawing);
                        }
                    }
                    else
                    {
                        Drawing.DrawingObject oDrawingObject = null;

                        try
                        {
                            // The factory receives the entry id, the batch's drawing id and the
                            // type code cast to ObjectTypes. The next two lines then set both
                            // identifiers again, so the object carries exactly the enumerator's
                            // ids.
                            oDrawingObject = Drawing.DrawingObject.GetCorrectInstance(new Identifier(Enumerator.aObjectIDs[i]), new Identifier(Enumerator.DrawingId.ID), (Drawing.DrawingObject.ObjectTypes)Enumerator.aObjectTypes[i]);
                            oDrawingObject.DrawingIdentifier = new Identifier(Enumerator.DrawingId.ID);
                            oDrawingObject.Identifier = new Identifier(Enumerator.aObjectIDs[i]);
                            // This advances the counter the same way as the drawing branch: once
                            // after creation, with the catch advancing it only when creation
                            // itself failed.
                            Enumerator.nObjectToStart++;

                            // There is no cached-select fallback here, so with SelectInstances
                            // false drawing objects are returned unselected.
                            if (SelectInstances)
                            {
                                oDrawingObject.Select();
                            }                            
                        }
                        catch (Exception e)
                        {
                            Trace.WriteLine("Snapshot drawing object entry failed: " + e.Message);
                            if (oDrawingObject == null)
                            {
                                Enumerator.nObjectToStart++;
                            }
                        }

                        if (oDrawingObject != null)
                        {
                            SerializedObjects.Add(oDrawingObject);
                        }
                    }
                }

                // MoreObjectsLeft is checked after the whole batch is handled. The loop changes no
                // enumerator field other than nObjectToStart between calls, so that counter is
                // what the next call is given to resume from.
                if (Enumerator.MoreObjectsLeft <= 0)
                {
                    break;
                }
            }

            // The result is 1 in every case, including when the first enumerator call returns zero
            // and nothing is added.
            return 1;
        }

        /// <summary>
        /// The part, bolt, edge chamfer, pour and connection wrappers that follow are
        /// pass-throughs. Only the pour break pair and reinforcement differ, in returning
        /// ReturnValuesEnum.
        /// </summary>
        public int ExportPartHandler(ref dotGrPart_t pPart)
        {
            return dotGrExportPartHandler(ref pPart);
        }

        public int ExportPartAttributesHandler(ref dotGrPartAttributes_t pPartAttributes)
        {
            return dotGrExportPartAttributesHandler(ref pPartAttributes);
        }

        public int ExportBoltHandler(ref dotGrBolt_t pBolt)
        {
            return dotGrExportBoltHandler(ref pBolt);
        }

        public int ExportBoltAttributesHandler(ref dotGrBoltAttributes_t pBoltAttributes)
        {
            return dotGrExportBoltAttributesHandler(ref pBoltAttributes);
        }
        public int ExportEdgeChamferHandler(ref dotGrEdgeChamfer_t pEdgeChamfer)
        {
            return dotGrExportEdgeChamferHandler(ref pEdgeChamfer);
        }

        public int ExportEdgeChamferAttributesHandler(ref dotGrEdgeChamferAttributes_t pEdgeChamferAttributes)
        {
            return dotGrExportEdgeChamferAttributesHandler(ref pEdgeChamferAttributes);
        }
               public int ExportPourHandler(ref dotGrPour_t pPour)
        {
            return dotGrExportPourHandler(ref pPour);
        }

        public int ExportPourAttributesHandler(ref dotGrPourAttributes_t pPourAttributes)
        {
            return dotGrExportPourAttributesHandler(ref pPourAttributes);
        }
        /// <summary>
        /// The import is declared with ReturnValuesEnum as its return type, so no cast is needed.
        /// </summary>
        public ReturnValuesEnum ExportPourBreakHandler(ref dotGrPourBreak_t pPourBreak)
        {
            return dotGrExportPourBreakHandler(ref pPourBreak);
        }

        public ReturnValuesEnum ExportPourBreakAttributesHandler(ref dotGrPourBreakAttributes_t pPourBreakAttributes)
        {
            return (dotGrExportPourBreakAttributesHandler(ref pPourBreakAttributes));
        }

        public int ExportConnectionHandler(ref dotGrConnection_t pConnection)
        {
            return dotGrExportConnectionHandler(ref pConnection);
        }

        public ReturnValuesEnum ExportReinforcementHandler(ref dotGrReinforcementBase_t pReinforcement)
        {
            return (ReturnValuesEnum)dotGrExportReinforcementHandler(ref pReinforcement);
        }

        /// <summary>
        /// modelIds is appended to, never cleared, so a caller reusing a list keeps its earlier
        /// entries.
        /// </summary>
        public unsafe ReturnValuesEnum ExportReinforcementSetGroupGetModelIdentifiers(ref dotGrReinforcementSetGroupIdentifiers_t pIdentifiers, ref List<Int32> modelIds)
        {
            Int32* modelIdsPointer;
            // The native call fills pIdentifiers and sets modelIdsPointer to the start of the id
            // array it allocated.
            ReturnValuesEnum retVal = (ReturnValuesEnum)dotGrExportReinforcementSetGroupGetModelIdentifiers(ref pIdentifiers, out modelIdsPointer);

            // When the status is anything other than OK, the pointer is neither read nor freed and
            // modelIds is left as it was.
            if (retVal == ReturnValuesEnum.DOT_GR_OPERATION_OK)
            {
                // The count is read from pIdentifiers after the call, so the native side supplies
                // it. With NumberOfIdentifiers 3, elements 0, 1 and 2 are copied.
                for (int i = 0; i < pIdentifiers.NumberOfIdentifiers; i++)
                {
                    modelIds.Add(((Int32*)modelIdsPointer)[i]);
                }

                // The block is released only when at least one id was returned. With a count of 0
                // the pointer is left alone.
                if(pIdentifiers.NumberOfIdentifiers > 0)
                    Marshal.FreeCoTaskMem((IntPtr)modelIdsPointer);
            }

            return retVal;
        }

        public int ExportSurfacingHandler(ref dotGrSurfacing_t pSurfacing)
        {
            return dotGrExportSurfacingHandler(ref pSurfacing);
        }

        public int ExportSurfacingAttributesHandler(ref dotGrSurfacingAttributes_t pSurfacingAttributes)
        {
            return dotGrExportSurfacingAttributesHandler(ref pSurfacingAttributes);
        }

        /// <summary>
        /// The weld import already yields ReturnValuesEnum, while the weld attributes import
        /// returns an int that the wrapper below casts.
        /// </summary>
        public ReturnValuesEnum ExportWeldHandler(ref dotGrWeld_t pWeld)
        {
            return dotGrExportWeldHandler(ref pWeld);
        }

        public ReturnValuesEnum ExportWeldAttributesHandler(ref dotGrWeldAttributes_t pAttributes)
        {
            return (ReturnValuesEnum)dotGrExportWeldAttributesHandler(ref pAttributes);
        }

        public int ExportWeldMarkHandler(ref dotGrWeldMark_t pWeldMark)
        {
            return dotGrExportWeldMarkHandler(ref pWeldMark);
        }

        public int ExportWeldMarkAttributesHandler(ref dotGrWeldMarkAttributes_t pAttributes)
        {
            return dotGrExportWeldMarkAttributesHandler(ref pAttributes);
        }

        public ReturnValuesEnum ExportTextHandler(ref dotGrText_t pText)
        {
            return (ReturnValuesEnum)dotGrExportTextHandler(ref pText);
        }

        public int ExportTextAttributesHandler(ref dotGrTextAttributes_t pTextAttributes)
        {
            return dotGrExportTextAttributesHandler(ref pTextAttributes);
        }

        /// <summary>
        /// The plugin name is turned into a dialog form name through the plugin registry. The
        /// action runs only when that lookup succeeds; if it fails, the result is false without
        /// calling the action.
        /// </summary>
        private bool PerformActionUsingPluginFormFullName(string Pluginname, string Filename, Func<string, string, bool> action)
        {
            string formName;
            if (GarlaDor.Internal.Plugins.GetPluginFormFullName(Pluginname, out formName))
            {
                return action(Filename, formName);
            }

            return false;
        }

        /// <summary>
        /// Only a query of type ATTRIBUTES_LOAD is intercepted here; every other query reaches the
        /// native plugin handler. Filename is taken by reference but this method never changes it.
        /// </summary>
        public ReturnValuesEnum ExportPluginHandler(ref dotGrPlugin_t plugin, ref string Filename, bool Applyvalues)
        {
            if (plugin.DrawingObject.DatabaseObject.QueryType == QueryTypeEnum.ATTRIBUTES_LOAD)
            {
                if (Applyvalues)
                {
                    // The dialog loader is called on DelegateProxy.Delegate, not on this instance,
                    // with the plugin's form name and the given file.
                    if (PerformActionUsingPluginFormFullName(plugin.Name, Filename, (fileName, formName) => DelegateProxy.Delegate.LoadAttributeFileNameToDialogAndApply(fileName, formName)))
                        return ReturnValuesEnum.DOT_GR_OPERATION_OK;
                }
                // This test is reached with Applyvalues still true after a failed apply, so that
                // case skips the modify path and falls through to FAILED.
                if (!Applyvalues)
                {
                    if (PerformActionUsingPluginFormFullName(plugin.Name, Filename, (fileName, formName) => DelegateProxy.Delegate.LoadAttributeFileNameToDialogAndModify(fileName, formName)))
                        return ReturnValuesEnum.DOT_GR_OPERATION_OK; 
                }
                // Failure is returned when the form name lookup fails or the dialog load reports
                // anything but success. The native plugin handler is never called for load
                // queries.
                return ReturnValuesEnum.DOT_GR_OPERATION_FAILED;
            }
            // The plugin struct goes to native code by reference, so the caller sees anything the
            // handler writes.
            return (ReturnValuesEnum)dotGrExportPluginHandler(ref plugin);

        }

        /// <summary>
        /// Private imports stay off the COM surface as separate entry points. The public bool
        /// wrappers sit over them.
        /// </summary>
        [DllImport("garlador_application.dll")]
        private static extern int dotdiaLoadAttributeFileNameToDialogAndApply(string pAttributeFileName, string pDialogName);

        public bool LoadAttributeFileNameToDialogAndApply(string pAttributeFileName, string pDialogName)
        {
            // Only a native result of exactly 1 counts as success. A return of 0, 2 or -1 all give
            // false.
            return (dotdiaLoadAttributeFileNameToDialogAndApply(pAttributeFileName, pDialogName) == 1);
        }

        [DllImport("garlador_application.dll")]
        private static extern int dotdiaLoadAttributeFileNameToDialogAndModify(string pAttributeFileName, string pDialogName);

        public bool LoadAttributeFileNameToDialogAndModify(string pAttributeFileName, string pDialogName)
        {
            // The same rule holds here: only a native result of 1 becomes true.
            return (dotdiaLoadAttributeFileNameToDialogAndModify(pAttributeFileName, pDialogName) == 1);
        }

        /// <summary>
        /// The embedded object, reference model, text file and link wrappers turn the int results
        /// into ReturnValuesEnum, whatever the import's declared return type.
        /// </summary>
        public ReturnValuesEnum ExportEmbeddedObjectHandler(ref dotGrEmbeddedObject_t pObject)
        {
            return (ReturnValuesEnum)dotGrExportEmbeddedObjectHandler(ref pObject);
        }

        public ReturnValuesEnum ExportEmbeddedObjectAttributesHandler(ref dotGrEmbeddedObjectAttributes_t pAttr)
        {
            return (ReturnValuesEnum)dotGrExportEmbeddedObjectAttributesHandler(ref pAttr);
        }

        public ReturnValuesEnum ExportReferenceModelHandler(ref dotGrReferenceModel_t pObject)
        {
            return (ReturnValuesEnum)dotGrExportReferenceModelHandler(ref pObject);
        }

        public ReturnValuesEnum ExportReferenceModelAttributesHandler(ref dotGrReferenceModelAttributes_t pAttr)
        {
            return (ReturnValuesEnum)dotGrExportReferenceModelAttributesHandler(ref pAttr);
        }

        public ReturnValuesEnum ExportTextFileHandler(ref dotGrTextFile_t pObject)
        {
            return (ReturnValuesEnum)dotGrExportTextFileHandler(ref pObject);
        }

        public ReturnValuesEnum ExportTextFileAttributesHandler(ref dotGrTextFileAttributes_t pAttr)
        {
            return (ReturnValuesEnum)dotGrExportTextFileAttributesHandler(ref pAttr);
        }

        public ReturnValuesEnum ExportLinkHandler(ref dotGrLink_t pObject)
        {
            return (ReturnValuesEnum)dotGrExportLinkHandler(ref pObject);
        }

        public ReturnValuesEnum ExportLinkAttributesHandler(ref dotGrLinkAttributes_t pAttr)
        {
            return (ReturnValuesEnum)dotGrExportLinkAttributesHandler(ref pAttr);
        }

        public ReturnValuesEnum ExportDrawingHandler(ref dotGrDrawingAttributes_t pDrawing)
        {
            return (ReturnValuesEnum)dotGrExportDrawingHandler(ref pDrawing);
        }

        /// <summary>
        /// The doubled name is kept to match the native export, which takes a
        /// dotGrDrawingHandler_t.
        /// </summary>
        public int ExportDrawingHandlerHandler(ref dotGrDrawingHandler_t pHandler)
        {
            return dotGrExportDrawingHandlerHandler(ref pHandler);
        }

        public int ExportGetIdsForDrawingsNeedingNumbering(dotClientId_t DotClientId)
        {
            // The drawing ids are not returned through this method. The caller receives only the
            // native status.
            return dotGrExportGetIdsForDrawingsNeedingNumbering(DotClientId);
        }     
        public int ExportLayoutHandler(ref dotGrLayoutHandler_t pHandler)
        {
            return dotGrExportLayoutHandler(ref pHandler);
        }
        public int ExportMarkLearningHandler(ref dotGrMarkLearningHandler_t pHandler)
        {
            return dotGrExportMarkLearningHandler(ref pHandler);
        }

        public int ExportMarkListingHandler(ref dotGrMarkListingHandler_t pHandler)
        {
            return dotGrExportMarkListingHandler(ref pHandler);
        }

        public int ExportExtendedColorsHandler(ref dotGrExtendedColorsHandler_t pHandler)
        {
            return dotGrExportExtendedColorsHandler(ref pHandler);
        }

        /// <summary>
        /// As with weld, the import returns ReturnValuesEnum directly, so the value passes through
        /// without a cast.
        /// </summary>
        public ReturnValuesEnum ExportCoreInternalCallsHandler(ref dotGrCoreInternalCalls_t pCoreInternalCalls)
        {
            return dotGrExportCoreInternalCallsHandler(ref pCoreInternalCalls);
        }

        public int ExportOperationHandler(ref dotGrOperationHandler_t pHandler)
        {
            return dotGrExportOperationHandler(ref pHandler);
        }

        public int ExportAssociativityHandler(ref dotGrAssociativityHandler_t pHandler)
        {
            return dotGrExportAssociativityHandler(ref pHandler);
        }

        public int ExportCloningHandler(ref dotGrCloningHandler_t pHandler)
        {
            return dotGrExportCloningHandler(ref pHandler);
        }

        /// <summary>
        /// The wrapper's name ends in Handler, but it calls dotGrExportPrintDrawing.
        /// </summary>
        public int ExportPrintDrawingHandler(ref dotGrPrintDrawing_t pPrintDrawing)
        {
            return dotGrExportPrintDrawing(ref pPrintDrawing);
        }

        public ReturnValuesEnum ExportUserPropertyHandler(ref dotGrUserProperty_t pProperty)
        {
            return (ReturnValuesEnum)dotGrExportUserPropertyHandler(ref pProperty);
        }

        /// <summary>
        /// This uses the same dotGrUserProperty_t as the drawing user property call, but a separate
        /// native entry point.
        /// </summary>
        public ReturnValuesEnum ExportModelDatabaseUserPropertyHandler(ref dotGrUserProperty_t pProperty)
        {
            return (ReturnValuesEnum)dotGrExportModelDatabaseUserPropertyHandler(ref pProperty);
        }

        public int ExportStraightDimensionHandler(ref dotGrStraightDimension_t straightDimension)
        {
            return dotGrExportStraightDimensionHandler(ref straightDimension);
        }

        public int ExportStraightDimensionSetHandler(ref dotGrStraightDimensionSet_t straightDimensionSet)
        {
            return dotGrExportStraightDimensionSetHandler(ref straightDimensionSet);
        }

        public int ExportStraightDimensionSetExcludePartsAccordingToFilter(ref dotGrDrawingObject_t drawingObject)
        {
            return dotGrExportStraightDimensionSetExcludePartsAccordingToFilter(ref drawingObject);
        }

        public int ExportStraightDimensionSetAttributesHandler(ref dotGrStraightDimensionSetAttributes_t StraightDimensionSetAttributes)
        {
            return dotGrExportStraightDimensionSetAttributesHandler(ref StraightDimensionSetAttributes);
        }
        public int ExportDimensionLinkHandler(ref dotGrDimensionLink_t DimensionLink)
        {
            return dotGrExportDimensionLinkHandler(ref DimensionLink);
        }
        public int ExportAngleDimensionHandler(ref dotGrAngleDimension_t pAngleDimension)
        {
            return dotGrExportAngleDimensionHandler(ref pAngleDimension);
        }
        /// <summary>
        /// The wrapper's name says Attributes while the import it calls is singular,
        /// dotGrExportAngleDimensionAttributeHandler.
        /// </summary>
        public int ExportAngleDimensionAttributesHandler(ref dotGrAngleDimensionAttributes_t AngleDimAttr)
        {
            return dotGrExportAngleDimensionAttributeHandler(ref AngleDimAttr);
        }
        public int ExportRadiusDimensionHandler(ref dotGrRadiusDimension_t pRadiusDimension)
        {
            return dotGrExportRadiusDimensionHandler(ref pRadiusDimension);
        }
        /// <summary>
        /// The same singular import naming applies to the radius dimension attributes.
        /// </summary>
        public int ExportRadiusDimensionAttributesHandler(ref dotGrRadiusDimensionAttributes_t RadiusDimAttr)
        {
            return dotGrExportRadiusDimensionAttributeHandler(ref RadiusDimAttr);
        }
       public int ExportCurvedDimensionRadialHandler(ref dotGrCurvedDimensionRadial_t CurvedDimension)
        {
            return dotGrExportCurvedDimensionRadialHandler(ref CurvedDimension);
        }

        public int ExportCurvedDimensionSetRadialHandler(ref dotGrCurvedDimensionSetRadial_t CurvedDimensionSet)
        {
            return dotGrExportCurvedDimensionSetRadialHandler(ref CurvedDimensionSet);
        }

        public int ExportCurvedDimensionSetRadialAttributesHandler(ref dotGrCurvedDimensionSetRadialAttributes_t CurvedDimensionSetAttributes)
        {
            return dotGrExportCurvedDimensionSetRadialAttributesHandler(ref CurvedDimensionSetAttributes);
        }
          public int ExportCurvedDimensionOrthogonalHandler(ref dotGrCurvedDimensionOrthogonal_t CurvedDimension)
        {
            return dotGrExportCurvedDimensionOrthogonalHandler(ref CurvedDimension);
        }

        public int ExportCurvedDimensionSetOrthogonalHandler(ref dotGrCurvedDimensionSetOrthogonal_t CurvedDimensionSet)
        {
            return dotGrExportCurvedDimensionSetOrthogonalHandler(ref CurvedDimensionSet);
        }

        public int ExportCurvedDimensionSetOrthogonalAttributesHandler(ref dotGrCurvedDimensionSetOrthogonalAttributes_t CurvedDimensionSetAttributes)
        {
            return dotGrExportCurvedDimensionSetOrthogonalAttributesHandler(ref CurvedDimensionSetAttributes);
        }

        /// <summary>
        /// The mark import returns int, and this is where it becomes ReturnValuesEnum. The mark
        /// attributes wrapper below keeps the int.
        /// </summary>
        public ReturnValuesEnum ExportMarkHandler(ref dotGrMarkBase_t pMarkBase)
        {
            return (ReturnValuesEnum)dotGrExportMarkHandler(ref pMarkBase);
        }

        public int ExportGetDotType(ref dotGrDrawingObject_t pDrawingObject)
        {
            return dotGrExportGetDotType(ref pDrawingObject);
        }

        public int ExportMarkAttributesHandler(ref dotGrMarkBaseAttributes_t pMarkBaseAttributes)
        {
            return dotGrExportMarkAttributesHandler(ref pMarkBaseAttributes);
        }
        /// <summary>
        /// The signature mirrors dotGrExportPickerHandler, so the static import can be wrapped in a
        /// delegate and handed to BeginInvoke.
        /// </summary>
        private delegate ReturnValuesEnum ExportPickerHandlerDelegate(ref dotDrawingUIPicker_t pickerData);

        /// <summary>
        /// The wait blocks the calling thread until the invoked call finishes. The result must be a
        /// DotNetKit.AsyncResult, or the cast throws InvalidCastException.
        /// </summary>
        private object EndInvoke(ref dotDrawingUIPicker_t pickerData, IAsyncResult result)
        {
            result.AsyncWaitHandle.WaitOne();
            DotNetKit.AsyncResult asyncResult = (DotNetKit.AsyncResult)result;
            object[] args = asyncResult.Args;
            // The invoked call updates the boxed copy held in Args, not the caller's local, so
            // pickerData is refreshed by unboxing args[0].
            pickerData = (dotDrawingUIPicker_t)args[0];
            return asyncResult.Result;
        }

        /// <summary>
        /// The picker is built from the wrapper and driven through two native calls, a boundary
        /// step with PickCommandStarted 1 and a position step with 0. Only the six shared fields
        /// are copied back to the wrapper.
        /// </summary>
        public ReturnValuesEnum ExportPickerHandler(ref dotDrawingUIPickerWrapper_t pickerWrapper)
        {
            ReturnValuesEnum returnValues;
            // The struct starts default-initialised, and only the six fields handled by
            // CopyWrapperToPicker are filled from the wrapper.
            dotDrawingUIPicker_t pickerData = new dotDrawingUIPicker_t();
            CopyWrapperToPicker(pickerWrapper, ref pickerData);

			// On the synchronization thread both steps call native code directly, with no Reset,
			// SyncCallback or wait. Each step's result overwrites returnValues, so only the second
			// one is returned.
			if (DotNetKit.Synchronize.RunningInSynchronizationThread()) {
				//1st step: Pick boundarys
				pickerData.PickCommandStarted = 1;
				returnValues = dotGrExportPickerHandler(ref pickerData);
				pickerData.PickCommandStarted = 0;

				//2nd step: Pick the position
				returnValues = dotGrExportPickerHandler(ref pickerData);
			} else {
            // The synchronization state is reset before the first step so the later
            // WaitForSynchronization waits for this pick and not an earlier one.
            Synchronize.Reset();

            // 1st step: Pick boundarys
            pickerData.PickCommandStarted = 1;
            // SyncCallback is set only on this cross-thread path, before pickerData is boxed for
            // BeginInvoke.
            pickerData.SyncCallback = Synchronize.GetSyncCallback();
            // pickerData is copied into the argument array here. Changes made to the local
            // afterwards do not reach this call until EndInvoke copies the result back.
            IAsyncResult result1 = BeginInvoke((ExportPickerHandlerDelegate)dotGrExportPickerHandler, new object[] { pickerData });
            returnValues = (ReturnValuesEnum)EndInvoke(ref pickerData, result1);
            // Clearing the flag after EndInvoke means the second step runs on the updated struct
            // with PickCommandStarted 0.
            pickerData.PickCommandStarted = 0;

            // Execution is held here until the synchronization signal arrives, so the position
            // step cannot start before the boundary step has been synchronized.
            Synchronize.WaitForSynchronization();

            // 2nd step: Pick the position
            result1 = BeginInvoke((ExportPickerHandlerDelegate)dotGrExportPickerHandler, new object[] { pickerData });
            // The result of the first step is discarded, and only the second call's status reaches
            // the caller.
            returnValues = (ReturnValuesEnum)EndInvoke(ref pickerData, result1);
			}

            // Only the six shared fields go back to the wrapper; fields such as SyncCallback stay
            // in the local struct.
            CopyPickerToWrapper(pickerData, ref pickerWrapper);
            return returnValues;
        }
        /// <summary>
        /// The same six fields appear here and in CopyPickerToWrapper. A field added to the wrapper
        /// needs lines in both methods, or it is silently dropped on the round trip.
        /// </summary>
        private static void CopyWrapperToPicker(dotDrawingUIPickerWrapper_t pickerWrapper, ref dotDrawingUIPicker_t pickerData)
        {

            pickerData.PickType = pickerWrapper.PickType;
            pickerData.PickCount = pickerWrapper.PickCount;
            pickerData.PickCommandStarted = pickerWrapper.PickCommandStarted;
            pickerData.PickViewId = pickerWrapper.PickViewId;
            pickerData.Interrupted = pickerWrapper.Interrupted;
            pickerData.ClientId = pickerWrapper.ClientId;
        }

        /// <summary>
        /// pickerData is taken by value, so copying out of it leaves the caller's struct unchanged.
        /// </summary>
        private static void CopyPickerToWrapper(dotDrawingUIPicker_t pickerData, ref dotDrawingUIPickerWrapper_t pickerWrapper)
        {
            pickerWrapper.PickType = pickerData.PickType;
            pickerWrapper.PickCount = pickerData.PickCount;
            pickerWrapper.PickCommandStarted = pickerData.PickCommandStarted;
            pickerWrapper.PickViewId = pickerData.PickViewId;
            pickerWrapper.Interrupted = pickerData.Interrupted;
            pickerWrapper.ClientId = pickerData.ClientId;
        }


        public ReturnValuesEnum ExportDrawingObjectSelectorHandler(ref dotDrawingObjectSelector_t selectorData)
        {
            // The selector import returns int, which is cast to ReturnValuesEnum here.
            return (ReturnValuesEnum)dotGrExportDrawingObjectSelectorHandler(ref selectorData);
        }

        public int ExportViewAttributesHandler(ref dotGrViewAttributes_t pViewAttributes)
        {
            return dotGrExportViewAttributesHandler(ref pViewAttributes);
        }

        /// <summary>
        /// The symbol and level mark wrappers return ReturnValuesEnum, while their attribute
        /// wrappers return plain ints, matching the imports.
        /// </summary>
        public ReturnValuesEnum ExportSymbolHandler(ref dotGrSymbol_t pSymbol)
        {
            return (ReturnValuesEnum)dotGrExportSymbolHandler(ref pSymbol);
        }

        public int ExportSymbolAttributesHandler(ref dotGrSymbolAttributes_t pSymbolAttributes)
        {
            return dotGrExportSymbolAttributesHandler(ref pSymbolAttributes);
        }

        public ReturnValuesEnum ExportLevelMarkHandler(ref dotGrLevelMark_t pLevelMark)
        {
            return (ReturnValuesEnum)dotGrExportLevelMarkHandler(ref pLevelMark);
        }

        public int ExportLevelMarkAttributesHandler(ref dotGrLevelMarkAttributes_t pLevelMarkAttributes)
        {
            return dotGrExportLevelMarkAttributesHandler(ref pLevelMarkAttributes);
        }

        /// <summary>
        /// Any automation request in the struct is carried out on the native side; the wrapper only
        /// forwards it.
        /// </summary>
        public int ExportAutomationHandler(ref dotGrAutomation_t pAutomation)
        {
            return dotGrExportAutomationHandler(ref pAutomation);
        }
        /// <summary>
        /// ComVisible(false) leaves this method off the AutoDual class interface, so it is
        /// reachable only from managed callers.
        /// </summary>
        [ComVisible(false)]
        public ReturnValuesEnum ExportLeaderLineHandler(ref dotGrLeaderLine_t LeaderLineStruct)
        {
            return (ReturnValuesEnum)dotGrExportLeaderLineHandler(ref LeaderLineStruct);
        }

        /// <summary>
        /// This import returns int, so the cast supplies the ReturnValuesEnum the wrapper declares.
        /// </summary>
        public ReturnValuesEnum ExportReinforcementBaseAttributesHandler(ref dotGrReinforcementBaseAttributes_t pReinforcementBaseAttributes)
        {
            return (ReturnValuesEnum)dotGrExportReinforcementBaseAttributesHandler(ref pReinforcementBaseAttributes);
        }

        public ReturnValuesEnum ExportAssociativityRuleHandler(ref dotGrAssociativity_t pAssociativity)
        {
            return (ReturnValuesEnum)dotGrExportAssociativityRuleHandler(ref pAssociativity);
        }

        /// <summary>
        /// The detail mark wrapper returns the enum while its attributes wrapper keeps the int,
        /// following the import declarations.
        /// </summary>
        public ReturnValuesEnum ExportDetailMarkHandler(ref dotGrDetailMark_t pDotDetailMark)
        {
            return (ReturnValuesEnum)dotGrExportDetailMarkHandler(ref pDotDetailMark);
        }

        public int ExportDetailMarkAttributesHandler(ref dotGrDetailMarkAttributes_t pDotDetailMarkAttributes)
        {
            return dotGrExportDetailMarkAttributesHandler(ref pDotDetailMarkAttributes);
        }

        public ReturnValuesEnum ExportSectionMarkHandler(ref dotGrSectionMark_t pDotSectionMark)
        {
            return (ReturnValuesEnum)dotGrExportSectionMarkHandler(ref pDotSectionMark);
        }

        public ReturnValuesEnum ExportSectionMarkAttributesHandler(ref dotGrSectionMarkAttributes_t pDotSectionMarkAttributes)
        {
            return (ReturnValuesEnum)dotGrExportSectionMarkAttributesHandler(ref pDotSectionMarkAttributes);
        }

        public ReturnValuesEnum ExportViewCommandHandler(ref dotGrViewCommand_t pDotViewCommand)
        {
            return (ReturnValuesEnum)dotGrExportViewCommandHandler(ref pDotViewCommand);
        }

        /// <summary>
        /// The queue struct is passed by reference, so any entries the native side writes come back
        /// to the caller.
        /// </summary>
        public ReturnValuesEnum ExportPluginQueueHandler(ref dotGrPluginQueue_t pPluginQueue)
        {
            return (ReturnValuesEnum)dotGrExportPluginQueueHandler(ref pPluginQueue);
        }

        public ReturnValuesEnum ExportPickerCommandHandler(ref dotGrPickerCommand_t pPickerCommand)
        {
            return (ReturnValuesEnum)dotGrExportPickerCommandHandler(ref pPickerCommand);
        }

        /// <summary>
        /// The custom line type list arrives through the struct, and the return value carries only
        /// the status.
        /// </summary>
        public ReturnValuesEnum ExportEnumerateCustomLineTypes(ref dotGrCustomLineTypes_t pDotCustomLineTypes)
        {
            return (ReturnValuesEnum)dotGrExportEnumerateCustomLineTypes(ref pDotCustomLineTypes);
        }

        public int ExportGetChangedDrawingForUpdatedEvent(ref dotGrDrawingAttributes_t pDrawingAttributes)
        {
            return dotGrExportGetChangedDrawingForUpdatedEvent(ref pDrawingAttributes);
        }

        [DebuggerStepThrough()]
        public bool ExportGetDrawingReadyForIssuingChangeEvent(ref String drawingGuid)
        {
            // A capacity of 64 characters holds a GUID in its 36- or 38-character text forms with
            // room left over.
            StringBuilder guidString = new StringBuilder(64);
            bool returnStatus = dotGrExportGetDrawingReadyForIssuingChangeEvent(guidString);
            // drawingGuid is overwritten even when returnStatus is false, and can then be an empty
            // string.
            drawingGuid = guidString.ToString();
            return returnStatus;
        }

        public int ExportSetDrawingPlotDateById(Int32 drawingId)
        {
            return dotGrExportSetDrawingPlotDateById(drawingId);
        }

        public int ExportGetNextModelObjectIdentifier(ref Int32 modelObjectId, Int32 drawingId)
        {
            // modelObjectId is both input and output. The native side may replace the value the
            // caller passed in.
            return dotGrExportGetNextModelObjectIdentifier(ref modelObjectId, drawingId);
        }

        /// <summary>
        /// These selection-based commands take no arguments, so they act on whatever the native
        /// side currently holds as selected.
        /// </summary>
        public int ExportUpdateSelectedDrawings()
        {
            return dotGrExportUpdateSelectedDrawings();
        }

        public int ExportNumberDrawings()
        {
            return dotGrExportNumberDrawings();
        }

        public int ExportUpdateSelectedDrawingMarks()
        {
            return dotGrExportUpdateSelectedDrawingMarks();
        }

        public int ExportRecreateSelectedDrawings()
        {
            return dotGrExportRecreateSelectedDrawings();
        }

        public int ExportDeleteSelectedDrawings()
        {
            return dotGrExportDeleteSelectedDrawings();
        }

        public int ExportAddToMasterDrawingCatalog()
        {
            return dotGrExportAddToMasterDrawingCatalog();
        }

        public int ExportCopySelectedDrawingsToNewSheet()
        {
            return dotGrExportCopySelectedDrawingsToNewSheet();
        }

        /// <summary>
        /// The grid line highlight calls go to imports that lack the Export prefix, and each one
        /// forwards the id unchanged.
        /// </summary>
        public int ExportHighlightGridLine(Int32 GridLineId)
        {
            return dotGrHighlightGridLine(GridLineId);
        }

        public int ExportUnhighlightGridLine(Int32 GridLineId)
        {
            return dotGrUnhighlightGridLine(GridLineId);
        }

        public int ExportHighlightPartInView(Int32 ModelId, Int32 ViewId)
        {
            return dotGrHighlightPartInView(ModelId, ViewId);
        }

        public int ExportUnhighlightPartInView(Int32 ModelId, Int32 ViewId)
        {
            return dotGrUnhighlightPartInView(ModelId, ViewId);
        }

        /// <summary>
        /// Convert.ToBoolean treats any nonzero int as true, so an IsStartPoint of 2 or -1 selects
        /// the start point just as 1 does.
        /// </summary>
        public int ExportShowAssociativityPinPushed(int DrawingObjectId, int IsStartPoint)
        {
            return (int)dotGrShowAssociativityPinPushed(DrawingObjectId, Convert.ToBoolean(IsStartPoint));
        }

        public int ExportShowAssociativityPinUnpushed(int DrawingObjectId, int IsStartPoint)
        {
            // The same int-to-bool conversion applies when the pin is shown unpushed.
            return (int)dotGrShowAssociativityPinUnpushed(DrawingObjectId, Convert.ToBoolean(IsStartPoint));
        }

        public int ExportTryOpenDrawing(Int32 drawingId)
        {
            return dotGrExportTryOpenDrawing(drawingId);
        }

        public Int32 ExportGetNumberOfNonUpToDateObjectsAndPours()
        {
            return dotGetNumberOfNonUpToDateObjectsAndPours();
        }

        public EditMode ExportGetEditMode()
        {
            // The native int is cast to EditMode without range checking, so an unknown value
            // yields an enum outside its named members.
            return (EditMode)dotGrExportGetEditMode();
        }

        public int ExportGetDrawingExportFileName(
            Int32 drawingId,
            string drawingFileName,
            string formatString,
            bool includeRevisionInfo,
            bool allowNameWithoutVariables,
            bool fullFileName,
            ref String exportFileName)
        {
            // No buffer length is passed to native code. The StringBuilder capacity of 1024 is the
            // only space the native side can write into.
            StringBuilder exportFileNameSb = new StringBuilder(1024);

            int retVal = dotGrExportGetDrawingExportFileName(
                drawingId,
                drawingFileName,
                formatString,
                includeRevisionInfo,
                allowNameWithoutVariables,
                fullFileName,
                exportFileNameSb);

            // The output is assigned whatever retVal says, so on failure it holds the buffer's
            // contents as left.
            exportFileName = exportFileNameSb.ToString();

            return retVal;
        }

        /// <summary>
        /// This differs from ExportGetDrawingExportFileName only in the Int32 includeRevisionInfo,
        /// which is forwarded as given rather than as a bool.
        /// </summary>
        public int ExportGetDrawingExportFileNameExt(
            Int32 drawingId,
            string drawingFileName,
            string formatString,
            Int32 includeRevisionInfo,
            bool allowNameWithoutVariables,
            bool fullFileName,
            ref String exportFileName)
        {
            // This uses the same 1024-character buffer as the bool variant, so file name length
            // limits match across the two.
            StringBuilder exportFileNameSb = new StringBuilder(1024);

            int retVal = dotGrExportGetDrawingExportFileNameExt(
                drawingId,
                drawingFileName,
                formatString,
                includeRevisionInfo,
                allowNameWithoutVariables,
                fullFileName,
                exportFileNameSb);

            exportFileName = exportFileNameSb.ToString();

            return retVal;
        }

        public int ExportSelectPartsByDrawings()
        {
            return dotGrExportSelectPartsByDrawings();
        }

        public int ExportGetDrawingsBySelectedParts(dotClientId_t DotClientId, bool ignoreFilters, bool ignoreGADrawings)
        {
            // Both flags are marshalled as 4-byte BOOL. The resulting drawings are not returned
            // through this method.
            return dotGrExportGetDrawingsBySelectedParts(
                DotClientId,
                ignoreFilters,
                ignoreGADrawings
                );
        }

        public int ExportSetColorRgb(Int32 color, byte red, byte green, byte blue)
        {
            // The color index and the three byte channels are forwarded unchanged. A channel value
            // of 255 is the top of its range.
            return dotGrExportSetColorRgb(color, red, green, blue);
        }

        public int ExportSetPenWidth(Int32 color, Int32 penWidth)
        {
            // The pen width is tied to a color index rather than to a drawing object.
            return dotGrExportSetPenWidth(color, penWidth);
        }

        public int ExportRefreshColorMode()
        {
            // Color settings changed through the two calls above may need this refresh call. The
            // wrapper itself does not invoke it.
            return dotGrExportRefreshColorMode();
        }

        /// <summary>
        /// The dialog wrappers return whatever int the native dialog call produces, with no
        /// conversion.
        /// </summary>
        public Int32 ExportDisplayRevisionDialog()
        {
            return dotExportDisplayRevisionDialog();
        }

        public Int32 ExportDisplayDrawingPropertiesDialog()
        {
            return dotExportDisplayDrawingPropertiesDialog();
        }

        public Int32 ExportArePoursShownInDrawing()
        {
            return dotExportArePoursShownInDrawing();
        }

        public Int32 ExportDisplayDrawingUdaDialog()
        {
            return dotExportDisplayDrawingUdaDialog();
        }
        public Int32 ExportDisplayDrawingCloningDialog()
        {
            return dotExportDisplayDrawingCloningDialog();
        }

        public Int32 ExportDisplaySnapshotsDialog()
        {
            return dotExportDisplaySnapshotsDialog();
        }

        public Int32 ExportDisplaySnapshotDialogByFileName(string fileName)
        {
            // Both snapshot dialog variants pass their string as ANSI, with no validation before
            // the call.
            return dotExportDisplaySnapshotDialogByFileName(fileName);
        }

        public Int32 ExportDisplaySnapshotsDialogByGuid(string guid)
        {
            return dotExportDisplaySnapshotsDialogByGuid(guid);
        }

        public Int32 ExportFilterDrawingListByParts()
        {
            return dotExportFilterDrawingListByParts();
        }                

        /// <summary>
        /// These signal wrappers only notify the native side; any listener work happens there.
        /// </summary>
        public Int32 ExportSignalDrawingSelectionChanged()
        {
            return dotExportSignalDrawingSelectionChanged();
        }

        public Int32 ExportSignalDocumentManagerClosed()
        {
            return dotExportSignalDocumentManagerClosed();
        }

        /// <summary>
        /// The controller is stored on Operation.RemoteDocumentManagerController, whose obsolete
        /// warning CS0618 is suppressed around the assignment. A null argument is stored as is, and
        /// the method returns 1 in every case.
        /// </summary>
        public Int32 ExportSetDocumentManagerController(IDocumentManagerController documentManagerController)
        {
#pragma warning disable CS0618
            Operation.RemoteDocumentManagerController = documentManagerController;
#pragma warning restore CS0618
            return 1;
        }

        /// <summary>
        /// This reads back whatever was last stored on Operation, which can be null. It always
        /// returns 1.
        /// </summary>
        public Int32 ExportGetDocumentManagerController(ref IDocumentManagerController documentManagerController)
        {
#pragma warning disable CS0618
            documentManagerController = Operation.RemoteDocumentManagerController;
#pragma warning restore CS0618
            return 1;
        }
    }
}
