/*
 * Declares the call surface that the model classes use to reach the host application. Each member
 * takes plain values or fixed-layout structs, mostly by ref, and returns an int status. A caller
 * fills a struct from its own fields and passes it by ref. On a positive result it reads the same
 * struct back, as AnalysisResult and AnalysisResultPositions do through DelegateProxy.Delegate.
 * One struct type is reused across the create, select and modify members of an object kind, so one
 * layout carries both request and reply.
 */
namespace GarlaDor.Internal
{
	/// <summary>
	/// Callback type that takes no arguments and returns nothing.
	/// </summary>
	public delegate void SyncHandler();

	/// <summary>
	/// Every member returns int. The callers shown treat a value above zero as success and anything
	/// else as failure, and keep their own state unchanged on failure. After a successful call they
	/// read their results back out of the ref arguments.
	/// </summary>
	public interface ICDelegate
	{
		/// <summary>
		/// Interactive selection and picking; the selector and picker structs are passed by ref, so
		/// the implementation can write into them.
		/// </summary>
		int ExportUIObjectSelect(ref dotUIModelObjectSelector_t pSelector);
		int ExportUIObjectPick(ref dotUIPicker_t pPicker);
		int ExportTaskObjectAttach (ref dotTaskObjectAttacher_t pSelector);

		/// <summary>
		/// The key struct carries object type, id, load case, position and value type in.
		/// AnalysisResult copies every field back out of it, including Value and ModId, after a
		/// positive return.
		/// </summary>
		int ExportQueryAnalysisResult(ref dotADResultKey_t pAnalysisResult);
		/// <summary>
		/// Fills the positions struct for one object; AnalysisResultPositions then reads back
		/// nPositions entries from each of its 20-slot arrays.
		/// </summary>
		int ExportGetAnalysisResultPositions(ref dotADResultPositions_t pResultPositions);

		/// <summary>
		/// Creation members. Parts and bolt groups take two structs, a contour or shape data plus
		/// the object itself. Loads take common and class attributes, and every other kind here
		/// takes one struct.
		/// </summary>
		int ExportCreatePart (ref dotContour_t pP1, ref dotPart_t pPart);
		/// <summary>
		/// Takes two object ids by value rather than structs; the int result is the only output.
		/// </summary>
		int ExportCompareObjects(int ObjectId, int ObjectToCompareId);
		int ExportCreateBoltGroup (ref dotBoltShapeData_t pBoltShapeData, ref dotBoltGroup_t pBoltGroup);
		int ExportCreateBooleanPart (ref dotBooleanPart_t pBooleanPart);
		int ExportCreateFittingOrCutPlane (ref dotFittingOrCutPlane_t pFittingOrCutPlane);
		int ExportCreateSurfaceTreatment (ref dotSurfaceTreatment_t pTreatment);
		int ExportCreateWeld (ref dotWeld_t pWeld);
		int ExportCreateSingleRebar (ref dotSingleRebar_t pSingleRebar);
		int ExportCreateRebarGroup (ref dotRebarGroup_t pRebarGroup);
		int ExportCreateRebarMesh (ref dotRebarMesh_t pRebarMesh);
		int ExportCreateRebarStrand (ref dotRebarStrand_t pRebarStrand);
		int ExportCreateRebarSplice (ref dotRebarSplice_t pRebarSplice);
		int ExportCreateControlPlane (ref dotControlPlane_t pControlPlane);
		int ExportCreateGridPlane (ref dotGridPlane_t pGridPlane);
		int ExportCreateGrid (ref dotGrid_t pGrid);
		int ExportCreateReferenceModel (ref dotReferenceModel_t pReferenceModel);
		int ExportCreateReferenceModelObjectAttributeEnumerator (ref dotReferenceModelObjectAttributeEnumerator_t pEnumerator);
		int ExportCreateReferenceModelObjectAttribute (ref dotReferenceModelObjectAttribute_t pRMOAttribute);
		int ExportCreateTask (ref dotTask_t pTask);
		int ExportCreateTaskDependency (ref dotTaskDependency_t pTaskDependency);
		int ExportCreateTaskWorktype (ref dotTaskWorktype_t pTaskWorktype);
		int ExportCreateLoad (ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes);
		int ExportCreateLoadGroup (ref dotLoadGroup_t pLoadGroup);
		int ExportCreateComponent (ref dotBaseComponent_t pBaseComponent);
	
		/// <summary>
		/// The father component id comes back through the ref int, separately from the status.
		/// </summary>
		int ExportGetFatherComponent(int ObjectId, ref int FatherComponentId);

		/// <summary>
		/// Select members reuse the create members' struct types. Rebar bars (through dotWire_t),
		/// reference model objects and assemblies can be selected but have no create member here.
		/// </summary>
		int ExportSelectPart (ref dotContour_t pP1, ref dotPart_t pPart);
		int ExportSelectBoltGroup (ref dotBoltShapeData_t pBoltShapeData, ref dotBoltGroup_t pBoltGroup);
		int ExportSelectBooleanPart (ref dotBooleanPart_t pBooleanPart);
		int ExportSelectFittingOrCutPlane (ref dotFittingOrCutPlane_t pFittingOrCutPlane);
		int ExportSelectSurfaceTreatment (ref dotSurfaceTreatment_t pTreatment);
		int ExportSelectWeld (ref dotWeld_t pWeld);
		int ExportSelectSingleRebar (ref dotSingleRebar_t pSingleRebar);
		int ExportSelectRebarGroup (ref dotRebarGroup_t pRebarGroup);
		int ExportSelectRebarBars (ref dotWire_t pWire);
		int ExportSelectRebarMesh (ref dotRebarMesh_t pRebarMesh);
		int ExportSelectRebarStrand (ref dotRebarStrand_t pRebarStrand);
		int ExportSelectRebarSplice (ref dotRebarSplice_t pRebarSplice);
		int ExportSelectControlPlane (ref dotControlPlane_t pControlPlane);
		int ExportSelectGridPlane (ref dotGridPlane_t pGridPlane);
		int ExportSelectGrid (ref dotGrid_t pGrid);
		int ExportSelectReferenceModel (ref dotReferenceModel_t pReferenceModel);
		int ExportSelectReferenceModelObject (ref dotReferenceModelObject_t pReferenceModelObject);
		int ExportSelectTask (ref dotTask_t pTask);
		int ExportSelectTaskDependency (ref dotTaskDependency_t pTaskDependency);
		int ExportSelectTaskWorktype (ref dotTaskWorktype_t pTaskWorktype);
		int ExportSelectLoad (ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes);
		int ExportSelectLoadGroup (ref dotLoadGroup_t pLoadGroup);
		int ExportSelectAssembly (ref dotAssembly_t pAssembly);
		int ExportSelectComponent (ref dotBaseComponent_t pBaseComponent);

		/// <summary>
		/// Modify members take the same struct types as the matching select members; assemblies can
		/// be modified but not created here.
		/// </summary>
		int ExportModifyPart (ref dotContour_t pP1, ref dotPart_t pPart);
		int ExportModifyBoltGroup (ref dotBoltShapeData_t pBoltShapeData, ref dotBoltGroup_t pBoltGroup);
		int ExportModifyBooleanPart (ref dotBooleanPart_t pBooleanPart);
		int ExportModifyFittingOrCutPlane (ref dotFittingOrCutPlane_t pFittingOrCutPlane);
		int ExportModifySurfaceTreatment (ref dotSurfaceTreatment_t pTreatment);
		int ExportModifyWeld (ref dotWeld_t pWeld);
		int ExportModifySingleRebar (ref dotSingleRebar_t pSingleRebar);
		int ExportModifyRebarGroup (ref dotRebarGroup_t pRebarGroup);
		int ExportModifyRebarMesh (ref dotRebarMesh_t pRebarMesh);
		int ExportModifyRebarStrand (ref dotRebarStrand_t pRebarStrand);
		int ExportModifyRebarSplice (ref dotRebarSplice_t pRebarSplice);
		int ExportModifyControlPlane (ref dotControlPlane_t pControlPlane);
		int ExportModifyGridPlane (ref dotGridPlane_t pGridPlane);
		int ExportModifyGrid (ref dotGrid_t pGrid);
		int ExportModifyReferenceModel (ref dotReferenceModel_t pReferenceModel);
		int ExportModifyTask (ref dotTask_t pTask);
		int ExportModifyTaskDependency (ref dotTaskDependency_t pTaskDependency);
		int ExportModifyTaskWorktype (ref dotTaskWorktype_t pTaskWorktype);
		int ExportModifyLoad (ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes);
		int ExportModifyLoadGroup (ref dotLoadGroup_t pLoadGroup);
		int ExportModifyAssembly (ref dotAssembly_t pAssembly);
		int ExportModifyComponent (ref dotBaseComponent_t pBaseComponent);

		/// <summary>
		/// Hierarchic definitions, hierarchic objects and child-list operations each go through
		/// their own struct.
		/// </summary>
		int ExportHierarchicDefinition (ref dotHierarchicDefinition_t pHierarchicDefinition);
		int ExportHierarchicObject (ref dotHierarchicObject_t pHierarchicObject);
		int ExportHierarchicObjectChildrenOperation (ref dotHierarchicList_t pHierarchicList);	

		/// <summary>
		/// Deletion takes only an identifier struct rather than the full object struct.
		/// </summary>
		int ExportDeleteObject (ref dotIdentifier_t pIdentifier);
		int ExportEnumerateObjects (ref dotEnumerator_t pEnumerator);
		int ExportGetSolid (ref dotSolid_t pSolid);
		int ExportGetIntersectionSolid (ref dotIntersectionSolid_t pSolid);
		int ExportCommitChanges (ref dotModelCommit_t pModelCommit);
		/// <summary>
		/// The clash check switch is a bool passed by value. The clash count comes back through a
		/// ref int, and single clashes come back through dotClash_t.
		/// </summary>
		int ExportRunOrStopClashCheck (bool RunningClashCheck);
		int ExportGetDetectedClash (ref dotClash_t pClash);
		int ExportGetNumberOfClashes (ref int pClashes);
		int ExportGetDotType (ref dotModelObject_t pModelObject);
		int ExportGetModuleQuery (ref dotModuleManagerQuery_t pModuleQuery);
		int ExportGetPartMark (ref dotPartMark_t pPartMark);
		/// <summary>
		/// Takes the model object in and returns its coordinate system through the second ref
		/// struct.
		/// </summary>
		int ExportGetCoordinateSystem (ref dotModelObject_t pModelObject, ref dotCoordinateSystem_t pCoordinateSystem);
		/// <summary>
		/// Get and set pairs share one struct type per plane kind, so a value read by the getter
		/// has the type the setter accepts.
		/// </summary>
		int ExportGetPlane (ref dotPlane_t pPlane);
		int ExportSetPlane (ref dotPlane_t pPlane);
		int ExportGetTransformationPlane (ref dotTransformationPlane_t pPlane);
		int ExportSetTransformationPlane (ref dotTransformationPlane_t pPlane);

		int ExportSetProperty(ref dotSetProperty_t pProperty);
		int ExportGetProperties(ref dotGetProperties_t pProperties);	
		int ExportGetSetModelInfo(ref dotModelInfo_t pInfo);
		int ExportGetProjectInfo(ref dotProjectInfo_t pInfo);
		int ExportModifyProjectInfo(ref dotProjectInfo_t pInfo);
		
		/// <summary>
		/// Takes no arguments; each of the two ToStack members that follow takes one attribute or
		/// one input struct per call.
		/// </summary>
		int ExportInitializeComponentStacks();
		int ExportAddComponentAttributeToStack (ref dotComponentAttribute_t pAttr);		
		int ExportAddComponentInputToStack (ref dotComponentInputObject_t pObj);
		int ExportGetComponentInput (ref dotComponentInputObject_t pObj);
		int ExportLoadComponentAttributes (ref dotBaseComponent_t pBaseComponent);	
		int ExportGetComponentAttribute (ref dotIdentifier_t pIdentifier, ref dotComponentAttribute_t pAttribute);

		/// <summary>
		/// Identifier and GUID travel together in one combined struct.
		/// </summary>
		int ExportGetIdentifierByGUID (ref dotIdentifierToGUID_t pIdentifierToGUID);

		/// <summary>
		/// Reports and NC output take request structs; displaying a report and running a macro take
		/// only a file name string.
		/// </summary>
		int ExportCreateReport(ref dotCreateReportFromModel_t aReport);
		int ExportDisplayReport(string FileName);

		int ExportCreateNC(ref dotCreateNCFromModel_t aNC);

		int ExportRunMacro(string FileName);
		/// <summary>
		/// Takes no input; the running state is reported only through the int result.
		/// </summary>
		int IsMacroRunning();

		int ExportSaveAsWebModel(ref dotSaveAsWebModel_t pSaveAsWebModel);

		/// <summary>
		/// dotGetAdvancedOption_t arrives with name, type and iteration set by its constructor and
		/// with its value fields zeroed.
		/// </summary>
		int ExportGetAdvancedOption(ref dotGetAdvancedOption_t pArgument);
		int ExportManipulateObject(ref dotManipulateObject_t pArgument);
		
		/// <summary>
		/// Temporary drawing of text, polylines and polygon surfaces, one struct per shape.
		/// </summary>
		int ExportDrawTemporaryText(ref dotDrawText_t pArgument);
		int ExportDrawTemporaryPolyLine(ref dotDrawPolyLine_t pArgument);
		int ExportDrawTemporaryPolygonSurface(ref dotDrawPolygonSurface_t pArgument);

		/// <summary>
		/// Phase get and set share dotPhase_t.
		/// </summary>
		int ExportSetObjectPhase(ref dotPhase_t pArgument);
		int ExportGetObjectPhase(ref dotPhase_t pArgument);
		int ExportGetModificationStamp(ref dotModificationStamp_t pModStmp);

		/// <summary>
		/// Insert, modify and select take a view struct, while GetViews takes a selector; the
		/// representation is set by a name string.
		/// </summary>
		int ExportInsertView(ref dotView_t View);
		int ExportModifyView(ref dotView_t View);
		int ExportSelectView(ref dotView_t pView);
		int ExportGetViews(ref dotViewSelector_t pViews);
		int ExportSetRepresentation(string Representation);

		/// <summary>
		/// Camera get and set both take the view and the camera together by ref.
		/// </summary>
		int ExportGetViewCamera(ref dotView_t pDotView, ref dotCamera_t pDotCamera);
		int ExportSetViewCamera(ref dotView_t pDotView, ref dotCamera_t pDotCamera);

		/// <summary>
		/// Commands and actions are started by name with one parameter string and no struct.
		/// </summary>
		int ExportDasStartCommand(string CommandName, string Parameter);
		int ExportDasStartAction(string ActionName, string Parameter);

		/// <summary>
		/// Each list kind (ints, strings, points) has an Export and an Import member that share one
		/// struct type.
		/// </summary>
		int ExportIntListHandler(ref dotnetIntList_t pIntList);
		int ImportIntListHandler(ref dotnetIntList_t pIntList);

		int ExportStringListHandler(ref dotnetStringList_t pStringList);
		int ImportStringListHandler(ref dotnetStringList_t pStringList);

		int ExportPointListHandler(ref dotnetPointList_t pPointList);
		int ImportPointListHandler(ref dotnetPointList_t pPointList);
	}
}
