/*
 * Forwards each ICDelegate call to the method of the same name on _instance, covering component
 * input and attributes, numbering, reports, attribute files, session logging, NC output and
 * external reference models. Every method follows one pattern. On first use it binds the _instance
 * method to a cached delegate field. It then passes its arguments and that delegate to an Invoke
 * helper on _functionality, whose name gives the argument count and whether each argument goes by
 * ref (r) or by value (v). The cached fields, _instance and _functionality are shared with the
 * rest of this partial class. Because the class derives from MarshalByRefObject, callers in
 * another application domain reach it through a proxy.
 */
using System;
using System.Collections.Generic;
using GarlaDor.Internal;
using GarlaDor.Model;

namespace GarlaDor.ModelInternal
{
    public partial class CDelegateWrapper : MarshalByRefObject, ICDelegate
    {
        /// <summary>
        /// The null check means the method group is turned into a delegate only once, and later
        /// calls reuse the field. The delegate stays bound to the object _instance held at that
        /// first call, so assigning a new _instance afterwards does not redirect calls that are
        /// already cached. pObj goes by ref, so anything the target writes into it is visible to
        /// the caller.
        /// </summary>
        public virtual Int32 ExportAddComponentInputToStack(ref dotComponentInputObject_t pObj)
        {
            if (_exportAddComponentInputToStack == null)
            {
                _exportAddComponentInputToStack = _instance.ExportAddComponentInputToStack;
            }
            // The single r in Invoke1r matches the one by-ref argument. Whatever the helper
            // returns is passed straight back as this method's Int32 result.
            return _functionality.Invoke1r<dotComponentInputObject_t, Int32>(ref pObj, _exportAddComponentInputToStack);
        }

        /// <summary>
        /// Uses the same lazy bind and forward shape as the method above, with the same argument
        /// type. The two methods differ only in which _instance method is cached and called.
        /// </summary>
        public virtual Int32 ExportGetComponentInput(ref dotComponentInputObject_t pObj)
        {
            if (_exportGetComponentInput == null)
            {
                _exportGetComponentInput = _instance.ExportGetComponentInput;
            }
            return _functionality.Invoke1r<dotComponentInputObject_t, Int32>(ref pObj, _exportGetComponentInput);
        }

        /// <summary>
        /// pBaseComponent goes by ref, so values the target loads into it reach the caller.
        /// </summary>
        public virtual Int32 ExportLoadComponentAttributes(ref dotBaseComponent_t pBaseComponent)
        {
            if (_exportLoadComponentAttributes == null)
            {
                _exportLoadComponentAttributes = _instance.ExportLoadComponentAttributes;
            }
            return _functionality.Invoke1r<dotBaseComponent_t, Int32>(ref pBaseComponent, _exportLoadComponentAttributes);
        }

        /// <summary>
        /// Both arguments go by ref, hence Invoke2rr. The type arguments must list the identifier
        /// first and the attribute second, in the same order as the ref arguments.
        /// </summary>
        public virtual Int32 ExportGetComponentAttribute(ref dotIdentifier_t pIdentifier, ref dotComponentAttribute_t pAttribute)
        {
            if (_exportGetComponentAttribute == null)
            {
                _exportGetComponentAttribute = _instance.ExportGetComponentAttribute;
            }
            return _functionality.Invoke2rr<dotIdentifier_t, dotComponentAttribute_t, Int32>(ref pIdentifier, ref pAttribute, _exportGetComponentAttribute);
        }

        /// <summary>
        /// The numbering query goes by ref, so the target can write its answer into the caller's
        /// dotNumberingQuery_t.
        /// </summary>
        public virtual Int32 ExportGetNumberingUpToDate(ref dotNumberingQuery_t pNumberingQuery)
        {
            if (_exportGetNumberingUpToDate == null)
            {
                _exportGetNumberingUpToDate = _instance.ExportGetNumberingUpToDate;
            }
            return _functionality.Invoke1r<dotNumberingQuery_t, Int32>(ref pNumberingQuery, _exportGetNumberingUpToDate);
        }

        /// <summary>
        /// Takes no arguments, so Invoke0 receives only the cached delegate.
        /// </summary>
        public virtual Int32 ExportGetIsNumberingAllowed()
        {
            if (_exportGetIsNumberingAllowed == null)
            {
                _exportGetIsNumberingAllowed = _instance.ExportGetIsNumberingAllowed;
            }
            return _functionality.Invoke0<Int32>(_exportGetIsNumberingAllowed);
        }

        /// <summary>
        /// Both the identifier and the client id go by ref, in the order the type arguments give.
        /// </summary>
        public virtual Int32 ExportGetSimilarNumberedObjects(ref dotIdentifier_t pIdentifier, ref dotClientId_t pClientId)
        {
            if (_exportGetSimilarNumberedObjects == null)
            {
                _exportGetSimilarNumberedObjects = _instance.ExportGetSimilarNumberedObjects;
            }
            return _functionality.Invoke2rr<dotIdentifier_t, dotClientId_t, Int32>(ref pIdentifier, ref pClientId, _exportGetSimilarNumberedObjects);
        }

        /// <summary>
        /// Four ref arguments pass through Invoke4rrrr. object1Id and object2Id share a type, and
        /// so do cs1 and cs2. Swapping either pair would still compile, so the argument order here
        /// must be kept in step with the target's parameters.
        /// </summary>
        public virtual Int32 ExportNumGetObjectsTransformation(ref dotIdentifier_t object1Id, ref dotIdentifier_t object2Id,
            ref dotCoordinateSystem_t cs1, ref dotCoordinateSystem_t cs2)
        {
            if (_exportNumGetObjectsTransformation == null)
            {
                _exportNumGetObjectsTransformation = _instance.ExportNumGetObjectsTransformation;
            }
            return _functionality.Invoke4rrrr<dotIdentifier_t, dotIdentifier_t, dotCoordinateSystem_t, dotCoordinateSystem_t, Int32>(ref object1Id, ref object2Id, ref cs1, ref cs2, _exportNumGetObjectsTransformation);
        }

        /// <summary>
        /// The report description goes by ref to the target.
        /// </summary>
        public virtual Int32 ExportCreateReport(ref dotCreateReportFromModel_t aReport)
        {
            if (_exportCreateReport == null)
            {
                _exportCreateReport = _instance.ExportCreateReport;
            }
            return _functionality.Invoke1r<dotCreateReportFromModel_t, Int32>(ref aReport, _exportCreateReport);
        }

        /// <summary>
        /// FileName goes by value through Invoke1v, so the callee cannot replace the caller's
        /// string reference.
        /// </summary>
        public virtual Int32 ExportDisplayReport(String FileName)
        {
            if (_exportDisplayReport == null)
            {
                _exportDisplayReport = _instance.ExportDisplayReport;
            }
            return _functionality.Invoke1v<String, Int32>(FileName, _exportDisplayReport);
        }

        /// <summary>
        /// Same by-value string forwarding as ExportDisplayReport, but bound to a different
        /// _instance method.
        /// </summary>
        public virtual Int32 ExportDisplayPrompt(String message)
        {
            if (_exportDisplayPrompt == null)
            {
                _exportDisplayPrompt = _instance.ExportDisplayPrompt;
            }
            return _functionality.Invoke1v<String, Int32>(message, _exportDisplayPrompt);
        }

        /// <summary>
        /// The cache field here has no leading underscore, unlike most fields in this class. Both
        /// attribute-file methods take the same dotGetAttributeFiles_t type by ref.
        /// </summary>
        public virtual Int32 ExportGetAttributeFiles(ref dotGetAttributeFiles_t data)
        {
            if (exportGetAttributeFiles == null)
            {
                exportGetAttributeFiles = _instance.ExportGetAttributeFiles;
            }

            return _functionality.Invoke1r<dotGetAttributeFiles_t, Int32>(ref data, exportGetAttributeFiles);
        }

        /// <summary>
        /// Shares its argument type with ExportGetAttributeFiles but caches its own delegate field,
        /// so the two targets are bound independently.
        /// </summary>
        public virtual Int32 ExportGetAttributeFilesWithPrefix(ref dotGetAttributeFiles_t data)
        {
            if (exportGetAttributeFilesWithPrefix == null)
            {
                exportGetAttributeFilesWithPrefix = _instance.ExportGetAttributeFilesWithPrefix;
            }

            return _functionality.Invoke1r<dotGetAttributeFiles_t, Int32>(ref data, exportGetAttributeFilesWithPrefix);
        }

        /// <summary>
        /// Returns bool rather than Int32. The return type is chosen by the second type argument of
        /// Invoke1r.
        /// </summary>
        public virtual bool ExportTryGetSubdirectoryFromFileName(ref dotTryGetSubdirectoryFromFileName_t data)
        {
            if (_exportTryGetSubdirectoryFromFileName == null)
            {
                _exportTryGetSubdirectoryFromFileName = _instance.ExportTryGetSubdirectoryFromFileName;
            }

            return _functionality.Invoke1r<dotTryGetSubdirectoryFromFileName_t, bool>(ref data, _exportTryGetSubdirectoryFromFileName);
        }

        /// <summary>
        /// The delegate is cached in _exporSetAttributeFileSubdirectory. It takes the same
        /// dotTryGetSubdirectoryFromFileName_t by ref as the method above.
        /// </summary>
        public virtual bool ExportSetAttributeFileSubdirectory(ref dotTryGetSubdirectoryFromFileName_t data)
        {
            if (_exporSetAttributeFileSubdirectory == null)
            {
                _exporSetAttributeFileSubdirectory = _instance.ExportSetAttributeFileSubdirectory;
            }

            return _functionality.Invoke1r<dotTryGetSubdirectoryFromFileName_t, bool>(ref data, _exporSetAttributeFileSubdirectory);
        }

        /// <summary>
        /// The delegate for ExportClearAttributeFileCache is cached in
        /// _exportRefreshCachedAttributeFiles. Anything else in the partial class that reads or
        /// assigns that field affects this method.
        /// </summary>
        public virtual bool ExportClearAttributeFileCache()
        {
            if (_exportRefreshCachedAttributeFiles == null)
            {
                _exportRefreshCachedAttributeFiles = _instance.ExportClearAttributeFileCache;
            }

            // Invoke0<bool> yields this method's bool result directly.
            return _functionality.Invoke0<bool>(_exportRefreshCachedAttributeFiles);
        }

        /// <summary>
        /// The log message goes by value. No check on null or empty text is made here, so any such
        /// handling is left to the target.
        /// </summary>
        public virtual Int32 ExportWriteToSessionLog(String Message)
        {
            if (_exportWriteToSessionLog == null)
            {
                _exportWriteToSessionLog = _instance.ExportWriteToSessionLog;
            }
            return _functionality.Invoke1v<String, Int32>(Message, _exportWriteToSessionLog);
        }

        /// <summary>
        /// This mirrors ExportWriteToSessionLog but binds a separate _instance method, so the two
        /// log paths can behave differently.
        /// </summary>
        public virtual Int32 ExportWriteErrorToSessionLog(String message)
        {
            if (_exportWriteErrorToSessionLog == null)
            {
                _exportWriteErrorToSessionLog = _instance.ExportWriteErrorToSessionLog;
            }
            return _functionality.Invoke1v<String, Int32>(message, _exportWriteErrorToSessionLog);
        }

        /// <summary>
        /// The NC request goes by ref, so results written by the target come back in aNC.
        /// </summary>
        public virtual Int32 ExportCreateNC(ref dotCreateNCFromModel_t aNC)
        {
            if (_exportCreateNC == null)
            {
                _exportCreateNC = _instance.ExportCreateNC;
            }
            return _functionality.Invoke1r<dotCreateNCFromModel_t, Int32>(ref aNC, _exportCreateNC);
        }

        /// <summary>
        /// This has the widest ref signature in the file: seven structures are all passed by ref so
        /// the target can fill each one. Each type argument of Invoke7rrrrrrr must line up with the
        /// ref argument in the same position.
        /// </summary>
        public virtual Int32 ExportCreateNCStructure(ref dotCreateNCFromModel_t aDotCreateNCFromModel, ref dotDstvHeader pDstvHeader,
            ref dotDstvContours pDstvContours, ref dotDstvHoles pDstvHoles, ref dotDstvMarks pDstvMarks, ref dotDstvBentLines pDstvBentLines,
            ref dotDstvNumerations pDstvNumeration)
        {
            if (_exportCreateNCStructure == null)
            {
                _exportCreateNCStructure = _instance.ExportCreateNCStructure;
            }
            return _functionality.Invoke7rrrrrrr<dotCreateNCFromModel_t, dotDstvHeader, dotDstvContours, dotDstvHoles, dotDstvMarks, dotDstvBentLines, dotDstvNumerations, Int32>(ref aDotCreateNCFromModel, ref pDstvHeader, ref pDstvContours, ref pDstvHoles,
                ref pDstvMarks, ref pDstvBentLines, ref pDstvNumeration, _exportCreateNCStructure);
        }

        /// <summary>
        /// The public method is named ImportExternalRefenceModel, while its cache field is
        /// _importExternalReferenceModel. The model description goes by ref.
        /// </summary>
        public virtual Int32 ImportExternalRefenceModel(ref
            dotExternalReferenceModel_t aExternalReferenceModel)
        {
            if (_importExternalReferenceModel == null)
            {
                _importExternalReferenceModel = _instance.ImportExternalRefenceModel;
            }
            return _functionality.Invoke1r<dotExternalReferenceModel_t, Int32>(ref aExternalReferenceModel, _importExternalReferenceModel);
        }

        /// <summary>
        /// The path goes by value and the model by ref, hence Invoke2vr. The v and r letters follow
        /// the order of the arguments.
        /// </summary>
        public virtual Int32 GetOverlayModel(String path, ref dotExternalReferenceModel_t aExternalReferenceModel)
        {
            if (_getOverlayModel == null)
            {
                _getOverlayModel = _instance.GetOverlayModel;
            }
            return _functionality.Invoke2vr<String, dotExternalReferenceModel_t, Int32>(path, ref aExternalReferenceModel, _getOverlayModel);
        }

        /// <summary>
        /// Only the client id is passed, by ref.
        /// </summary>
        public virtual Int32 GetImportedExternalReferenceModels(ref dotClientId_t pClientId)
        {
            if (_getImportedExternalReferenceModels == null)
            {
                _getImportedExternalReferenceModels = _instance.GetImportedExternalReferenceModels;
            }
            return _functionality.Invoke1r<dotClientId_t, Int32>(ref pClientId, _getImportedExternalReferenceModels);
        }

        /// <summary>
        /// The path string is the only argument and goes by value.
        /// </summary>
        public virtual Int32 RemoveExternalReferenceModel(String aPath)
        {
            if (_removeExternalReferenceModel == null)
            {
                _removeExternalReferenceModel = _instance.RemoveExternalReferenceModel;
            }
            return _functionality.Invoke1v<String, Int32>(aPath, _removeExternalReferenceModel);
        }

        /// <summary>
        /// restrictToWorkArea is an Int32 passed by value with no conversion or range check here.
        /// Both arguments are by value, hence Invoke2vv.
        /// </summary>
        public virtual Int32 ShowExternalReferenceModel(String aPath, Int32 restrictToWorkArea)
        {
            if (_showExternalReferenceModel == null)
            {
                _showExternalReferenceModel = _instance.ShowExternalReferenceModel;
            }
            return _functionality.Invoke2vv<String, Int32, Int32>(aPath, restrictToWorkArea, _showExternalReferenceModel);
        }

        /// <summary>
        /// This mirrors ShowExternalReferenceModel without the work-area flag and binds its own
        /// delegate.
        /// </summary>
        public virtual Int32 HideExternalReferenceModel(String aPath)
        {
            if (_hideExternalReferenceModel == null)
            {
                _hideExternalReferenceModel = _instance.HideExternalReferenceModel;
            }
            return _functionality.Invoke1v<String, Int32>(aPath, _hideExternalReferenceModel);
        }

        /// <summary>
        /// Two by-value arguments are followed by one by-ref client id, hence Invoke3vvr. The cache
        /// field name starts with a capital letter after the underscore.
        /// </summary>
        public virtual Int32 SetExternalReferenceModelObjectVisibilities(String aPath, Int32 isVisible, ref dotClientId_t pClientId)
        {
            if (_SetExternalReferenceModelObjectVisibilities == null)
            {
                _SetExternalReferenceModelObjectVisibilities = _instance.SetExternalReferenceModelObjectVisibilities;
            }
            return _functionality.Invoke3vvr<String, Int32, dotClientId_t, Int32>(aPath, isVisible, ref pClientId, _SetExternalReferenceModelObjectVisibilities);
        }

        /// <summary>
        /// The path goes by value and the client id by ref.
        /// </summary>
        public virtual Int32 SelectObjectsInExternalReferenceModel(String aPath, ref dotClientId_t pClientId)
        {
            if (_selectObjectsInExternalReferenceModel == null)
            {
                _selectObjectsInExternalReferenceModel = _instance.SelectObjectsInExternalReferenceModel;
            }
            return _functionality.Invoke2vr<String, dotClientId_t, Int32>(aPath, ref pClientId, _selectObjectsInExternalReferenceModel);
        }

        /// <summary>
        /// The path is the only by-value argument.
        /// </summary>
        public virtual Int32 ZoomToExternalReferenceModel(String aPath)
        {
            if (_zoomToExternalReferenceModel == null)
            {
                _zoomToExternalReferenceModel = _instance.ZoomToExternalReferenceModel;
            }
            return _functionality.Invoke1v<String, Int32>(aPath, _zoomToExternalReferenceModel);
        }

        /// <summary>
        /// aViewId goes by value together with the path through Invoke2vv.
        /// </summary>
        public virtual Int32 ZoomViewToExternalReferenceModel(String aPath, Int32 aViewId)
        {
            if (_zoomViewToExternalReferenceModel == null)
            {
                _zoomViewToExternalReferenceModel = _instance.ZoomViewToExternalReferenceModel;
            }
            return _functionality.Invoke2vv<String, Int32, Int32>(aPath, aViewId, _zoomViewToExternalReferenceModel);
        }

        /// <summary>
        /// A single by-value path is forwarded to the selection target.
        /// </summary>
        public virtual Int32 SetSelectedExternalReferenceModel(String aPath)
        {
            if (_setSelectedExternalReferenceModel == null)
            {
                _setSelectedExternalReferenceModel = _instance.SetSelectedExternalReferenceModel;
            }
            return _functionality.Invoke1v<String, Int32>(aPath, _setSelectedExternalReferenceModel);
        }

        /// <summary>
        /// The path goes by value and the client id by ref, in the same shape as
        /// SelectObjectsInExternalReferenceModel.
        /// </summary>
        public virtual Int32 GetExternalReferenceModelLayers(String aPath, ref dotClientId_t pClientId)
        {
            if (_getExternalReferenceModelLayers == null)
            {
                _getExternalReferenceModelLayers = _instance.GetExternalReferenceModelLayers;
            }
            return _functionality.Invoke2vr<String, dotClientId_t, Int32>(aPath, ref pClientId, _getExternalReferenceModelLayers);
        }

        /// <summary>
        /// This has the same signature shape as GetExternalReferenceModelLayers but binds a
        /// different _instance method.
        /// </summary>
        public virtual Int32 SetExternalReferenceModelLayerVisibilities(String aPath, ref dotClientId_t pClientId)
        {
            if (_setExternalReferenceModelLayerVisibilities == null)
            {
                _setExternalReferenceModelLayerVisibilities = _instance.SetExternalReferenceModelLayerVisibilities;
            }
            return _functionality.Invoke2vr<String, dotClientId_t, Int32>(aPath, ref pClientId, _setExternalReferenceModelLayerVisibilities);
        }

        /// <summary>
        /// The four colour components are Double values forwarded unchecked. Any range or clamping
        /// is left to the target.
        /// </summary>
        public virtual Int32 SetExternalReferenceModelObjectColoring(String aPath, Double red, Double green, Double blue, Double alpha, ref dotClientId_t pClientId)
        {
            if (_setExternalReferenceModelObjectColoring == null)
            {
                _setExternalReferenceModelObjectColoring = _instance.SetExternalReferenceModelObjectColoring;
            }
            // Five by-value arguments come before the one by-ref client id, so the helper letters
            // read vvvvvr.
            return _functionality.Invoke6vvvvvr<String, Double, Double, Double, Double, dotClientId_t, Int32>(aPath, red, green, blue, alpha, ref pClientId, _setExternalReferenceModelObjectColoring);
        }

        /// <summary>
        /// The path goes by value and the client id by ref.
        /// </summary>
        public virtual Int32 ResetExternalReferenceModelColoring(String aPath, ref dotClientId_t pClientId)
        {
            if (_resetExternalReferenceModelColoring == null)
            {
                _resetExternalReferenceModelColoring = _instance.ResetExternalReferenceModelColoring;
            }
            return _functionality.Invoke2vr<String, dotClientId_t, Int32>(aPath, ref pClientId,  _resetExternalReferenceModelColoring);
        }

        /// <summary>
        /// All eight arguments go by value through Invoke8vvvvvvvv. The four Int32 flags sit
        /// between two pairs of strings. Reordering strings within a pair, or flags among
        /// themselves, would still compile, so the order must match the target.
        /// </summary>
        public virtual Int32 StartExternalReferenceModelChangeDetection(String aCurrenVersion, String aNewVersion, Int32 changed, Int32 inserted,
            Int32 deleted, Int32 unchanged, String comparisonSetTitle, String tolerancesTitle)
        {
            if (_startExternalReferenceModelChangeDetection == null)
            {
                _startExternalReferenceModelChangeDetection = _instance.StartExternalReferenceModelChangeDetection;
            }
            return _functionality.Invoke8vvvvvvvv<String, String, Int32, Int32, Int32, Int32, String, String, Int32>(aCurrenVersion, aNewVersion, changed, inserted, deleted, unchanged, comparisonSetTitle, tolerancesTitle, _startExternalReferenceModelChangeDetection);
        }

        /// <summary>
        /// Takes no arguments and only forwards the stop request.
        /// </summary>
        public virtual Int32 StopExternalReferenceModelChangeDetection()
        {
            if (_stopExternalReferenceModelChangeDetection == null)
            {
                _stopExternalReferenceModelChangeDetection = _instance.StopExternalReferenceModelChangeDetection;
            }
            return _functionality.Invoke0<Int32>(_stopExternalReferenceModelChangeDetection);
        }

        /// <summary>
        /// The client id is the only argument, passed by ref.
        /// </summary>
        public virtual Int32 GetExternalReferenceModelSelections(ref dotClientId_t pClientId)
        {
            if (_getExternalReferenceModelSelections == null)
            {
                _getExternalReferenceModelSelections = _instance.GetExternalReferenceModelSelections;
            }
            return _functionality.Invoke1r<dotClientId_t, Int32>(ref pClientId, _getExternalReferenceModelSelections);
        }

        /// <summary>
        /// guids goes by ref, so the target may assign a different list. Callers should read guids
        /// after the call rather than keep the list they passed in.
        /// </summary>
        public virtual Int32 GetOverlayModelSelectedEntityGuids(String path, ref List<String> guids)
        {

            if (_getOverlayModelSelectedEntityGuids == null)
            {
                _getOverlayModelSelectedEntityGuids = _instance.GetOverlayModelSelectedEntityGuids;
            }
            return _functionality.Invoke2vr<String, List<String>, Int32>(path, ref guids, _getOverlayModelSelectedEntityGuids);
        }

        /// <summary>
        /// zoomTo is an Int32 passed by value ahead of the by-ref client id.
        /// </summary>
        public virtual Int32 SelectObjectsFromModel(Int32 zoomTo, ref dotClientId_t pClientId)
        {
            if (_selectObjectsFromModel == null)
            {
                _selectObjectsFromModel = _instance.SelectObjectsFromModel;
            }
            return _functionality.Invoke2vr<Int32, dotClientId_t, Int32>(zoomTo, ref pClientId, _selectObjectsFromModel);
        }

        /// <summary>
        /// Takes no arguments, like the comparison sets dialog below.
        /// </summary>
        public virtual Int32 LaunchExternalReferenceModelComparisonTolerancesDialog()
        {
            if (_launchExternalReferenceModelComparisonTolerancesDialog == null)
            {
                _launchExternalReferenceModelComparisonTolerancesDialog = _instance.LaunchExternalReferenceModelComparisonTolerancesDialog;
            }
            return _functionality.Invoke0<Int32>(_launchExternalReferenceModelComparisonTolerancesDialog);
        }

        /// <summary>
        /// This mirrors the tolerances dialog launcher with its own cached delegate.
        /// </summary>
        public virtual Int32 LaunchExternalReferenceModelComparisonSetsDialog()
        {
            if (_launchExternalReferenceModelComparisonSetsDialog == null)
            {
                _launchExternalReferenceModelComparisonSetsDialog = _instance.LaunchExternalReferenceModelComparisonSetsDialog;
            }
            return _functionality.Invoke0<Int32>(_launchExternalReferenceModelComparisonSetsDialog);
        }

        /// <summary>
        /// The client id is passed by ref.
        /// </summary>
        public virtual Int32 GetExternalReferenceModelComparisonTolerances(ref dotClientId_t pClientId)
        {
            if (_getExternalReferenceModelComparisonTolerances == null)
            {
                _getExternalReferenceModelComparisonTolerances = _instance.GetExternalReferenceModelComparisonTolerances;
            }
            return _functionality.Invoke1r<dotClientId_t, Int32>(ref pClientId, _getExternalReferenceModelComparisonTolerances);
        }

        /// <summary>
        /// Same shape as GetExternalReferenceModelComparisonTolerances but bound to a different
        /// target.
        /// </summary>
        public virtual Int32 GetExternalReferenceModelComparisonSets(ref dotClientId_t pClientId)
        {
            if (_getExternalReferenceModelComparisonSets == null)
            {
                _getExternalReferenceModelComparisonSets = _instance.GetExternalReferenceModelComparisonSets;
            }
            return _functionality.Invoke1r<dotClientId_t, Int32>(ref pClientId, _getExternalReferenceModelComparisonSets);
        }

        /// <summary>
        /// This is a zero-argument query whose Int32 result is passed straight through.
        /// </summary>
        public virtual Int32 ChangeDetectionInitInProgress()
        {
            if (_changeDetectionInitInProgress == null)
            {
                _changeDetectionInitInProgress = _instance.ChangeDetectionInitInProgress;
            }
            return _functionality.Invoke0<Int32>(_changeDetectionInitInProgress);
        }

        /// <summary>
        /// The client id goes by ref.
        /// </summary>
        public virtual Int32 GetHiddenExternalObjects(ref dotClientId_t pClientId)
        {
            if (_getHiddenExternalObjects == null)
            {
                _getHiddenExternalObjects = _instance.GetHiddenExternalObjects;
            }
            return _functionality.Invoke1r<dotClientId_t, Int32>(ref pClientId, _getHiddenExternalObjects);
        }

        /// <summary>
        /// This mirrors GetOverlayModelSelectedEntityGuids. The ref list may be replaced by the
        /// target, so guids should be re-read after the call.
        /// </summary>
        public virtual Int32 GetOverlayModelHiddenEntityGuids(String path, ref List<String> guids)
        {
            if (_getOverlayModelHiddenEntityGuids == null)
            {
                _getOverlayModelHiddenEntityGuids = _instance.GetOverlayModelHiddenEntityGuids;
            }
            return _functionality.Invoke2vr<String, List<String>, Int32>(path, ref guids, _getOverlayModelHiddenEntityGuids);
        }

        /// <summary>
        /// Takes no arguments and forwards the cancel request.
        /// </summary>
        public virtual Int32 CancelChangeDetectionInit()
        {
            if (_cancelChangeDetectionInit == null)
            {
                _cancelChangeDetectionInit = _instance.CancelChangeDetectionInit;
            }
            return _functionality.Invoke0<Int32>(_cancelChangeDetectionInit);
        }

        /// <summary>
        /// The string identifier goes by value and the client id by ref.
        /// </summary>
        public virtual Int32 GetExternalReferenceModelPath(String aModelTsGuid, ref dotClientId_t pClientId)
        {
            if (_getExternalReferenceModelPath == null)
            {
                _getExternalReferenceModelPath = _instance.GetExternalReferenceModelPath;
            }

            return _functionality.Invoke2vr<String, dotClientId_t, Int32>(aModelTsGuid, ref pClientId, _getExternalReferenceModelPath);
        }

        /// <summary>
        /// A single by-value path returns an Int32 straight from the helper.
        /// </summary>
        public virtual Int32 GetExternalReferenceModelEntitiesCount(string aPath)
        {
            if (_getExternalReferenceModelEntitiesCount == null)
            {
                _getExternalReferenceModelEntitiesCount = _instance.GetExternalReferenceModelEntitiesCount;
            }

            return _functionality.Invoke1v<String, Int32>(aPath, _getExternalReferenceModelEntitiesCount);
        }

        /// <summary>
        /// This and the next method share the Invoke2vr shape, but each caches its own delegate, so
        /// the two conversion directions stay separate.
        /// </summary>
        public virtual Int32 ConvertTsGuidToIfcGuid(string aTsGuid, ref dotClientId_t pClientId)
        {
            if (_convertTsGuidToIfcGuid == null)
            {
                _convertTsGuidToIfcGuid = _instance.ConvertTsGuidToIfcGuid;
            }

            return _functionality.Invoke2vr<String, dotClientId_t, Int32>(aTsGuid, ref pClientId, _convertTsGuidToIfcGuid);
        }

        /// <summary>
        /// This is the reverse of ConvertTsGuidToIfcGuid, with the same argument passing.
        /// </summary>
        public virtual Int32 ConvertIfcGuidToTsGuid(string aIfcGuid, ref dotClientId_t pClientId)
        {
            if (_convertIfcGuidToTsGuid == null)
            {
                _convertIfcGuidToTsGuid = _instance.ConvertIfcGuidToTsGuid;
            }

            return _functionality.Invoke2vr<String, dotClientId_t, Int32>(aIfcGuid, ref pClientId, _convertIfcGuidToTsGuid);
        }

        /// <summary>
        /// Unlike most methods here, this is not virtual, so subclasses cannot override it. ids
        /// goes by ref and may be replaced by the target.
        /// </summary>
        public Int32 GetHiddenObjects(ref List<Int32> ids)
        {
            if (_getHiddenObjects == null)
            {
                _getHiddenObjects = _instance.GetHiddenObjects;
            }

            return _functionality.Invoke1r<List<Int32>, Int32>(ref ids, _getHiddenObjects);
        }

        /// <summary>
        /// The method is not virtual. guids goes by value, so the target cannot swap the caller's
        /// list reference, although it can still change the list's contents. ids goes by ref, hence
        /// the vvr letters.
        /// </summary>
        public Int32 GetOverlayModelEntityIdsFromIfcGuids(String path, List<String> guids, ref List<Int32> ids)
        {
            if (_getEntityIdsFromIfcGuids == null)
            {
                _getEntityIdsFromIfcGuids = _instance.GetOverlayModelEntityIdsFromIfcGuids;
            }

            return _functionality.Invoke3vvr<String, List<String>, List<Int32>, Int32>(path, guids, ref ids, _getEntityIdsFromIfcGuids);
        }

        /// <summary>
        /// This is the mirror of GetOverlayModelEntityIdsFromIfcGuids: the id list goes in by value
        /// and the guid list comes back by ref. The method is not virtual.
        /// </summary>
        public Int32 GetOverlayModelEntitiesIfcGuidsFromIds(String path, List<Int32> ids, ref List<String> guids)
        {
            if (_getEntitiesIfcGuidsFromIds == null)
            {
                _getEntitiesIfcGuidsFromIds = _instance.GetOverlayModelEntitiesIfcGuidsFromIds;
            }

            return _functionality.Invoke3vvr<String, List<Int32>, List<String>, Int32>(path, ids, ref guids, _getEntitiesIfcGuidsFromIds);
        }

        /// <summary>
        /// The object id goes by value and the client id by ref.
        /// </summary>
        public virtual Int32 GetReferenceModelObjectAttributes(Int32 refererenceModelObjectId, ref dotClientId_t pClientId)
        {
            if (_getReferenceModelObjectAttributes == null)
            {
                _getReferenceModelObjectAttributes = _instance.GetReferenceModelObjectAttributes;
            }

            return _functionality.Invoke2vr<Int32, dotClientId_t, Int32>(refererenceModelObjectId, ref pClientId, _getReferenceModelObjectAttributes);
        }

        /// <summary>
        /// The method is not virtual. Strings are immutable, so passing the two ids by ref is the
        /// only way for the target to hand new values back to the caller.
        /// </summary>
        public Int32 GetOverlayModelTCIdAndVersionId(String path, ref String tcModelId, ref String tcModelVersionId)
        {
            if (_getOverlayModelTCIdAndVersionId == null)
            {
                _getOverlayModelTCIdAndVersionId = _instance.GetOverlayModelTCIdAndVersionId;
            }

            return _functionality.Invoke3vrr<String, String, String, Int32>(path, ref tcModelId, ref tcModelVersionId, _getOverlayModelTCIdAndVersionId);
        }

        /// <summary>
        /// The client id is passed by ref, following the same lazy bind and forward pattern as the
        /// rest of the class.
        /// </summary>
        public virtual Int32 GetAllowedReferenceModelFileExtensions(ref dotClientId_t pClientId)
        {
            if (_getAllowedReferenceModelFileExtensions == null)
            {
                _getAllowedReferenceModelFileExtensions = _instance.GetAllowedReferenceModelFileExtensions;
            }

            return _functionality.Invoke1r<dotClientId_t, Int32>(ref pClientId, _getAllowedReferenceModelFileExtensions);
        }
    }
}
