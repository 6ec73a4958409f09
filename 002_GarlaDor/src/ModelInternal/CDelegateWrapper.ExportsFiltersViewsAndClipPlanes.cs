/*
 * Forwards each ICDelegate call made on this wrapper to the method of the same name on _instance,
 * and routes every call through _functionality instead of calling _instance directly. Every method
 * has the same shape. On first use it builds a typed delegate bound to _instance's method and
 * caches it in a per-method field. It then hands the arguments and that cached delegate to the
 * _functionality.Invoke overload with the matching pattern. In each helper name, the digit is the
 * parameter count and each following letter marks, in order, a by-value (v) or by-ref (r)
 * parameter; the last generic argument is the return type. Because the class derives from
 * MarshalByRefObject, callers in another application domain reach it through a proxy rather than a
 * copy.
 */
using System;
using System.Collections.Generic;
using GarlaDor;
using GarlaDor.Internal;
using static GarlaDor.Internal.WrapperFunctionalityBase;


namespace GarlaDor.ModelInternal
{
	public partial class CDelegateWrapper : MarshalByRefObject, ICDelegate
	{
		/// <summary>
		/// Only maxFaceCount goes by value; both structs go by ref, which gives the 3vrr pattern.
		/// Changing a parameter's passing mode means changing the helper name for both the delegate
		/// and the Invoke call.
		/// </summary>
		public virtual int GetReferenceModelObjectFaces(int maxFaceCount, ref dotIdentifier_t pReferenceObjectIdentifier, ref dotClientId_t pClientId)
		{
			// The null check means _instance is captured at the first call. If _instance is later
			// replaced, this method keeps calling the earlier object. If building the delegate
			// throws, the field stays null and the next call tries again.
			if (_getReferenceModelObjectFaces == null) {
				_getReferenceModelObjectFaces = new TargetMethod3vrr<int, dotIdentifier_t, dotClientId_t, int>(_instance.GetReferenceModelObjectFaces);
			}
			// The ref arguments are forwarded by ref, so any value written to them during the call
			// is seen by this method's caller once it returns.
			return _functionality.Invoke3vrr<int, dotIdentifier_t, dotClientId_t, int>(maxFaceCount, ref pReferenceObjectIdentifier, ref pClientId, _getReferenceModelObjectFaces);
		}
		/// <summary>
		/// A single string by value, so the caller gets back only the int result.
		/// </summary>
		public virtual int IsValidProfile(string aProfile)
		{
			if (_isValidProfile == null) {
				_isValidProfile = new TargetMethod1v<string, int>(_instance.IsValidProfile);
			}
			return _functionality.Invoke1v<string, int>(aProfile, _isValidProfile);
		}
		/// <summary>
		/// All three parameters go by value (3vvv), so nothing is written back to the caller beyond
		/// the returned int.
		/// </summary>
		public virtual int ImportBuildingHierarchyDataFromReferenceModel(string aReferenceModelFile, int referenceModelId, bool includeSpaces)
		{
			if (_importBuildingHierarchyDataFromReferenceModel == null) {
				_importBuildingHierarchyDataFromReferenceModel = new TargetMethod3vvv<string, int, bool, int>(_instance.ImportBuildingHierarchyDataFromReferenceModel);
			}
			return _functionality.Invoke3vvv<string, int, bool, int>(aReferenceModelFile, referenceModelId, includeSpaces, _importBuildingHierarchyDataFromReferenceModel);
		}

        /// <summary>
        /// The generic arguments follow the parameter order exactly: two strings by value, the
        /// client id and settings by ref, then three doubles by value. If they drift from
        /// _instance.ImportSemantic's signature, the delegate creation no longer compiles.
        /// </summary>
        public virtual int ImportSemantic(string aPath, string aBasePointGuid, ref dotClientId_t pClientId, ref dotSemanticConversionSettings_t pSettings, double OffsetX, double OffsetY, double OffsetZ)
        {
            if (_importSemantic == null)
            {
                _importSemantic = new TargetMethod7vvrrvvv<string, string, dotClientId_t, dotSemanticConversionSettings_t, double, double, double, int>(_instance.ImportSemantic);
            }
            return _functionality.Invoke7vvrrvvv<string, string, dotClientId_t, dotSemanticConversionSettings_t, double, double, double, int>(aPath, aBasePointGuid, ref pClientId, ref pSettings, OffsetX, OffsetY, OffsetZ, _importSemantic);
        }

        /// <summary>
        /// Only info is by ref. progressCb is an interface reference passed by value, so the callee
        /// can call through it but cannot replace the caller's reference. selectedOnly is an int
        /// here, while CreateExportObjectList takes a bool.
        /// </summary>
        public virtual int ExportModel(string aOutPath, string aBasePointGuid, string aBasePointExportType, string aExportType, string aPropertiesPath, int selectedOnly, ref dotCreateTrimBimFromModel_t info, GarlaDor.Model.Internal.IProgressReportCallback progressCb)
		{
			if (_exportModel == null) {
				_exportModel = new TargetMethod8vvvvvvrv<string, string, string, string, string, int, dotCreateTrimBimFromModel_t, GarlaDor.Model.Internal.IProgressReportCallback, int>(_instance.ExportModel);
			}
			return _functionality.Invoke8vvvvvvrv<string, string, string, string, string, int, dotCreateTrimBimFromModel_t, GarlaDor.Model.Internal.IProgressReportCallback, int>(aOutPath, aBasePointGuid, aBasePointExportType, aExportType, aPropertiesPath, selectedOnly, ref info, progressCb, _exportModel);
		}
		/// <summary>
		/// No parameters, so the zero-arity helpers are used and the int result is the only output.
		/// </summary>
		public virtual int ConvertReferenceModels()
		{
			if (_convertReferenceModels == null) {
				_convertReferenceModels = new TargetMethod0<int>(_instance.ConvertReferenceModels);
			}
			return _functionality.Invoke0<int>(_convertReferenceModels);
		}
		/// <summary>
		/// outPath and selectedOnly go by value and info goes by ref, which matches 3vvr.
		/// </summary>
		public virtual int CreateExportObjectList(string outPath, bool selectedOnly, ref dotExportSelectionInfo_t info)
		{
			if (_createExportObjectList == null) {
				_createExportObjectList = new TargetMethod3vvr<string, bool, dotExportSelectionInfo_t, int>(_instance.CreateExportObjectList);
			}
			return _functionality.Invoke3vvr<string, bool, dotExportSelectionInfo_t, int>(outPath, selectedOnly, ref info, _createExportObjectList);
		}
        /// <summary>
        /// The whole request travels in one struct passed by ref. Any fields set during the call
        /// are visible in the caller's aIFC afterwards.
        /// </summary>
        public virtual int ExportCreateIFC(ref dotCreateIFCFromModel_t aIFC)
        {
            if (_exportCreateIFC == null)
            {
                _exportCreateIFC = new TargetMethod1r<dotCreateIFCFromModel_t, int>(_instance.ExportCreateIFC);
            }
            return _functionality.Invoke1r<dotCreateIFCFromModel_t, int>(ref aIFC, _exportCreateIFC);
        }
        /// <summary>
        /// Two strings by value (2vv), so the caller sees only the returned int.
        /// </summary>
        public virtual int ConvertIFC4toSemantic(string ifc4File, string outputPath)
        {
            if (_convertIFC4toSemantic == null)
            {
                _convertIFC4toSemantic = new TargetMethod2vv<string, string, int>(_instance.ConvertIFC4toSemantic);
            }
            return _functionality.Invoke2vv<string, string, int>(ifc4File, outputPath, _convertIFC4toSemantic);
        }
        /// <summary>
        /// The cache field is _useTQL rather than a name derived from RunTqlQuery, so search for
        /// that name when tracing this call.
        /// </summary>
        public virtual int RunTqlQuery(ref dotUseTql_t tql)
        {
            if (_useTQL == null)
            {
                _useTQL = new TargetMethod1r<dotUseTql_t, int>(_instance.RunTqlQuery);
            }
            return _functionality.Invoke1r<dotUseTql_t, int>(ref tql, _useTQL);
        }
        /// <summary>
        /// Has the same single-ref-struct shape as ExportCreateIFC, ExportCreateDgn and
        /// ExportCreateDwg. Each one has its own struct type and its own cache field, so supporting
        /// one more format of this kind needs both a new field and a new method.
        /// </summary>
        public virtual int ExportCreateRevit(ref dotCreateRevitFromModel_t aRevit)
		{
			if (_exportCreateRevit == null) {
				_exportCreateRevit = new TargetMethod1r<dotCreateRevitFromModel_t, int>(_instance.ExportCreateRevit);
			}
			return _functionality.Invoke1r<dotCreateRevitFromModel_t, int>(ref aRevit, _exportCreateRevit);
		}
		public virtual int ExportCreateDgn(ref dotCreateDgnFromModel_t aDgn)
		{
			if (_exportCreateDgn == null) {
				_exportCreateDgn = new TargetMethod1r<dotCreateDgnFromModel_t, int>(_instance.ExportCreateDgn);
			}
			return _functionality.Invoke1r<dotCreateDgnFromModel_t, int>(ref aDgn, _exportCreateDgn);
		}
		public virtual int ExportCreateDwg(ref dotCreateDwgFromModel_t aDwg)
		{
			if (_exportCreateDwg == null) {
				_exportCreateDwg = new TargetMethod1r<dotCreateDwgFromModel_t, int>(_instance.ExportCreateDwg);
			}
			return _functionality.Invoke1r<dotCreateDwgFromModel_t, int>(ref aDwg, _exportCreateDwg);
		}
		/// <summary>
		/// PartId goes by value and only the coordinate system goes by ref (2vr).
		/// </summary>
		public virtual int GetDSTVCoordinateSystem(dotIdentifier_t PartId, ref dotCoordinateSystem_t pCoordinateSystem)
		{
			if (_getDSTVCoordinateSystem == null) {
				_getDSTVCoordinateSystem = new TargetMethod2vr<dotIdentifier_t, dotCoordinateSystem_t, int>(_instance.GetDSTVCoordinateSystem);
			}
			return _functionality.Invoke2vr<dotIdentifier_t, dotCoordinateSystem_t, int>(PartId, ref pCoordinateSystem, _getDSTVCoordinateSystem);
		}
		/// <summary>
		/// The string goes by value. This delegate is cached separately from the one behind
		/// IsMacroRunning.
		/// </summary>
		public virtual int ExportRunMacro(string FileName)
		{
			if (_exportRunMacro == null) {
				_exportRunMacro = new TargetMethod1v<string, int>(_instance.ExportRunMacro);
			}
			return _functionality.Invoke1v<string, int>(FileName, _exportRunMacro);
		}
		/// <summary>
		/// Has no arguments and its own cache field, so it does not depend on ExportRunMacro having
		/// been called through this wrapper first.
		/// </summary>
		public virtual int IsMacroRunning()
		{
			if (_isMacroRunning == null) {
				_isMacroRunning = new TargetMethod0<int>(_instance.IsMacroRunning);
			}
			return _functionality.Invoke0<int>(_isMacroRunning);
		}
		public virtual int ExportSaveAsWebModel(ref dotSaveAsWebModel_t pSaveAsWebModel)
		{
			if (_exportSaveAsWebModel == null) {
				_exportSaveAsWebModel = new TargetMethod1r<dotSaveAsWebModel_t, int>(_instance.ExportSaveAsWebModel);
			}
			return _functionality.Invoke1r<dotSaveAsWebModel_t, int>(ref pSaveAsWebModel, _exportSaveAsWebModel);
		}
		/// <summary>
		/// Reading TargetMethod2vr&lt;int, int, int&gt;: the first int is partId (by value), the
		/// second is newItemId (by ref), and the third is the return type.
		/// </summary>
		public virtual int ExportConvertPartToItem(int partId, ref int newItemId)
		{
			if (_exportConvertPartToItem == null) {
				_exportConvertPartToItem = new TargetMethod2vr<int, int, int>(_instance.ExportConvertPartToItem);
			}
			return _functionality.Invoke2vr<int, int, int>(partId, ref newItemId, _exportConvertPartToItem);
		}
		/// <summary>
		/// The string reference itself is passed by ref, so the callee can assign a different
		/// string to the caller's shapeName variable.
		/// </summary>
		public virtual int ExportCreateShapeFromGeometry(int partId, ref string shapeName)
		{
			if (_exportCreateShapeFromGeometry == null) {
				_exportCreateShapeFromGeometry = new TargetMethod2vr<int, string, int>(_instance.ExportCreateShapeFromGeometry);
			}
			return _functionality.Invoke2vr<int, string, int>(partId, ref shapeName, _exportCreateShapeFromGeometry);
		}
		public virtual int ExportManipulateObject(ref dotManipulateObject_t pArgument)
		{
			if (_exportManipulateObject == null) {
				_exportManipulateObject = new TargetMethod1r<dotManipulateObject_t, int>(_instance.ExportManipulateObject);
			}
			return _functionality.Invoke1r<dotManipulateObject_t, int>(ref pArgument, _exportManipulateObject);
		}
		/// <summary>
		/// The pattern here is 2rv because the by-ref struct comes first and the file name second.
		/// The letters follow parameter position, not type.
		/// </summary>
		public virtual int ExportObjectsMatchToFilter(ref dotClientId_t pClientId, string FileName)
		{
			if (_exportObjectsMatchToFilter == null) {
				_exportObjectsMatchToFilter = new TargetMethod2rv<dotClientId_t, string, int>(_instance.ExportObjectsMatchToFilter);
			}
			return _functionality.Invoke2rv<dotClientId_t, string, int>(ref pClientId, FileName, _exportObjectsMatchToFilter);
		}
		/// <summary>
		/// Has the same 2rv shape as the method above, but takes an object identifier instead of a
		/// client id and uses its own cache field.
		/// </summary>
		public virtual int ExportObjectMatchesToFilter(ref dotIdentifier_t pObjectId, string FileName)
		{
			if (_exportObjectMatchesToFilter == null) {
				_exportObjectMatchesToFilter = new TargetMethod2rv<dotIdentifier_t, string, int>(_instance.ExportObjectMatchesToFilter);
			}
			return _functionality.Invoke2rv<dotIdentifier_t, string, int>(ref pObjectId, FileName, _exportObjectMatchesToFilter);
		}
		/// <summary>
		/// This wrapper does not enforce calling this before or after ExportClearFilterCache; each
		/// call just invokes its own cached delegate.
		/// </summary>
		public virtual int ExportInitFilterCache()
		{
			if (_exportInitFilterCache == null) {
				_exportInitFilterCache = new TargetMethod0<int>(_instance.ExportInitFilterCache);
			}
			return _functionality.Invoke0<int>(_exportInitFilterCache);
		}
		public virtual int ExportClearFilterCache()
		{
			if (_exportClearFilterCache == null) {
				_exportClearFilterCache = new TargetMethod0<int>(_instance.ExportClearFilterCache);
			}
			return _functionality.Invoke0<int>(_exportClearFilterCache);
		}
		public virtual int ExportProgressBarOperation(ref dotProgressBar_t pProgressBar)
		{
			if (_exportProgressBarOperation == null) {
				_exportProgressBarOperation = new TargetMethod1r<dotProgressBar_t, int>(_instance.ExportProgressBarOperation);
			}
			return _functionality.Invoke1r<dotProgressBar_t, int>(ref pProgressBar, _exportProgressBarOperation);
		}
		/// <summary>
		/// Shares dotDrawText_t with ExportDrawTemporaryTextToView, which adds ViewId by value and
		/// so uses 2rv instead of 1r.
		/// </summary>
		public virtual int ExportDrawTemporaryText(ref dotDrawText_t pArgument)
		{
			if (_exportDrawTemporaryText == null) {
				_exportDrawTemporaryText = new TargetMethod1r<dotDrawText_t, int>(_instance.ExportDrawTemporaryText);
			}
			return _functionality.Invoke1r<dotDrawText_t, int>(ref pArgument, _exportDrawTemporaryText);
		}
		public virtual int ExportDrawTemporaryTextToView(ref dotDrawText_t pArgument, int ViewId)
		{
			if (_exportDrawTemporaryTextToView == null) {
				_exportDrawTemporaryTextToView = new TargetMethod2rv<dotDrawText_t, int, int>(_instance.ExportDrawTemporaryTextToView);
			}
			return _functionality.Invoke2rv<dotDrawText_t, int, int>(ref pArgument, ViewId, _exportDrawTemporaryTextToView);
		}
		public virtual int ExportDrawTemporaryPolyLine(ref dotDrawPolyLine_t pArgument)
		{
			if (_exportDrawTemporaryPolyLine == null) {
				_exportDrawTemporaryPolyLine = new TargetMethod1r<dotDrawPolyLine_t, int>(_instance.ExportDrawTemporaryPolyLine);
			}
			return _functionality.Invoke1r<dotDrawPolyLine_t, int>(ref pArgument, _exportDrawTemporaryPolyLine);
		}
		/// <summary>
		/// Takes dotGraphicPolyLine_t rather than the dotDrawPolyLine_t used by
		/// ExportDrawTemporaryPolyLine, so the two delegates have different types.
		/// </summary>
		public virtual int ExportDrawTemporaryPolyLineWithId(ref dotGraphicPolyLine_t pArgument)
		{
			if (_exportDrawTemporaryPolyLineWithId == null) {
				_exportDrawTemporaryPolyLineWithId = new TargetMethod1r<dotGraphicPolyLine_t, int>(_instance.ExportDrawTemporaryPolyLineWithId);
			}
			return _functionality.Invoke1r<dotGraphicPolyLine_t, int>(ref pArgument, _exportDrawTemporaryPolyLineWithId);
		}
		/// <summary>
		/// Takes the client id struct by ref, like ExportObjectsMatchToFilter, but with no file
		/// name.
		/// </summary>
		public virtual int ExportRemoveTemporaryGraphicsObjects(ref dotClientId_t pArgument)
		{
			if (_exportRemoveTemporaryGraphicsObjects == null) {
				_exportRemoveTemporaryGraphicsObjects = new TargetMethod1r<dotClientId_t, int>(_instance.ExportRemoveTemporaryGraphicsObjects);
			}
			return _functionality.Invoke1r<dotClientId_t, int>(ref pArgument, _exportRemoveTemporaryGraphicsObjects);
		}
		public virtual int ExportDrawTemporaryPolygonSurface(ref dotDrawPolygonSurface_t pArgument)
		{
			if (_exportDrawTemporaryPolygonSurface == null) {
				_exportDrawTemporaryPolygonSurface = new TargetMethod1r<dotDrawPolygonSurface_t, int>(_instance.ExportDrawTemporaryPolygonSurface);
			}
			return _functionality.Invoke1r<dotDrawPolygonSurface_t, int>(ref pArgument, _exportDrawTemporaryPolygonSurface);
		}
		/// <summary>
		/// The Set and Get phase methods have the identical delegate type
		/// TargetMethod1r&lt;dotPhase_t, int&gt;. If their cache fields were swapped, the code
		/// would still compile but would call the wrong method.
		/// </summary>
		public virtual int ExportSetObjectPhase(ref dotPhase_t pArgument)
		{
			if (_exportSetObjectPhase == null) {
				_exportSetObjectPhase = new TargetMethod1r<dotPhase_t, int>(_instance.ExportSetObjectPhase);
			}
			return _functionality.Invoke1r<dotPhase_t, int>(ref pArgument, _exportSetObjectPhase);
		}
		public virtual int ExportSetGetPhaseProperty(ref dotSetGetProperty_t pArgument)
		{
			if (_exportSetGetPhaseProperty == null) {
				_exportSetGetPhaseProperty = new TargetMethod1r<dotSetGetProperty_t, int>(_instance.ExportSetGetPhaseProperty);
			}
			return _functionality.Invoke1r<dotSetGetProperty_t, int>(ref pArgument, _exportSetGetPhaseProperty);
		}
		public virtual int ExportGetObjectPhase(ref dotPhase_t pArgument)
		{
			if (_exportGetObjectPhase == null) {
				_exportGetObjectPhase = new TargetMethod1r<dotPhase_t, int>(_instance.ExportGetObjectPhase);
			}
			return _functionality.Invoke1r<dotPhase_t, int>(ref pArgument, _exportGetObjectPhase);
		}
		/// <summary>
		/// All three parameters go by ref (3rrr): the identifier struct, an int and a bool. Values
		/// written to any of them reach the caller.
		/// </summary>
		public virtual int ExportGetObjectLastModified(ref dotIdentifier_t pIdentifier, ref int pTime, ref bool pLocallyModified)
		{
			if (_exportGetObjectLastModified == null) {
				_exportGetObjectLastModified = new TargetMethod3rrr<dotIdentifier_t, int, bool, int>(_instance.ExportGetObjectLastModified);
			}
			return _functionality.Invoke3rrr<dotIdentifier_t, int, bool, int>(ref pIdentifier, ref pTime, ref pLocallyModified, _exportGetObjectLastModified);
		}
		/// <summary>
		/// Both parameters go by ref (2rr), with a bool as the second.
		/// </summary>
		public virtual int ExportGetObjectNumberedStatus(ref dotIdentifier_t pIdentifier, ref bool pLocallyModified)
		{
			if (_exportGetObjectNumberedStatus == null) {
				_exportGetObjectNumberedStatus = new TargetMethod2rr<dotIdentifier_t, bool, int>(_instance.ExportGetObjectNumberedStatus);
			}
			return _functionality.Invoke2rr<dotIdentifier_t, bool, int>(ref pIdentifier, ref pLocallyModified, _exportGetObjectNumberedStatus);
		}
		public virtual int ExportGetPhaseNumbers(ref dotPhaseNumbers_t pArgument)
		{
			if (_exportGetPhaseNumbers == null) {
				_exportGetPhaseNumbers = new TargetMethod1r<dotPhaseNumbers_t, int>(_instance.ExportGetPhaseNumbers);
			}
			return _functionality.Invoke1r<dotPhaseNumbers_t, int>(ref pArgument, _exportGetPhaseNumbers);
		}
		public virtual int ExportGetModificationStamp(ref dotModificationStamp_t pModStmp)
		{
			if (_exportGetModificationStamp == null) {
				_exportGetModificationStamp = new TargetMethod1r<dotModificationStamp_t, int>(_instance.ExportGetModificationStamp);
			}
			return _functionality.Invoke1r<dotModificationStamp_t, int>(ref pModStmp, _exportGetModificationStamp);
		}
		/// <summary>
		/// The cache field is named _exportGetModificationStampGuids, with a trailing s that the
		/// method name lacks.
		/// </summary>
		public virtual int ExportGetModificationStampGuid(ref string pModStmp)
		{
			if (_exportGetModificationStampGuids == null) {
				_exportGetModificationStampGuids = new TargetMethod1r<string, int>(_instance.ExportGetModificationStampGuid);
			}
			return _functionality.Invoke1r<string, int>(ref pModStmp, _exportGetModificationStampGuids);
		}
		/// <summary>
		/// Has the same delegate type as ExportGetModificationStampGuid but a separate cache field.
		/// The string goes by ref, so the callee can replace the caller's string.
		/// </summary>
		public virtual int ExportGetWriteOutStampGuid(ref string pModStmp)
		{
			if (_exportGetWriteOutStampGuid == null) {
				_exportGetWriteOutStampGuid = new TargetMethod1r<string, int>(_instance.ExportGetWriteOutStampGuid);
			}
			return _functionality.Invoke1r<string, int>(ref pModStmp, _exportGetWriteOutStampGuid);
		}
		/// <summary>
		/// OpenView and UseAppliedValues are ints passed by value, and only the view struct goes by
		/// ref (3vvr).
		/// </summary>
		public virtual int ExportInsertView(int OpenView, int UseAppliedValues, ref dotView_t pDotView)
		{
			if (_exportInsertView == null) {
				_exportInsertView = new TargetMethod3vvr<int, int, dotView_t, int>(_instance.ExportInsertView);
			}
			return _functionality.Invoke3vvr<int, int, dotView_t, int>(OpenView, UseAppliedValues, ref pDotView, _exportInsertView);
		}
		public virtual int ExportInsertViewByStandardFile(string fileName, ref dotView_t pDotView)
		{
			if (_exportInsertViewByStandardFile == null) {
				_exportInsertViewByStandardFile = new TargetMethod2vr<string, dotView_t, int>(_instance.ExportInsertViewByStandardFile);
			}
			return _functionality.Invoke2vr<string, dotView_t, int>(fileName, ref pDotView, _exportInsertViewByStandardFile);
		}
		/// <summary>
		/// ExportModifyView, ExportSelectView, ExportGetCurrentView and ExportGetActiveView all use
		/// TargetMethod1r&lt;dotView_t, int&gt;. Only the cache field and the bound method tell
		/// them apart.
		/// </summary>
		public virtual int ExportModifyView(ref dotView_t pDotView)
		{
			if (_exportModifyView == null) {
				_exportModifyView = new TargetMethod1r<dotView_t, int>(_instance.ExportModifyView);
			}
			return _functionality.Invoke1r<dotView_t, int>(ref pDotView, _exportModifyView);
		}
		public virtual int ExportSelectView(ref dotView_t pDotView)
		{
			if (_exportSelectView == null) {
				_exportSelectView = new TargetMethod1r<dotView_t, int>(_instance.ExportSelectView);
			}
			return _functionality.Invoke1r<dotView_t, int>(ref pDotView, _exportSelectView);
		}
		/// <summary>
		/// Unlike its neighbours, this method is declared without virtual. A derived class cannot
		/// override it and can only hide it with new, while calls made through ICDelegate still
		/// reach this implementation.
		/// </summary>
		public int ExportGetViews(ref dotViewSelector_t pViews)
		{
			if (_exportGetViews == null) {
				_exportGetViews = new TargetMethod1r<dotViewSelector_t, int>(_instance.ExportGetViews);
			}
			return _functionality.Invoke1r<dotViewSelector_t, int>(ref pViews, _exportGetViews);
		}
		public virtual int ExportGetCurrentView(ref dotView_t pDotView)
		{
			if (_exportGetCurrentView == null) {
				_exportGetCurrentView = new TargetMethod1r<dotView_t, int>(_instance.ExportGetCurrentView);
			}
			return _functionality.Invoke1r<dotView_t, int>(ref pDotView, _exportGetCurrentView);
		}
		public virtual int ExportGetActiveView(ref dotView_t pDotView)
		{
			if (_exportGetActiveView == null) {
				_exportGetActiveView = new TargetMethod1r<dotView_t, int>(_instance.ExportGetActiveView);
			}
			return _functionality.Invoke1r<dotView_t, int>(ref pDotView, _exportGetActiveView);
		}
		/// <summary>
		/// Passes a dotPoint_t by ref rather than a view struct.
		/// </summary>
		public virtual int ExportGetViewPointFromCurrentView(ref dotPoint_t pViewPoint)
		{
			if (_exportGetViewPointFromCurrentView == null) {
				_exportGetViewPointFromCurrentView = new TargetMethod1r<dotPoint_t, int>(_instance.ExportGetViewPointFromCurrentView);
			}
			return _functionality.Invoke1r<dotPoint_t, int>(ref pViewPoint, _exportGetViewPointFromCurrentView);
		}
		/// <summary>
		/// This method and every method below it are non-virtual, with the same consequence for
		/// subclasses as ExportGetViews.
		/// </summary>
		public int ExportSetRepresentation(string pViews)
		{
			if (_exportSetRepresentation == null) {
				_exportSetRepresentation = new TargetMethod1v<string, int>(_instance.ExportSetRepresentation);
			}
			return _functionality.Invoke1v<string, int>(pViews, _exportSetRepresentation);
		}
		/// <summary>
		/// Two bools by value (2vv), so nothing is written back to the caller.
		/// </summary>
		public int ExportViewHideUnselected(bool HideCompletely, bool DrawAsStick)
		{
			if (_exportViewHideUnselected == null) {
				_exportViewHideUnselected = new TargetMethod2vv<bool, bool, int>(_instance.ExportViewHideUnselected);
			}
			return _functionality.Invoke2vv<bool, bool, int>(HideCompletely, DrawAsStick, _exportViewHideUnselected);
		}
		/// <summary>
		/// Both the view and the clip-plane result struct go by ref (2rr).
		/// </summary>
		public int ExportGetClipPlanes(ref dotView_t pView, ref dotGetClipPlanes_t pGetClipPlanes)
		{
			if (_exportGetClipPlanes == null) {
				_exportGetClipPlanes = new TargetMethod2rr<dotView_t, dotGetClipPlanes_t, int>(_instance.ExportGetClipPlanes);
			}
			return _functionality.Invoke2rr<dotView_t, dotGetClipPlanes_t, int>(ref pView, ref pGetClipPlanes, _exportGetClipPlanes);
		}
		public int ExportGetObjectExtremaBoxData(ref dotGetObjectExtremaBoxData_t pGetObjectExtremaBoxData)
		{
			if (_exportGetObjectExtremaBoxData == null) {
				_exportGetObjectExtremaBoxData = new TargetMethod1r<dotGetObjectExtremaBoxData_t, int>(_instance.ExportGetObjectExtremaBoxData);
			}
			return _functionality.Invoke1r<dotGetObjectExtremaBoxData_t, int>(ref pGetObjectExtremaBoxData, _exportGetObjectExtremaBoxData);
		}
		/// <summary>
		/// Create, delete and modify clip plane share TargetMethod2rr&lt;dotView_t, dotClipPlane_t,
		/// int&gt; and differ only in the cache field and the bound method.
		/// </summary>
		public int ExportCreateClipPlane(ref dotView_t pView, ref dotClipPlane_t pClipPlane)
		{
			if (_exportCreateClipPlane == null) {
				_exportCreateClipPlane = new TargetMethod2rr<dotView_t, dotClipPlane_t, int>(_instance.ExportCreateClipPlane);
			}
			return _functionality.Invoke2rr<dotView_t, dotClipPlane_t, int>(ref pView, ref pClipPlane, _exportCreateClipPlane);
		}
		public int ExportDeleteClipPlane(ref dotView_t pView, ref dotClipPlane_t pClipPlane)
		{
			if (_exportDeleteClipPlane == null) {
				_exportDeleteClipPlane = new TargetMethod2rr<dotView_t, dotClipPlane_t, int>(_instance.ExportDeleteClipPlane);
			}
			return _functionality.Invoke2rr<dotView_t, dotClipPlane_t, int>(ref pView, ref pClipPlane, _exportDeleteClipPlane);
		}
		public int ExportModifyClipPlane(ref dotView_t pView, ref dotClipPlane_t pClipPlane)
		{
			if (_exportModifyClipPlane == null) {
				_exportModifyClipPlane = new TargetMethod2rr<dotView_t, dotClipPlane_t, int>(_instance.ExportModifyClipPlane);
			}
			return _functionality.Invoke2rr<dotView_t, dotClipPlane_t, int>(ref pView, ref pClipPlane, _exportModifyClipPlane);
		}
		/// <summary>
		/// No parameters, so the zero-arity helpers are used.
		/// </summary>
		public int ExportSetTransformPlaneAsWorkFloor()
		{
			if (_exportSetTransformPlaneAsWorkFloor == null) {
				_exportSetTransformPlaneAsWorkFloor = new TargetMethod0<int>(_instance.ExportSetTransformPlaneAsWorkFloor);
			}
			return _functionality.Invoke0<int>(_exportSetTransformPlaneAsWorkFloor);
		}
		/// <summary>
		/// Even the enum state is passed by ref, so any value written to it during the call reaches
		/// the caller.
		/// </summary>
		public int ExportSetTemporaryState(ref dotIdentifier_t pObjectId, ref dotTemporaryStatesEnum pNewState)
		{
			if (_exportSetTemporaryState == null) {
				_exportSetTemporaryState = new TargetMethod2rr<dotIdentifier_t, dotTemporaryStatesEnum, int>(_instance.ExportSetTemporaryState);
			}
			return _functionality.Invoke2rr<dotIdentifier_t, dotTemporaryStatesEnum, int>(ref pObjectId, ref pNewState, _exportSetTemporaryState);
		}
		/// <summary>
		/// Takes the whole request in one struct, whereas the _FAST variant below also takes a list
		/// of identifiers.
		/// </summary>
		public int ExportSetTemporaryStates(ref dotSetTemporaryStates_t pSetTemporaryStates)
		{
			if (_exportSetTemporaryStates == null) {
				_exportSetTemporaryStates = new TargetMethod1r<dotSetTemporaryStates_t, int>(_instance.ExportSetTemporaryStates);
			}
			return _functionality.Invoke1r<dotSetTemporaryStates_t, int>(ref pSetTemporaryStates, _exportSetTemporaryStates);
		}
		/// <summary>
		/// The List reference itself goes by ref. The callee can therefore replace the caller's
		/// list as well as change its contents.
		/// </summary>
		public int ExportSetTemporaryStates_FAST(ref List<Identifier> pObjects, ref dotSetTemporaryStates_t pSetTemporaryStates)
		{
			if (_exportSetTemporaryStates_FAST == null) {
				_exportSetTemporaryStates_FAST = new TargetMethod2rr<List<Identifier>, dotSetTemporaryStates_t, int>(_instance.ExportSetTemporaryStates_FAST);
			}
			return _functionality.Invoke2rr<List<Identifier>, dotSetTemporaryStates_t, int>(ref pObjects, ref pSetTemporaryStates, _exportSetTemporaryStates_FAST);
		}
		/// <summary>
		/// Has the same delegate type as ExportGetTemporaryColor. The color goes by ref in both,
		/// and each method keeps its own cache field.
		/// </summary>
		public int ExportSetTemporaryColor(ref dotIdentifier_t pObjectId, ref dotColor_t pNewColor)
		{
			if (_exportSetTemporaryColor == null) {
				_exportSetTemporaryColor = new TargetMethod2rr<dotIdentifier_t, dotColor_t, int>(_instance.ExportSetTemporaryColor);
			}
			return _functionality.Invoke2rr<dotIdentifier_t, dotColor_t, int>(ref pObjectId, ref pNewColor, _exportSetTemporaryColor);
		}
		public int ExportGetTemporaryColor(ref dotIdentifier_t pObjectId, ref dotColor_t pNewColor)
		{
			if (_exportGetTemporaryColor == null) {
				_exportGetTemporaryColor = new TargetMethod2rr<dotIdentifier_t, dotColor_t, int>(_instance.ExportGetTemporaryColor);
			}
			return _functionality.Invoke2rr<dotIdentifier_t, dotColor_t, int>(ref pObjectId, ref pNewColor, _exportGetTemporaryColor);
		}
	}
}
