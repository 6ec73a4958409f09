/*
 * Forwards select, modify, refresh, reference-model revision and base-point calls to the matching
 * method on _instance, through a delegate that is bound on first use and then kept in a field of
 * its own for each method. Every method follows the same two steps: if its field is null it is set
 * from the _instance method group, and then the arguments and that delegate are handed to a
 * _functionality helper whose name encodes the call shape. In that name the digit counts the
 * arguments, and each letter in turn marks one as passed by ref (r) or by value (v). The int the
 * helper returns is returned unchanged as the method's result. A cached delegate keeps the target
 * it was bound to, so each method keeps reaching the _instance that was in place at its first
 * call.
 */
using System;
using System.Collections.Generic;
#pragma warning disable


namespace GarlaDor.ModelInternal
{
    public partial class CDelegateWrapper : System.MarshalByRefObject, ICDelegate
    {
        /// <summary>
        /// Takes the control object by ref and passes it on by ref, so Invoke1r gets the caller's
        /// own variable rather than a copy of it.
        /// </summary>
        public virtual int ExportSelectControlPlane(ref dotControlObject_t pControlObject)
        {
            // A null field marks the first call; once it is set the check is false and the
            // existing delegate is reused.
            if (_exportSelectControlPlane == null)
            {
                // The method group converts to a delegate whose target is the object _instance
                // holds at this moment, not any object assigned to _instance later.
                _exportSelectControlPlane = _instance.ExportSelectControlPlane;
            }
            // Invoke1r means one argument, passed by ref; the delegate always comes last, and the
            // final type argument, int, is the result type.
            return _functionality.Invoke1r<dotControlObject_t, int>(ref pControlObject, _exportSelectControlPlane);
        }

        /// <summary>
        /// The polycurve point list is itself passed by ref, so after the call the caller's
        /// variable can point at a different List, not only at a changed one.
        /// </summary>
        public virtual int ExportSelectControlPolycurve(ref dotControlObject_t pControlObject, ref System.Collections.Generic.List<dotPolycurvePoint_t> polycurvePoints)
        {
            if (_exportSelectControlPolycurve == null)
            {
                _exportSelectControlPolycurve = _instance.ExportSelectControlPolycurve;
            }
            // Invoke2rr passes both arguments by ref in the order of its name: the control object
            // first, then the point list.
            return _functionality.Invoke2rr<dotControlObject_t, System.Collections.Generic.List<dotPolycurvePoint_t>, int>(ref pControlObject, ref polycurvePoints, _exportSelectControlPolycurve);
        }

        /// <summary>
        /// Spline variant of the control-object select, with three ref arguments: the object, its
        /// image points and its slopes.
        /// </summary>
        public virtual int ExportSelectControlSpline(ref dotControlObject_t pControlObject, ref System.Collections.Generic.List<dotContourPoint_t> imagePoints, ref System.Collections.Generic.List<dotContourPoint_t> slopes)
        {
            if (_exportSelectControlSpline == null)
            {
                _exportSelectControlSpline = _instance.ExportSelectControlSpline;
            }
            // Invoke3rrr keeps the signature's order of object, imagePoints, slopes; both lists
            // are List<dotContourPoint_t>, so the compiler would not catch the two being swapped.
            return _functionality.Invoke3rrr<dotControlObject_t, System.Collections.Generic.List<dotContourPoint_t>, System.Collections.Generic.List<dotContourPoint_t>, int>(ref pControlObject, ref imagePoints, ref slopes, _exportSelectControlSpline);
        }

        /// <summary>
        /// Same shape as ExportSelectControlPlane, but for a grid plane; only the argument type and
        /// the cached field differ.
        /// </summary>
        public virtual int ExportSelectGridPlane(ref dotGridPlane_t pGridPlane)
        {
            if (_exportSelectGridPlane == null)
            {
                _exportSelectGridPlane = _instance.ExportSelectGridPlane;
            }
            return _functionality.Invoke1r<dotGridPlane_t, int>(ref pGridPlane, _exportSelectGridPlane);
        }

        /// <summary>
        /// Grid and grid plane go to separate _instance methods, each with its own field, so the
        /// two never share a delegate.
        /// </summary>
        public virtual int ExportSelectGrid(ref dotGrid_t pGrid)
        {
            if (_exportSelectGrid == null)
            {
                _exportSelectGrid = _instance.ExportSelectGrid;
            }
            return _functionality.Invoke1r<dotGrid_t, int>(ref pGrid, _exportSelectGrid);
        }

        /// <summary>
        /// The same dotReferenceModel_t type is also taken by ExportModifyReferenceModel,
        /// ExportRefreshReferenceFile and ExportGetReferenceModelRevisionIds, each bound to a
        /// different _instance method.
        /// </summary>
        public virtual int ExportSelectReferenceModel(ref dotReferenceModel_t pReferenceModel)
        {
            if (_exportSelectReferenceModel == null)
            {
                _exportSelectReferenceModel = _instance.ExportSelectReferenceModel;
            }
            return _functionality.Invoke1r<dotReferenceModel_t, int>(ref pReferenceModel, _exportSelectReferenceModel);
        }

        /// <summary>
        /// Works on an object inside a reference model rather than on the model itself, through its
        /// own argument type and field.
        /// </summary>
        public virtual int ExportSelectReferenceModelObject(ref dotReferenceModelObject_t pReferenceModelObject)
        {
            if (_exportSelectReferenceModelObject == null)
            {
                _exportSelectReferenceModelObject = _instance.ExportSelectReferenceModelObject;
            }
            return _functionality.Invoke1r<dotReferenceModelObject_t, int>(ref pReferenceModelObject, _exportSelectReferenceModelObject);
        }

        /// <summary>
        /// Task, task dependency and task worktype each have a select here and a modify further
        /// down, six forwarders in all, each with its own field.
        /// </summary>
        public virtual int ExportSelectTask(ref dotTask_t pTask)
        {
            if (_exportSelectTask == null)
            {
                _exportSelectTask = _instance.ExportSelectTask;
            }
            return _functionality.Invoke1r<dotTask_t, int>(ref pTask, _exportSelectTask);
        }

        public virtual int ExportSelectTaskDependency(ref dotTaskDependency_t pTaskDependency)
        {
            if (_exportSelectTaskDependency == null)
            {
                _exportSelectTaskDependency = _instance.ExportSelectTaskDependency;
            }
            return _functionality.Invoke1r<dotTaskDependency_t, int>(ref pTaskDependency, _exportSelectTaskDependency);
        }

        public virtual int ExportSelectTaskWorktype(ref dotTaskWorktype_t pTaskWorktype)
        {
            if (_exportSelectTaskWorktype == null)
            {
                _exportSelectTaskWorktype = _instance.ExportSelectTaskWorktype;
            }
            return _functionality.Invoke1r<dotTaskWorktype_t, int>(ref pTaskWorktype, _exportSelectTaskWorktype);
        }

        /// <summary>
        /// A load travels as two ref records, common attributes first and class attributes second,
        /// and both reach the forwarded call in that order.
        /// </summary>
        public virtual int ExportSelectLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes)
        {
            if (_exportSelectLoad == null)
            {
                _exportSelectLoad = _instance.ExportSelectLoad;
            }
            // The two argument types differ, so a swap here would fail to compile, unlike the pair
            // of spline lists.
            return _functionality.Invoke2rr<dotLoadCommonAttributes_t, dotLoadClassAttributes_t, int>(ref pLoadCommonAttributes, ref pLoadClassAttributes, _exportSelectLoad);
        }

        /// <summary>
        /// Load groups take a single ref record, unlike loads, which take two.
        /// </summary>
        public virtual int ExportSelectLoadGroup(ref dotLoadGroup_t pLoadGroup)
        {
            if (_exportSelectLoadGroup == null)
            {
                _exportSelectLoadGroup = _instance.ExportSelectLoadGroup;
            }
            return _functionality.Invoke1r<dotLoadGroup_t, int>(ref pLoadGroup, _exportSelectLoadGroup);
        }

        public virtual int ExportSelectAssembly(ref dotAssembly_t pAssembly)
        {
            if (_exportSelectAssembly == null)
            {
                _exportSelectAssembly = _instance.ExportSelectAssembly;
            }
            return _functionality.Invoke1r<dotAssembly_t, int>(ref pAssembly, _exportSelectAssembly);
        }

        /// <summary>
        /// The argument is a dotBaseComponent_t, the same type ExportModifyComponent takes further
        /// down.
        /// </summary>
        public virtual int ExportSelectComponent(ref dotBaseComponent_t pBaseComponent)
        {
            if (_exportSelectComponent == null)
            {
                _exportSelectComponent = _instance.ExportSelectComponent;
            }
            return _functionality.Invoke1r<dotBaseComponent_t, int>(ref pBaseComponent, _exportSelectComponent);
        }

        /// <summary>
        /// Pour objects and pour units each forward a single ref record through Invoke1r, in select
        /// and in modify form.
        /// </summary>
        public virtual int ExportSelectPourObject(ref dotPourObject_t pPourObject)
        {
            if (_exportSelectPourObject == null)
            {
                _exportSelectPourObject = _instance.ExportSelectPourObject;
            }
            return _functionality.Invoke1r<dotPourObject_t, int>(ref pPourObject, _exportSelectPourObject);
        }

        public virtual int ExportSelectPourUnit(ref dotPourUnit_t pPourUnit)
        {
            if (_exportSelectPourUnit == null)
            {
                _exportSelectPourUnit = _instance.ExportSelectPourUnit;
            }
            return _functionality.Invoke1r<dotPourUnit_t, int>(ref pPourUnit, _exportSelectPourUnit);
        }

        /// <summary>
        /// The pour break is carried in a dotPolymeshObject_t, a type shared with
        /// ExportModifyPourBreak; the select and the modify differ only in their field and
        /// _instance method.
        /// </summary>
        public virtual int ExportSelectPourBreak(ref dotPolymeshObject_t pPourBreak)
        {
            if (_exportSelectPourBreak == null)
            {
                _exportSelectPourBreak = _instance.ExportSelectPourBreak;
            }
            return _functionality.Invoke1r<dotPolymeshObject_t, int>(ref pPourBreak, _exportSelectPourBreak);
        }

        public virtual int ExportModifyPourBreak(ref dotPolymeshObject_t pPourBreak)
        {
            if (_exportModifyPourBreak == null)
            {
                _exportModifyPourBreak = _instance.ExportModifyPourBreak;
            }
            return _functionality.Invoke1r<dotPolymeshObject_t, int>(ref pPourBreak, _exportModifyPourBreak);
        }

        /// <summary>
        /// Part modify without a contour, through a separate _instance method; ExportModifyPart,
        /// next, takes the contour as a second ref argument.
        /// </summary>
        public virtual int ExportModifyPartWithGeometryTree(ref dotPart_t pPart)
        {
            if (_exportModifyPartWithGeometryTree == null)
            {
                _exportModifyPartWithGeometryTree = _instance.ExportModifyPartWithGeometryTree;
            }
            return _functionality.Invoke1r<dotPart_t, int>(ref pPart, _exportModifyPartWithGeometryTree);
        }

        /// <summary>
        /// Because contour is a ref list, the forwarded call can change the caller's list or
        /// replace it with another.
        /// </summary>
        public virtual int ExportModifyPart(ref dotPart_t pPart, ref System.Collections.Generic.List<dotContourPoint_t> contour)
        {
            if (_exportModifyPart == null)
            {
                _exportModifyPart = _instance.ExportModifyPart;
            }
            return _functionality.Invoke2rr<dotPart_t, System.Collections.Generic.List<dotContourPoint_t>, int>(ref pPart, ref contour, _exportModifyPart);
        }

        /// <summary>
        /// FaceType is an int passed by value, so, unlike pPart and baseCurves, any change made to
        /// it during the call stays local.
        /// </summary>
        public virtual int ExportModifyLoftedPlate(ref dotPart_t pPart, ref System.Collections.Generic.List<System.Collections.Generic.List<dotPolycurvePoint_t>> baseCurves, int FaceType)
        {
            if (_exportModifyLoftedPlate == null)
            {
                _exportModifyLoftedPlate = _instance.ExportModifyLoftedPlate;
            }
            // Invoke3rrv means part and base curves by ref, then FaceType by value, last in both
            // the name and the argument list; the fourth type argument, int, is the result type.
            return _functionality.Invoke3rrv<dotPart_t, System.Collections.Generic.List<System.Collections.Generic.List<dotPolycurvePoint_t>>, int, int>(ref pPart, ref baseCurves, FaceType, _exportModifyLoftedPlate);
        }

        /// <summary>
        /// NumberOfBolts and Diameter are doubles passed by value, so only the bolt group and the
        /// two distance lists can carry changes back to the caller.
        /// </summary>
        public virtual int ExportModifyBoltGroup(double NumberOfBolts, double Diameter, ref dotBoltGroup_t pBoltGroup, ref System.Collections.Generic.List<double> pBoltDistX, ref System.Collections.Generic.List<double> pBoltDistY)
        {
            if (_exportModifyBoltGroup == null)
            {
                _exportModifyBoltGroup = _instance.ExportModifyBoltGroup;
            }
            // Invoke5vvrrr means five arguments, two by value and then three by ref, with the X
            // distance list before the Y list; both are List<double>, so only their position tells
            // them apart.
            return _functionality.Invoke5vvrrr<double, double, dotBoltGroup_t, System.Collections.Generic.List<double>, System.Collections.Generic.List<double>, int>(NumberOfBolts, Diameter, ref pBoltGroup, ref pBoltDistX, ref pBoltDistY, _exportModifyBoltGroup);
        }

        /// <summary>
        /// The Boolean part, the fitting or cut plane and the edge chamfer each forward a single
        /// ref record through Invoke1r.
        /// </summary>
        public virtual int ExportModifyBooleanPart(ref dotBooleanPart_t pBooleanPart)
        {
            if (_exportModifyBooleanPart == null)
            {
                _exportModifyBooleanPart = _instance.ExportModifyBooleanPart;
            }
            return _functionality.Invoke1r<dotBooleanPart_t, int>(ref pBooleanPart, _exportModifyBooleanPart);
        }

        public virtual int ExportModifyFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
        {
            if (_exportModifyFittingOrCutPlane == null)
            {
                _exportModifyFittingOrCutPlane = _instance.ExportModifyFittingOrCutPlane;
            }
            return _functionality.Invoke1r<dotFittingOrCutPlane_t, int>(ref pFittingOrCutPlane, _exportModifyFittingOrCutPlane);
        }

        public virtual int ExportModifyEdgeChamfer(ref dotEdgeChamfer_t pEdgeChamfer)
        {
            if (_exportModifyEdgeChamfer == null)
            {
                _exportModifyEdgeChamfer = _instance.ExportModifyEdgeChamfer;
            }
            return _functionality.Invoke1r<dotEdgeChamfer_t, int>(ref pEdgeChamfer, _exportModifyEdgeChamfer);
        }

        /// <summary>
        /// Surface treatment modify pairs the treatment record with a contour list, both by ref, in
        /// the same shape as ExportModifyPart.
        /// </summary>
        public virtual int ExportModifySurfaceTreatment(ref dotSurfaceTreatment_t pTreatment, ref System.Collections.Generic.List<dotContourPoint_t> pContour)
        {
            if (_exportModifySurfaceTreatment == null)
            {
                _exportModifySurfaceTreatment = _instance.ExportModifySurfaceTreatment;
            }
            return _functionality.Invoke2rr<dotSurfaceTreatment_t, System.Collections.Generic.List<dotContourPoint_t>, int>(ref pTreatment, ref pContour, _exportModifySurfaceTreatment);
        }

        /// <summary>
        /// A weld forwards a single ref record; the rebar forwarders that follow share this shape.
        /// </summary>
        public virtual int ExportModifyWeld(ref dotWeld_t pWeld)
        {
            if (_exportModifyWeld == null)
            {
                _exportModifyWeld = _instance.ExportModifyWeld;
            }
            return _functionality.Invoke1r<dotWeld_t, int>(ref pWeld, _exportModifyWeld);
        }

        /// <summary>
        /// Single rebar, rebar group, rebar mesh, rebar strand and rebar splice each have their own
        /// field and _instance method, five in all, so changing one leaves the others bound as
        /// before.
        /// </summary>
        public virtual int ExportModifySingleRebar(ref dotSingleRebar_t pSingleRebar)
        {
            if (_exportModifySingleRebar == null)
            {
                _exportModifySingleRebar = _instance.ExportModifySingleRebar;
            }
            return _functionality.Invoke1r<dotSingleRebar_t, int>(ref pSingleRebar, _exportModifySingleRebar);
        }

        public virtual int ExportModifyRebarGroup(ref dotRebarGroup_t pRebarGroup)
        {
            if (_exportModifyRebarGroup == null)
            {
                _exportModifyRebarGroup = _instance.ExportModifyRebarGroup;
            }
            return _functionality.Invoke1r<dotRebarGroup_t, int>(ref pRebarGroup, _exportModifyRebarGroup);
        }

        public virtual int ExportModifyRebarMesh(ref dotRebarMesh_t pRebarMesh)
        {
            if (_exportModifyRebarMesh == null)
            {
                _exportModifyRebarMesh = _instance.ExportModifyRebarMesh;
            }
            return _functionality.Invoke1r<dotRebarMesh_t, int>(ref pRebarMesh, _exportModifyRebarMesh);
        }

        public virtual int ExportModifyRebarStrand(ref dotRebarStrand_t pRebarStrand)
        {
            if (_exportModifyRebarStrand == null)
            {
                _exportModifyRebarStrand = _instance.ExportModifyRebarStrand;
            }
            return _functionality.Invoke1r<dotRebarStrand_t, int>(ref pRebarStrand, _exportModifyRebarStrand);
        }

        public virtual int ExportModifyRebarSplice(ref dotRebarSplice_t pRebarSplice)
        {
            if (_exportModifyRebarSplice == null)
            {
                _exportModifyRebarSplice = _instance.ExportModifyRebarSplice;
            }
            return _functionality.Invoke1r<dotRebarSplice_t, int>(ref pRebarSplice, _exportModifyRebarSplice);
        }

        /// <summary>
        /// Modify counterpart of ExportSelectControlPlane, with the same argument and Invoke1r
        /// shape but a separate field, so binding one never binds the other.
        /// </summary>
        public virtual int ExportModifyControlPlane(ref dotControlObject_t pControlObject)
        {
            if (_exportModifyControlPlane == null)
            {
                _exportModifyControlPlane = _instance.ExportModifyControlPlane;
            }
            return _functionality.Invoke1r<dotControlObject_t, int>(ref pControlObject, _exportModifyControlPlane);
        }

        /// <summary>
        /// As in the select variant, the polycurve list is passed by ref, so the caller's variable
        /// may refer to a different list after the call.
        /// </summary>
        public virtual int ExportModifyControlPolycurve(ref dotControlObject_t pControlObject, ref System.Collections.Generic.List<dotPolycurvePoint_t> polycurvePoints)
        {
            if (_exportModifyControlPolycurve == null)
            {
                _exportModifyControlPolycurve = _instance.ExportModifyControlPolycurve;
            }
            return _functionality.Invoke2rr<dotControlObject_t, System.Collections.Generic.List<dotPolycurvePoint_t>, int>(ref pControlObject, ref polycurvePoints, _exportModifyControlPolycurve);
        }

        /// <summary>
        /// The spline modify takes image points and slopes in the same order as
        /// ExportSelectControlSpline; both are contour-point lists, so callers must keep that order
        /// themselves.
        /// </summary>
        public virtual int ExportModifyControlSpline(ref dotControlObject_t pControlObject, ref System.Collections.Generic.List<dotContourPoint_t> imagePoints, ref System.Collections.Generic.List<dotContourPoint_t> slopes)
        {
            if (_exportModifyControlSpline == null)
            {
                _exportModifyControlSpline = _instance.ExportModifyControlSpline;
            }
            return _functionality.Invoke3rrr<dotControlObject_t, System.Collections.Generic.List<dotContourPoint_t>, System.Collections.Generic.List<dotContourPoint_t>, int>(ref pControlObject, ref imagePoints, ref slopes, _exportModifyControlSpline);
        }

        /// <summary>
        /// Grid plane, grid and reference model modify each mirror their select forms in argument
        /// type and Invoke1r shape, with separate fields.
        /// </summary>
        public virtual int ExportModifyGridPlane(ref dotGridPlane_t pGridPlane)
        {
            if (_exportModifyGridPlane == null)
            {
                _exportModifyGridPlane = _instance.ExportModifyGridPlane;
            }
            return _functionality.Invoke1r<dotGridPlane_t, int>(ref pGridPlane, _exportModifyGridPlane);
        }

        public virtual int ExportModifyGrid(ref dotGrid_t pGrid)
        {
            if (_exportModifyGrid == null)
            {
                _exportModifyGrid = _instance.ExportModifyGrid;
            }
            return _functionality.Invoke1r<dotGrid_t, int>(ref pGrid, _exportModifyGrid);
        }

        public virtual int ExportModifyReferenceModel(ref dotReferenceModel_t pReferenceModel)
        {
            if (_exportModifyReferenceModel == null)
            {
                _exportModifyReferenceModel = _instance.ExportModifyReferenceModel;
            }
            return _functionality.Invoke1r<dotReferenceModel_t, int>(ref pReferenceModel, _exportModifyReferenceModel);
        }

        /// <summary>
        /// Task modify uses the same dotTask_t record as ExportSelectTask but is bound to a
        /// different _instance method.
        /// </summary>
        public virtual int ExportModifyTask(ref dotTask_t pTask)
        {
            if (_exportModifyTask == null)
            {
                _exportModifyTask = _instance.ExportModifyTask;
            }
            return _functionality.Invoke1r<dotTask_t, int>(ref pTask, _exportModifyTask);
        }

        public virtual int ExportModifyTaskDependency(ref dotTaskDependency_t pTaskDependency)
        {
            if (_exportModifyTaskDependency == null)
            {
                _exportModifyTaskDependency = _instance.ExportModifyTaskDependency;
            }
            return _functionality.Invoke1r<dotTaskDependency_t, int>(ref pTaskDependency, _exportModifyTaskDependency);
        }

        public virtual int ExportModifyTaskWorktype(ref dotTaskWorktype_t pTaskWorktype)
        {
            if (_exportModifyTaskWorktype == null)
            {
                _exportModifyTaskWorktype = _instance.ExportModifyTaskWorktype;
            }
            return _functionality.Invoke1r<dotTaskWorktype_t, int>(ref pTaskWorktype, _exportModifyTaskWorktype);
        }

        /// <summary>
        /// Load modify keeps ExportSelectLoad's argument order: common attributes, then class
        /// attributes.
        /// </summary>
        public virtual int ExportModifyLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes)
        {
            if (_exportModifyLoad == null)
            {
                _exportModifyLoad = _instance.ExportModifyLoad;
            }
            return _functionality.Invoke2rr<dotLoadCommonAttributes_t, dotLoadClassAttributes_t, int>(ref pLoadCommonAttributes, ref pLoadClassAttributes, _exportModifyLoad);
        }

        public virtual int ExportModifyLoadGroup(ref dotLoadGroup_t pLoadGroup)
        {
            if (_exportModifyLoadGroup == null)
            {
                _exportModifyLoadGroup = _instance.ExportModifyLoadGroup;
            }
            return _functionality.Invoke1r<dotLoadGroup_t, int>(ref pLoadGroup, _exportModifyLoadGroup);
        }

        public virtual int ExportModifyAssembly(ref dotAssembly_t pAssembly)
        {
            if (_exportModifyAssembly == null)
            {
                _exportModifyAssembly = _instance.ExportModifyAssembly;
            }
            return _functionality.Invoke1r<dotAssembly_t, int>(ref pAssembly, _exportModifyAssembly);
        }

        /// <summary>
        /// Component, pour object and pour unit modifies take the same record types as their select
        /// forms above.
        /// </summary>
        public virtual int ExportModifyComponent(ref dotBaseComponent_t pBaseComponent)
        {
            if (_exportModifyComponent == null)
            {
                _exportModifyComponent = _instance.ExportModifyComponent;
            }
            return _functionality.Invoke1r<dotBaseComponent_t, int>(ref pBaseComponent, _exportModifyComponent);
        }

        public virtual int ExportModifyPourObject(ref dotPourObject_t pPourObject)
        {
            if (_exportModifyPourObject == null)
            {
                _exportModifyPourObject = _instance.ExportModifyPourObject;
            }
            return _functionality.Invoke1r<dotPourObject_t, int>(ref pPourObject, _exportModifyPourObject);
        }

        public virtual int ExportModifyPourUnit(ref dotPourUnit_t pPourUnit)
        {
            if (_exportModifyPourUnit == null)
            {
                _exportModifyPourUnit = _instance.ExportModifyPourUnit;
            }
            return _functionality.Invoke1r<dotPourUnit_t, int>(ref pPourUnit, _exportModifyPourUnit);
        }

        /// <summary>
        /// Refresh takes the same reference model record as select and modify, by ref, so any
        /// change the refresh makes can reach the caller's variable.
        /// </summary>
        public virtual int ExportRefreshReferenceFile(ref dotReferenceModel_t pReferenceModel)
        {
            if (_exportRefreshReferenceFile == null)
            {
                _exportRefreshReferenceFile = _instance.ExportRefreshReferenceFile;
            }
            return _functionality.Invoke1r<dotReferenceModel_t, int>(ref pReferenceModel, _exportRefreshReferenceFile);
        }

        /// <summary>
        /// Both the reference model and the client id are passed by ref, client id second, and
        /// Invoke2rr keeps that order.
        /// </summary>
        public virtual int ExportGetReferenceModelRevisionIds(ref dotReferenceModel_t pReferenceModel, ref dotClientId_t ClientId)
        {
            if (_exportGetReferenceModelRevisionIds == null)
            {
                _exportGetReferenceModelRevisionIds = _instance.ExportGetReferenceModelRevisionIds;
            }
            return _functionality.Invoke2rr<dotReferenceModel_t, dotClientId_t, int>(ref pReferenceModel, ref ClientId, _exportGetReferenceModelRevisionIds);
        }

        /// <summary>
        /// A revision is named by two ints passed by value, model id then revision id, with the
        /// revision record by ref; the ids share a type, so only their position tells them apart.
        /// </summary>
        public virtual int ExportSelectReferenceModelRevision(int modelId, int revisionId, ref dotReferenceModelRevision_t pRevision)
        {
            if (_exportSelectReferenceModelRevision == null)
            {
                _exportSelectReferenceModelRevision = _instance.ExportSelectReferenceModelRevision;
            }
            // Invoke3vvr means two value arguments followed by one ref argument.
            return _functionality.Invoke3vvr<int, int, dotReferenceModelRevision_t, int>(modelId, revisionId, ref pRevision, _exportSelectReferenceModelRevision);
        }

        /// <summary>
        /// Both ids go by value, so the caller's variables cannot change and the int result is the
        /// only thing this method hands back.
        /// </summary>
        public virtual int ExportRemoveReferenceModelRevision(int modelId, int revisionId)
        {
            if (_exportRemoveReferenceModelRevision == null)
            {
                _exportRemoveReferenceModelRevision = _instance.ExportRemoveReferenceModelRevision;
            }
            return _functionality.Invoke2vv<int, int, int>(modelId, revisionId, _exportRemoveReferenceModelRevision);
        }

        /// <summary>
        /// Same id pair and Invoke2vv shape as the revision removal, but bound through its own
        /// field to a different _instance method.
        /// </summary>
        public virtual int ExportSetAsCurrentRevision(int modelId, int revisionId)
        {
            if (_exportSetAsCurrentRevision == null)
            {
                _exportSetAsCurrentRevision = _instance.ExportSetAsCurrentRevision;
            }
            return _functionality.Invoke2vv<int, int, int>(modelId, revisionId, _exportSetAsCurrentRevision);
        }

        /// <summary>
        /// Listing base points takes only a client id, by ref.
        /// </summary>
        public virtual int ExportGetBasePoints(ref dotClientId_t ClientId)
        {
            if (_exportGetBasePoints == null)
            {
                _exportGetBasePoints = _instance.ExportGetBasePoints;
            }
            return _functionality.Invoke1r<dotClientId_t, int>(ref ClientId, _exportGetBasePoints);
        }

        /// <summary>
        /// The guid string is passed by value, ahead of the ref base point record; nothing here
        /// checks it, so a null or empty string is passed on as it is.
        /// </summary>
        public virtual int ExportSelectBasePoint(string guid, ref dotBasePointData_t pBasePoint)
        {
            if (_exportSelectBasePoint == null)
            {
                _exportSelectBasePoint = _instance.ExportSelectBasePoint;
            }
            return _functionality.Invoke2vr<string, dotBasePointData_t, int>(guid, ref pBasePoint, _exportSelectBasePoint);
        }

        /// <summary>
        /// Create, modify and delete base point all take the same ref record and each bind their
        /// own delegate on first use.
        /// </summary>
        public virtual int ExportCreateBasePoint(ref dotBasePointData_t pBasePoint)
        {
            if (_exportCreateBasePoint == null)
            {
                _exportCreateBasePoint = _instance.ExportCreateBasePoint;
            }
            return _functionality.Invoke1r<dotBasePointData_t, int>(ref pBasePoint, _exportCreateBasePoint);
        }

        public virtual int ExportModifyBasePoint(ref dotBasePointData_t pBasePoint)
        {
            if (_exportModifyBasePoint == null)
            {
                _exportModifyBasePoint = _instance.ExportModifyBasePoint;
            }
            return _functionality.Invoke1r<dotBasePointData_t, int>(ref pBasePoint, _exportModifyBasePoint);
        }

        public virtual int ExportDeleteBasePoint(ref dotBasePointData_t pBasePoint)
        {
            if (_exportDeleteBasePoint == null)
            {
                _exportDeleteBasePoint = _instance.ExportDeleteBasePoint;
            }
            return _functionality.Invoke1r<dotBasePointData_t, int>(ref pBasePoint, _exportDeleteBasePoint);
        }

        /// <summary>
        /// Converting to and from a base point share a signature, the guid by value and a
        /// GarlaDor.Internal point by ref; the pair differ only in field and _instance method.
        /// </summary>
        public virtual int ExportConvertToBasePoint(string basePointGuid, ref GarlaDor.Internal.dotPoint_t pPoint)
        {
            if (_exportConvertToBasePoint == null)
            {
                _exportConvertToBasePoint = _instance.ExportConvertToBasePoint;
            }
            // Invoke2vr passes the guid first by value and the point second by ref, so the point
            // is the only argument the conversion can change for the caller.
            return _functionality.Invoke2vr<string, GarlaDor.Internal.dotPoint_t, int>(basePointGuid, ref pPoint, _exportConvertToBasePoint);
        }

        /// <summary>
        /// Reverse direction of ExportConvertToBasePoint, with its own field, so calling this one
        /// first does not bind the other.
        /// </summary>
        public virtual int ExportConvertFromBasePoint(string basePointGuid, ref GarlaDor.Internal.dotPoint_t pPoint)
        {
            if (_exportConvertFromBasePoint == null)
            {
                _exportConvertFromBasePoint = _instance.ExportConvertFromBasePoint;
            }
            return _functionality.Invoke2vr<string, GarlaDor.Internal.dotPoint_t, int>(basePointGuid, ref pPoint, _exportConvertFromBasePoint);
        }

        /// <summary>
        /// The guid and the int value both go by value through Invoke2vv, here with string and int
        /// type arguments rather than the int pair of the revision calls.
        /// </summary>
        public virtual int ExportSetAsCurrentBasePoint(string basePointGuid, int value)
        {
            if (_exportSetAsCurrentBasePoint == null)
            {
                _exportSetAsCurrentBasePoint = _instance.ExportSetAsCurrentBasePoint;
            }
            return _functionality.Invoke2vv<string, int, int>(basePointGuid, value, _exportSetAsCurrentBasePoint);
        }
    }
}
