/*
 * Lets managed callers reach exported functions of a native host executable through P/Invoke, and
 * implements ISynchronizeInvoke so that chosen calls can be queued to the Akit thread and awaited.
 * Most instance methods hand their struct arguments by reference straight to one native export on
 * the caller's own thread and return its integer status unchanged. The static helpers do the same
 * for named int, double and string values and for part geometry. Picking and command starts
 * instead go through BeginInvoke and EndInvoke, bracketed by the shared Synchronize object: Reset,
 * hand its callback to native code, wait for the queued call, then WaitForSynchronization.
 */
#define TRACE
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
namespace GarlaDor.Internal
{
	/// <summary>
	/// Fixes the COM class identifier of this type, so it does not depend on the identifier the
	/// runtime would otherwise generate from the type and assembly names.
	/// </summary>
	[Guid("144F66AD-2538-4be8-8D9A-85D7C3F7E7E3")]
	internal sealed class CDelegateSynchronized : ISynchronizeInvoke, ICDelegate
	{
		private const bool AKitSynchronization = true;
		/// <summary>
		/// The named-value exports return a native boolean. With default marshaling, that return is
		/// read as a four-byte Win32 BOOL, so any nonzero value arrives as true. The pName strings
		/// use the default ANSI marshaling of DllImport.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportSetIntValue")]
		internal static extern bool dotExportSetIntValue(string pName, int Value);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetIntValue")]
		internal static extern bool dotExportGetIntValue(string pName, ref int pValue);
		/// <summary>
		/// Same pattern as the int pair: the setter takes the value by value, and the getter writes
		/// into the caller's variable through the ref argument only as far as the native side
		/// chooses to.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportSetDoubleValue")]
		internal static extern bool dotExportSetDoubleValue(string pName, double Value);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetDoubleValue")]
		internal static extern bool dotExportGetDoubleValue(string pName, ref double pValue);
		/// <summary>
		/// The value is marshaled explicitly as a null-terminated ANSI string, which matches how
		/// the name argument is marshaled by default.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportSetStringValue")]
		internal static extern bool dotExportSetStringValue(string pName, [MarshalAs(UnmanagedType.LPStr)] string aValue);
		/// <summary>
		/// The StringBuilder is passed as a writable character buffer whose size is its capacity.
		/// The caller must size it before the call, and GetStringValue does this with a fixed
		/// capacity.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportGetStringValue")]
		internal static extern bool dotExportGetStringValue(string pName, StringBuilder aValue);
		/// <summary>
		/// Fills the supplied StringBuilder buffer in the same way as dotExportGetStringValue.
		/// GetEnvironmentString gives it a larger capacity.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportGetEnvironmentString")]
		internal static extern bool dotExportGetEnvironmentString(string pName, StringBuilder Value);
		/// <summary>
		/// Both material values come back only through the two ref doubles. The bool return is the
		/// only sign of whether they were written.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportGetMaterialProperties")]
		internal static extern bool dotExportGetMaterialProperties(string pMaterialName, ref double pElasticity, ref double pPoisson);
		/// <summary>
		/// The three point structs are filled in by the export. The Id selects the part, and
		/// nothing here checks it before the call.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportGetPartCoordinateSystem")]
		internal static extern bool dotExportGetPartCoordinateSystem(int Id, ref dotPoint_t pX, ref dotPoint_t pY, ref dotPoint_t pZ);
		/// <summary>
		/// Extends the part variant with SubId and Chamfered integers, which are passed through as
		/// given.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportGetPolybeamCoordinateSystem")]
		internal static extern bool dotExportGetPolybeamCoordinateSystem(int Id, int SubId, int Chamfered, ref dotPoint_t pX, ref dotPoint_t pY, ref dotPoint_t pZ);
		/// <summary>
		/// Returns two points through ref arguments. Their meaning as minimum and maximum is
		/// decided on the native side.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportGetPartExtrema")]
		internal static extern bool dotExportGetPartExtrema(int PartId, ref dotPoint_t pMin, ref dotPoint_t pMax);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetProfileData")]
		internal static extern bool dotExportGetProfileData(int Id, ref dotProfileData_t pProfileData);
		/// <summary>
		/// From here on the exports return an int status instead of a bool and take their structs
		/// by ref. Whatever the native side writes into a struct comes back through that ref
		/// argument. The instance wrappers further down pass these statuses on without checking
		/// them.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportGetSolid")]
		public static extern int dotExportGetSolid(ref dotSolid_t pSolid);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetIntersectionSolid")]
		public static extern int dotExportGetIntersectionSolid(ref dotIntersectionSolid_t pSolid);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetDotType")]
		public static extern int dotExportGetDotType(ref dotModelObject_t pModelObject);
		/// <summary>
		/// The query struct carries both the request and the answer, as do the info structs of the
		/// next few exports.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportGetModuleQuery")]
		public static extern int dotExportGetModuleQuery(ref dotModuleManagerQuery_t pModuleQuery);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetSetModelInfo")]
		public static extern int dotExportGetSetModelInfo(ref dotModelInfo_t pInfo);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetProjectInfo")]
		public static extern int dotExportGetProjectInfo(ref dotProjectInfo_t pInfo);
		/// <summary>
		/// Shares dotProjectInfo_t with dotExportGetProjectInfo, so a struct read by one can be
		/// edited and passed to the other.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyProjectInfo")]
		public static extern int dotExportModifyProjectInfo(ref dotProjectInfo_t pInfo);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetIdentifierByGUID")]
		public static extern int dotExportGetIdentifierByGUID(ref dotIdentifierToGUID_t pIdentifierToGUID);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateReport")]
		public static extern int dotExportCreateReport(ref dotCreateReportFromModel_t aReport);
		/// <summary>
		/// The file name goes to native code as an ANSI string by default. Only the int status
		/// comes back.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportDisplayReport")]
		public static extern int dotExportDisplayReport(string FileName);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateNC")]
		public static extern int dotExportCreateNC(ref dotCreateNCFromModel_t aNC);
		[DllImport("garlador.exe", EntryPoint = "dotExportRunMacro")]
		public static extern int dotExportRunMacro(string FileName);
		/// <summary>
		/// Takes no arguments. The int result is passed to callers of IsMacroRunning unchanged.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportIsMacroRunning")]
		public static extern int dotExportIsMacroRunning();
		[DllImport("garlador.exe", EntryPoint = "dotExportGetAdvancedOption")]
		public static extern int dotExportGetAdvancedOption(ref dotGetAdvancedOption_t pArgument);
		/// <summary>
		/// The three temporary drawing exports each take one argument struct by ref and differ only
		/// in the struct type.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportDrawTemporaryText")]
		public static extern int dotExportDrawTemporaryText(ref dotDrawText_t pArgument);
		[DllImport("garlador.exe", EntryPoint = "dotExportDrawTemporaryPolyLine")]
		public static extern int dotExportDrawTemporaryPolyLine(ref dotDrawPolyLine_t pArgument);
		[DllImport("garlador.exe", EntryPoint = "dotExportDrawTemporaryPolygonSurface")]
		public static extern int dotExportDrawTemporaryPolygonSurface(ref dotDrawPolygonSurface_t pArgument);
		/// <summary>
		/// Set and get share dotPhase_t, so one struct type serves both directions.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportSetObjectPhase")]
		public static extern int dotExportSetObjectPhase(ref dotPhase_t pArgument);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetObjectPhase")]
		public static extern int dotExportGetObjectPhase(ref dotPhase_t pArgument);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetModificationStamp")]
		public static extern int dotExportGetModificationStamp(ref dotModificationStamp_t pModStmp);
		/// <summary>
		/// Takes no arguments. The two Add...ToStack exports that follow each take one attribute or
		/// input struct per call.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportInitializeComponentStacks")]
		public static extern int dotExportInitializeComponentStacks();
		[DllImport("garlador.exe", EntryPoint = "dotExportAddComponentAttributeToStack")]
		public static extern int dotExportAddComponentAttributeToStack(ref dotComponentAttribute_t pInfo);
		[DllImport("garlador.exe", EntryPoint = "dotExportAddComponentInputToStack")]
		public static extern int dotExportAddComponentInputToStack(ref dotComponentInputObject_t pInfo);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetComponentInput")]
		public static extern int dotExportGetComponentInput(ref dotComponentInputObject_t pInfo);
		/// <summary>
		/// Takes the same component struct as the create, select and modify component exports.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportLoadComponentAttributes")]
		public static extern int dotExportLoadComponentAttributes(ref dotBaseComponent_t pBaseComponent);
		/// <summary>
		/// Takes an identifier and an attribute struct, both by ref. The attribute is the one
		/// expected to be filled.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportGetComponentAttribute")]
		public static extern int dotExportGetComponentAttribute(ref dotIdentifier_t pIdentifier, ref dotComponentAttribute_t pAttribute);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetPartMark")]
		public static extern int dotExportGetPartMark(ref dotPartMark_t pPartMark);
		/// <summary>
		/// Takes a model object struct and a coordinate system struct. The object struct selects
		/// the object, and the coordinate system struct receives the result.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportGetCoordinateSystem")]
		public static extern int dotExportGetCoordinateSystem(ref dotModelObject_t pModelObject, ref dotCoordinateSystem_t pCoordinateSystem);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetPlane")]
		public static extern int dotExportGetPlane(ref dotPlane_t pPlane);
		[DllImport("garlador.exe", EntryPoint = "dotExportSetPlane")]
		public static extern int dotExportSetPlane(ref dotPlane_t pPlane);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetTransformationPlane")]
		public static extern int dotExportGetTransformationPlane(ref dotTransformationPlane_t pPlane);
		[DllImport("garlador.exe", EntryPoint = "dotExportSetTransformationPlane")]
		public static extern int dotExportSetTransformationPlane(ref dotTransformationPlane_t pPlane);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetProperties")]
		public static extern int dotExportGetProperties(ref dotGetProperties_t pProperties);
		[DllImport("garlador.exe", EntryPoint = "dotExportSetProperty")]
		public static extern int dotExportSetProperty(ref dotSetProperty_t pProperty);
		/// <summary>
		/// The commit struct is passed by ref like the rest, so any fields the native side sets on
		/// commit reach the caller.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportCommitChanges")]
		public static extern int dotExportCommitChanges(ref dotModelCommit_t pModelCommit);
		/// <summary>
		/// A C# bool parameter is marshaled by default as a four-byte Win32 BOOL, so the native
		/// side sees 1 for true and 0 for false.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportRunOrStopClashCheck")]
		public static extern int dotExportRunOrStopClashCheck(bool RunningClashCheck);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetDetectedClash")]
		public static extern int dotExportGetDetectedClash(ref dotClash_t pClash);
		/// <summary>
		/// The clash count is written into the caller's int. The return value is a separate status.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportGetNumberOfClashes")]
		public static extern int dotExportGetNumberOfClashes(ref int pClash);
		[DllImport("garlador.exe", EntryPoint = "dotExportSaveAsWebModel")]
		public static extern int dotExportSaveAsWebModel(ref dotSaveAsWebModel_t pSaveAsWebModel);
		/// <summary>
		/// One argument struct drives the manipulation. What it does depends entirely on the fields
		/// the caller sets.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportManipulateObject")]
		public static extern int dotExportManipulateObject(ref dotManipulateObject_t pArgument);
		[DllImport("garlador.exe", EntryPoint = "dotExportQueryAnalysisResult")]
		public static extern int dotExportQueryAnalysisResult(ref dotADResultKey_t pAnalysisResult);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetAnalysisResultPositions")]
		public static extern int dotExportGetAnalysisResultPositions(ref dotADResultPositions_t pAnalysisResultPositions);
		/// <summary>
		/// Create, select and modify for parts all take the same contour and part pair by ref, so
		/// one pair of structs can be passed to each of them in turn.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportCreatePart")]
		public static extern int dotExportCreatePart(ref dotContour_t pP1, ref dotPart_t pPart);
		/// <summary>
		/// Bolt groups likewise share one shape-data and group pair across the create, select and
		/// modify exports.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateBoltGroup")]
		public static extern int dotExportCreateBoltGroup(ref dotBoltShapeData_t pBoltShapeData, ref dotBoltGroup_t pBoltGroup);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateBooleanPart")]
		public static extern int dotExportCreateBooleanPart(ref dotBooleanPart_t pBooleanPart);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateFittingOrCutPlane")]
		public static extern int dotExportCreateFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateSurfaceTreatment")]
		public static extern int dotExportCreateSurfaceTreatment(ref dotSurfaceTreatment_t pTreatment);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateWeld")]
		public static extern int dotExportCreateWeld(ref dotWeld_t pWeld);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateSingleRebar")]
		public static extern int dotExportCreateSingleRebar(ref dotSingleRebar_t pSingleRebar);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateRebarGroup")]
		public static extern int dotExportCreateRebarGroup(ref dotRebarGroup_t pRebarGroup);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateRebarMesh")]
		public static extern int dotExportCreateRebarMesh(ref dotRebarMesh_t pRebarMesh);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateRebarStrand")]
		public static extern int dotExportCreateRebarStrand(ref dotRebarStrand_t pRebarStrand);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateRebarSplice")]
		public static extern int dotExportCreateRebarSplice(ref dotRebarSplice_t pRebarSplice);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateControlPlane")]
		public static extern int dotExportCreateControlPlane(ref dotControlPlane_t pControlPlane);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateGridPlane")]
		public static extern int dotExportCreateGridPlane(ref dotGridPlane_t pGridPlane);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateGrid")]
		public static extern int dotExportCreateGrid(ref dotGrid_t pGrid);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateReferenceModel")]
		public static extern int dotExportCreateReferenceModel(ref dotReferenceModel_t pReferenceModel);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateReferenceModelObjectAttributeEnumerator")]
		public static extern int dotExportCreateReferenceModelObjectAttributeEnumerator(ref dotReferenceModelObjectAttributeEnumerator_t pEnumerator);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateReferenceModelObjectAttribute")]
		public static extern int dotExportCreateReferenceModelObjectAttribute(ref dotReferenceModelObjectAttribute_t pRMOAttribute);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateTask")]
		public static extern int dotExportCreateTask(ref dotTask_t pTask);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateTaskDependency")]
		public static extern int dotExportCreateTaskDependency(ref dotTaskDependency_t pTaskDependency);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateTaskWorktype")]
		public static extern int dotExportCreateTaskWorktype(ref dotTaskWorktype_t pTaskWorktype);
		[DllImport("garlador.exe", EntryPoint = "dotExportTaskObjectAttach")]
		public static extern int dotExportTaskObjectAttach(ref dotTaskObjectAttacher_t pSelector);
		/// <summary>
		/// Loads are described by two structs, common attributes and class attributes, in the
		/// create, select and modify exports alike.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateLoad")]
		public static extern int dotExportCreateLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateLoadGroup")]
		public static extern int dotExportCreateLoadGroup(ref dotLoadGroup_t pLoadGroup);
		[DllImport("garlador.exe", EntryPoint = "dotExportCreateComponent")]
		public static extern int dotExportCreateComponent(ref dotBaseComponent_t pBaseComponent);
		/// <summary>
		/// The object id goes in by value, and the father component id is written back through the
		/// ref int.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportGetFatherComponent")]
		public static extern int dotExportGetFatherComponent(int ObjectId, ref int FatherComponentId);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectPart")]
		public static extern int dotExportSelectPart(ref dotContour_t pP1, ref dotPart_t pPart);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectBoltGroup")]
		public static extern int dotExportSelectBoltGroup(ref dotBoltShapeData_t pBoltShapeData, ref dotBoltGroup_t pBoltGroup);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectBooleanPart")]
		public static extern int dotExportSelectBooleanPart(ref dotBooleanPart_t pBooleanPart);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectFittingOrCutPlane")]
		public static extern int dotExportSelectFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectSurfaceTreatment")]
		public static extern int dotExportSelectSurfaceTreatment(ref dotSurfaceTreatment_t pTreatment);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectWeld")]
		public static extern int dotExportSelectWeld(ref dotWeld_t pWeld);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectSingleRebar")]
		public static extern int dotExportSelectSingleRebar(ref dotSingleRebar_t pSingleRebar);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectRebarGroup")]
		public static extern int dotExportSelectRebarGroup(ref dotRebarGroup_t pRebarGroup);
		/// <summary>
		/// This native entry point is named for rebar geometries, but the wrapper that calls it is
		/// ExportSelectRebarBars.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectRebarGeometries")]
		public static extern int dotExportSelectRebarGeometries(ref dotWire_t pWire);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectRebarMesh")]
		public static extern int dotExportSelectRebarMesh(ref dotRebarMesh_t pRebarMesh);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectRebarStrand")]
		public static extern int dotExportSelectRebarStrand(ref dotRebarStrand_t pRebarStrand);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectRebarSplice")]
		public static extern int dotExportSelectRebarSplice(ref dotRebarSplice_t pRebarSplice);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectControlPlane")]
		public static extern int dotExportSelectControlPlane(ref dotControlPlane_t pControlPlane);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectGridPlane")]
		public static extern int dotExportSelectGridPlane(ref dotGridPlane_t pGridPlane);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectGrid")]
		public static extern int dotExportSelectGrid(ref dotGrid_t pGrid);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectReferenceModel")]
		public static extern int dotExportSelectReferenceModel(ref dotReferenceModel_t pReferenceModel);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectReferenceModelObject")]
		public static extern int dotExportSelectReferenceModelObject(ref dotReferenceModelObject_t pReferenceModelObject);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectTask")]
		public static extern int dotExportSelectTask(ref dotTask_t pTask);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectTaskDependency")]
		public static extern int dotExportSelectTaskDependency(ref dotTaskDependency_t pTaskDependency);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectTaskWorktype")]
		public static extern int dotExportSelectTaskWorktype(ref dotTaskWorktype_t pTaskWorktype);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectLoad")]
		public static extern int dotExportSelectLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectLoadGroup")]
		public static extern int dotExportSelectLoadGroup(ref dotLoadGroup_t pLoadGroup);
		/// <summary>
		/// Assemblies have only select and modify exports here, with no create.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectAssembly")]
		public static extern int dotExportSelectAssembly(ref dotAssembly_t pAssembly);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectComponent")]
		public static extern int dotExportSelectComponent(ref dotBaseComponent_t pBaseComponent);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyPart")]
		public static extern int dotExportModifyPart(ref dotContour_t pP1, ref dotPart_t pPart);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyBoltGroup")]
		public static extern int dotExportModifyBoltGroup(ref dotBoltShapeData_t pBoltShapeData, ref dotBoltGroup_t pBoltGroup);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyBooleanPart")]
		public static extern int dotExportModifyBooleanPart(ref dotBooleanPart_t pBooleanPart);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyFittingOrCutPlane")]
		public static extern int dotExportModifyFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifySurfaceTreatment")]
		public static extern int dotExportModifySurfaceTreatment(ref dotSurfaceTreatment_t pTreatment);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifySingleRebar")]
		public static extern int dotExportModifySingleRebar(ref dotSingleRebar_t pSingleRebar);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyRebarGroup")]
		public static extern int dotExportModifyRebarGroup(ref dotRebarGroup_t pRebarGroup);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyRebarMesh")]
		public static extern int dotExportModifyRebarMesh(ref dotRebarMesh_t pRebarMesh);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyRebarStrand")]
		public static extern int dotExportModifyRebarStrand(ref dotRebarStrand_t pRebarStrand);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyRebarSplice")]
		public static extern int dotExportModifyRebarSplice(ref dotRebarSplice_t pRebarSplice);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyWeld")]
		public static extern int dotExportModifyWeld(ref dotWeld_t pWeld);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyControlPlane")]
		public static extern int dotExportModifyControlPlane(ref dotControlPlane_t pControlPlane);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyGridPlane")]
		public static extern int dotExportModifyGridPlane(ref dotGridPlane_t pGridPlane);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyGrid")]
		public static extern int dotExportModifyGrid(ref dotGrid_t pGrid);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyReferenceModel")]
		public static extern int dotExportModifyReferenceModel(ref dotReferenceModel_t pReferenceModel);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyTask")]
		public static extern int dotExportModifyTask(ref dotTask_t pTask);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyTaskDependency")]
		public static extern int dotExportModifyTaskDependency(ref dotTaskDependency_t pTaskDependency);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyTaskWorktype")]
		public static extern int dotExportModifyTaskWorktype(ref dotTaskWorktype_t pTaskWorktype);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyLoad")]
		public static extern int dotExportModifyLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyLoadGroup")]
		public static extern int dotExportModifyLoadGroup(ref dotLoadGroup_t pLoadGroup);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyAssembly")]
		public static extern int dotExportModifyAssembly(ref dotAssembly_t pAssembly);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyComponent")]
		public static extern int dotExportModifyComponent(ref dotBaseComponent_t pBaseComponent);
		/// <summary>
		/// The three hierarchic exports each take their own struct type by ref.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportHierarchicDefinition")]
		public static extern int dotExportHierarchicDefinition(ref dotHierarchicDefinition_t pHierarchicDefinition);
		[DllImport("garlador.exe", EntryPoint = "dotExportHierarchicObject")]
		public static extern int dotExportHierarchicObject(ref dotHierarchicObject_t pHierarchicObject);
		[DllImport("garlador.exe", EntryPoint = "dotExportHierarchicObjectChildrenOperation")]
		public static extern int dotExportHierarchicObjectChildrenOperation(ref dotHierarchicList_t pHierarchicList);
		/// <summary>
		/// The object to delete is identified by a dotIdentifier_t struct, not by a plain int id.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportDeleteObject")]
		public static extern int dotExportDeleteObject(ref dotIdentifier_t pIdentifier);
		/// <summary>
		/// Both object ids are passed by value. The comparison outcome is only in the int return.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportCompareTwoObjects")]
		public static extern int dotExportCompareTwoObjects(int ObjectId, int ObjectToCompareId);
		/// <summary>
		/// The enumerator struct is passed by ref, so the state the export writes into it stays
		/// with the caller between calls.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportEnumerateObjects")]
		public static extern int dotExportEnumerateObjects(ref dotEnumerator_t pEnumerator);
		/// <summary>
		/// The UI exports from here to dotExportGetViews are internal and are called only through
		/// this class's wrappers.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportUIObjectSelect")]
		internal static extern int dotExportUIObjectSelect(ref dotUIModelObjectSelector_t pSelector);
		/// <summary>
		/// Called only from ExportUIObjectPick, twice per pick, once with PickCommandStart set to 1
		/// and once with it set to 0, each time through the queued BeginInvoke path.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportUIObjectPick")]
		internal static extern int dotExportUIObjectPick(ref dotUIPicker_t pPicker);
		[DllImport("garlador.exe", EntryPoint = "dotExportInsertView")]
		internal static extern int dotExportInsertView(ref dotView_t pView);
		[DllImport("garlador.exe", EntryPoint = "dotExportModifyView")]
		internal static extern int dotExportModifyView(ref dotView_t pView);
		[DllImport("garlador.exe", EntryPoint = "dotExportSelectView")]
		internal static extern int dotExportSelectView(ref dotView_t pView);
		[DllImport("garlador.exe", EntryPoint = "dotExportGetViews")]
		internal static extern int dotExportGetViews(ref dotViewSelector_t pViews);
		/// <summary>
		/// The representation is passed as a plain ANSI string, and only a status comes back.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportSetRepresentation")]
		public static extern int dotExportSetRepresentation(string Representation);
		/// <summary>
		/// Get and set camera both take the view and the camera structs by ref, so the camera read
		/// from one can be edited and passed to the other.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportGetViewCamera")]
		public static extern int dotExportGetViewCamera(ref dotView_t pDotView, ref dotCamera_t pDotCamera);
		[DllImport("garlador.exe", EntryPoint = "dotExportSetViewCamera")]
		public static extern int dotExportSetViewCamera(ref dotView_t pDotView, ref dotCamera_t pDotCamera);
		/// <summary>
		/// The Handler delegate is marshaled as a native function pointer. The runtime does not
		/// keep the delegate alive on behalf of native code, so it must stay reachable for as long
		/// as native code may call it.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportDasStartCommand")]
		internal static extern int dotExportDasStartCommand(string CommandName, string Parameter, SyncHandler Handler);
		/// <summary>
		/// Unlike the command export, this takes no callback and is called directly by
		/// ExportDasStartAction.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportDasStartAction")]
		internal static extern int dotExportDasStartAction(string ActionName, string Parameter);
		/// <summary>
		/// The list exports come in Export and Import pairs that share one list struct type per
		/// element kind: int, string and point.
		/// </summary>
		[DllImport("garlador.exe", EntryPoint = "dotExportIntListHandler")]
		public static extern int dotExportIntListHandler(ref dotnetIntList_t pIntList);
		[DllImport("garlador.exe", EntryPoint = "dotImportIntListHandler")]
		public static extern int dotImportIntListHandler(ref dotnetIntList_t pIntList);
		[DllImport("garlador.exe", EntryPoint = "dotExportStringListHandler")]
		public static extern int dotExportStringListHandler(ref dotnetStringList_t pStringList);
		[DllImport("garlador.exe", EntryPoint = "dotImportStringListHandler")]
		public static extern int dotImportStringListHandler(ref dotnetStringList_t pStringList);
		[DllImport("garlador.exe", EntryPoint = "dotExportPointListHandler")]
		public static extern int dotExportPointListHandler(ref dotnetPointList_t pPointList);
		[DllImport("garlador.exe", EntryPoint = "dotImportPointListHandler")]
		public static extern int dotImportPointListHandler(ref dotnetPointList_t pPointList);
		/// <summary>
		/// The Trace.Assert below checks only the application domain. Every other member is a plain
		/// forward or uses the static Synchronize queue.
		/// </summary>
		public CDelegateSynchronized()
		{
			// Trace.Assert compiles in only when TRACE is defined, which the define at the top
			// guarantees. If the check fails, the failure goes to the trace listeners, and
			// construction still completes.
			Trace.Assert(AppDomain.CurrentDomain.IsDefaultAppDomain(), "CDelegateSynchronized must be instantiated in default application domain");
		}
		/// <summary>
		/// Runs the native selection directly on the calling thread, without the queue and
		/// Synchronize bracketing used for picking.
		/// </summary>
		public int ExportUIObjectSelect(ref dotUIModelObjectSelector_t pSelector)
		{
			return dotExportUIObjectSelect(ref pSelector);
		}
		/// <summary>
		/// Picks in two queued native calls on the Akit thread. The first runs with
		/// PickCommandStart set to 1 and the sync callback attached. The caller then blocks in
		/// WaitForSynchronization. The second runs with PickCommandStart set to 0 on the struct as
		/// the first call left it. Only the second call's status is returned, and pickerData ends
		/// up holding what the second call wrote.
		/// </summary>
		public int ExportUIObjectPick(ref dotUIPicker_t pickerData)
		{
			// InvokeRequired treats the Akit thread as the one that runs queued delegates. Calling
			// from that thread would wait on its own queue, so the method throws instead.
			if (Tekla.Technology.Akit.Synchronize.RunningInAkitThread())
			{
				throw new ApplicationException("Picking cannot be called from UI thread");
			}
			// Reset comes before the callback is fetched and the start call is queued, so the
			// later WaitForSynchronization waits for this pick and not for an earlier one.
			Synchronize.Reset();
			// The callback travels to native code inside the struct, which is how the native side
			// can signal the wait further down.
			pickerData.SyncCallback = Synchronize.GetSyncCallback();
			pickerData.PickCommandStart = 1;
			// The generic delegate's ref parameter matches the extern's signature, so the method
			// group converts without a wrapper lambda.
			ExportSyncedHandlerDelegate<dotUIPicker_t> startPick = new ExportSyncedHandlerDelegate<dotUIPicker_t>(dotExportUIObjectPick);
			// Placing the struct in the object array boxes a copy. The native call changes only
			// that copy, which is why the private EndInvoke overload reads it back from the
			// argument array.
			IAsyncResult asyncResult = this.BeginInvoke(startPick, new object[] { pickerData });
			// Blocks until the queued start call has run and copies the updated struct back into
			// pickerData. The status of this first call is discarded.
			this.EndInvoke(ref pickerData, asyncResult);
			// Set on the copy just read back, so the second call receives every field the first
			// call wrote, with only this flag changed.
			pickerData.PickCommandStart = 0;
			// The caller's thread stays blocked here until the native side uses the sync callback.
			// That is why this method must not run on the Akit thread.
			Synchronize.WaitForSynchronization();
			ExportSyncedHandlerDelegate<dotUIPicker_t> finishPick = new ExportSyncedHandlerDelegate<dotUIPicker_t>(dotExportUIObjectPick);
			// Boxes a fresh copy of the updated struct for the finishing call.
			asyncResult = this.BeginInvoke(finishPick, new object[] { pickerData });
			// The queued result is unboxed to int. pickerData is overwritten with the struct the
			// finishing call left in the argument array.
			return (int)this.EndInvoke(ref pickerData, asyncResult);
		}
		/// <summary>
		/// This and the following wrappers up to ExportSetViewCamera call their native export
		/// directly on the calling thread. Each returns the native int status unchanged.
		/// </summary>
		public int ExportQueryAnalysisResult(ref dotADResultKey_t pAnalysisResult)
		{
			return dotExportQueryAnalysisResult(ref pAnalysisResult);
		}
		public int ExportGetAnalysisResultPositions(ref dotADResultPositions_t pResultPositions)
		{
			return dotExportGetAnalysisResultPositions(ref pResultPositions);
		}
		/// <summary>
		/// The create wrappers pass the caller's structs by ref. Identifiers or other fields the
		/// native side fills in after creation reach the caller through those same arguments.
		/// </summary>
		public int ExportCreatePart(ref dotContour_t pP1, ref dotPart_t pPart)
		{
			return dotExportCreatePart(ref pP1, ref pPart);
		}
		/// <summary>
		/// The wrapper's name differs from the export it calls, dotExportCompareTwoObjects. Both
		/// ids go by value.
		/// </summary>
		public int ExportCompareObjects(int ObjectId, int ObjectToCompareId)
		{
			return dotExportCompareTwoObjects(ObjectId, ObjectToCompareId);
		}
		public int ExportCreateBoltGroup(ref dotBoltShapeData_t pBoltShapeData, ref dotBoltGroup_t pBoltGroup)
		{
			return dotExportCreateBoltGroup(ref pBoltShapeData, ref pBoltGroup);
		}
		public int ExportCreateBooleanPart(ref dotBooleanPart_t pBooleanPart)
		{
			return dotExportCreateBooleanPart(ref pBooleanPart);
		}
		public int ExportCreateFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
		{
			return dotExportCreateFittingOrCutPlane(ref pFittingOrCutPlane);
		}
		public int ExportCreateSurfaceTreatment(ref dotSurfaceTreatment_t pTreatment)
		{
			return dotExportCreateSurfaceTreatment(ref pTreatment);
		}
		public int ExportCreateWeld(ref dotWeld_t pWeld)
		{
			return dotExportCreateWeld(ref pWeld);
		}
		public int ExportCreateSingleRebar(ref dotSingleRebar_t pSingleRebar)
		{
			return dotExportCreateSingleRebar(ref pSingleRebar);
		}
		public int ExportCreateRebarGroup(ref dotRebarGroup_t pRebarGroup)
		{
			return dotExportCreateRebarGroup(ref pRebarGroup);
		}
		public int ExportCreateRebarMesh(ref dotRebarMesh_t pRebarMesh)
		{
			return dotExportCreateRebarMesh(ref pRebarMesh);
		}
		public int ExportCreateRebarStrand(ref dotRebarStrand_t pRebarStrand)
		{
			return dotExportCreateRebarStrand(ref pRebarStrand);
		}
		public int ExportCreateRebarSplice(ref dotRebarSplice_t pRebarSplice)
		{
			return dotExportCreateRebarSplice(ref pRebarSplice);
		}
		public int ExportCreateControlPlane(ref dotControlPlane_t pControlPlane)
		{
			return dotExportCreateControlPlane(ref pControlPlane);
		}
		public int ExportCreateGridPlane(ref dotGridPlane_t pGridPlane)
		{
			return dotExportCreateGridPlane(ref pGridPlane);
		}
		public int ExportCreateGrid(ref dotGrid_t pGrid)
		{
			return dotExportCreateGrid(ref pGrid);
		}
		public int ExportCreateReferenceModel(ref dotReferenceModel_t pReferenceModel)
		{
			return dotExportCreateReferenceModel(ref pReferenceModel);
		}
		/// <summary>
		/// Creating the attribute enumerator and creating one attribute are separate exports, each
		/// with its own struct.
		/// </summary>
		public int ExportCreateReferenceModelObjectAttributeEnumerator(ref dotReferenceModelObjectAttributeEnumerator_t pEnumerator)
		{
			return dotExportCreateReferenceModelObjectAttributeEnumerator(ref pEnumerator);
		}
		public int ExportCreateReferenceModelObjectAttribute(ref dotReferenceModelObjectAttribute_t pRMOAttribute)
		{
			return dotExportCreateReferenceModelObjectAttribute(ref pRMOAttribute);
		}
		public int ExportCreateTask(ref dotTask_t pTask)
		{
			return dotExportCreateTask(ref pTask);
		}
		public int ExportCreateTaskDependency(ref dotTaskDependency_t pTaskDependency)
		{
			return dotExportCreateTaskDependency(ref pTaskDependency);
		}
		public int ExportCreateTaskWorktype(ref dotTaskWorktype_t pTaskWorktype)
		{
			return dotExportCreateTaskWorktype(ref pTaskWorktype);
		}
		/// <summary>
		/// Despite the Export prefix, this attaches objects through a selector struct and is not a
		/// create call.
		/// </summary>
		public int ExportTaskObjectAttach(ref dotTaskObjectAttacher_t pSelector)
		{
			return dotExportTaskObjectAttach(ref pSelector);
		}
		public int ExportCreateLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes)
		{
			return dotExportCreateLoad(ref pLoadCommonAttributes, ref pLoadClassAttributes);
		}
		public int ExportCreateLoadGroup(ref dotLoadGroup_t pLoadGroup)
		{
			return dotExportCreateLoadGroup(ref pLoadGroup);
		}
		public int ExportCreateComponent(ref dotBaseComponent_t pBaseComponent)
		{
			return dotExportCreateComponent(ref pBaseComponent);
		}
		/// <summary>
		/// The father component id arrives in the caller's int through the ref argument. The return
		/// is only the status.
		/// </summary>
		public int ExportGetFatherComponent(int ObjectId, ref int FatherComponentId)
		{
			return dotExportGetFatherComponent(ObjectId, ref FatherComponentId);
		}
		/// <summary>
		/// The select wrappers read an existing object into the structs passed by ref, so those
		/// structs act as input and output.
		/// </summary>
		public int ExportSelectPart(ref dotContour_t pP1, ref dotPart_t pPart)
		{
			return dotExportSelectPart(ref pP1, ref pPart);
		}
		public int ExportSelectBoltGroup(ref dotBoltShapeData_t pBoltShapeData, ref dotBoltGroup_t pBoltGroup)
		{
			return dotExportSelectBoltGroup(ref pBoltShapeData, ref pBoltGroup);
		}
		public int ExportSelectBooleanPart(ref dotBooleanPart_t pBooleanPart)
		{
			return dotExportSelectBooleanPart(ref pBooleanPart);
		}
		public int ExportSelectFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
		{
			return dotExportSelectFittingOrCutPlane(ref pFittingOrCutPlane);
		}
		public int ExportSelectSurfaceTreatment(ref dotSurfaceTreatment_t pTreatment)
		{
			return dotExportSelectSurfaceTreatment(ref pTreatment);
		}
		public int ExportSelectWeld(ref dotWeld_t pWeld)
		{
			return dotExportSelectWeld(ref pWeld);
		}
		public int ExportSelectSingleRebar(ref dotSingleRebar_t pSingleRebar)
		{
			return dotExportSelectSingleRebar(ref pSingleRebar);
		}
		public int ExportSelectRebarGroup(ref dotRebarGroup_t pRebarGroup)
		{
			return dotExportSelectRebarGroup(ref pRebarGroup);
		}
		/// <summary>
		/// Forwards to dotExportSelectRebarGeometries, whose name differs from this wrapper's.
		/// </summary>
		public int ExportSelectRebarBars(ref dotWire_t pWire)
		{
			return dotExportSelectRebarGeometries(ref pWire);
		}
		public int ExportSelectRebarMesh(ref dotRebarMesh_t pRebarMesh)
		{
			return dotExportSelectRebarMesh(ref pRebarMesh);
		}
		public int ExportSelectRebarStrand(ref dotRebarStrand_t pRebarStrand)
		{
			return dotExportSelectRebarStrand(ref pRebarStrand);
		}
		public int ExportSelectRebarSplice(ref dotRebarSplice_t pRebarSplice)
		{
			return dotExportSelectRebarSplice(ref pRebarSplice);
		}
		public int ExportSelectControlPlane(ref dotControlPlane_t pControlPlane)
		{
			return dotExportSelectControlPlane(ref pControlPlane);
		}
		public int ExportSelectGridPlane(ref dotGridPlane_t pGridPlane)
		{
			return dotExportSelectGridPlane(ref pGridPlane);
		}
		public int ExportSelectGrid(ref dotGrid_t pGrid)
		{
			return dotExportSelectGrid(ref pGrid);
		}
		public int ExportSelectReferenceModel(ref dotReferenceModel_t pReferenceModel)
		{
			return dotExportSelectReferenceModel(ref pReferenceModel);
		}
		public int ExportSelectReferenceModelObject(ref dotReferenceModelObject_t pReferenceModelObject)
		{
			return dotExportSelectReferenceModelObject(ref pReferenceModelObject);
		}
		public int ExportSelectTask(ref dotTask_t pTask)
		{
			return dotExportSelectTask(ref pTask);
		}
		public int ExportSelectTaskDependency(ref dotTaskDependency_t pTaskDependency)
		{
			return dotExportSelectTaskDependency(ref pTaskDependency);
		}
		public int ExportSelectTaskWorktype(ref dotTaskWorktype_t pTaskWorktype)
		{
			return dotExportSelectTaskWorktype(ref pTaskWorktype);
		}
		public int ExportSelectLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes)
		{
			return dotExportSelectLoad(ref pLoadCommonAttributes, ref pLoadClassAttributes);
		}
		public int ExportSelectLoadGroup(ref dotLoadGroup_t pLoadGroup)
		{
			return dotExportSelectLoadGroup(ref pLoadGroup);
		}
		public int ExportSelectAssembly(ref dotAssembly_t pAssembly)
		{
			return dotExportSelectAssembly(ref pAssembly);
		}
		public int ExportSelectComponent(ref dotBaseComponent_t pBaseComponent)
		{
			return dotExportSelectComponent(ref pBaseComponent);
		}
		/// <summary>
		/// The bool is marshaled as a four-byte BOOL, as on the extern. The returned int is the
		/// native status.
		/// </summary>
		public int ExportRunOrStopClashCheck(bool RunningClashCheck)
		{
			return dotExportRunOrStopClashCheck(RunningClashCheck);
		}
		public int ExportGetDetectedClash(ref dotClash_t pClash)
		{
			return dotExportGetDetectedClash(ref pClash);
		}
		/// <summary>
		/// The clash count comes back through pClash. The return value is a status, not the count.
		/// </summary>
		public int ExportGetNumberOfClashes(ref int pClash)
		{
			return dotExportGetNumberOfClashes(ref pClash);
		}
		/// <summary>
		/// The modify wrappers take the same struct types as the matching select and create
		/// wrappers. A struct filled by select can be changed and passed here.
		/// </summary>
		public int ExportModifyPart(ref dotContour_t pP1, ref dotPart_t pPart)
		{
			return dotExportModifyPart(ref pP1, ref pPart);
		}
		public int ExportModifyBoltGroup(ref dotBoltShapeData_t pBoltShapeData, ref dotBoltGroup_t pBoltGroup)
		{
			return dotExportModifyBoltGroup(ref pBoltShapeData, ref pBoltGroup);
		}
		public int ExportModifyBooleanPart(ref dotBooleanPart_t pBooleanPart)
		{
			return dotExportModifyBooleanPart(ref pBooleanPart);
		}
		public int ExportModifyFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
		{
			return dotExportModifyFittingOrCutPlane(ref pFittingOrCutPlane);
		}
		public int ExportModifySurfaceTreatment(ref dotSurfaceTreatment_t pTreatment)
		{
			return dotExportModifySurfaceTreatment(ref pTreatment);
		}
		public int ExportModifySingleRebar(ref dotSingleRebar_t pSingleRebar)
		{
			return dotExportModifySingleRebar(ref pSingleRebar);
		}
		public int ExportModifyRebarGroup(ref dotRebarGroup_t pRebarGroup)
		{
			return dotExportModifyRebarGroup(ref pRebarGroup);
		}
		public int ExportModifyRebarMesh(ref dotRebarMesh_t pRebarMesh)
		{
			return dotExportModifyRebarMesh(ref pRebarMesh);
		}
		public int ExportModifyRebarStrand(ref dotRebarStrand_t pRebarStrand)
		{
			return dotExportModifyRebarStrand(ref pRebarStrand);
		}
		public int ExportModifyRebarSplice(ref dotRebarSplice_t pRebarSplice)
		{
			return dotExportModifyRebarSplice(ref pRebarSplice);
		}
		public int ExportModifyWeld(ref dotWeld_t pWeld)
		{
			return dotExportModifyWeld(ref pWeld);
		}
		public int ExportModifyControlPlane(ref dotControlPlane_t pControlPlane)
		{
			return dotExportModifyControlPlane(ref pControlPlane);
		}
		public int ExportModifyGridPlane(ref dotGridPlane_t pGridPlane)
		{
			return dotExportModifyGridPlane(ref pGridPlane);
		}
		public int ExportModifyGrid(ref dotGrid_t pGrid)
		{
			return dotExportModifyGrid(ref pGrid);
		}
		public int ExportModifyReferenceModel(ref dotReferenceModel_t pReferenceModel)
		{
			return dotExportModifyReferenceModel(ref pReferenceModel);
		}
		public int ExportModifyTask(ref dotTask_t pTask)
		{
			return dotExportModifyTask(ref pTask);
		}
		public int ExportModifyTaskDependency(ref dotTaskDependency_t pTaskDependency)
		{
			return dotExportModifyTaskDependency(ref pTaskDependency);
		}
		public int ExportModifyTaskWorktype(ref dotTaskWorktype_t pTaskWorktype)
		{
			return dotExportModifyTaskWorktype(ref pTaskWorktype);
		}
		public int ExportModifyLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes)
		{
			return dotExportModifyLoad(ref pLoadCommonAttributes, ref pLoadClassAttributes);
		}
		public int ExportModifyLoadGroup(ref dotLoadGroup_t pLoadGroup)
		{
			return dotExportModifyLoadGroup(ref pLoadGroup);
		}
		public int ExportModifyAssembly(ref dotAssembly_t pAssembly)
		{
			return dotExportModifyAssembly(ref pAssembly);
		}
		public int ExportModifyComponent(ref dotBaseComponent_t pBaseComponent)
		{
			return dotExportModifyComponent(ref pBaseComponent);
		}
		/// <summary>
		/// The hierarchic definition, object and children-list wrappers each forward one struct by
		/// ref, with no checks.
		/// </summary>
		public int ExportHierarchicDefinition(ref dotHierarchicDefinition_t pHierarchicDefinition)
		{
			return dotExportHierarchicDefinition(ref pHierarchicDefinition);
		}
		public int ExportHierarchicObject(ref dotHierarchicObject_t pHierarchicObject)
		{
			return dotExportHierarchicObject(ref pHierarchicObject);
		}
		public int ExportHierarchicObjectChildrenOperation(ref dotHierarchicList_t pHierarchicList)
		{
			return dotExportHierarchicObjectChildrenOperation(ref pHierarchicList);
		}
		/// <summary>
		/// Deletion is keyed by the identifier struct. Nothing here checks whether the object
		/// exists first.
		/// </summary>
		public int ExportDeleteObject(ref dotIdentifier_t pIdentifier)
		{
			return dotExportDeleteObject(ref pIdentifier);
		}
		/// <summary>
		/// The enumerator struct is passed by ref each call, so the caller keeps whatever state the
		/// export stores in it between calls.
		/// </summary>
		public int ExportEnumerateObjects(ref dotEnumerator_t pEnumerator)
		{
			return dotExportEnumerateObjects(ref pEnumerator);
		}
		/// <summary>
		/// Solid and intersection-solid queries each fill the caller's struct by ref.
		/// </summary>
		public int ExportGetSolid(ref dotSolid_t pSolid)
		{
			return dotExportGetSolid(ref pSolid);
		}
		public int ExportGetIntersectionSolid(ref dotIntersectionSolid_t pSolid)
		{
			return dotExportGetIntersectionSolid(ref pSolid);
		}
		/// <summary>
		/// Forwards the commit struct unchanged. Any ordering between commits and the create or
		/// modify calls is left to the callers and the native side.
		/// </summary>
		public int ExportCommitChanges(ref dotModelCommit_t pModelCommit)
		{
			return dotExportCommitChanges(ref pModelCommit);
		}
		public int ExportGetDotType(ref dotModelObject_t pModelObject)
		{
			return dotExportGetDotType(ref pModelObject);
		}
		public int ExportGetModuleQuery(ref dotModuleManagerQuery_t pModuleQuery)
		{
			return dotExportGetModuleQuery(ref pModuleQuery);
		}
		public int ExportGetPartMark(ref dotPartMark_t pPartMark)
		{
			return dotExportGetPartMark(ref pPartMark);
		}
		/// <summary>
		/// The object struct picks the object, and the coordinate system struct receives the
		/// result. Both are passed by ref.
		/// </summary>
		public int ExportGetCoordinateSystem(ref dotModelObject_t pModelObject, ref dotCoordinateSystem_t pCoordinateSystem)
		{
			return dotExportGetCoordinateSystem(ref pModelObject, ref pCoordinateSystem);
		}
		/// <summary>
		/// Plane and transformation-plane getters and setters share a struct type per pair, so a
		/// value read can be passed straight back to the setter.
		/// </summary>
		public int ExportGetPlane(ref dotPlane_t pPlane)
		{
			return dotExportGetPlane(ref pPlane);
		}
		public int ExportSetPlane(ref dotPlane_t pPlane)
		{
			return dotExportSetPlane(ref pPlane);
		}
		public int ExportGetTransformationPlane(ref dotTransformationPlane_t pPlane)
		{
			return dotExportGetTransformationPlane(ref pPlane);
		}
		public int ExportSetTransformationPlane(ref dotTransformationPlane_t pPlane)
		{
			return dotExportSetTransformationPlane(ref pPlane);
		}
		/// <summary>
		/// Getting takes a multi-property struct, while setting takes a single-property struct.
		/// </summary>
		public int ExportGetProperties(ref dotGetProperties_t pProperties)
		{
			return dotExportGetProperties(ref pProperties);
		}
		public int ExportSetProperty(ref dotSetProperty_t pProperty)
		{
			return dotExportSetProperty(ref pProperty);
		}
		/// <summary>
		/// One export serves both reading and writing model info, depending on what the struct
		/// carries.
		/// </summary>
		public int ExportGetSetModelInfo(ref dotModelInfo_t pInfo)
		{
			return dotExportGetSetModelInfo(ref pInfo);
		}
		public int ExportGetProjectInfo(ref dotProjectInfo_t pInfo)
		{
			return dotExportGetProjectInfo(ref pInfo);
		}
		public int ExportModifyProjectInfo(ref dotProjectInfo_t pInfo)
		{
			return dotExportModifyProjectInfo(ref pInfo);
		}
		/// <summary>
		/// Calls the stack initialization export with no arguments. The two Add...ToStack wrappers
		/// below each push one struct per call.
		/// </summary>
		public int ExportInitializeComponentStacks()
		{
			return dotExportInitializeComponentStacks();
		}
		public int ExportAddComponentAttributeToStack(ref dotComponentAttribute_t pAttr)
		{
			return dotExportAddComponentAttributeToStack(ref pAttr);
		}
		public int ExportAddComponentInputToStack(ref dotComponentInputObject_t pObj)
		{
			return dotExportAddComponentInputToStack(ref pObj);
		}
		public int ExportGetComponentInput(ref dotComponentInputObject_t pObj)
		{
			return dotExportGetComponentInput(ref pObj);
		}
		public int ExportLoadComponentAttributes(ref dotBaseComponent_t pBaseComponent)
		{
			return dotExportLoadComponentAttributes(ref pBaseComponent);
		}
		/// <summary>
		/// The identifier selects the component, and the attribute struct is both the request and
		/// the place the answer is written.
		/// </summary>
		public int ExportGetComponentAttribute(ref dotIdentifier_t pIdentifier, ref dotComponentAttribute_t pAttribute)
		{
			return dotExportGetComponentAttribute(ref pIdentifier, ref pAttribute);
		}
		/// <summary>
		/// The mapping struct is both the query and the result.
		/// </summary>
		public int ExportGetIdentifierByGUID(ref dotIdentifierToGUID_t pIdentifierToGUID)
		{
			return dotExportGetIdentifierByGUID(ref pIdentifierToGUID);
		}
		/// <summary>
		/// Report creation takes a struct, and report display takes only a file name string.
		/// </summary>
		public int ExportCreateReport(ref dotCreateReportFromModel_t aReport)
		{
			return dotExportCreateReport(ref aReport);
		}
		public int ExportDisplayReport(string FileName)
		{
			return dotExportDisplayReport(FileName);
		}
		public int ExportCreateNC(ref dotCreateNCFromModel_t aNC)
		{
			return dotExportCreateNC(ref aNC);
		}
		/// <summary>
		/// The macro runs from a file name string. IsMacroRunning below reads the running state as
		/// an int.
		/// </summary>
		public int ExportRunMacro(string FileName)
		{
			return dotExportRunMacro(FileName);
		}
		/// <summary>
		/// Has no Export prefix, unlike the other wrappers, but is forwarded in the same way.
		/// </summary>
		public int IsMacroRunning()
		{
			return dotExportIsMacroRunning();
		}
		public int ExportSaveAsWebModel(ref dotSaveAsWebModel_t pSaveAsWebModel)
		{
			return dotExportSaveAsWebModel(ref pSaveAsWebModel);
		}
		public int ExportGetAdvancedOption(ref dotGetAdvancedOption_t pArgument)
		{
			return dotExportGetAdvancedOption(ref pArgument);
		}
		public int ExportManipulateObject(ref dotManipulateObject_t pArgument)
		{
			return dotExportManipulateObject(ref pArgument);
		}
		/// <summary>
		/// The three temporary drawing wrappers each forward one argument struct by ref.
		/// </summary>
		public int ExportDrawTemporaryText(ref dotDrawText_t pArgument)
		{
			return dotExportDrawTemporaryText(ref pArgument);
		}
		public int ExportDrawTemporaryPolyLine(ref dotDrawPolyLine_t pArgument)
		{
			return dotExportDrawTemporaryPolyLine(ref pArgument);
		}
		public int ExportDrawTemporaryPolygonSurface(ref dotDrawPolygonSurface_t pArgument)
		{
			return dotExportDrawTemporaryPolygonSurface(ref pArgument);
		}
		/// <summary>
		/// Set and get phase share one struct type, so a struct read by ExportGetObjectPhase can be
		/// edited and passed back here.
		/// </summary>
		public int ExportSetObjectPhase(ref dotPhase_t pArgument)
		{
			return dotExportSetObjectPhase(ref pArgument);
		}
		public int ExportGetObjectPhase(ref dotPhase_t pArgument)
		{
			return dotExportGetObjectPhase(ref pArgument);
		}
		public int ExportGetModificationStamp(ref dotModificationStamp_t pModStmp)
		{
			return dotExportGetModificationStamp(ref pModStmp);
		}
		/// <summary>
		/// The view wrappers call internal externs, but run directly on the calling thread like the
		/// other forwarding wrappers.
		/// </summary>
		public int ExportInsertView(ref dotView_t pView)
		{
			return dotExportInsertView(ref pView);
		}
		public int ExportModifyView(ref dotView_t pView)
		{
			return dotExportModifyView(ref pView);
		}
		public int ExportSelectView(ref dotView_t pView)
		{
			return dotExportSelectView(ref pView);
		}
		public int ExportGetViews(ref dotViewSelector_t pViews)
		{
			return dotExportGetViews(ref pViews);
		}
		/// <summary>
		/// Forwards a plain string with no struct, and returns the native status.
		/// </summary>
		public int ExportSetRepresentation(string Representation)
		{
			return dotExportSetRepresentation(Representation);
		}
		/// <summary>
		/// The view selects the camera. Both structs are passed by ref and may be written by the
		/// native side.
		/// </summary>
		public int ExportGetViewCamera(ref dotView_t pDotView, ref dotCamera_t pDotCamera)
		{
			return dotExportGetViewCamera(ref pDotView, ref pDotCamera);
		}
		public int ExportSetViewCamera(ref dotView_t pDotView, ref dotCamera_t pDotCamera)
		{
			return dotExportSetViewCamera(ref pDotView, ref pDotCamera);
		}
		/// <summary>
		/// True on every thread other than the Akit thread. It is the same test that
		/// ExportUIObjectPick and ExportDasStartCommand use to refuse to run.
		/// </summary>
		public bool InvokeRequired
		{
			get
			{
				return !Tekla.Technology.Akit.Synchronize.RunningInAkitThread();
			}
		}
		/// <summary>
		/// Queues the call and returns at once. The returned object is the same AsyncResult
		/// instance that was queued, which is what lets EndInvoke cast it back.
		/// </summary>
		public IAsyncResult BeginInvoke(Delegate method, object[] args)
		{
			// The delegate and the argument array are stored together. Later changes to ref
			// arguments in that array can be read back through the result's Args.
			Tekla.Technology.Akit.AsyncResult asyncResult = new Tekla.Technology.Akit.AsyncResult(method, args);
			Tekla.Technology.Akit.Synchronize.Enqueue(asyncResult);
			return asyncResult;
		}
		/// <summary>
		/// Blocks the caller until the queued call has run. The result must come from this class's
		/// BeginInvoke, because the cast expects that AsyncResult type and would throw
		/// InvalidCastException on any other IAsyncResult.
		/// </summary>
		public object EndInvoke(IAsyncResult result)
		{
			// Waits with no timeout, so a call that is never taken off the queue keeps the caller
			// blocked.
			result.AsyncWaitHandle.WaitOne();
			Tekla.Technology.Akit.AsyncResult asyncResult = (Tekla.Technology.Akit.AsyncResult)result;
			return asyncResult.Result;
		}
		/// <summary>
		/// A synchronous call through the queue. It blocks until the delegate has run and returns
		/// its result.
		/// </summary>
		public object Invoke(Delegate method, object[] args)
		{
			IAsyncResult asyncResult = this.BeginInvoke(method, args);
			return this.EndInvoke(asyncResult);
		}
		/// <summary>
		/// The static helpers call the named-value and geometry exports directly, with no instance
		/// and no queuing.
		/// </summary>
		public static bool SetIntValue(string pName, int Value)
		{
			return dotExportSetIntValue(pName, Value);
		}
		public static bool GetIntValue(string pName, ref int pValue)
		{
			return dotExportGetIntValue(pName, ref pValue);
		}
		public static bool SetDoubleValue(string pName, double Value)
		{
			return dotExportSetDoubleValue(pName, Value);
		}
		public static bool GetDoubleValue(string pName, ref double pValue)
		{
			return dotExportGetDoubleValue(pName, ref pValue);
		}
		public static bool SetStringValue(string pName, string aValue)
		{
			return dotExportSetStringValue(pName, aValue);
		}
		/// <summary>
		/// Uses a 128-character buffer, so the native side has room for 128 characters at most. A
		/// longer stored value comes back cut to what it wrote into the buffer.
		/// </summary>
		public static bool GetStringValue(string pName, ref string ppValue)
		{
			StringBuilder buffer = new StringBuilder(128);
			bool result = dotExportGetStringValue(pName, buffer);
			// ppValue is set even when the export returns false. An untouched buffer then yields
			// an empty string.
			ppValue = buffer.ToString();
			return result;
		}
		/// <summary>
		/// Works like GetStringValue, but with a 256-character buffer. As there, ppValue is set
		/// whether or not the call succeeds.
		/// </summary>
		public static bool GetEnvironmentString(string pName, ref string ppValue)
		{
			StringBuilder buffer = new StringBuilder(256);
			bool result = dotExportGetEnvironmentString(pName, buffer);
			ppValue = buffer.ToString();
			return result;
		}
		/// <summary>
		/// Both doubles keep whatever value the caller passed in unless the native side writes
		/// them.
		/// </summary>
		public static bool GetMaterialProperties(string pMaterialName, ref double pElasticity, ref double pPoisson)
		{
			return dotExportGetMaterialProperties(pMaterialName, ref pElasticity, ref pPoisson);
		}
		/// <summary>
		/// The internal geometry helpers return the native bool, and their points come back through
		/// the ref arguments.
		/// </summary>
		internal static bool GetPartCoordinateSystem(int Id, ref dotPoint_t pX, ref dotPoint_t pY, ref dotPoint_t pZ)
		{
			return dotExportGetPartCoordinateSystem(Id, ref pX, ref pY, ref pZ);
		}
		internal static bool GetPolybeamCoordinateSystem(int Id, int SubId, int Chamfered, ref dotPoint_t pX, ref dotPoint_t pY, ref dotPoint_t pZ)
		{
			return dotExportGetPolybeamCoordinateSystem(Id, SubId, Chamfered, ref pX, ref pY, ref pZ);
		}
		internal static bool GetPartExtrema(int PartId, ref dotPoint_t pMin, ref dotPoint_t pMax)
		{
			return dotExportGetPartExtrema(PartId, ref pMin, ref pMax);
		}
		internal static bool GetProfileData(int Id, ref dotProfileData_t pProfileData)
		{
			return dotExportGetProfileData(Id, ref pProfileData);
		}
		/// <summary>
		/// The picking variant of EndInvoke. It waits like the public one, then copies the struct
		/// stored in the first queued argument back into the caller's variable, so changes made
		/// through the delegate's ref parameter are not lost in the boxed copy.
		/// </summary>
		private object EndInvoke(ref dotUIPicker_t pickerData, IAsyncResult result)
		{
			result.AsyncWaitHandle.WaitOne();
			Tekla.Technology.Akit.AsyncResult asyncResult = (Tekla.Technology.Akit.AsyncResult)result;
			object[] args = asyncResult.Args;
			// Unboxing copies the struct out of the argument array into pickerData.
			pickerData = (dotUIPicker_t)args[0];
			return asyncResult.Result;
		}
		/// <summary>
		/// Starts a native command by queueing it to the Akit thread. It waits for that queued
		/// call, then waits again in WaitForSynchronization for the native side to use the
		/// callback, and returns the start call's status.
		/// </summary>
		public int ExportDasStartCommand(string CommandName, string Parameter)
		{
			// For the same reason as in picking, the caller must not be the Akit thread, because
			// the method blocks on work that thread has to do.
			if (Tekla.Technology.Akit.Synchronize.RunningInAkitThread())
			{
				throw new ApplicationException("StartCommand cannot be called from UI thread");
			}
			// Reset comes before the callback is fetched, so the wait further down belongs to this
			// command.
			Synchronize.Reset();
			ExportSyncedHandlerDelegate<string, string, SyncHandler> startCommand = new ExportSyncedHandlerDelegate<string, string, SyncHandler>(dotExportDasStartCommand);
			// The three array slots follow the delegate's parameter order: command name,
			// parameter, then callback.
			object[] args = new object[3];
			args[0] = CommandName;
			args[1] = Parameter;
			args[2] = Synchronize.GetSyncCallback();
			IAsyncResult asyncResult = this.BeginInvoke(startCommand, args);
			// The status is unboxed from the queued result before the synchronization wait, and it
			// is returned after that wait finishes.
			int result = (int)this.EndInvoke(asyncResult);
			// Blocks the caller until the native side signals through the callback passed in the
			// third argument slot.
			Synchronize.WaitForSynchronization();
			return result;
		}
		/// <summary>
		/// Starts an action directly on the calling thread, with no queue, no callback and no
		/// synchronization wait.
		/// </summary>
		public int ExportDasStartAction(string ActionName, string Parameter)
		{
			return dotExportDasStartAction(ActionName, Parameter);
		}
		/// <summary>
		/// The list handler wrappers forward one list struct by ref to the matching Export or
		/// Import entry point.
		/// </summary>
		public int ExportIntListHandler(ref dotnetIntList_t pIntList)
		{
			return dotExportIntListHandler(ref pIntList);
		}
		public int ImportIntListHandler(ref dotnetIntList_t pIntList)
		{
			return dotImportIntListHandler(ref pIntList);
		}
		public int ExportStringListHandler(ref dotnetStringList_t pStringList)
		{
			return dotExportStringListHandler(ref pStringList);
		}
		public int ImportStringListHandler(ref dotnetStringList_t pStringList)
		{
			return dotImportStringListHandler(ref pStringList);
		}
		public int ExportPointListHandler(ref dotnetPointList_t pPointList)
		{
			return dotExportPointListHandler(ref pPointList);
		}
		public int ImportPointListHandler(ref dotnetPointList_t pPointList)
		{
			return dotImportPointListHandler(ref pPointList);
		}
		/// <summary>
		/// The ref parameter lets one delegate wrap ref-taking externs such as the pick export, so
		/// the queued call's changes can be read back from its argument array.
		/// </summary>
		private delegate int ExportSyncedHandlerDelegate<T0>(ref T0 RefArg0);
		/// <summary>
		/// Three by-value arguments, used for the command start: name, parameter and the sync
		/// handler.
		/// </summary>
		private delegate int ExportSyncedHandlerDelegate<T0, T1, T2>(T0 Arg0, T1 Arg1, T2 Arg2);
	}
}
