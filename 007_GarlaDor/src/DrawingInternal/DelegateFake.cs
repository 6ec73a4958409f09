/*
 * Answers ICDelegate's handler calls without doing any drawing work, so a subclass can override
 * only the calls it needs and leave the rest to a return strategy chosen through the generic
 * parameter. Each handler constructs a fresh ReturnStrategy through the new() constraint and asks
 * it for a value of that method's declared return type: int, ReturnValuesEnum, bool or EditMode.
 * No handler reads its arguments or writes any ref argument, so whatever a caller passes in comes
 * back as it was. The only state is one ContainerView, which GetSheet re-stamps with fixed
 * identifiers and returns on every call. DelegateFake closes the generic over
 * RaiseNotImplementedStrategy, giving a non-generic class with that strategy built in.
 */
namespace GarlaDor.DrawingInternal
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using GarlaDor.Drawing;
    using GarlaDor.RemotingHelper;

    /// <summary>
    /// Contains default implementations for all <see cref="ICDelegate"/> methods.
    /// </summary>
    /// <typeparam name="ReturnStrategy">Defines what an unsupported method should return.</typeparam>
    [ExcludeFromCodeCoverage]
    public class GenericDelegateFake<ReturnStrategy> : ICDelegate
        where ReturnStrategy : IReturnStrategy, new()
    {
        /// <summary>
        /// The one sheet object shared by all GetSheet calls. It is created with the fake and never
        /// replaced, so every caller receives the same reference. Changes a caller makes to
        /// properties other than the three that GetSheet resets persist into later results.
        /// </summary>
        private ContainerView sheet = new ContainerView();

        /// <summary>
        /// Returns the shared sheet after reasserting its identity, so a caller that changed
        /// DrawingIdentifier, Identifier or IsSheet on an earlier result sees them restored on the
        /// next call. Unlike the handlers below, this method is not virtual and does not consult
        /// the return strategy.
        /// </summary>
        public ContainerView GetSheet()
        {
            // A new Identifier object is assigned on each call. An Identifier a caller read from a
            // previous result is therefore no longer the object on the sheet, even though it holds
            // the same value, -999.
            sheet.DrawingIdentifier = new Identifier(-999);
            // The sheet's own identifier differs from the drawing identifier set just above, -888
            // against -999, so code that compares the two on this sheet finds them unequal.
            sheet.Identifier = new Identifier(-888);
            // The flag is set on every call rather than once at construction. A caller that clears
            // it on the returned sheet sees it true again after the next GetSheet.
            sheet.IsSheet = true;

            // The field itself is returned, not a copy, so mutating the result also mutates what
            // later callers get.
            return sheet;
        }

        /// <inheritdoc/>
        public virtual int ExportEnumerateObjects(ref dotEnumerator_t pEnumerator)
        {
            // The strategy is created anew on each call through the new() constraint, so no state
            // held by a strategy instance survives between calls. The enumerator passed by ref is
            // left exactly as the caller passed it.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportLineHandler(ref dotGrLine_t pLine)
        {
            // The line struct is neither read nor written, and the int result comes only from the
            // strategy. A subclass that needs real behaviour for lines must override this virtual
            // member.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportArcHandler(ref dotGrArc_t pArc)
        {
            // The arc data is ignored, so arcs with any radius or angles produce the same result
            // as any other call that returns int.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportPolylineHandler(ref dotGrPolyline_t pPolyline)
        {
            // The polyline, polygon, cloud, rectangle and circle handlers all follow the same
            // pattern. Their geometry arguments play no part in the result.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportPolygonHandler(ref dotGrPolygon_t pPolygon)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportCloudHandler(ref dotGrCloud_t pCloud)
        {
            // The cloud struct passed by ref keeps every field the caller set, because nothing
            // here assigns to it.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportRectangleHandler(ref dotGrRectangle_t pRectangle)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportCircleHandler(ref dotGrCircle_t pCircle)
        {
            // A circle of radius zero and one of any other size give identical results, since
            // pCircle is never inspected.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportOpenGraphicObjectAttributesHandler(ref dotGrOpenGraphicObjectAttributes_t pOpenGraphicObjectAttributes, int ObjectType)
        {
            // The ObjectType argument does not select a different result. For any value, including
            // zero or negatives, the outcome is decided by the strategy alone.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportClosedGraphicObjectAttributesHandler(ref dotGrClosedGraphicObjectAttributes_t pClosedGraphicObjectAttributes, int ObjectType)
        {
            // Like the open-object attributes handler, this ignores both ObjectType and the
            // attributes struct.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportPointListHandler(ref dotGrPointList_t pPointList)
        {
            // List handlers come in export and import pairs. Both directions return the strategy's
            // value and leave the list struct untouched.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ImportPointListHandler(ref dotGrPointList_t pPointList)
        {
            // An import here does not populate pPointList. A caller that reads points back after
            // this returns finds the struct exactly as it passed it, for example still empty if it
            // started empty.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportIntListHandler(ref dotGrIntList_t pIntList)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ImportIntListHandler(ref dotGrIntList_t pIntList)
        {
            // An integer list import fills nothing in, as with the point list import above. The
            // caller's count and contents are unchanged.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportDoubleListHandler(ref dotGrDoubleList_t pDoubleList)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ImportDoubleListHandler(ref dotGrDoubleList_t pDoubleList)
        {
            // A double list import behaves the same way: the ref struct goes back unmodified, and
            // the result depends only on the strategy.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportStringListHandler(ref dotGrStringList_t pStringList)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ImportStringListHandler(ref dotGrStringList_t pStringList)
        {
            // A string list import adds no strings to pStringList. Any strings it already held
            // remain as they were.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportMarkElementListHandler(ref dotGrElementList_t pElementList)
        {
            // Here the strategy is asked for ReturnValuesEnum instead of int, because each
            // method's type argument follows its declared return type. Any strategy plugged in
            // must be able to produce values of both types.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ImportMarkElementListHandler(ref dotGrElementList_t pElementList)
        {
            // The mark element list export returns ReturnValuesEnum, but its import counterpart
            // returns int. The type argument tracks that difference, so the two may yield
            // unrelated defaults from the same strategy.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportViewHandler(ref dotGrView_t pView)
        {
            // The view struct is ignored, so no view data is recorded, and a later view attributes
            // call does not reflect anything passed here.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportPartHandler(ref dotGrPart_t pPart)
        {
            // Each part and part attributes call is independent; calling one does not change what
            // the other returns.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportPartAttributesHandler(ref dotGrPartAttributes_t pPartAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportBoltHandler(ref dotGrBolt_t pBolt)
        {
            // Bolt and bolt attributes handlers return int and ignore their structs, matching the
            // part handlers above.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportBoltAttributesHandler(ref dotGrBoltAttributes_t pBoltAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportEdgeChamferHandler(ref dotGrEdgeChamfer_t pEdgeChamfer)
        {
            // Edge chamfer data is ignored, and the int result is the strategy's.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportEdgeChamferAttributesHandler(ref dotGrEdgeChamferAttributes_t pEdgeChamferAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportPourHandler(ref dotGrPour_t pPour)
        {
            // The pour handlers return int, while the pour break handlers below return
            // ReturnValuesEnum.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportPourAttributesHandler(ref dotGrPourAttributes_t pPourAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportPourBreakHandler(ref dotGrPourBreak_t pPourBreak)
        {
            // The strategy is asked for ReturnValuesEnum here, so a pour break call and a pour
            // call can come back with different kinds of value.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportPourBreakAttributesHandler(ref dotGrPourBreakAttributes_t pPourBreakAttributes)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportConnectionHandler(ref dotGrConnection_t pConnection)
        {
            // Connection data is not inspected, and no connection is created or recorded.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportSurfacingHandler(ref dotGrSurfacing_t pSurfacing)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportSurfacingAttributesHandler(ref dotGrSurfacingAttributes_t pSurfacingAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportWeldHandler(ref dotGrWeld_t pWeld)
        {
            // The weld and weld attributes handlers return ReturnValuesEnum, but the weld mark
            // handlers below return int. The type argument differs accordingly.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportWeldAttributesHandler(ref dotGrWeldAttributes_t pAttributes)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportWeldMarkHandler(ref dotGrWeldMark_t pWeldMark)
        {
            // The weld mark struct is left untouched, and the int result comes solely from the
            // strategy.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportWeldMarkAttributesHandler(ref dotGrWeldMarkAttributes_t pAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportTextHandler(ref dotGrText_t pText)
        {
            // The text handler returns ReturnValuesEnum, while its attributes handler returns int.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportTextAttributesHandler(ref dotGrTextAttributes_t pTextAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportEmbeddedObjectHandler(ref dotGrEmbeddedObject_t pEmbeddedObject)
        {
            // Embedded object, reference model, text file and link handlers and their attributes
            // handlers all return ReturnValuesEnum from the strategy and ignore their structs.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportEmbeddedObjectAttributesHandler(ref dotGrEmbeddedObjectAttributes_t pEmbeddedObjectAttributes)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportReferenceModelHandler(ref dotGrReferenceModel_t pReferenceModel)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportReferenceModelAttributesHandler(ref dotGrReferenceModelAttributes_t pReferenceModelAttributes)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportTextFileHandler(ref dotGrTextFile_t pTextFile)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportTextFileAttributesHandler(ref dotGrTextFileAttributes_t pTextFileAttributes)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportLinkHandler(ref dotGrLink_t pLink)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportLinkAttributesHandler(ref dotGrLinkAttributes_t pLinkAttributes)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportGridHandler(ref dotGrGrid_t pGrid)
        {
            // The grid and grid line handlers, with their attribute handlers, return int, so the
            // strategy's int result applies to all four.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportGridAttributesHandler(ref dotGrGridAttributes_t pGridAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportGridLineHandler(ref dotGrGridLine_t pGridLine)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportGridLineAttributesHandler(ref dotGrGridLineAttributes_t pGridLineAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportDrawingHandler(ref dotGrDrawingAttributes_t pDrawing)
        {
            // This handler takes drawing attributes and returns ReturnValuesEnum, whereas
            // ExportDrawingHandlerHandler just below returns int. The similar names do not share a
            // return type.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportDrawingHandlerHandler(ref dotGrDrawingHandler_t pHandler)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetIdsForDrawingsNeedingNumbering(dotClientId_t DotClientId)
        {
            // DotClientId is passed by value and not used, so no client receives drawing
            // identifiers from this call.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportLayoutHandler(ref dotGrLayoutHandler_t pHandler)
        {
            // The layout, mark learning and mark listing handler structs are passed by ref but
            // never written, so any handler data the caller prepared is returned unchanged.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportMarkLearningHandler(ref dotGrMarkLearningHandler_t pHandler)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportMarkListingHandler(ref dotGrMarkListingHandler_t pHandler)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <summary>
        /// This method has no inheritdoc tag, unlike its neighbours, but it is public virtual and
        /// gets its int result from the strategy in the same way.
        /// </summary>
        public virtual int ExportExtendedColorsHandler(ref dotGrExtendedColorsHandler_t pHandler)
        {
            // Colour data in pHandler is neither read nor filled in.
            return new ReturnStrategy().Return<int>();
        }

        /// <summary>
        /// This method also lacks an inheritdoc tag. Its ReturnValuesEnum result again comes only
        /// from the strategy.
        /// </summary>
        public virtual ReturnValuesEnum ExportCoreInternalCallsHandler(ref dotGrCoreInternalCalls_t pCoreInternalCalls)
        {
            // pCoreInternalCalls is left as passed, so a caller that expects output fields to be
            // set must override this method.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportOperationHandler(ref dotGrOperationHandler_t pHandler)
        {
            // The operation, associativity and cloning handler structs are ignored. Each returns
            // the strategy's int.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportAssociativityHandler(ref dotGrAssociativityHandler_t pHandler)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportCloningHandler(ref dotGrCloningHandler_t pHandler)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportPrintDrawingHandler(ref dotGrPrintDrawing_t pPrintDrawing)
        {
            // Print settings in pPrintDrawing are ignored, and nothing is printed.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportUserPropertyHandler(ref dotGrUserProperty_t pProperty)
        {
            // Both user property handlers, drawing and model database, take the same struct type
            // and both return ReturnValuesEnum. Neither reads or fills pProperty.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportModelDatabaseUserPropertyHandler(ref dotGrUserProperty_t pProperty)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportStraightDimensionHandler(ref dotGrStraightDimension_t StraightDimension)
        {
            // The straight dimension handlers and the dimension set handlers all return int and
            // leave their structs untouched.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportStraightDimensionSetHandler(ref dotGrStraightDimensionSet_t StraightDimensionSet)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportStraightDimensionSetExcludePartsAccordingToFilter(ref dotGrDrawingObject_t drawingObject)
        {
            // The drawing object is not filtered, and no parts are excluded by this call.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportStraightDimensionSetAttributesHandler(ref dotGrStraightDimensionSetAttributes_t StraightDimensionSetAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportAngleDimensionAttributesHandler(ref dotGrAngleDimensionAttributes_t AngleDimAttr)
        {
            // The angle, radius and curved dimension handlers share the pattern: the ref struct is
            // ignored and the result is the strategy's int.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportAngleDimensionHandler(ref dotGrAngleDimension_t pAngleDimension)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportRadiusDimensionAttributesHandler(ref dotGrRadiusDimensionAttributes_t RadiusDimAttr)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportRadiusDimensionHandler(ref dotGrRadiusDimension_t pRadiusDimension)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportCurvedDimensionRadialHandler(ref dotGrCurvedDimensionRadial_t CurvedDimension)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportCurvedDimensionSetRadialHandler(ref dotGrCurvedDimensionSetRadial_t CurvedDimensionSet)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportCurvedDimensionSetRadialAttributesHandler(ref dotGrCurvedDimensionSetRadialAttributes_t CurvedDimAttr)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportCurvedDimensionOrthogonalHandler(ref dotGrCurvedDimensionOrthogonal_t CurvedDimension)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportCurvedDimensionSetOrthogonalHandler(ref dotGrCurvedDimensionSetOrthogonal_t CurvedDimensionSet)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportCurvedDimensionSetOrthogonalAttributesHandler(ref dotGrCurvedDimensionSetOrthogonalAttributes_t CurvedDimAttr)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportDimensionLinkHandler(ref dotGrDimensionLink_t DimensionLink)
        {
            // The dimension link struct is neither read nor written.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportMarkHandler(ref dotGrMarkBase_t pMarkBase)
        {
            // The mark handler returns ReturnValuesEnum, while the mark attributes handler below
            // returns int.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportMarkAttributesHandler(ref dotGrMarkBaseAttributes_t pMarkBaseAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportSymbolHandler(ref dotGrSymbol_t pSymbol)
        {
            // The symbol handler returns ReturnValuesEnum, while its attributes handler returns
            // int, as with marks.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportSymbolAttributesHandler(ref dotGrSymbolAttributes_t pSymbolAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportLevelMarkHandler(ref dotGrLevelMark_t pLevelMark)
        {
            // Level mark handlers follow the same split between the main handler and its
            // attributes handler.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportLevelMarkAttributesHandler(ref dotGrLevelMarkAttributes_t pLevelMarkAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetDotType(ref dotGrDrawingObject_t pModelObject)
        {
            // No object type is derived from pModelObject. The int comes only from the strategy,
            // whatever the object is.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportPickerHandler(ref dotDrawingUIPickerWrapper_t pickerData)
        {
            // Picker data is ignored, and no picking happens.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetSnapshotFromDatabase(ref dotEnumerator_t Enumerator, ref List<object> SerializedObjects, bool SelectInstances)
        {
            // SerializedObjects is neither reassigned nor added to. A caller that passes an empty
            // list gets it back empty, and SelectInstances has no effect on the result.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportDrawingObjectSelectorHandler(ref dotDrawingObjectSelector_t selectorData)
        {
            // Selector data is ignored, so no drawing objects are selected.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportViewAttributesHandler(ref dotGrViewAttributes_t pViewAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportAutomationHandler(ref dotGrAutomation_t pAutomation)
        {
            // The automation struct is passed by ref but not modified.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportLeaderLineHandler(ref dotGrLeaderLine_t pLeaderLine)
        {
            // The leader line handler returns ReturnValuesEnum and ignores pLeaderLine.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportPluginHandler(ref dotGrPlugin_t Plugin, ref string Filename, bool Applyvalues)
        {
            // Filename is passed by ref but never reassigned, so the caller's string reference
            // comes back unchanged. Applyvalues does not alter the result.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportReinforcementHandler(ref dotGrReinforcementBase_t pReinforcement)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportReinforcementSetGroupGetModelIdentifiers(ref dotGrReinforcementSetGroupIdentifiers_t pIdentifiers, ref List<int> modelIds)
        {
            // modelIds is neither reassigned nor filled. A caller that starts with a new list of
            // zero identifiers still has zero after the call.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportReinforcementBaseAttributesHandler(ref dotGrReinforcementBaseAttributes_t ReinforcementBaseAttributes)
        {
            // Reinforcement attributes and associativity rules are ignored. Both return
            // ReturnValuesEnum from the strategy.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportAssociativityRuleHandler(ref dotGrAssociativity_t pAssociativity)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportDetailMarkHandler(ref dotGrDetailMark_t pDetailMark)
        {
            // The detail mark handler returns ReturnValuesEnum, while its attributes handler
            // returns int. The section mark pair below returns ReturnValuesEnum for both.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportDetailMarkAttributesHandler(ref dotGrDetailMarkAttributes_t pDetailMarkAttributes)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportSectionMarkHandler(ref dotGrSectionMark_t pSectionMark)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportSectionMarkAttributesHandler(ref dotGrSectionMarkAttributes_t pSectionMarkAttributes)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportViewCommandHandler(ref dotGrViewCommand_t pViewCommand)
        {
            // View, plugin queue and picker commands are not executed. Each returns the strategy's
            // ReturnValuesEnum.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportPluginQueueHandler(ref dotGrPluginQueue_t pPluginQueue)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportPickerCommandHandler(ref dotGrPickerCommand_t pPickerCommand)
        {
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual ReturnValuesEnum ExportEnumerateCustomLineTypes(ref dotGrCustomLineTypes_t pDotCustomLineTypes)
        {
            // No custom line types are enumerated into pDotCustomLineTypes.
            return new ReturnStrategy().Return<ReturnValuesEnum>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetChangedDrawingForUpdatedEvent(ref dotGrDrawingAttributes_t pDrawingAttributes)
        {
            // pDrawingAttributes is not filled with a changed drawing. A caller reading it
            // afterwards sees its own values.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportSetDrawingPlotDateById(int drawingId)
        {
            // drawingId is ignored, so no plot date is stored for any drawing.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetNextModelObjectIdentifier(ref int modelObjectId, int drawingId)
        {
            // modelObjectId stays at the value the caller passed. For example, passing 42 with any
            // drawingId leaves it at 42, and only the return code comes from the strategy.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportDisplayRevisionDialog()
        {
            // None of the parameterless dialog and command methods from here on opens a dialog or
            // changes drawings. Each simply returns the strategy's int.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportDisplayDrawingPropertiesDialog()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportArePoursShownInDrawing()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportDisplayDrawingUdaDialog()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportUpdateSelectedDrawings()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportNumberDrawings()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportUpdateSelectedDrawingMarks()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportRecreateSelectedDrawings()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportDeleteSelectedDrawings()
        {
            // Selected drawings are not deleted, recreated or updated, so calling these in any
            // order leaves nothing changed.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportDisplayDrawingCloningDialog()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportDisplaySnapshotsDialog()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportDisplaySnapshotDialogByFileName(string fileName)
        {
            // fileName is ignored, so a null, empty or valid name gives the same result.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportDisplaySnapshotsDialogByGuid(string guid)
        {
            // guid is ignored in the same way as the file name variant above.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportAddToMasterDrawingCatalog()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportCopySelectedDrawingsToNewSheet()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportHighlightGridLine(int GridLineId)
        {
            // GridLineId is not recorded. A highlight followed by an unhighlight leaves no trace,
            // and neither call depends on the other.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportUnhighlightGridLine(int GridLineId)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportHighlightPartInView(int ModelId, int ViewId)
        {
            // ModelId and ViewId are ignored, so highlighting works the same for any pair of
            // identifiers.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportUnhighlightPartInView(int ModelId, int ViewId)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportShowAssociativityPinPushed(int DrawingObjectId, int IsStartPoint)
        {
            // IsStartPoint is an int rather than a bool. Any value, including 0 or 1, takes the
            // same path.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportShowAssociativityPinUnpushed(int DrawingObjectId, int IsStartPoint)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportFilterDrawingListByParts()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportSignalDrawingSelectionChanged()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportSignalDocumentManagerClosed()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportSetDocumentManagerController(IDocumentManagerController documentManagerController)
        {
            // The controller passed in is not stored, so a later
            // ExportGetDocumentManagerController does not hand it back.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetDocumentManagerController(ref IDocumentManagerController documentManagerController)
        {
            // The ref argument is left as the caller passed it. A caller that passes null still
            // holds null afterwards.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportTryOpenDrawing(int drawingId)
        {
            // drawingId is ignored, and no drawing is opened.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetNumberOfNonUpToDateObjectsAndPours()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual EditMode ExportGetEditMode()
        {
            // The strategy is asked for an EditMode here, so it must be able to produce a value of
            // that enum as well as int, bool and ReturnValuesEnum.
            return new ReturnStrategy().Return<EditMode>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetDrawingExportFileName(int drawingId, string drawingFileName, string formatString, bool includeRevisionInfo, bool allowNameWithoutVariables, bool fullFileName, ref string exportFileName)
        {
            // exportFileName is not assigned, and formatString is not expanded. The caller's
            // string stays whatever it was before the call.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetDrawingExportFileNameExt(int drawingId, string drawingFileName, string formatString, int includeRevisionInfo, bool allowNameWithoutVariables, bool fullFileName, ref string exportFileName)
        {
            // This variant differs only in taking includeRevisionInfo as an int rather than a
            // bool. The result comes from the strategy either way.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportSelectPartsByDrawings()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetDrawingsBySelectedParts(dotClientId_t DotClientId, bool ignoreFilters, bool ignoreGADrawings)
        {
            // ignoreFilters and ignoreGADrawings do not affect the result, and nothing is sent to
            // DotClientId.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportSetColorRgb(int color, byte red, byte green, byte blue)
        {
            // The colour components are not stored, so a later ExportGetARGBFromColorIndex for the
            // same colour does not reflect them.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportSetPenWidth(int color, int penWidth)
        {
            // The pen width is not recorded against the colour index.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportRefreshColorMode()
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual bool ExportGetDrawingReadyForIssuingChangeEvent(ref string drawingGuid)
        {
            // This uses bool as the type argument. drawingGuid is passed by ref but not written.
            return new ReturnStrategy().Return<bool>();
        }

        /// <inheritdoc/>
        public virtual bool LoadAttributeFileNameToDialogAndApply(string pAttributeFileName, string pDialogName)
        {
            // Neither the attribute file nor the dialog name is used. The bool result comes only
            // from the strategy.
            return new ReturnStrategy().Return<bool>();
        }

        /// <inheritdoc/>
        public virtual bool LoadAttributeFileNameToDialogAndModify(string pAttributeFileName, string pDialogName)
        {
            // This mirrors the apply variant above, with both string arguments ignored.
            return new ReturnStrategy().Return<bool>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetColorIndexFromARGB(ref dotARGBColor_t ARGB)
        {
            // ARGB is not read, so every colour maps to the same strategy int.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetARGBFromColorIndex(int ColorIndex, ref dotARGBColor_t ARGB)
        {
            // ARGB is not filled in. A caller reading its channels after the call sees the values
            // it set before.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportIsStandardColor(int ColorIndex)
        {
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetColorIndexFromSaveFormat(string SaveFormat)
        {
            // SaveFormat is ignored, so no colour index is parsed from it.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetSaveFormatFromColorIndex(int ColorIndex, ref string SaveFormat)
        {
            // The SaveFormat ref argument keeps its incoming value, and no text is produced for
            // ColorIndex.
            return new ReturnStrategy().Return<int>();
        }

        /// <inheritdoc/>
        public virtual int ExportGetAllColorPaletteFiles(dotClientId_t DotClientId)
        {
            // DotClientId receives no palette files, and the result is the strategy's int, as with
            // the other client-id calls above.
            return new ReturnStrategy().Return<int>();
        }
    }

    /// <summary>
    /// Contains default implementations for all <see cref="ICDelegate"/> methods.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DelegateFake : GenericDelegateFake<RaiseNotImplementedStrategy>
    {
    }
}
