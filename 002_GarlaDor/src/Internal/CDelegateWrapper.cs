/*
 * Forwards each ICDelegate call to another ICDelegate instance through a WrapperFunctionalityBase
 * helper, which decides how the call is run. Each method builds a delegate bound to the matching
 * method of _instance the first time it is called and keeps it in a private field. It then passes
 * that delegate, with the call's arguments, to the Invoke variant whose suffix matches the
 * parameter shape. Ref parameters are handed on by reference, so anything written into them during
 * the forwarded call reaches the original caller. Because the class derives from
 * MarshalByRefObject, callers in another application domain reach it through a proxy instead of
 * getting a copy.
 */
using System;

namespace GarlaDor.Internal
{
    /// <summary>
    /// The class is not sealed and most of its members are virtual. A derived wrapper can therefore
    /// intercept single calls and still inherit the lazy binding for all the others.
    /// </summary>
    public class CDelegateWrapper : MarshalByRefObject, ICDelegate
    {
        /// <summary>
        /// Cached delegates, one for each forwarded member, each null until its wrapper method
        /// first runs. The suffix on the delegate type matches the parameter shape used below: 1r
        /// takes one ref argument, 1v one by-value argument, 2rr two refs, 2vv two values, 2vr a
        /// value then a ref, and 0 none. The last type argument is the int return. Many fields
        /// share one delegate type, so the compiler cannot catch a field bound to the wrong target
        /// method.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotUIModelObjectSelector_t, int> _exportUIObjectSelect;
        private WrapperFunctionalityBase.TargetMethod1r<dotUIPicker_t, int> _exportUIObjectPick;
        private WrapperFunctionalityBase.TargetMethod1r<dotTaskObjectAttacher_t, int> _exportTaskObjectAttach;
        private WrapperFunctionalityBase.TargetMethod1r<dotADResultKey_t, int> _exportQueryAnalysisResult;
        private WrapperFunctionalityBase.TargetMethod1r<dotADResultPositions_t, int> _exportGetAnalysisResultPositions;
        /// <summary>
        /// Create, select and modify for parts each keep their own field of this same
        /// TargetMethod2rr type. The contour comes first and the part second, which is the order
        /// the wrapper methods pass them in.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2rr<dotContour_t, dotPart_t, int> _exportCreatePart;
        /// <summary>
        /// Both ints go in by value, so the returned int is the only thing that comes back to the
        /// caller.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vv<int, int, int> _exportCompareObjects;
        private WrapperFunctionalityBase.TargetMethod2rr<dotBoltShapeData_t, dotBoltGroup_t, int> _exportCreateBoltGroup;
        private WrapperFunctionalityBase.TargetMethod1r<dotBooleanPart_t, int> _exportCreateBooleanPart;
        private WrapperFunctionalityBase.TargetMethod1r<dotFittingOrCutPlane_t, int> _exportCreateFittingOrCutPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotSurfaceTreatment_t, int> _exportCreateSurfaceTreatment;
        private WrapperFunctionalityBase.TargetMethod1r<dotWeld_t, int> _exportCreateWeld;
        private WrapperFunctionalityBase.TargetMethod1r<dotSingleRebar_t, int> _exportCreateSingleRebar;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarGroup_t, int> _exportCreateRebarGroup;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarMesh_t, int> _exportCreateRebarMesh;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarStrand_t, int> _exportCreateRebarStrand;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarSplice_t, int> _exportCreateRebarSplice;
        private WrapperFunctionalityBase.TargetMethod1r<dotControlPlane_t, int> _exportCreateControlPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotGridPlane_t, int> _exportCreateGridPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotGrid_t, int> _exportCreateGrid;
        private WrapperFunctionalityBase.TargetMethod1r<dotReferenceModel_t, int> _exportCreateReferenceModel;
        private WrapperFunctionalityBase.TargetMethod1r<dotReferenceModelObjectAttributeEnumerator_t, int> _exportCreateReferenceModelObjectAttributeEnumerator;
        private WrapperFunctionalityBase.TargetMethod1r<dotReferenceModelObjectAttribute_t, int> _exportCreateReferenceModelObjectAttribute;
        private WrapperFunctionalityBase.TargetMethod1r<dotTask_t, int> _exportCreateTask;
        private WrapperFunctionalityBase.TargetMethod1r<dotTaskDependency_t, int> _exportCreateTaskDependency;
        private WrapperFunctionalityBase.TargetMethod1r<dotTaskWorktype_t, int> _exportCreateTaskWorktype;
        private WrapperFunctionalityBase.TargetMethod2rr<dotLoadCommonAttributes_t, dotLoadClassAttributes_t, int> _exportCreateLoad;
        private WrapperFunctionalityBase.TargetMethod1r<dotLoadGroup_t, int> _exportCreateLoadGroup;
        private WrapperFunctionalityBase.TargetMethod1r<dotBaseComponent_t, int> _exportCreateComponent;
        /// <summary>
        /// Value-then-ref shape: the object id is copied in, and the father component id is the
        /// only argument the forwarded call can write back.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod2vr<int, int, int> _exportGetFatherComponent;
        private WrapperFunctionalityBase.TargetMethod2rr<dotContour_t, dotPart_t, int> _exportSelectPart;
        private WrapperFunctionalityBase.TargetMethod2rr<dotBoltShapeData_t, dotBoltGroup_t, int> _exportSelectBoltGroup;
        private WrapperFunctionalityBase.TargetMethod1r<dotBooleanPart_t, int> _exportSelectBooleanPart;
        private WrapperFunctionalityBase.TargetMethod1r<dotFittingOrCutPlane_t, int> _exportSelectFittingOrCutPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotSurfaceTreatment_t, int> _exportSelectSurfaceTreatment;
        private WrapperFunctionalityBase.TargetMethod1r<dotWeld_t, int> _exportSelectWeld;
        private WrapperFunctionalityBase.TargetMethod1r<dotSingleRebar_t, int> _exportSelectSingleRebar;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarGroup_t, int> _exportSelectRebarGroup;
        /// <summary>
        /// The only select field whose struct type has no create or modify counterpart among these
        /// fields.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotWire_t, int> _exportSelectRebarBars;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarMesh_t, int> _exportSelectRebarMesh;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarStrand_t, int> _exportSelectRebarStrand;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarSplice_t, int> _exportSelectRebarSplice;
        private WrapperFunctionalityBase.TargetMethod1r<dotControlPlane_t, int> _exportSelectControlPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotGridPlane_t, int> _exportSelectGridPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotGrid_t, int> _exportSelectGrid;
        private WrapperFunctionalityBase.TargetMethod1r<dotReferenceModel_t, int> _exportSelectReferenceModel;
        /// <summary>
        /// Reference model objects have only a select delegate here. The attribute and attribute
        /// enumerator fields above have only create delegates.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotReferenceModelObject_t, int> _exportSelectReferenceModelObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotTask_t, int> _exportSelectTask;
        private WrapperFunctionalityBase.TargetMethod1r<dotTaskDependency_t, int> _exportSelectTaskDependency;
        private WrapperFunctionalityBase.TargetMethod1r<dotTaskWorktype_t, int> _exportSelectTaskWorktype;
        private WrapperFunctionalityBase.TargetMethod2rr<dotLoadCommonAttributes_t, dotLoadClassAttributes_t, int> _exportSelectLoad;
        private WrapperFunctionalityBase.TargetMethod1r<dotLoadGroup_t, int> _exportSelectLoadGroup;
        /// <summary>
        /// Assemblies have select and modify delegates in this class but no create delegate.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotAssembly_t, int> _exportSelectAssembly;
        private WrapperFunctionalityBase.TargetMethod1r<dotBaseComponent_t, int> _exportSelectComponent;
        private WrapperFunctionalityBase.TargetMethod2rr<dotContour_t, dotPart_t, int> _exportModifyPart;
        private WrapperFunctionalityBase.TargetMethod2rr<dotBoltShapeData_t, dotBoltGroup_t, int> _exportModifyBoltGroup;
        private WrapperFunctionalityBase.TargetMethod1r<dotBooleanPart_t, int> _exportModifyBooleanPart;
        private WrapperFunctionalityBase.TargetMethod1r<dotFittingOrCutPlane_t, int> _exportModifyFittingOrCutPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotSurfaceTreatment_t, int> _exportModifySurfaceTreatment;
        private WrapperFunctionalityBase.TargetMethod1r<dotWeld_t, int> _exportModifyWeld;
        private WrapperFunctionalityBase.TargetMethod1r<dotSingleRebar_t, int> _exportModifySingleRebar;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarGroup_t, int> _exportModifyRebarGroup;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarMesh_t, int> _exportModifyRebarMesh;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarStrand_t, int> _exportModifyRebarStrand;
        private WrapperFunctionalityBase.TargetMethod1r<dotRebarSplice_t, int> _exportModifyRebarSplice;
        private WrapperFunctionalityBase.TargetMethod1r<dotControlPlane_t, int> _exportModifyControlPlane;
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
        private WrapperFunctionalityBase.TargetMethod1r<dotHierarchicDefinition_t, int> _exportHierarchicDefinition;
        private WrapperFunctionalityBase.TargetMethod1r<dotHierarchicObject_t, int> _exportHierarchicObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotHierarchicList_t, int> _exportHierarchicObjectChildrenOperation;
        /// <summary>
        /// This identifier struct type is also the first argument of the component attribute lookup
        /// further down.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotIdentifier_t, int> _exportDeleteObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotEnumerator_t, int> _exportEnumerateObjects;
        private WrapperFunctionalityBase.TargetMethod1r<dotSolid_t, int> _exportGetSolid;
        private WrapperFunctionalityBase.TargetMethod1r<dotIntersectionSolid_t, int> _exportGetIntersectionSolid;
        private WrapperFunctionalityBase.TargetMethod1r<dotModelCommit_t, int> _exportCommitChanges;
        /// <summary>
        /// The flag is taken by value, so the forwarded call cannot change the caller's copy of it.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1v<bool, int> _exportRunOrStopClashCheck;
        private WrapperFunctionalityBase.TargetMethod1r<dotClash_t, int> _exportGetDetectedClash;
        /// <summary>
        /// The element type is plain int, so the clash count travels in a ref int instead of a
        /// struct.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<int, int> _exportGetNumberOfClashes;
        private WrapperFunctionalityBase.TargetMethod1r<dotModelObject_t, int> _exportGetDotType;
        private WrapperFunctionalityBase.TargetMethod1r<dotModuleManagerQuery_t, int> _exportGetModuleQuery;
        private WrapperFunctionalityBase.TargetMethod1r<dotPartMark_t, int> _exportGetPartMark;
        private WrapperFunctionalityBase.TargetMethod2rr<dotModelObject_t, dotCoordinateSystem_t, int> _exportGetCoordinateSystem;
        private WrapperFunctionalityBase.TargetMethod1r<dotPlane_t, int> _exportGetPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotPlane_t, int> _exportSetPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotTransformationPlane_t, int> _exportGetTransformationPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotTransformationPlane_t, int> _exportSetTransformationPlane;
        private WrapperFunctionalityBase.TargetMethod1r<dotSetProperty_t, int> _exportSetProperty;
        private WrapperFunctionalityBase.TargetMethod1r<dotGetProperties_t, int> _exportGetProperties;
        private WrapperFunctionalityBase.TargetMethod1r<dotModelInfo_t, int> _exportGetSetModelInfo;
        private WrapperFunctionalityBase.TargetMethod1r<dotProjectInfo_t, int> _exportGetProjectInfo;
        private WrapperFunctionalityBase.TargetMethod1r<dotProjectInfo_t, int> _exportModifyProjectInfo;
        /// <summary>
        /// Parameterless delegate type, shared only with _isMacroRunning, and run through Invoke0.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod0<int> _exportInitializeComponentStacks;
        private WrapperFunctionalityBase.TargetMethod1r<dotComponentAttribute_t, int> _exportAddComponentAttributeToStack;
        private WrapperFunctionalityBase.TargetMethod1r<dotComponentInputObject_t, int> _exportAddComponentInputToStack;
        private WrapperFunctionalityBase.TargetMethod1r<dotComponentInputObject_t, int> _exportGetComponentInput;
        private WrapperFunctionalityBase.TargetMethod1r<dotBaseComponent_t, int> _exportLoadComponentAttributes;
        private WrapperFunctionalityBase.TargetMethod2rr<dotIdentifier_t, dotComponentAttribute_t, int> _exportGetComponentAttribute;
        private WrapperFunctionalityBase.TargetMethod1r<dotIdentifierToGUID_t, int> _exportGetIdentifierByGUID;
        private WrapperFunctionalityBase.TargetMethod1r<dotCreateReportFromModel_t, int> _exportCreateReport;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _exportDisplayReport;
        private WrapperFunctionalityBase.TargetMethod1r<dotCreateNCFromModel_t, int> _exportCreateNC;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _exportRunMacro;
        /// <summary>
        /// Named without the _export prefix the other fields use, matching the IsMacroRunning
        /// member it wraps.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod0<int> _isMacroRunning;
        private WrapperFunctionalityBase.TargetMethod1r<dotSaveAsWebModel_t, int> _exportSaveAsWebModel;
        private WrapperFunctionalityBase.TargetMethod1r<dotGetAdvancedOption_t, int> _exportGetAdvancedOption;
        private WrapperFunctionalityBase.TargetMethod1r<dotManipulateObject_t, int> _exportManipulateObject;
        private WrapperFunctionalityBase.TargetMethod1r<dotDrawText_t, int> _exportDrawTemporaryText;
        private WrapperFunctionalityBase.TargetMethod1r<dotDrawPolyLine_t, int> _exportDrawTemporaryPolyLine;
        private WrapperFunctionalityBase.TargetMethod1r<dotDrawPolygonSurface_t, int> _exportDrawTemporaryPolygonSurface;
        private WrapperFunctionalityBase.TargetMethod1r<dotPhase_t, int> _exportSetObjectPhase;
        private WrapperFunctionalityBase.TargetMethod1r<dotPhase_t, int> _exportGetObjectPhase;
        private WrapperFunctionalityBase.TargetMethod1r<dotModificationStamp_t, int> _exportGetModificationStamp;
        private WrapperFunctionalityBase.TargetMethod1r<dotView_t, int> _exportInsertView;
        private WrapperFunctionalityBase.TargetMethod1r<dotView_t, int> _exportModifyView;
        private WrapperFunctionalityBase.TargetMethod1r<dotView_t, int> _exportSelectView;
        private WrapperFunctionalityBase.TargetMethod1r<dotViewSelector_t, int> _exportGetViews;
        private WrapperFunctionalityBase.TargetMethod1v<string, int> _exportSetRepresentation;
        private WrapperFunctionalityBase.TargetMethod2rr<dotView_t, dotCamera_t, int> _exportGetViewCamera;
        private WrapperFunctionalityBase.TargetMethod2rr<dotView_t, dotCamera_t, int> _exportSetViewCamera;
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, int> _exportDasStartCommand;
        private WrapperFunctionalityBase.TargetMethod2vv<string, string, int> _exportDasStartAction;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetIntList_t, int> _exportIntListHandler;
        /// <summary>
        /// Each import and export list handler pair shares one delegate type, so each field must
        /// stay bound to its own target method.
        /// </summary>
        private WrapperFunctionalityBase.TargetMethod1r<dotnetIntList_t, int> _importIntListHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetStringList_t, int> _exportStringListHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetStringList_t, int> _importStringListHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetPointList_t, int> _exportPointListHandler;
        private WrapperFunctionalityBase.TargetMethod1r<dotnetPointList_t, int> _importPointListHandler;

        /// <summary>
        /// The wrapped implementation. Each cached delegate is bound to whatever this field holds
        /// when the delegate is first created. Because the field is protected and can be
        /// reassigned, delegates cached earlier keep pointing at the old instance, while ones
        /// created later bind to the new one.
        /// </summary>
        protected ICDelegate _instance;
        /// <summary>
        /// Helper whose Invoke variants receive every forwarded call together with its cached
        /// delegate; how the delegate is then run is left to it.
        /// </summary>
        protected WrapperFunctionalityBase _functionality;

        /// <summary>
        /// Stores both collaborators without checking them. A null instance throws only when the
        /// first wrapper method binds a delegate to it, and a null functionality throws when the
        /// first Invoke call is reached.
        /// </summary>
        public CDelegateWrapper(ICDelegate instance, WrapperFunctionalityBase functionality)
        {
            this._instance = instance;
            this._functionality = functionality;
        }


        #region ICDelegate Members

        /// <summary>
        /// Reference shape for every member of this region: bind on first use, then forward. The
        /// selector struct is passed by ref from end to end, so whatever the forwarded call places
        /// in it is visible to the caller in pSelector afterwards.
        /// </summary>
        public virtual int ExportUIObjectSelect(ref dotUIModelObjectSelector_t pSelector)
        {
            // A null field means this member has never been called on this wrapper; later calls go
            // straight to the forward. Two threads making the first call together may each build a
            // delegate, but both bind the same method of _instance, so either assignment behaves
            // the same.
            if(_exportUIObjectSelect == null)
            {
                // The method group is bound against the current _instance at this point, and a
                // null _instance throws here.
                _exportUIObjectSelect = new WrapperFunctionalityBase.TargetMethod1r<dotUIModelObjectSelector_t, int>(_instance.ExportUIObjectSelect);
            }

            // The helper's int result is returned unchanged, because the wrapper adds no handling
            // of its own around it.
            return _functionality.Invoke1r<dotUIModelObjectSelector_t, int>(ref pSelector, _exportUIObjectSelect);
        }

        /// <summary>
        /// Same lazy bind-and-forward as the selector call, for a picker struct that makes the
        /// round trip by ref through Invoke1r.
        /// </summary>
        public virtual int ExportUIObjectPick(ref dotUIPicker_t pPicker)
        {
            if(_exportUIObjectPick == null)
            {
                _exportUIObjectPick = new WrapperFunctionalityBase.TargetMethod1r<dotUIPicker_t, int>(_instance.ExportUIObjectPick);
            }

            return _functionality.Invoke1r<dotUIPicker_t, int>(ref pPicker, _exportUIObjectPick);
        }

				/// <summary>
				/// Forwards the task attacher struct by ref. The field, this method and the target
				/// method all carry the TaskObjectAttach name, so keep all three in step when
				/// renaming.
				/// </summary>
				public virtual int ExportTaskObjectAttach(ref dotTaskObjectAttacher_t pSelector)
				{
						if (_exportTaskObjectAttach == null)
						{
								_exportTaskObjectAttach = new WrapperFunctionalityBase.TargetMethod1r<dotTaskObjectAttacher_t, int>(_instance.ExportTaskObjectAttach);
						}

						return _functionality.Invoke1r<dotTaskObjectAttacher_t, int>(ref pSelector, _exportTaskObjectAttach);
				}

        /// <summary>
        /// Forwards the result key by ref; whatever the helper leaves in it is what the caller sees
        /// after the call returns.
        /// </summary>
        public virtual int ExportQueryAnalysisResult(ref dotADResultKey_t pAnalysisResult)
        {
						if (_exportQueryAnalysisResult == null)
						{
								_exportQueryAnalysisResult = new WrapperFunctionalityBase.TargetMethod1r<dotADResultKey_t, int>(_instance.ExportQueryAnalysisResult);
						}

						return _functionality.Invoke1r<dotADResultKey_t, int>(ref pAnalysisResult, _exportQueryAnalysisResult);
				}

				/// <summary>
				/// Forwards the result positions struct by ref. The delegate is created once and
				/// reused for every later call on this wrapper.
				/// </summary>
				public virtual int ExportGetAnalysisResultPositions(ref dotADResultPositions_t pResultPositions)
				{
						if (_exportGetAnalysisResultPositions == null)
						{
								_exportGetAnalysisResultPositions = new WrapperFunctionalityBase.TargetMethod1r<dotADResultPositions_t, int>(_instance.ExportGetAnalysisResultPositions);
						}

						return _functionality.Invoke1r<dotADResultPositions_t, int>(ref pResultPositions, _exportGetAnalysisResultPositions);
				}


				/// <summary>
				/// Two-ref forward: the contour and the part both travel by reference, so either
				/// may come back changed. The argument order into Invoke2rr follows the
				/// TargetMethod2rr type arguments, contour first.
				/// </summary>
				public virtual int ExportCreatePart(ref dotContour_t pP1, ref dotPart_t pPart)
        {
            if(_exportCreatePart == null)
            {
                _exportCreatePart = new WrapperFunctionalityBase.TargetMethod2rr<dotContour_t, dotPart_t, int>(_instance.ExportCreatePart);
            }

            // Swapping the two refs would not compile, because their struct types differ; the bolt
            // and load pairs below are protected the same way.
            return _functionality.Invoke2rr<dotContour_t, dotPart_t, int>(ref pP1, ref pPart, _exportCreatePart);
        }
        
        /// <summary>
        /// Both object ids are copied in by value, so the only result the caller receives is the
        /// int returned through Invoke2vv.
        /// </summary>
        public virtual int ExportCompareObjects(int ObjectId, int ObjectToCompareId)
        {
            if(_exportCompareObjects == null)
            {
                // The target must take two ints and return an int, exactly the
                // TargetMethod2vv<int, int, int> signature.
                _exportCompareObjects = new WrapperFunctionalityBase.TargetMethod2vv<int, int, int>(_instance.ExportCompareObjects);
            }

            return _functionality.Invoke2vv<int, int, int>(ObjectId, ObjectToCompareId, _exportCompareObjects);
        }

        /// <summary>
        /// Bolt shape data and bolt group travel by ref together through Invoke2rr, shape data
        /// first.
        /// </summary>
        public virtual int ExportCreateBoltGroup(ref dotBoltShapeData_t pBoltShapeData, ref dotBoltGroup_t pBoltGroup)
        {
            if (_exportCreateBoltGroup == null)
            {
                _exportCreateBoltGroup = new WrapperFunctionalityBase.TargetMethod2rr<dotBoltShapeData_t, dotBoltGroup_t, int>(_instance.ExportCreateBoltGroup);
            }

            return _functionality.Invoke2rr<dotBoltShapeData_t, dotBoltGroup_t, int>(ref pBoltShapeData, ref pBoltGroup, _exportCreateBoltGroup);
        }

        /// <summary>
        /// Boolean part create: one ref struct in, an int result out, bound lazily like the rest.
        /// </summary>
        public virtual int ExportCreateBooleanPart(ref dotBooleanPart_t pBooleanPart)
        {
            if (_exportCreateBooleanPart == null)
            {
                _exportCreateBooleanPart = new WrapperFunctionalityBase.TargetMethod1r<dotBooleanPart_t, int>(_instance.ExportCreateBooleanPart);
            }

            return _functionality.Invoke1r<dotBooleanPart_t, int>(ref pBooleanPart, _exportCreateBooleanPart);
        }

        /// <summary>
        /// Fitting or cut plane create. Its field shares the type of the select and modify fields
        /// for the same struct, so only the bound method tells them apart.
        /// </summary>
        public virtual int ExportCreateFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
        {
            if (_exportCreateFittingOrCutPlane == null)
            {
                _exportCreateFittingOrCutPlane = new WrapperFunctionalityBase.TargetMethod1r<dotFittingOrCutPlane_t, int>(_instance.ExportCreateFittingOrCutPlane);
            }

            return _functionality.Invoke1r<dotFittingOrCutPlane_t, int>(ref pFittingOrCutPlane, _exportCreateFittingOrCutPlane);
        }

        /// <summary>
        /// Surface treatment create. The struct goes by ref, so values filled in by the forwarded
        /// call reach the caller's pTreatment.
        /// </summary>
        public virtual int ExportCreateSurfaceTreatment(ref dotSurfaceTreatment_t pTreatment)
        {
            if (_exportCreateSurfaceTreatment == null)
            {
                _exportCreateSurfaceTreatment = new WrapperFunctionalityBase.TargetMethod1r<dotSurfaceTreatment_t, int>(_instance.ExportCreateSurfaceTreatment);
            }

            return _functionality.Invoke1r<dotSurfaceTreatment_t, int>(ref pTreatment, _exportCreateSurfaceTreatment);
        }

        /// <summary>
        /// Weld create, forwarded through Invoke1r with the cached delegate built on first use.
        /// </summary>
        public virtual int ExportCreateWeld(ref dotWeld_t pWeld)
        {
            if (_exportCreateWeld == null)
            {
                _exportCreateWeld = new WrapperFunctionalityBase.TargetMethod1r<dotWeld_t, int>(_instance.ExportCreateWeld);
            }

            return _functionality.Invoke1r<dotWeld_t, int>(ref pWeld, _exportCreateWeld);
        }

        /// <summary>
        /// Single rebar create. Each rebar kind (single, group, mesh, strand, splice) has its own
        /// create, select and modify fields.
        /// </summary>
        public virtual int ExportCreateSingleRebar(ref dotSingleRebar_t pSingleRebar)
        {
            if (_exportCreateSingleRebar == null)
            {
                _exportCreateSingleRebar = new WrapperFunctionalityBase.TargetMethod1r<dotSingleRebar_t, int>(_instance.ExportCreateSingleRebar);
            }

            return _functionality.Invoke1r<dotSingleRebar_t, int>(ref pSingleRebar, _exportCreateSingleRebar);
        }

        /// <summary>
        /// Rebar group create, with the struct passed by ref into the helper and back.
        /// </summary>
        public virtual int ExportCreateRebarGroup(ref dotRebarGroup_t pRebarGroup)
        {
            if (_exportCreateRebarGroup == null)
            {
                _exportCreateRebarGroup = new WrapperFunctionalityBase.TargetMethod1r<dotRebarGroup_t, int>(_instance.ExportCreateRebarGroup);
            }

            return _functionality.Invoke1r<dotRebarGroup_t, int>(ref pRebarGroup, _exportCreateRebarGroup);
        }

        /// <summary>
        /// Rebar mesh create, forwarded with the same lazy binding as its siblings.
        /// </summary>
        public virtual int ExportCreateRebarMesh(ref dotRebarMesh_t pRebarMesh)
        {
            if (_exportCreateRebarMesh == null)
            {
                _exportCreateRebarMesh = new WrapperFunctionalityBase.TargetMethod1r<dotRebarMesh_t, int>(_instance.ExportCreateRebarMesh);
            }

            return _functionality.Invoke1r<dotRebarMesh_t, int>(ref pRebarMesh, _exportCreateRebarMesh);
        }

        /// <summary>
        /// Rebar strand create, where any change the forwarded call makes to the struct is seen by
        /// the caller.
        /// </summary>
        public virtual int ExportCreateRebarStrand(ref dotRebarStrand_t pRebarStrand)
        {
            if (_exportCreateRebarStrand == null)
            {
                _exportCreateRebarStrand = new WrapperFunctionalityBase.TargetMethod1r<dotRebarStrand_t, int>(_instance.ExportCreateRebarStrand);
            }

            return _functionality.Invoke1r<dotRebarStrand_t, int>(ref pRebarStrand, _exportCreateRebarStrand);
        }

        /// <summary>
        /// Rebar splice create, the last rebar kind in the create series.
        /// </summary>
        public virtual int ExportCreateRebarSplice(ref dotRebarSplice_t pRebarSplice)
        {
            if (_exportCreateRebarSplice == null)
            {
                _exportCreateRebarSplice = new WrapperFunctionalityBase.TargetMethod1r<dotRebarSplice_t, int>(_instance.ExportCreateRebarSplice);
            }

            return _functionality.Invoke1r<dotRebarSplice_t, int>(ref pRebarSplice, _exportCreateRebarSplice);
        }

        /// <summary>
        /// Control plane create, forwarded by ref through Invoke1r.
        /// </summary>
        public virtual int ExportCreateControlPlane(ref dotControlPlane_t pControlPlane)
        {
            if (_exportCreateControlPlane == null)
            {
                _exportCreateControlPlane = new WrapperFunctionalityBase.TargetMethod1r<dotControlPlane_t, int>(_instance.ExportCreateControlPlane);
            }

            return _functionality.Invoke1r<dotControlPlane_t, int>(ref pControlPlane, _exportCreateControlPlane);
        }

        /// <summary>
        /// Grid plane create. It has its own delegate field, distinct from the whole-grid create
        /// below.
        /// </summary>
        public virtual int ExportCreateGridPlane(ref dotGridPlane_t pGridPlane)
        {
            if (_exportCreateGridPlane == null)
            {
                _exportCreateGridPlane = new WrapperFunctionalityBase.TargetMethod1r<dotGridPlane_t, int>(_instance.ExportCreateGridPlane);
            }

            return _functionality.Invoke1r<dotGridPlane_t, int>(ref pGridPlane, _exportCreateGridPlane);
        }

        /// <summary>
        /// Grid create, sharing nothing with the grid plane member except the lazy pattern.
        /// </summary>
        public virtual int ExportCreateGrid(ref dotGrid_t pGrid)
        {
            if (_exportCreateGrid == null)
            {
                _exportCreateGrid = new WrapperFunctionalityBase.TargetMethod1r<dotGrid_t, int>(_instance.ExportCreateGrid);
            }

            return _functionality.Invoke1r<dotGrid_t, int>(ref pGrid, _exportCreateGrid);
        }

        /// <summary>
        /// Reference model create. The struct is passed by ref so fields set during the call flow
        /// back.
        /// </summary>
        public virtual int ExportCreateReferenceModel(ref dotReferenceModel_t pReferenceModel)
        {
            if (_exportCreateReferenceModel == null)
            {
                _exportCreateReferenceModel = new WrapperFunctionalityBase.TargetMethod1r<dotReferenceModel_t, int>(_instance.ExportCreateReferenceModel);
            }

            return _functionality.Invoke1r<dotReferenceModel_t, int>(ref pReferenceModel, _exportCreateReferenceModel);
        }

        /// <summary>
        /// Creates an attribute enumerator for reference model objects; only this create member
        /// exists for that struct type in this class.
        /// </summary>
        public virtual int ExportCreateReferenceModelObjectAttributeEnumerator(ref dotReferenceModelObjectAttributeEnumerator_t pEnumerator)
        {
            if (_exportCreateReferenceModelObjectAttributeEnumerator == null)
            {
                _exportCreateReferenceModelObjectAttributeEnumerator = new WrapperFunctionalityBase.TargetMethod1r<dotReferenceModelObjectAttributeEnumerator_t, int>(_instance.ExportCreateReferenceModelObjectAttributeEnumerator);
            }

            return _functionality.Invoke1r<dotReferenceModelObjectAttributeEnumerator_t, int>(ref pEnumerator, _exportCreateReferenceModelObjectAttributeEnumerator);
        }

        /// <summary>
        /// Reference model object attribute create, likewise without select or modify counterparts
        /// here.
        /// </summary>
        public virtual int ExportCreateReferenceModelObjectAttribute(ref dotReferenceModelObjectAttribute_t pRMOAttribute)
        {
            if (_exportCreateReferenceModelObjectAttribute == null)
            {
                _exportCreateReferenceModelObjectAttribute = new WrapperFunctionalityBase.TargetMethod1r<dotReferenceModelObjectAttribute_t, int>(_instance.ExportCreateReferenceModelObjectAttribute);
            }

            return _functionality.Invoke1r<dotReferenceModelObjectAttribute_t, int>(ref pRMOAttribute, _exportCreateReferenceModelObjectAttribute);
        }

        /// <summary>
        /// Task create, first of the create, select and modify trio for tasks.
        /// </summary>
        public virtual int ExportCreateTask(ref dotTask_t pTask)
        {
            if (_exportCreateTask == null)
            {
                _exportCreateTask = new WrapperFunctionalityBase.TargetMethod1r<dotTask_t, int>(_instance.ExportCreateTask);
            }

            return _functionality.Invoke1r<dotTask_t, int>(ref pTask, _exportCreateTask);
        }

        /// <summary>
        /// Task dependency create, forwarded by ref like the task call above.
        /// </summary>
        public virtual int ExportCreateTaskDependency(ref dotTaskDependency_t pTaskDependency)
        {
            if (_exportCreateTaskDependency == null)
            {
                _exportCreateTaskDependency = new WrapperFunctionalityBase.TargetMethod1r<dotTaskDependency_t, int>(_instance.ExportCreateTaskDependency);
            }

            return _functionality.Invoke1r<dotTaskDependency_t, int>(ref pTaskDependency, _exportCreateTaskDependency);
        }

        /// <summary>
        /// Task worktype create, the last of the task-related creates.
        /// </summary>
        public virtual int ExportCreateTaskWorktype(ref dotTaskWorktype_t pTaskWorktype)
        {
            if (_exportCreateTaskWorktype == null)
            {
                _exportCreateTaskWorktype = new WrapperFunctionalityBase.TargetMethod1r<dotTaskWorktype_t, int>(_instance.ExportCreateTaskWorktype);
            }

            return _functionality.Invoke1r<dotTaskWorktype_t, int>(ref pTaskWorktype, _exportCreateTaskWorktype);
        }

        /// <summary>
        /// Load create takes two refs: the common attributes first, then the class attributes.
        /// Select and modify for loads use the same pair in the same order.
        /// </summary>
        public virtual int ExportCreateLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes)
        {
            if (_exportCreateLoad == null)
            {
                _exportCreateLoad = new WrapperFunctionalityBase.TargetMethod2rr<dotLoadCommonAttributes_t, dotLoadClassAttributes_t, int>(_instance.ExportCreateLoad);
            }

            // Both attribute structs are handed to Invoke2rr by reference, so the caller sees any
            // change to either.
            return _functionality.Invoke2rr<dotLoadCommonAttributes_t, dotLoadClassAttributes_t, int>(ref pLoadCommonAttributes, ref pLoadClassAttributes, _exportCreateLoad);
        }

        /// <summary>
        /// Load group create, a single ref struct unlike the two-part load call.
        /// </summary>
        public virtual int ExportCreateLoadGroup(ref dotLoadGroup_t pLoadGroup)
        {
            if (_exportCreateLoadGroup == null)
            {
                _exportCreateLoadGroup = new WrapperFunctionalityBase.TargetMethod1r<dotLoadGroup_t, int>(_instance.ExportCreateLoadGroup);
            }

            return _functionality.Invoke1r<dotLoadGroup_t, int>(ref pLoadGroup, _exportCreateLoadGroup);
        }

        /// <summary>
        /// Component create. The base component struct type is shared with select, modify and the
        /// attribute load member further down.
        /// </summary>
        public virtual int ExportCreateComponent(ref dotBaseComponent_t pBaseComponent)
        {
            if (_exportCreateComponent == null)
            {
                _exportCreateComponent = new WrapperFunctionalityBase.TargetMethod1r<dotBaseComponent_t, int>(_instance.ExportCreateComponent);
            }

            return _functionality.Invoke1r<dotBaseComponent_t, int>(ref pBaseComponent, _exportCreateComponent);
        }

        /// <summary>
        /// The object id goes in by value, and FatherComponentId is passed by ref through
        /// Invoke2vr, so the caller's variable can receive the answer.
        /// </summary>
        public virtual int ExportGetFatherComponent(int ObjectId, ref int FatherComponentId)
        {
            if (_exportGetFatherComponent == null)
            {
                _exportGetFatherComponent = new WrapperFunctionalityBase.TargetMethod2vr<int, int, int>(_instance.ExportGetFatherComponent);
            }

            // Value argument first, ref argument second, matching the 2vr suffix.
            return _functionality.Invoke2vr<int, int, int>(ObjectId, ref FatherComponentId, _exportGetFatherComponent);
        }

        /// <summary>
        /// Part select, with the same contour-and-part pair as create, both passed by ref.
        /// </summary>
        public virtual int ExportSelectPart(ref dotContour_t pP1, ref dotPart_t pPart)
        {
            if (_exportSelectPart == null)
            {
                _exportSelectPart = new WrapperFunctionalityBase.TargetMethod2rr<dotContour_t, dotPart_t, int>(_instance.ExportSelectPart);
            }

            return _functionality.Invoke2rr<dotContour_t, dotPart_t, int>(ref pP1, ref pPart, _exportSelectPart);
        }

        /// <summary>
        /// Bolt group select, passing shape data and group by ref in the same order as create.
        /// </summary>
        public virtual int ExportSelectBoltGroup(ref dotBoltShapeData_t pBoltShapeData, ref dotBoltGroup_t pBoltGroup)
        {
            if (_exportSelectBoltGroup == null)
            {
                _exportSelectBoltGroup = new WrapperFunctionalityBase.TargetMethod2rr<dotBoltShapeData_t, dotBoltGroup_t, int>(_instance.ExportSelectBoltGroup);
            }

            return _functionality.Invoke2rr<dotBoltShapeData_t, dotBoltGroup_t, int>(ref pBoltShapeData, ref pBoltGroup, _exportSelectBoltGroup);
        }

        /// <summary>
        /// Boolean part select, forwarded through Invoke1r.
        /// </summary>
        public virtual int ExportSelectBooleanPart(ref dotBooleanPart_t pBooleanPart)
        {
            if (_exportSelectBooleanPart == null)
            {
                _exportSelectBooleanPart = new WrapperFunctionalityBase.TargetMethod1r<dotBooleanPart_t, int>(_instance.ExportSelectBooleanPart);
            }

            return _functionality.Invoke1r<dotBooleanPart_t, int>(ref pBooleanPart, _exportSelectBooleanPart);
        }

        /// <summary>
        /// Fitting or cut plane select, with its own cached delegate separate from the create field
        /// of the same type.
        /// </summary>
        public virtual int ExportSelectFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
        {
            if (_exportSelectFittingOrCutPlane == null)
            {
                _exportSelectFittingOrCutPlane = new WrapperFunctionalityBase.TargetMethod1r<dotFittingOrCutPlane_t, int>(_instance.ExportSelectFittingOrCutPlane);
            }

            return _functionality.Invoke1r<dotFittingOrCutPlane_t, int>(ref pFittingOrCutPlane, _exportSelectFittingOrCutPlane);
        }

        /// <summary>
        /// Surface treatment select; the ref struct can carry data back to the caller.
        /// </summary>
        public virtual int ExportSelectSurfaceTreatment(ref dotSurfaceTreatment_t pTreatment)
        {
            if (_exportSelectSurfaceTreatment == null)
            {
                _exportSelectSurfaceTreatment = new WrapperFunctionalityBase.TargetMethod1r<dotSurfaceTreatment_t, int>(_instance.ExportSelectSurfaceTreatment);
            }

            return _functionality.Invoke1r<dotSurfaceTreatment_t, int>(ref pTreatment, _exportSelectSurfaceTreatment);
        }

        /// <summary>
        /// Weld select, bound lazily on first call.
        /// </summary>
        public virtual int ExportSelectWeld(ref dotWeld_t pWeld)
        {
            if (_exportSelectWeld == null)
            {
                _exportSelectWeld = new WrapperFunctionalityBase.TargetMethod1r<dotWeld_t, int>(_instance.ExportSelectWeld);
            }

            return _functionality.Invoke1r<dotWeld_t, int>(ref pWeld, _exportSelectWeld);
        }

        /// <summary>
        /// Single rebar select, one of the per-kind rebar selects.
        /// </summary>
        public virtual int ExportSelectSingleRebar(ref dotSingleRebar_t pSingleRebar)
        {
            if (_exportSelectSingleRebar == null)
            {
                _exportSelectSingleRebar = new WrapperFunctionalityBase.TargetMethod1r<dotSingleRebar_t, int>(_instance.ExportSelectSingleRebar);
            }

            return _functionality.Invoke1r<dotSingleRebar_t, int>(ref pSingleRebar, _exportSelectSingleRebar);
        }

        /// <summary>
        /// Rebar group select, forwarded with the struct by ref.
        /// </summary>
        public virtual int ExportSelectRebarGroup(ref dotRebarGroup_t pRebarGroup)
        {
            if (_exportSelectRebarGroup == null)
            {
                _exportSelectRebarGroup = new WrapperFunctionalityBase.TargetMethod1r<dotRebarGroup_t, int>(_instance.ExportSelectRebarGroup);
            }

            return _functionality.Invoke1r<dotRebarGroup_t, int>(ref pRebarGroup, _exportSelectRebarGroup);
        }

        /// <summary>
        /// Takes a dotWire_t instead of a rebar struct. Its field is the only one whose struct type
        /// has no create or modify counterpart in this class.
        /// </summary>
        public virtual int ExportSelectRebarBars(ref dotWire_t pWire)
        {
            if (_exportSelectRebarBars == null)
            {
                _exportSelectRebarBars = new WrapperFunctionalityBase.TargetMethod1r<dotWire_t, int>(_instance.ExportSelectRebarBars);
            }

            return _functionality.Invoke1r<dotWire_t, int>(ref pWire, _exportSelectRebarBars);
        }

        /// <summary>
        /// Rebar mesh select.
        /// </summary>
        public virtual int ExportSelectRebarMesh(ref dotRebarMesh_t pRebarMesh)
        {
            if (_exportSelectRebarMesh == null)
            {
                _exportSelectRebarMesh = new WrapperFunctionalityBase.TargetMethod1r<dotRebarMesh_t, int>(_instance.ExportSelectRebarMesh);
            }

            return _functionality.Invoke1r<dotRebarMesh_t, int>(ref pRebarMesh, _exportSelectRebarMesh);
        }

        /// <summary>
        /// Rebar strand select, with the struct passed by ref through Invoke1r.
        /// </summary>
        public virtual int ExportSelectRebarStrand(ref dotRebarStrand_t pRebarStrand)
        {
            if (_exportSelectRebarStrand == null)
            {
                _exportSelectRebarStrand = new WrapperFunctionalityBase.TargetMethod1r<dotRebarStrand_t, int>(_instance.ExportSelectRebarStrand);
            }

            return _functionality.Invoke1r<dotRebarStrand_t, int>(ref pRebarStrand, _exportSelectRebarStrand);
        }

        /// <summary>
        /// Rebar splice select.
        /// </summary>
        public virtual int ExportSelectRebarSplice(ref dotRebarSplice_t pRebarSplice)
        {
            if (_exportSelectRebarSplice == null)
            {
                _exportSelectRebarSplice = new WrapperFunctionalityBase.TargetMethod1r<dotRebarSplice_t, int>(_instance.ExportSelectRebarSplice);
            }

            return _functionality.Invoke1r<dotRebarSplice_t, int>(ref pRebarSplice, _exportSelectRebarSplice);
        }

        /// <summary>
        /// Control plane select.
        /// </summary>
        public virtual int ExportSelectControlPlane(ref dotControlPlane_t pControlPlane)
        {
            if (_exportSelectControlPlane == null)
            {
                _exportSelectControlPlane = new WrapperFunctionalityBase.TargetMethod1r<dotControlPlane_t, int>(_instance.ExportSelectControlPlane);
            }

            return _functionality.Invoke1r<dotControlPlane_t, int>(ref pControlPlane, _exportSelectControlPlane);
        }

        /// <summary>
        /// Grid plane select, kept separate from the grid select below.
        /// </summary>
        public virtual int ExportSelectGridPlane(ref dotGridPlane_t pGridPlane)
        {
            if (_exportSelectGridPlane == null)
            {
                _exportSelectGridPlane = new WrapperFunctionalityBase.TargetMethod1r<dotGridPlane_t, int>(_instance.ExportSelectGridPlane);
            }

            return _functionality.Invoke1r<dotGridPlane_t, int>(ref pGridPlane, _exportSelectGridPlane);
        }

        /// <summary>
        /// Grid select.
        /// </summary>
        public virtual int ExportSelectGrid(ref dotGrid_t pGrid)
        {
            if (_exportSelectGrid == null)
            {
                _exportSelectGrid = new WrapperFunctionalityBase.TargetMethod1r<dotGrid_t, int>(_instance.ExportSelectGrid);
            }

            return _functionality.Invoke1r<dotGrid_t, int>(ref pGrid, _exportSelectGrid);
        }

        /// <summary>
        /// Reference model select, forwarded by ref.
        /// </summary>
        public virtual int ExportSelectReferenceModel(ref dotReferenceModel_t pReferenceModel)
        {
            if (_exportSelectReferenceModel == null)
            {
                _exportSelectReferenceModel = new WrapperFunctionalityBase.TargetMethod1r<dotReferenceModel_t, int>(_instance.ExportSelectReferenceModel);
            }

            return _functionality.Invoke1r<dotReferenceModel_t, int>(ref pReferenceModel, _exportSelectReferenceModel);
        }

        /// <summary>
        /// Selects a reference model object, a struct type that only appears in this select member.
        /// </summary>
        public virtual int ExportSelectReferenceModelObject(ref dotReferenceModelObject_t pReferenceModelObject)
        {
            if (_exportSelectReferenceModelObject == null)
            {
                _exportSelectReferenceModelObject = new WrapperFunctionalityBase.TargetMethod1r<dotReferenceModelObject_t, int>(_instance.ExportSelectReferenceModelObject);
            }

            return _functionality.Invoke1r<dotReferenceModelObject_t, int>(ref pReferenceModelObject, _exportSelectReferenceModelObject);
        }

        /// <summary>
        /// Task select.
        /// </summary>
        public virtual int ExportSelectTask(ref dotTask_t pTask)
        {
            if (_exportSelectTask == null)
            {
                _exportSelectTask = new WrapperFunctionalityBase.TargetMethod1r<dotTask_t, int>(_instance.ExportSelectTask);
            }

            return _functionality.Invoke1r<dotTask_t, int>(ref pTask, _exportSelectTask);
        }

        /// <summary>
        /// Task dependency select.
        /// </summary>
        public virtual int ExportSelectTaskDependency(ref dotTaskDependency_t pTaskDependency)
        {
            if (_exportSelectTaskDependency == null)
            {
                _exportSelectTaskDependency = new WrapperFunctionalityBase.TargetMethod1r<dotTaskDependency_t, int>(_instance.ExportSelectTaskDependency);
            }

            return _functionality.Invoke1r<dotTaskDependency_t, int>(ref pTaskDependency, _exportSelectTaskDependency);
        }

        /// <summary>
        /// Task worktype select.
        /// </summary>
        public virtual int ExportSelectTaskWorktype(ref dotTaskWorktype_t pTaskWorktype)
        {
            if (_exportSelectTaskWorktype == null)
            {
                _exportSelectTaskWorktype = new WrapperFunctionalityBase.TargetMethod1r<dotTaskWorktype_t, int>(_instance.ExportSelectTaskWorktype);
            }

            return _functionality.Invoke1r<dotTaskWorktype_t, int>(ref pTaskWorktype, _exportSelectTaskWorktype);
        }

        /// <summary>
        /// Load select, with the common attributes and class attributes passed by ref in the same
        /// order as create.
        /// </summary>
        public virtual int ExportSelectLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes)
        {
            if (_exportSelectLoad == null)
            {
                _exportSelectLoad = new WrapperFunctionalityBase.TargetMethod2rr<dotLoadCommonAttributes_t, dotLoadClassAttributes_t, int>(_instance.ExportSelectLoad);
            }

            return _functionality.Invoke2rr<dotLoadCommonAttributes_t, dotLoadClassAttributes_t, int>(ref pLoadCommonAttributes, ref pLoadClassAttributes, _exportSelectLoad);
        }

        /// <summary>
        /// Load group select.
        /// </summary>
        public virtual int ExportSelectLoadGroup(ref dotLoadGroup_t pLoadGroup)
        {
            if (_exportSelectLoadGroup == null)
            {
                _exportSelectLoadGroup = new WrapperFunctionalityBase.TargetMethod1r<dotLoadGroup_t, int>(_instance.ExportSelectLoadGroup);
            }

            return _functionality.Invoke1r<dotLoadGroup_t, int>(ref pLoadGroup, _exportSelectLoadGroup);
        }

        /// <summary>
        /// Assembly select; assemblies have select and modify members here but no create.
        /// </summary>
        public virtual int ExportSelectAssembly(ref dotAssembly_t pAssembly)
        {
            if (_exportSelectAssembly == null)
            {
                _exportSelectAssembly = new WrapperFunctionalityBase.TargetMethod1r<dotAssembly_t, int>(_instance.ExportSelectAssembly);
            }

            return _functionality.Invoke1r<dotAssembly_t, int>(ref pAssembly, _exportSelectAssembly);
        }

        /// <summary>
        /// Component select, sharing its struct type with the create and modify members.
        /// </summary>
        public virtual int ExportSelectComponent(ref dotBaseComponent_t pBaseComponent)
        {
            if (_exportSelectComponent == null)
            {
                _exportSelectComponent = new WrapperFunctionalityBase.TargetMethod1r<dotBaseComponent_t, int>(_instance.ExportSelectComponent);
            }

            return _functionality.Invoke1r<dotBaseComponent_t, int>(ref pBaseComponent, _exportSelectComponent);
        }

        /// <summary>
        /// Part modify, taking the same contour-and-part ref pair as create and select.
        /// </summary>
        public virtual int ExportModifyPart(ref dotContour_t pP1, ref dotPart_t pPart)
        {
            // This field is separate from the create and select part fields even though all three
            // have the same type.
            if (_exportModifyPart == null)
            {
                _exportModifyPart = new WrapperFunctionalityBase.TargetMethod2rr<dotContour_t, dotPart_t, int>(_instance.ExportModifyPart);
            }

            return _functionality.Invoke2rr<dotContour_t, dotPart_t, int>(ref pP1, ref pPart, _exportModifyPart);
        }

        /// <summary>
        /// Bolt group modify, passing both refs through Invoke2rr.
        /// </summary>
        public virtual int ExportModifyBoltGroup(ref dotBoltShapeData_t pBoltShapeData, ref dotBoltGroup_t pBoltGroup)
        {
            if (_exportModifyBoltGroup == null)
            {
                _exportModifyBoltGroup = new WrapperFunctionalityBase.TargetMethod2rr<dotBoltShapeData_t, dotBoltGroup_t, int>(_instance.ExportModifyBoltGroup);
            }

            return _functionality.Invoke2rr<dotBoltShapeData_t, dotBoltGroup_t, int>(ref pBoltShapeData, ref pBoltGroup, _exportModifyBoltGroup);
        }

        /// <summary>
        /// Boolean part modify.
        /// </summary>
        public virtual int ExportModifyBooleanPart(ref dotBooleanPart_t pBooleanPart)
        {
            if (_exportModifyBooleanPart == null)
            {
                _exportModifyBooleanPart = new WrapperFunctionalityBase.TargetMethod1r<dotBooleanPart_t, int>(_instance.ExportModifyBooleanPart);
            }

            return _functionality.Invoke1r<dotBooleanPart_t, int>(ref pBooleanPart, _exportModifyBooleanPart);
        }

        /// <summary>
        /// Fitting or cut plane modify.
        /// </summary>
        public virtual int ExportModifyFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
        {
            if (_exportModifyFittingOrCutPlane == null)
            {
                _exportModifyFittingOrCutPlane = new WrapperFunctionalityBase.TargetMethod1r<dotFittingOrCutPlane_t, int>(_instance.ExportModifyFittingOrCutPlane);
            }

            return _functionality.Invoke1r<dotFittingOrCutPlane_t, int>(ref pFittingOrCutPlane, _exportModifyFittingOrCutPlane);
        }

        /// <summary>
        /// Surface treatment modify.
        /// </summary>
        public virtual int ExportModifySurfaceTreatment(ref dotSurfaceTreatment_t pTreatment)
        {
            if (_exportModifySurfaceTreatment == null)
            {
                _exportModifySurfaceTreatment = new WrapperFunctionalityBase.TargetMethod1r<dotSurfaceTreatment_t, int>(_instance.ExportModifySurfaceTreatment);
            }

            return _functionality.Invoke1r<dotSurfaceTreatment_t, int>(ref pTreatment, _exportModifySurfaceTreatment);
        }

        /// <summary>
        /// Weld modify.
        /// </summary>
        public virtual int ExportModifyWeld(ref dotWeld_t pWeld)
        {
            if (_exportModifyWeld == null)
            {
                _exportModifyWeld = new WrapperFunctionalityBase.TargetMethod1r<dotWeld_t, int>(_instance.ExportModifyWeld);
            }

            return _functionality.Invoke1r<dotWeld_t, int>(ref pWeld, _exportModifyWeld);
        }

        /// <summary>
        /// Single rebar modify.
        /// </summary>
        public virtual int ExportModifySingleRebar(ref dotSingleRebar_t pSingleRebar)
        {
            if (_exportModifySingleRebar == null)
            {
                _exportModifySingleRebar = new WrapperFunctionalityBase.TargetMethod1r<dotSingleRebar_t, int>(_instance.ExportModifySingleRebar);
            }

            return _functionality.Invoke1r<dotSingleRebar_t, int>(ref pSingleRebar, _exportModifySingleRebar);
        }

        /// <summary>
        /// Rebar group modify.
        /// </summary>
        public virtual int ExportModifyRebarGroup(ref dotRebarGroup_t pRebarGroup)
        {
            if (_exportModifyRebarGroup == null)
            {
                _exportModifyRebarGroup = new WrapperFunctionalityBase.TargetMethod1r<dotRebarGroup_t, int>(_instance.ExportModifyRebarGroup);
            }

            return _functionality.Invoke1r<dotRebarGroup_t, int>(ref pRebarGroup, _exportModifyRebarGroup);
        }

        /// <summary>
        /// Rebar mesh modify.
        /// </summary>
        public virtual int ExportModifyRebarMesh(ref dotRebarMesh_t pRebarMesh)
        {
            if (_exportModifyRebarMesh == null)
            {
                _exportModifyRebarMesh = new WrapperFunctionalityBase.TargetMethod1r<dotRebarMesh_t, int>(_instance.ExportModifyRebarMesh);
            }

            return _functionality.Invoke1r<dotRebarMesh_t, int>(ref pRebarMesh, _exportModifyRebarMesh);
        }

        /// <summary>
        /// Rebar strand modify.
        /// </summary>
        public virtual int ExportModifyRebarStrand(ref dotRebarStrand_t pRebarStrand)
        {
            if (_exportModifyRebarStrand == null)
            {
                _exportModifyRebarStrand = new WrapperFunctionalityBase.TargetMethod1r<dotRebarStrand_t, int>(_instance.ExportModifyRebarStrand);
            }

            return _functionality.Invoke1r<dotRebarStrand_t, int>(ref pRebarStrand, _exportModifyRebarStrand);
        }

        /// <summary>
        /// Rebar splice modify.
        /// </summary>
        public virtual int ExportModifyRebarSplice(ref dotRebarSplice_t pRebarSplice)
        {
            if (_exportModifyRebarSplice == null)
            {
                _exportModifyRebarSplice = new WrapperFunctionalityBase.TargetMethod1r<dotRebarSplice_t, int>(_instance.ExportModifyRebarSplice);
            }

            return _functionality.Invoke1r<dotRebarSplice_t, int>(ref pRebarSplice, _exportModifyRebarSplice);
        }

        /// <summary>
        /// Control plane modify.
        /// </summary>
        public virtual int ExportModifyControlPlane(ref dotControlPlane_t pControlPlane)
        {
            if (_exportModifyControlPlane == null)
            {
                _exportModifyControlPlane = new WrapperFunctionalityBase.TargetMethod1r<dotControlPlane_t, int>(_instance.ExportModifyControlPlane);
            }

            return _functionality.Invoke1r<dotControlPlane_t, int>(ref pControlPlane, _exportModifyControlPlane);
        }

        /// <summary>
        /// Grid plane modify.
        /// </summary>
        public virtual int ExportModifyGridPlane(ref dotGridPlane_t pGridPlane)
        {
            if (_exportModifyGridPlane == null)
            {
                _exportModifyGridPlane = new WrapperFunctionalityBase.TargetMethod1r<dotGridPlane_t, int>(_instance.ExportModifyGridPlane);
            }

            return _functionality.Invoke1r<dotGridPlane_t, int>(ref pGridPlane, _exportModifyGridPlane);
        }

        /// <summary>
        /// Grid modify.
        /// </summary>
        public virtual int ExportModifyGrid(ref dotGrid_t pGrid)
        {
            if (_exportModifyGrid == null)
            {
                _exportModifyGrid = new WrapperFunctionalityBase.TargetMethod1r<dotGrid_t, int>(_instance.ExportModifyGrid);
            }

            return _functionality.Invoke1r<dotGrid_t, int>(ref pGrid, _exportModifyGrid);
        }

        /// <summary>
        /// Reference model modify.
        /// </summary>
        public virtual int ExportModifyReferenceModel(ref dotReferenceModel_t pReferenceModel)
        {
            if (_exportModifyReferenceModel == null)
            {
                _exportModifyReferenceModel = new WrapperFunctionalityBase.TargetMethod1r<dotReferenceModel_t, int>(_instance.ExportModifyReferenceModel);
            }

            return _functionality.Invoke1r<dotReferenceModel_t, int>(ref pReferenceModel, _exportModifyReferenceModel);
        }

        /// <summary>
        /// Task modify.
        /// </summary>
        public virtual int ExportModifyTask(ref dotTask_t pTask)
        {
            if (_exportModifyTask == null)
            {
                _exportModifyTask = new WrapperFunctionalityBase.TargetMethod1r<dotTask_t, int>(_instance.ExportModifyTask);
            }

            return _functionality.Invoke1r<dotTask_t, int>(ref pTask, _exportModifyTask);
        }

        /// <summary>
        /// Task dependency modify.
        /// </summary>
        public virtual int ExportModifyTaskDependency(ref dotTaskDependency_t pTaskDependency)
        {
            if (_exportModifyTaskDependency == null)
            {
                _exportModifyTaskDependency = new WrapperFunctionalityBase.TargetMethod1r<dotTaskDependency_t, int>(_instance.ExportModifyTaskDependency);
            }

            return _functionality.Invoke1r<dotTaskDependency_t, int>(ref pTaskDependency, _exportModifyTaskDependency);
        }

        /// <summary>
        /// Task worktype modify.
        /// </summary>
        public virtual int ExportModifyTaskWorktype(ref dotTaskWorktype_t pTaskWorktype)
        {
            if (_exportModifyTaskWorktype == null)
            {
                _exportModifyTaskWorktype = new WrapperFunctionalityBase.TargetMethod1r<dotTaskWorktype_t, int>(_instance.ExportModifyTaskWorktype);
            }

            return _functionality.Invoke1r<dotTaskWorktype_t, int>(ref pTaskWorktype, _exportModifyTaskWorktype);
        }

        /// <summary>
        /// Load modify, the third member taking the two load attribute structs by ref.
        /// </summary>
        public virtual int ExportModifyLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes)
        {
            if (_exportModifyLoad == null)
            {
                _exportModifyLoad = new WrapperFunctionalityBase.TargetMethod2rr<dotLoadCommonAttributes_t, dotLoadClassAttributes_t, int>(_instance.ExportModifyLoad);
            }

            return _functionality.Invoke2rr<dotLoadCommonAttributes_t, dotLoadClassAttributes_t, int>(ref pLoadCommonAttributes, ref pLoadClassAttributes, _exportModifyLoad);
        }

        /// <summary>
        /// Load group modify.
        /// </summary>
        public virtual int ExportModifyLoadGroup(ref dotLoadGroup_t pLoadGroup)
        {
            if (_exportModifyLoadGroup == null)
            {
                _exportModifyLoadGroup = new WrapperFunctionalityBase.TargetMethod1r<dotLoadGroup_t, int>(_instance.ExportModifyLoadGroup);
            }

            return _functionality.Invoke1r<dotLoadGroup_t, int>(ref pLoadGroup, _exportModifyLoadGroup);
        }

        /// <summary>
        /// Assembly modify, paired with the assembly select above.
        /// </summary>
        public virtual int ExportModifyAssembly(ref dotAssembly_t pAssembly)
        {
            if (_exportModifyAssembly == null)
            {
                _exportModifyAssembly = new WrapperFunctionalityBase.TargetMethod1r<dotAssembly_t, int>(_instance.ExportModifyAssembly);
            }

            return _functionality.Invoke1r<dotAssembly_t, int>(ref pAssembly, _exportModifyAssembly);
        }

        /// <summary>
        /// Component modify, forwarded through Invoke1r with the base component struct.
        /// </summary>
        public virtual int ExportModifyComponent(ref dotBaseComponent_t pBaseComponent)
        {
            if (_exportModifyComponent == null)
            {
                _exportModifyComponent = new WrapperFunctionalityBase.TargetMethod1r<dotBaseComponent_t, int>(_instance.ExportModifyComponent);
            }

            return _functionality.Invoke1r<dotBaseComponent_t, int>(ref pBaseComponent, _exportModifyComponent);
        }

        /// <summary>
        /// Forwards a hierarchic definition struct by ref; its delegate is bound only when this
        /// method first runs.
        /// </summary>
        public virtual int ExportHierarchicDefinition(ref dotHierarchicDefinition_t pHierarchicDefinition)
        {
            if (_exportHierarchicDefinition == null)
            {
                _exportHierarchicDefinition = new WrapperFunctionalityBase.TargetMethod1r<dotHierarchicDefinition_t, int>(_instance.ExportHierarchicDefinition);
            }

            return _functionality.Invoke1r<dotHierarchicDefinition_t, int>(ref pHierarchicDefinition, _exportHierarchicDefinition);
        }

        /// <summary>
        /// Forwards a hierarchic object struct by ref.
        /// </summary>
        public virtual int ExportHierarchicObject(ref dotHierarchicObject_t pHierarchicObject)
        {
            if (_exportHierarchicObject == null)
            {
                _exportHierarchicObject = new WrapperFunctionalityBase.TargetMethod1r<dotHierarchicObject_t, int>(_instance.ExportHierarchicObject);
            }

            return _functionality.Invoke1r<dotHierarchicObject_t, int>(ref pHierarchicObject, _exportHierarchicObject);
        }

        /// <summary>
        /// Forwards a hierarchic list struct by ref, so any list content written during the call is
        /// returned through pHierarchicList.
        /// </summary>
        public virtual int ExportHierarchicObjectChildrenOperation(ref dotHierarchicList_t pHierarchicList)
        {
            if (_exportHierarchicObjectChildrenOperation == null)
            {
                _exportHierarchicObjectChildrenOperation = new WrapperFunctionalityBase.TargetMethod1r<dotHierarchicList_t, int>(_instance.ExportHierarchicObjectChildrenOperation);
            }

            return _functionality.Invoke1r<dotHierarchicList_t, int>(ref pHierarchicList, _exportHierarchicObjectChildrenOperation);
        }

        /// <summary>
        /// Delete takes an identifier struct by ref. The same struct type is the first argument of
        /// the component attribute lookup.
        /// </summary>
        public virtual int ExportDeleteObject(ref dotIdentifier_t pIdentifier)
        {
            if (_exportDeleteObject == null)
            {
                _exportDeleteObject = new WrapperFunctionalityBase.TargetMethod1r<dotIdentifier_t, int>(_instance.ExportDeleteObject);
            }

            return _functionality.Invoke1r<dotIdentifier_t, int>(ref pIdentifier, _exportDeleteObject);
        }

        /// <summary>
        /// Forwards an enumerator struct by ref; any state written into it stays in the caller's
        /// variable for later calls.
        /// </summary>
        public virtual int ExportEnumerateObjects(ref dotEnumerator_t pEnumerator)
        {
            if (_exportEnumerateObjects == null)
            {
                _exportEnumerateObjects = new WrapperFunctionalityBase.TargetMethod1r<dotEnumerator_t, int>(_instance.ExportEnumerateObjects);
            }

            return _functionality.Invoke1r<dotEnumerator_t, int>(ref pEnumerator, _exportEnumerateObjects);
        }

        /// <summary>
        /// Solid query, forwarded with a ref solid struct.
        /// </summary>
        public virtual int ExportGetSolid(ref dotSolid_t pSolid)
        {
            if (_exportGetSolid == null)
            {
                _exportGetSolid = new WrapperFunctionalityBase.TargetMethod1r<dotSolid_t, int>(_instance.ExportGetSolid);
            }

            return _functionality.Invoke1r<dotSolid_t, int>(ref pSolid, _exportGetSolid);
        }

        /// <summary>
        /// Intersection solid query, using its own struct type separate from the plain solid call.
        /// </summary>
        public virtual int ExportGetIntersectionSolid(ref dotIntersectionSolid_t pSolid)
        {
            if (_exportGetIntersectionSolid == null)
            {
                _exportGetIntersectionSolid = new WrapperFunctionalityBase.TargetMethod1r<dotIntersectionSolid_t, int>(_instance.ExportGetIntersectionSolid);
            }

            return _functionality.Invoke1r<dotIntersectionSolid_t, int>(ref pSolid, _exportGetIntersectionSolid);
        }

        /// <summary>
        /// Commit forward: the commit struct goes by ref through Invoke1r like any other
        /// single-struct call.
        /// </summary>
        public virtual int ExportCommitChanges(ref dotModelCommit_t pModelCommit)
        {
            if (_exportCommitChanges == null)
            {
                _exportCommitChanges = new WrapperFunctionalityBase.TargetMethod1r<dotModelCommit_t, int>(_instance.ExportCommitChanges);
            }

            return _functionality.Invoke1r<dotModelCommit_t, int>(ref pModelCommit, _exportCommitChanges);
        }

        /// <summary>
        /// The only member taking a bool, passed by value through Invoke1v; the caller's flag
        /// cannot be changed by the forwarded call.
        /// </summary>
        public virtual int ExportRunOrStopClashCheck(bool RunningClashCheck)
        {
            if (_exportRunOrStopClashCheck == null)
            {
                _exportRunOrStopClashCheck = new WrapperFunctionalityBase.TargetMethod1v<bool, int>(_instance.ExportRunOrStopClashCheck);
            }

            return _functionality.Invoke1v<bool, int>(RunningClashCheck, _exportRunOrStopClashCheck);
        }

        /// <summary>
        /// Forwards a clash struct by ref so clash data can be written back into it.
        /// </summary>
        public virtual int ExportGetDetectedClash(ref dotClash_t pClash)
        {
            if (_exportGetDetectedClash == null)
            {
                _exportGetDetectedClash = new WrapperFunctionalityBase.TargetMethod1r<dotClash_t, int>(_instance.ExportGetDetectedClash);
            }

            return _functionality.Invoke1r<dotClash_t, int>(ref pClash, _exportGetDetectedClash);
        }

        /// <summary>
        /// The count comes back through the ref int, while the return value is the helper's int
        /// result.
        /// </summary>
        public virtual int ExportGetNumberOfClashes(ref int pClashes)
        {
            if (_exportGetNumberOfClashes == null)
            {
                _exportGetNumberOfClashes = new WrapperFunctionalityBase.TargetMethod1r<int, int>(_instance.ExportGetNumberOfClashes);
            }

            // Invoke1r is used with int as its ref type here, the only place in this class where
            // the ref argument is not a struct.
            return _functionality.Invoke1r<int, int>(ref pClashes, _exportGetNumberOfClashes);
        }

        /// <summary>
        /// Forwards a model object struct by ref. The same struct type is the first argument of the
        /// coordinate system call.
        /// </summary>
        public virtual int ExportGetDotType(ref dotModelObject_t pModelObject)
        {
            if (_exportGetDotType == null)
            {
                _exportGetDotType = new WrapperFunctionalityBase.TargetMethod1r<dotModelObject_t, int>(_instance.ExportGetDotType);
            }

            return _functionality.Invoke1r<dotModelObject_t, int>(ref pModelObject, _exportGetDotType);
        }

        /// <summary>
        /// Module query forward, struct by ref.
        /// </summary>
        public virtual int ExportGetModuleQuery(ref dotModuleManagerQuery_t pModuleQuery)
        {
            if (_exportGetModuleQuery == null)
            {
                _exportGetModuleQuery = new WrapperFunctionalityBase.TargetMethod1r<dotModuleManagerQuery_t, int>(_instance.ExportGetModuleQuery);
            }

            return _functionality.Invoke1r<dotModuleManagerQuery_t, int>(ref pModuleQuery, _exportGetModuleQuery);
        }

        /// <summary>
        /// Part mark forward, struct by ref.
        /// </summary>
        public virtual int ExportGetPartMark(ref dotPartMark_t pPartMark)
        {
            if (_exportGetPartMark == null)
            {
                _exportGetPartMark = new WrapperFunctionalityBase.TargetMethod1r<dotPartMark_t, int>(_instance.ExportGetPartMark);
            }

            return _functionality.Invoke1r<dotPartMark_t, int>(ref pPartMark, _exportGetPartMark);
        }

        /// <summary>
        /// Two-ref forward: the model object first and the coordinate system struct second, both
        /// returned to the caller by reference.
        /// </summary>
        public virtual int ExportGetCoordinateSystem(ref dotModelObject_t pModelObject, ref dotCoordinateSystem_t pCoordinateSystem)
        {
            if (_exportGetCoordinateSystem == null)
            {
                _exportGetCoordinateSystem = new WrapperFunctionalityBase.TargetMethod2rr<dotModelObject_t, dotCoordinateSystem_t, int>(_instance.ExportGetCoordinateSystem);
            }

            return _functionality.Invoke2rr<dotModelObject_t, dotCoordinateSystem_t, int>(ref pModelObject, ref pCoordinateSystem, _exportGetCoordinateSystem);
        }

        /// <summary>
        /// Plane get and set share one struct type and one delegate type, so only the bound method
        /// distinguishes them.
        /// </summary>
        public virtual int ExportGetPlane(ref dotPlane_t pPlane)
        {
            if (_exportGetPlane == null)
            {
                _exportGetPlane = new WrapperFunctionalityBase.TargetMethod1r<dotPlane_t, int>(_instance.ExportGetPlane);
            }

            return _functionality.Invoke1r<dotPlane_t, int>(ref pPlane, _exportGetPlane);
        }

        /// <summary>
        /// Plane set, forwarded by ref like the get above.
        /// </summary>
        public virtual int ExportSetPlane(ref dotPlane_t pPlane)
        {
            if (_exportSetPlane == null)
            {
                _exportSetPlane = new WrapperFunctionalityBase.TargetMethod1r<dotPlane_t, int>(_instance.ExportSetPlane);
            }

            return _functionality.Invoke1r<dotPlane_t, int>(ref pPlane, _exportSetPlane);
        }

        /// <summary>
        /// Transformation plane get; it pairs with the set below and uses the same struct type.
        /// </summary>
        public virtual int ExportGetTransformationPlane(ref dotTransformationPlane_t pPlane)
        {
            if (_exportGetTransformationPlane == null)
            {
                _exportGetTransformationPlane = new WrapperFunctionalityBase.TargetMethod1r<dotTransformationPlane_t, int>(_instance.ExportGetTransformationPlane);
            }

            return _functionality.Invoke1r<dotTransformationPlane_t, int>(ref pPlane, _exportGetTransformationPlane);
        }

        /// <summary>
        /// Transformation plane set.
        /// </summary>
        public virtual int ExportSetTransformationPlane(ref dotTransformationPlane_t pPlane)
        {
            if (_exportSetTransformationPlane == null)
            {
                _exportSetTransformationPlane = new WrapperFunctionalityBase.TargetMethod1r<dotTransformationPlane_t, int>(_instance.ExportSetTransformationPlane);
            }

            return _functionality.Invoke1r<dotTransformationPlane_t, int>(ref pPlane, _exportSetTransformationPlane);
        }

        /// <summary>
        /// Property set, forwarded with its own struct type.
        /// </summary>
        public virtual int ExportSetProperty(ref dotSetProperty_t pProperty)
        {
            if (_exportSetProperty == null)
            {
                _exportSetProperty = new WrapperFunctionalityBase.TargetMethod1r<dotSetProperty_t, int>(_instance.ExportSetProperty);
            }

            return _functionality.Invoke1r<dotSetProperty_t, int>(ref pProperty, _exportSetProperty);
        }

        /// <summary>
        /// Property get, which uses a different struct type from the set call.
        /// </summary>
        public virtual int ExportGetProperties(ref dotGetProperties_t pProperties)
        {
            if (_exportGetProperties == null)
            {
                _exportGetProperties = new WrapperFunctionalityBase.TargetMethod1r<dotGetProperties_t, int>(_instance.ExportGetProperties);
            }

            return _functionality.Invoke1r<dotGetProperties_t, int>(ref pProperties, _exportGetProperties);
        }

        /// <summary>
        /// A single member handles the model info struct, passed by ref in both directions.
        /// </summary>
        public virtual int ExportGetSetModelInfo(ref dotModelInfo_t pInfo)
        {
            if (_exportGetSetModelInfo == null)
            {
                _exportGetSetModelInfo = new WrapperFunctionalityBase.TargetMethod1r<dotModelInfo_t, int>(_instance.ExportGetSetModelInfo);
            }

            return _functionality.Invoke1r<dotModelInfo_t, int>(ref pInfo, _exportGetSetModelInfo);
        }

        /// <summary>
        /// Project info get; it shares its struct type with the modify call below.
        /// </summary>
        public virtual int ExportGetProjectInfo(ref dotProjectInfo_t pInfo)
        {
            if (_exportGetProjectInfo == null)
            {
                _exportGetProjectInfo = new WrapperFunctionalityBase.TargetMethod1r<dotProjectInfo_t, int>(_instance.ExportGetProjectInfo);
            }

            return _functionality.Invoke1r<dotProjectInfo_t, int>(ref pInfo, _exportGetProjectInfo);
        }

        /// <summary>
        /// Project info modify.
        /// </summary>
        public virtual int ExportModifyProjectInfo(ref dotProjectInfo_t pInfo)
        {
            if (_exportModifyProjectInfo == null)
            {
                _exportModifyProjectInfo = new WrapperFunctionalityBase.TargetMethod1r<dotProjectInfo_t, int>(_instance.ExportModifyProjectInfo);
            }

            return _functionality.Invoke1r<dotProjectInfo_t, int>(ref pInfo, _exportModifyProjectInfo);
        }

        /// <summary>
        /// Takes no arguments, so it is forwarded through Invoke0 with only the cached delegate.
        /// </summary>
        public virtual int ExportInitializeComponentStacks()
        {
            if (_exportInitializeComponentStacks == null)
            {
                _exportInitializeComponentStacks = new WrapperFunctionalityBase.TargetMethod0<int>(_instance.ExportInitializeComponentStacks);
            }

            return _functionality.Invoke0<int>(_exportInitializeComponentStacks);
        }

        /// <summary>
        /// Passes a component attribute struct by ref to the helper.
        /// </summary>
        public virtual int ExportAddComponentAttributeToStack(ref dotComponentAttribute_t pAttr)
        {
            if (_exportAddComponentAttributeToStack == null)
            {
                _exportAddComponentAttributeToStack = new WrapperFunctionalityBase.TargetMethod1r<dotComponentAttribute_t, int>(_instance.ExportAddComponentAttributeToStack);
            }

            return _functionality.Invoke1r<dotComponentAttribute_t, int>(ref pAttr, _exportAddComponentAttributeToStack);
        }

        /// <summary>
        /// Passes a component input object by ref. The get call below uses the same struct type
        /// with its own delegate.
        /// </summary>
        public virtual int ExportAddComponentInputToStack(ref dotComponentInputObject_t pObj)
        {
            if (_exportAddComponentInputToStack == null)
            {
                _exportAddComponentInputToStack = new WrapperFunctionalityBase.TargetMethod1r<dotComponentInputObject_t, int>(_instance.ExportAddComponentInputToStack);
            }

            return _functionality.Invoke1r<dotComponentInputObject_t, int>(ref pObj, _exportAddComponentInputToStack);
        }

        /// <summary>
        /// Component input get, with the same struct type as the add-to-stack call but bound to a
        /// different target method.
        /// </summary>
        public virtual int ExportGetComponentInput(ref dotComponentInputObject_t pObj)
        {
            if (_exportGetComponentInput == null)
            {
                _exportGetComponentInput = new WrapperFunctionalityBase.TargetMethod1r<dotComponentInputObject_t, int>(_instance.ExportGetComponentInput);
            }

            return _functionality.Invoke1r<dotComponentInputObject_t, int>(ref pObj, _exportGetComponentInput);
        }

        /// <summary>
        /// Forwards the base component struct by ref; the create, select and modify component
        /// members use this same type.
        /// </summary>
        public virtual int ExportLoadComponentAttributes(ref dotBaseComponent_t pBaseComponent)
        {
            if (_exportLoadComponentAttributes == null)
            {
                _exportLoadComponentAttributes = new WrapperFunctionalityBase.TargetMethod1r<dotBaseComponent_t, int>(_instance.ExportLoadComponentAttributes);
            }

            return _functionality.Invoke1r<dotBaseComponent_t, int>(ref pBaseComponent, _exportLoadComponentAttributes);
        }

        /// <summary>
        /// Two-ref forward: the identifier first and the attribute struct second, so the attribute
        /// can be filled in for the caller.
        /// </summary>
        public virtual int ExportGetComponentAttribute(ref dotIdentifier_t pIdentifier, ref dotComponentAttribute_t pAttribute)
        {
            if (_exportGetComponentAttribute == null)
            {
                _exportGetComponentAttribute = new WrapperFunctionalityBase.TargetMethod2rr<dotIdentifier_t, dotComponentAttribute_t, int>(_instance.ExportGetComponentAttribute);
            }

            return _functionality.Invoke2rr<dotIdentifier_t, dotComponentAttribute_t, int>(ref pIdentifier, ref pAttribute, _exportGetComponentAttribute);
        }

        /// <summary>
        /// Identifier and GUID lookup, with a single ref struct that carries both ways.
        /// </summary>
        public virtual int ExportGetIdentifierByGUID(ref dotIdentifierToGUID_t pIdentifierToGUID)
        {
            if (_exportGetIdentifierByGUID == null)
            {
                _exportGetIdentifierByGUID = new WrapperFunctionalityBase.TargetMethod1r<dotIdentifierToGUID_t, int>(_instance.ExportGetIdentifierByGUID);
            }

            return _functionality.Invoke1r<dotIdentifierToGUID_t, int>(ref pIdentifierToGUID, _exportGetIdentifierByGUID);
        }

        /// <summary>
        /// Report creation, forwarding the report struct by ref.
        /// </summary>
        public virtual int ExportCreateReport(ref dotCreateReportFromModel_t aReport)
        {
            if (_exportCreateReport == null)
            {
                _exportCreateReport = new WrapperFunctionalityBase.TargetMethod1r<dotCreateReportFromModel_t, int>(_instance.ExportCreateReport);
            }

            return _functionality.Invoke1r<dotCreateReportFromModel_t, int>(ref aReport, _exportCreateReport);
        }

        /// <summary>
        /// The file name is passed by value through Invoke1v. Strings cannot be altered in place,
        /// so the caller's FileName is unchanged afterwards.
        /// </summary>
        public virtual int ExportDisplayReport(string FileName)
        {
            if (_exportDisplayReport == null)
            {
                _exportDisplayReport = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_instance.ExportDisplayReport);
            }

            return _functionality.Invoke1v<string, int>(FileName, _exportDisplayReport);
        }

        /// <summary>
        /// NC creation, forwarding its struct by ref.
        /// </summary>
        public virtual int ExportCreateNC(ref dotCreateNCFromModel_t aNC)
        {
            if (_exportCreateNC == null)
            {
                _exportCreateNC = new WrapperFunctionalityBase.TargetMethod1r<dotCreateNCFromModel_t, int>(_instance.ExportCreateNC);
            }

            return _functionality.Invoke1r<dotCreateNCFromModel_t, int>(ref aNC, _exportCreateNC);
        }

        /// <summary>
        /// Macro run, with the file name passed by value like the report display call.
        /// </summary>
        public virtual int ExportRunMacro(string FileName)
        {
            if (_exportRunMacro == null)
            {
                _exportRunMacro = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_instance.ExportRunMacro);
            }

            return _functionality.Invoke1v<string, int>(FileName, _exportRunMacro);
        }

        /// <summary>
        /// Parameterless query forwarded through Invoke0; its field is the one without the _export
        /// prefix.
        /// </summary>
        public virtual int IsMacroRunning()
        {
            if (_isMacroRunning == null)
            {
                _isMacroRunning = new WrapperFunctionalityBase.TargetMethod0<int>(_instance.IsMacroRunning);
            }

            return _functionality.Invoke0<int>(_isMacroRunning);
        }

        /// <summary>
        /// Web model save, struct by ref.
        /// </summary>
        public virtual int ExportSaveAsWebModel(ref dotSaveAsWebModel_t pSaveAsWebModel)
        {
            if (_exportSaveAsWebModel == null)
            {
                _exportSaveAsWebModel = new WrapperFunctionalityBase.TargetMethod1r<dotSaveAsWebModel_t, int>(_instance.ExportSaveAsWebModel);
            }

            return _functionality.Invoke1r<dotSaveAsWebModel_t, int>(ref pSaveAsWebModel, _exportSaveAsWebModel);
        }

        /// <summary>
        /// Advanced option lookup, forwarded with its argument struct by ref.
        /// </summary>
        public virtual int ExportGetAdvancedOption(ref dotGetAdvancedOption_t pArgument)
        {
            if (_exportGetAdvancedOption == null)
            {
                _exportGetAdvancedOption = new WrapperFunctionalityBase.TargetMethod1r<dotGetAdvancedOption_t, int>(_instance.ExportGetAdvancedOption);
            }

            return _functionality.Invoke1r<dotGetAdvancedOption_t, int>(ref pArgument, _exportGetAdvancedOption);
        }

        /// <summary>
        /// Object manipulation, forwarded with its argument struct by ref.
        /// </summary>
        public virtual int ExportManipulateObject(ref dotManipulateObject_t pArgument)
        {
            if (_exportManipulateObject == null)
            {
                _exportManipulateObject = new WrapperFunctionalityBase.TargetMethod1r<dotManipulateObject_t, int>(_instance.ExportManipulateObject);
            }

            return _functionality.Invoke1r<dotManipulateObject_t, int>(ref pArgument, _exportManipulateObject);
        }

        /// <summary>
        /// Temporary text draw, struct by ref through Invoke1r.
        /// </summary>
        public virtual int ExportDrawTemporaryText(ref dotDrawText_t pArgument)
        {
            if (_exportDrawTemporaryText == null)
            {
                _exportDrawTemporaryText = new WrapperFunctionalityBase.TargetMethod1r<dotDrawText_t, int>(_instance.ExportDrawTemporaryText);
            }

            return _functionality.Invoke1r<dotDrawText_t, int>(ref pArgument, _exportDrawTemporaryText);
        }

        /// <summary>
        /// Temporary polyline draw.
        /// </summary>
        public virtual int ExportDrawTemporaryPolyLine(ref dotDrawPolyLine_t pArgument)
        {
            if (_exportDrawTemporaryPolyLine == null)
            {
                _exportDrawTemporaryPolyLine = new WrapperFunctionalityBase.TargetMethod1r<dotDrawPolyLine_t, int>(_instance.ExportDrawTemporaryPolyLine);
            }

            return _functionality.Invoke1r<dotDrawPolyLine_t, int>(ref pArgument, _exportDrawTemporaryPolyLine);
        }

        /// <summary>
        /// Temporary polygon surface draw.
        /// </summary>
        public virtual int ExportDrawTemporaryPolygonSurface(ref dotDrawPolygonSurface_t pArgument)
        {
            if (_exportDrawTemporaryPolygonSurface == null)
            {
                _exportDrawTemporaryPolygonSurface = new WrapperFunctionalityBase.TargetMethod1r<dotDrawPolygonSurface_t, int>(_instance.ExportDrawTemporaryPolygonSurface);
            }

            return _functionality.Invoke1r<dotDrawPolygonSurface_t, int>(ref pArgument, _exportDrawTemporaryPolygonSurface);
        }

        /// <summary>
        /// Phase set; it shares the phase struct type with the get call below.
        /// </summary>
        public virtual int ExportSetObjectPhase(ref dotPhase_t pArgument)
        {
            if (_exportSetObjectPhase == null)
            {
                _exportSetObjectPhase = new WrapperFunctionalityBase.TargetMethod1r<dotPhase_t, int>(_instance.ExportSetObjectPhase);
            }

            return _functionality.Invoke1r<dotPhase_t, int>(ref pArgument, _exportSetObjectPhase);
        }

        /// <summary>
        /// Phase get; the caller's dotPhase_t receives anything the forwarded call writes.
        /// </summary>
        public virtual int ExportGetObjectPhase(ref dotPhase_t pArgument)
        {
            if (_exportGetObjectPhase == null)
            {
                _exportGetObjectPhase = new WrapperFunctionalityBase.TargetMethod1r<dotPhase_t, int>(_instance.ExportGetObjectPhase);
            }

            return _functionality.Invoke1r<dotPhase_t, int>(ref pArgument, _exportGetObjectPhase);
        }

        /// <summary>
        /// Modification stamp query, struct by ref.
        /// </summary>
        public virtual int ExportGetModificationStamp(ref dotModificationStamp_t pModStmp)
        {
            if (_exportGetModificationStamp == null)
            {
                _exportGetModificationStamp = new WrapperFunctionalityBase.TargetMethod1r<dotModificationStamp_t, int>(_instance.ExportGetModificationStamp);
            }

            return _functionality.Invoke1r<dotModificationStamp_t, int>(ref pModStmp, _exportGetModificationStamp);
        }

        /// <summary>
        /// View insert. View insert, modify and select share the dotView_t struct and delegate
        /// type.
        /// </summary>
        public virtual int ExportInsertView(ref dotView_t pDotView)
        {
            if (_exportInsertView == null)
            {
                _exportInsertView = new WrapperFunctionalityBase.TargetMethod1r<dotView_t, int>(_instance.ExportInsertView);
            }

            return _functionality.Invoke1r<dotView_t, int>(ref pDotView, _exportInsertView);
        }

        /// <summary>
        /// View modify.
        /// </summary>
        public virtual int ExportModifyView(ref dotView_t pDotView)
        {
            if (_exportModifyView == null)
            {
                _exportModifyView = new WrapperFunctionalityBase.TargetMethod1r<dotView_t, int>(_instance.ExportModifyView);
            }

            return _functionality.Invoke1r<dotView_t, int>(ref pDotView, _exportModifyView);
        }

        /// <summary>
        /// View select, the last virtual member of the view group.
        /// </summary>
        public virtual int ExportSelectView(ref dotView_t pDotView)
        {
            if (_exportSelectView == null)
            {
                _exportSelectView = new WrapperFunctionalityBase.TargetMethod1r<dotView_t, int>(_instance.ExportSelectView);
            }

            return _functionality.Invoke1r<dotView_t, int>(ref pDotView, _exportSelectView);
        }

        /// <summary>
        /// Not virtual, unlike most members, so a derived wrapper cannot override it; it still
        /// binds lazily and forwards by ref.
        /// </summary>
        public int ExportGetViews(ref dotViewSelector_t pViews)
        {
            if (_exportGetViews == null)
            {
                _exportGetViews = new WrapperFunctionalityBase.TargetMethod1r<dotViewSelector_t, int>(_instance.ExportGetViews);
            }

            return _functionality.Invoke1r<dotViewSelector_t, int>(ref pViews, _exportGetViews);
        }

        /// <summary>
        /// Not virtual. The string goes by value through Invoke1v, so the caller's pViews is not
        /// changed.
        /// </summary>
        public int ExportSetRepresentation(string pViews)
        {
            if (_exportSetRepresentation == null)
            {
                _exportSetRepresentation = new WrapperFunctionalityBase.TargetMethod1v<string, int>(_instance.ExportSetRepresentation);
            }

            return _functionality.Invoke1v<string, int>(pViews, _exportSetRepresentation);
        }

        /// <summary>
        /// Not virtual. The view and camera both go by ref, so the caller's camera struct receives
        /// what the forwarded call writes.
        /// </summary>
        public int ExportGetViewCamera(ref dotView_t pView, ref dotCamera_t pCamera)
        {
            if (_exportGetViewCamera == null)
            {
                _exportGetViewCamera = new WrapperFunctionalityBase.TargetMethod2rr<dotView_t, dotCamera_t, int>(_instance.ExportGetViewCamera);
            }

            return _functionality.Invoke2rr<dotView_t, dotCamera_t, int>(ref pView, ref pCamera, _exportGetViewCamera);
        }

        /// <summary>
        /// Not virtual. It uses the same view-and-camera ref pair as the get, with a separate
        /// cached delegate.
        /// </summary>
        public int ExportSetViewCamera(ref dotView_t pView, ref dotCamera_t pCamera)
        {
            if (_exportSetViewCamera == null)
            {
                _exportSetViewCamera = new WrapperFunctionalityBase.TargetMethod2rr<dotView_t, dotCamera_t, int>(_instance.ExportSetViewCamera);
            }

            return _functionality.Invoke2rr<dotView_t, dotCamera_t, int>(ref pView, ref pCamera, _exportSetViewCamera);
        }

        /// <summary>
        /// Both strings are passed by value through Invoke2vv; this one is virtual, unlike the
        /// action variant below.
        /// </summary>
        public virtual int ExportDasStartCommand(string CommandName, string Parameter)
        {
            if (_exportDasStartCommand == null)
            {
                _exportDasStartCommand = new WrapperFunctionalityBase.TargetMethod2vv<string, string, int>(_instance.ExportDasStartCommand);
            }

            return _functionality.Invoke2vv<string, string, int>(CommandName, Parameter, _exportDasStartCommand);
        }

        /// <summary>
        /// Not virtual. The action name and parameter are copied in by value.
        /// </summary>
        public int ExportDasStartAction(string ActionName, string Parameter)
        {
            if (_exportDasStartAction == null)
            {
                _exportDasStartAction = new WrapperFunctionalityBase.TargetMethod2vv<string, string, int>(_instance.ExportDasStartAction);
            }

            return _functionality.Invoke2vv<string, string, int>(ActionName, Parameter, _exportDasStartAction);
        }

        /// <summary>
        /// Int list export, struct by ref. The import counterpart below shares its struct and
        /// delegate types.
        /// </summary>
        public virtual int ExportIntListHandler(ref dotnetIntList_t pIntList)
        {
            if (_exportIntListHandler == null)
            {
                _exportIntListHandler = new WrapperFunctionalityBase.TargetMethod1r<dotnetIntList_t, int>(_instance.ExportIntListHandler);
            }

            return _functionality.Invoke1r<dotnetIntList_t, int>(ref pIntList, _exportIntListHandler);
        }

        /// <summary>
        /// Int list import, bound to ImportIntListHandler on _instance.
        /// </summary>
        public virtual int ImportIntListHandler(ref dotnetIntList_t pIntList)
        {
            if (_importIntListHandler == null)
            {
                _importIntListHandler = new WrapperFunctionalityBase.TargetMethod1r<dotnetIntList_t, int>(_instance.ImportIntListHandler);
            }

            return _functionality.Invoke1r<dotnetIntList_t, int>(ref pIntList, _importIntListHandler);
        }

        /// <summary>
        /// String list export.
        /// </summary>
        public virtual int ExportStringListHandler(ref dotnetStringList_t pStringList)
        {
            if (_exportStringListHandler == null)
            {
                _exportStringListHandler = new WrapperFunctionalityBase.TargetMethod1r<dotnetStringList_t, int>(_instance.ExportStringListHandler);
            }

            return _functionality.Invoke1r<dotnetStringList_t, int>(ref pStringList, _exportStringListHandler);
        }

        /// <summary>
        /// String list import.
        /// </summary>
        public virtual int ImportStringListHandler(ref dotnetStringList_t pStringList)
        {
            if (_importStringListHandler == null)
            {
                _importStringListHandler = new WrapperFunctionalityBase.TargetMethod1r<dotnetStringList_t, int>(_instance.ImportStringListHandler);
            }

            return _functionality.Invoke1r<dotnetStringList_t, int>(ref pStringList, _importStringListHandler);
        }

        /// <summary>
        /// Point list export.
        /// </summary>
        public virtual int ExportPointListHandler(ref dotnetPointList_t pPointList)
        {
            if (_exportPointListHandler == null)
            {
                _exportPointListHandler = new WrapperFunctionalityBase.TargetMethod1r<dotnetPointList_t, int>(_instance.ExportPointListHandler);
            }

            return _functionality.Invoke1r<dotnetPointList_t, int>(ref pPointList, _exportPointListHandler);
        }

        /// <summary>
        /// Point list import, the last forwarded member of the interface region.
        /// </summary>
        public virtual int ImportPointListHandler(ref dotnetPointList_t pPointList)
        {
            if (_importPointListHandler == null)
            {
                _importPointListHandler = new WrapperFunctionalityBase.TargetMethod1r<dotnetPointList_t, int>(_instance.ImportPointListHandler);
            }

            return _functionality.Invoke1r<dotnetPointList_t, int>(ref pPointList, _importPointListHandler);
        }

        #endregion
    }
}
