/*
 * Forwards model operations to the matching method on _instance: creating control objects, grids,
 * tasks, loads and components, reading and writing component attributes, and selecting parts,
 * bolts, welds and rebar. Each method follows the same path. On its first call it binds the
 * same-named method of _instance to a cached delegate field. It then hands its arguments and that
 * delegate to one of _functionality's Invoke helpers and returns the helper's result unchanged.
 * The helper's name gives the argument count and, letter by letter in parameter order, whether
 * each argument goes by ref (r) or by value (v), so a new method must use the helper whose pattern
 * matches its own signature. Because the class derives from MarshalByRefObject, callers in another
 * application domain can reach it through a proxy.
 */
using System;
using System.Collections.Generic;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using static GarlaDor.Internal.WrapperFunctionalityBase;
using GarlaDor.Model;
using GarlaDor.Model.UI;
using GarlaDor.ModelInternal;

namespace GarlaDor.ModelInternal
{
	public partial class CDelegateWrapper : MarshalByRefObject, ICDelegate
	{
		/// <summary>
		/// pRebarSplice goes through Invoke1r by ref, so after the call the caller's variable holds
		/// whatever the call left in it. The int result is the helper's own return value.
		/// </summary>
		public virtual int ExportCreateRebarSplice(ref dotRebarSplice_t pRebarSplice)
		{
			// The delegate field stays null until the first call. Binding it once here lets later
			// calls reuse one delegate instead of creating a new delegate from the method group on
			// every call.
			if (_exportCreateRebarSplice == null)
			{
				// _instance is read only on this first call. If _instance is replaced later, the
				// cached delegate still targets the object that was current when it was bound.
				_exportCreateRebarSplice = _instance.ExportCreateRebarSplice;
			}

			return _functionality.Invoke1r(ref pRebarSplice, _exportCreateRebarSplice);
		}

		public virtual int ExportCreateControlPlane(ref dotControlObject_t pControlObject)
		{
			if (_exportCreateControlPlane == null)
			{
				_exportCreateControlPlane = _instance.ExportCreateControlPlane;
			}

			return _functionality.Invoke1r(ref pControlObject, _exportCreateControlPlane);
		}

		/// <summary>
		/// Both arguments go by ref, hence Invoke2rr. Because the point list is passed by ref, the
		/// callee can replace the caller's list object itself, not only change its contents.
		/// </summary>
		public virtual int ExportCreateControlPolycurve(ref dotControlObject_t pControlObject, ref List<dotPolycurvePoint_t> polycurvePoints)
		{
			if (_exportCreateControlPolycurve == null)
			{
				_exportCreateControlPolycurve = _instance.ExportCreateControlPolycurve;
			}

			return _functionality.Invoke2rr(ref pControlObject, ref polycurvePoints, _exportCreateControlPolycurve);
		}

		/// <summary>
		/// Three ref arguments map to Invoke3rrr. imagePoints and slopes have the same type, so
		/// swapping them would still compile; their order here must match the target's parameter
		/// order.
		/// </summary>
		public virtual int ExportCreateControlSpline(ref dotControlObject_t pControlObject, ref List<dotContourPoint_t> imagePoints, ref List<dotContourPoint_t> slopes)
		{
			if (_exportCreateControlSpline == null)
			{
				_exportCreateControlSpline = _instance.ExportCreateControlSpline;
			}

			return _functionality.Invoke3rrr(ref pControlObject, ref imagePoints, ref slopes, _exportCreateControlSpline);
		}

		public virtual int ExportCreateGridPlane(ref dotGridPlane_t pGridPlane)
		{
			if (_exportCreateGridPlane == null)
			{
				_exportCreateGridPlane = _instance.ExportCreateGridPlane;
			}

			return _functionality.Invoke1r(ref pGridPlane, _exportCreateGridPlane);
		}

		public virtual int ExportCreateGrid(ref dotGrid_t pGrid)
		{
			if (_exportCreateGrid == null)
			{
				_exportCreateGrid = _instance.ExportCreateGrid;
			}

			return _functionality.Invoke1r(ref pGrid, _exportCreateGrid);
		}

		/// <summary>
		/// Like the grid and plane creators, this is a single ref argument through Invoke1r,
		/// differing only in the struct type and the cached delegate.
		/// </summary>
		public virtual int ExportCreateReferenceModel(ref dotReferenceModel_t pReferenceModel)
		{
			if (_exportCreateReferenceModel == null)
			{
				_exportCreateReferenceModel = _instance.ExportCreateReferenceModel;
			}

			return _functionality.Invoke1r(ref pReferenceModel, _exportCreateReferenceModel);
		}

		public virtual int ExportCreateReferenceModelObjectAttributeEnumerator(ref dotReferenceModelObjectAttributeEnumerator_t pEnumerator)
		{
			if (_exportCreateReferenceModelObjectAttributeEnumerator == null)
			{
				_exportCreateReferenceModelObjectAttributeEnumerator = _instance.ExportCreateReferenceModelObjectAttributeEnumerator;
			}

			return _functionality.Invoke1r(ref pEnumerator, _exportCreateReferenceModelObjectAttributeEnumerator);
		}

		public virtual int ExportCreateReferenceModelObjectAttribute(ref dotReferenceModelObjectAttribute_t pRMOAttribute)
		{
			if (_exportCreateReferenceModelObjectAttribute == null)
			{
				_exportCreateReferenceModelObjectAttribute = _instance.ExportCreateReferenceModelObjectAttribute;
			}

			return _functionality.Invoke1r(ref pRMOAttribute, _exportCreateReferenceModelObjectAttribute);
		}

		public virtual int ExportCreateTask(ref dotTask_t pTask)
		{
			if (_exportCreateTask == null)
			{
				_exportCreateTask = _instance.ExportCreateTask;
			}

			return _functionality.Invoke1r(ref pTask, _exportCreateTask);
		}

		public virtual int ExportCreateTaskDependency(ref dotTaskDependency_t pTaskDependency)
		{
			if (_exportCreateTaskDependency == null)
			{
				_exportCreateTaskDependency = _instance.ExportCreateTaskDependency;
			}

			return _functionality.Invoke1r(ref pTaskDependency, _exportCreateTaskDependency);
		}

		public virtual int ExportCreateTaskWorktype(ref dotTaskWorktype_t pTaskWorktype)
		{
			if (_exportCreateTaskWorktype == null)
			{
				_exportCreateTaskWorktype = _instance.ExportCreateTaskWorktype;
			}

			return _functionality.Invoke1r(ref pTaskWorktype, _exportCreateTaskWorktype);
		}

		/// <summary>
		/// Two ref arguments of different types go through Invoke2rr. Unlike the two same-typed
		/// lists of the spline method, an argument-order mistake here would fail to compile.
		/// </summary>
		public virtual int ExportCreateLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes)
		{
			if (_exportCreateLoad == null)
			{
				_exportCreateLoad = _instance.ExportCreateLoad;
			}

			return _functionality.Invoke2rr(ref pLoadCommonAttributes, ref pLoadClassAttributes, _exportCreateLoad);
		}

		public virtual int ExportCreateLoadGroup(ref dotLoadGroup_t pLoadGroup)
		{
			if (_exportCreateLoadGroup == null)
			{
				_exportCreateLoadGroup = _instance.ExportCreateLoadGroup;
			}

			return _functionality.Invoke1r(ref pLoadGroup, _exportCreateLoadGroup);
		}

		public virtual int ExportCreateComponent(ref dotBaseComponent_t pBaseComponent)
		{
			if (_exportCreateComponent == null)
			{
				_exportCreateComponent = _instance.ExportCreateComponent;
			}

			return _functionality.Invoke1r(ref pBaseComponent, _exportCreateComponent);
		}

		/// <summary>
		/// This method, ExportCreateComponent and ExportDisplayAutoDefaultSettings share the same
		/// signature and helper and differ only in the cached delegate. When copying one to make
		/// another, both the field and the _instance member must be changed, or the call silently
		/// reaches the wrong target.
		/// </summary>
		public virtual int ExportDisplayComponentHelp(ref dotBaseComponent_t pBaseComponent)
		{
			if (_exportDisplayComponentHelp == null)
			{
				_exportDisplayComponentHelp = _instance.ExportDisplayComponentHelp;
			}

			return _functionality.Invoke1r(ref pBaseComponent, _exportDisplayComponentHelp);
		}

		public virtual int ExportDisplayAutoDefaultSettings(ref dotBaseComponent_t pBaseComponent)
		{
			if (_exportDisplayAutoDefaultSettings == null)
			{
				_exportDisplayAutoDefaultSettings = _instance.ExportDisplayAutoDefaultSettings;
			}

			return _functionality.Invoke1r(ref pBaseComponent, _exportDisplayAutoDefaultSettings);
		}

		/// <summary>
		/// ComponentName goes by value through Invoke1v. The callee receives the string but cannot
		/// rebind the caller's variable, so nothing flows back through this argument.
		/// </summary>
		public virtual int ExportStartCustomComponentCreation(string ComponentName)
		{
			if (_exportStartCustomComponentCreation == null)
			{
				_exportStartCustomComponentCreation = _instance.ExportStartCustomComponentCreation;
			}

			return _functionality.Invoke1v(ComponentName, _exportStartCustomComponentCreation);
		}

		/// <summary>
		/// This has the same shape as the custom component start above; only the bound target
		/// differs.
		/// </summary>
		public virtual int ExportStartPluginCreation(string ComponentName)
		{
			if (_exportStartPluginCreation == null)
			{
				_exportStartPluginCreation = _instance.ExportStartPluginCreation;
			}

			return _functionality.Invoke1v(ComponentName, _exportStartPluginCreation);
		}

		/// <summary>
		/// This returns bool while using the same Invoke2rr helper as int-returning methods, so the
		/// helper's return type is set by the delegate it receives. fileExtension is by ref, which
		/// lets the target assign the caller's string.
		/// </summary>
		public virtual bool ExportComponentGetAttributeFileExtension(ref dotBaseComponent_t pBaseComponent, ref string fileExtension)
		{
			if (_exportComponentGetAttributeFileExtension == null)
			{
				_exportComponentGetAttributeFileExtension = _instance.ExportComponentGetAttributeFileExtension;
			}

			return _functionality.Invoke2rr(ref pBaseComponent, ref fileExtension, _exportComponentGetAttributeFileExtension);
		}

		/// <summary>
		/// The component goes by ref and fileName by value, so the helper is Invoke2rv; the letter
		/// order follows the parameter order.
		/// </summary>
		public virtual bool ExportComponentSaveAppliedAttributes(ref dotBaseComponent_t pBaseComponent, string fileName)
		{
			if (_exportComponentSaveAppliedAttributes == null)
			{
				_exportComponentSaveAppliedAttributes = _instance.ExportComponentSaveAppliedAttributes;
			}

			return _functionality.Invoke2rv(ref pBaseComponent, fileName, _exportComponentSaveAppliedAttributes);
		}

		public virtual bool ExportComponentLoadAndSaveToAppliedAttributes(ref dotBaseComponent_t pBaseComponent, string fileName)
		{
			if (_exportComponentLoadAndSaveToAppliedAttributes == null)
			{
				_exportComponentLoadAndSaveToAppliedAttributes = _instance.ExportComponentLoadAndSaveToAppliedAttributes;
			}

			return _functionality.Invoke2rv(ref pBaseComponent, fileName, _exportComponentLoadAndSaveToAppliedAttributes);
		}

		/// <summary>
		/// Three ref arguments followed by the flag by value match Invoke4rrrv. ignoreDefaultValues
		/// is passed through unchanged, and both lists can be replaced by the target.
		/// </summary>
		public virtual bool ExportComponentGetAppliedAttributes(ref dotBaseComponent_t pBaseComponent, ref List<object> pNames, ref List<object> pValues, bool ignoreDefaultValues)
		{
			if (_exportComponentGetAppliedAttributes == null)
			{
				_exportComponentGetAppliedAttributes = _instance.ExportComponentGetAppliedAttributes;
			}

			return _functionality.Invoke4rrrv(ref pBaseComponent, ref pNames, ref pValues, ignoreDefaultValues, _exportComponentGetAppliedAttributes);
		}

		/// <summary>
		/// This has the same shape and helper as the getter above, with addNewAttributes in the
		/// by-value slot. The two are told apart only by the cached delegate.
		/// </summary>
		public virtual bool ExportComponentSetAppliedAttributes(ref dotBaseComponent_t pBaseComponent, ref List<object> pNames, ref List<object> pValues, bool addNewAttributes)
		{
			if (_exportComponentSetAppliedAttributes == null)
			{
				_exportComponentSetAppliedAttributes = _instance.ExportComponentSetAppliedAttributes;
			}

			return _functionality.Invoke4rrrv(ref pBaseComponent, ref pNames, ref pValues, addNewAttributes, _exportComponentSetAppliedAttributes);
		}

		/// <summary>
		/// Names here are a List&lt;string&gt; by ref, unlike the List&lt;object&gt; pairs of the
		/// get and set methods. The helper is still Invoke2rr.
		/// </summary>
		public virtual bool ExportComponentDeleteAttributes(ref dotBaseComponent_t pBaseComponent, ref List<string> pNames)
		{
			if (_exportComponentDeleteAttributes == null)
			{
				_exportComponentDeleteAttributes = _instance.ExportComponentDeleteAttributes;
			}

			return _functionality.Invoke2rr(ref pBaseComponent, ref pNames, _exportComponentDeleteAttributes);
		}

		public virtual int ExportCreatePourBreak(ref dotPolymeshObject_t pPourBreak)
		{
			if (_exportCreatePourBreak == null)
			{
				_exportCreatePourBreak = _instance.ExportCreatePourBreak;
			}

			return _functionality.Invoke1r(ref pPourBreak, _exportCreatePourBreak);
		}

		/// <summary>
		/// PartId goes by value first and pSplit by ref second, giving Invoke2vr. A helper with the
		/// letters the other way round would not match this order.
		/// </summary>
		public virtual int ExportSplitPart(int PartId, ref dotPolymeshObject_t pSplit)
		{
			if (_exportSplitPart == null)
			{
				_exportSplitPart = _instance.ExportSplitPart;
			}

			return _functionality.Invoke2vr(PartId, ref pSplit, _exportSplitPart);
		}

		/// <summary>
		/// FatherComponentId is by ref, so the caller's int receives whatever the target assigns.
		/// This is separate from the int the method returns.
		/// </summary>
		public virtual int ExportGetFatherComponent(int ObjectId, ref int FatherComponentId)
		{
			if (_exportGetFatherComponent == null)
			{
				_exportGetFatherComponent = _instance.ExportGetFatherComponent;
			}

			return _functionality.Invoke2vr(ObjectId, ref FatherComponentId, _exportGetFatherComponent);
		}

		/// <summary>
		/// Id, SubId and Chamfered go by value, and the three axis points follow by ref, so the
		/// pattern is v,v,v,r,r,r and the helper is Invoke6vvvrrr.
		/// </summary>
		public virtual int ExportGetPolybeamCoordinateSystem(int Id, int SubId, int Chamfered, ref dotPoint_t pX, ref dotPoint_t pY, ref dotPoint_t pZ)
		{
			if (_exportGetPolybeamCoordinateSystem == null)
			{
				_exportGetPolybeamCoordinateSystem = _instance.ExportGetPolybeamCoordinateSystem;
			}

			return _functionality.Invoke6vvvrrr(Id, SubId, Chamfered, ref pX, ref pY, ref pZ, _exportGetPolybeamCoordinateSystem);
		}

		/// <summary>
		/// Both the input contour and the output polygon go by ref through Invoke2rr, so either
		/// list the caller holds may be replaced by the target.
		/// </summary>
		public virtual int ExportCalculateContourPolygon(ref List<dotContourPoint_t> contour, ref List<dotPoint_t> polygon)
		{
			if (_exportCalculateContourPolygon == null)
			{
				_exportCalculateContourPolygon = _instance.ExportCalculateContourPolygon;
			}

			return _functionality.Invoke2rr(ref contour, ref polygon, _exportCalculateContourPolygon);
		}

		public virtual int ExportGetPartLine(ref dotPartLine_t pPartLine)
		{
			if (_exportGetPartLine == null)
			{
				_exportGetPartLine = _instance.ExportGetPartLine;
			}

			return _functionality.Invoke1r(ref pPartLine, _exportGetPartLine);
		}

		public virtual int ExportSelectPartWithGeometryTree(ref dotPart_t pPart)
		{
			if (_exportSelectPartWithGeometryTree == null)
			{
				_exportSelectPartWithGeometryTree = _instance.ExportSelectPartWithGeometryTree;
			}

			return _functionality.Invoke1r(ref pPart, _exportSelectPartWithGeometryTree);
		}

		public virtual int ExportSelectPart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
		{
			if (_exportSelectPart == null)
			{
				_exportSelectPart = _instance.ExportSelectPart;
			}

			return _functionality.Invoke2rr(ref pPart, ref contour, _exportSelectPart);
		}

		/// <summary>
		/// A nested list of polycurves and the int FaceType both go by ref alongside the part, so
		/// the helper is Invoke3rrr and the target can assign FaceType.
		/// </summary>
		public virtual int ExportSelectLoftedPlate(ref dotPart_t pPart, ref List<List<dotPolycurvePoint_t>> baseCurves, ref int FaceType)
		{
			if (_exportSelectLoftedPlate == null)
			{
				_exportSelectLoftedPlate = _instance.ExportSelectLoftedPlate;
			}

			return _functionality.Invoke3rrr(ref pPart, ref baseCurves, ref FaceType, _exportSelectLoftedPlate);
		}

		/// <summary>
		/// Formatting and parsing, the next method, take the same profile by ref through Invoke1r;
		/// only the bound target tells them apart.
		/// </summary>
		public virtual int ExportFormatProfile(ref dotProfile_t profile)
		{
			if (_exportFormatProfile == null)
			{
				_exportFormatProfile = _instance.ExportFormatProfile;
			}

			return _functionality.Invoke1r(ref profile, _exportFormatProfile);
		}

		public virtual int ExportParseProfile(ref dotProfile_t profile)
		{
			if (_exportParseProfile == null)
			{
				_exportParseProfile = _instance.ExportParseProfile;
			}

			return _functionality.Invoke1r(ref profile, _exportParseProfile);
		}

		/// <summary>
		/// All six arguments go by ref, including the two doubles and the non-generic ArrayList, so
		/// the helper is Invoke6rrrrrr. The target can assign pNumberOfBolts and pDiameter back to
		/// the caller.
		/// </summary>
		public virtual int ExportSelectBoltGroup(ref double pNumberOfBolts, ref double pDiameter, ref dotBoltGroup_t pBoltGroup, ref List<double> pBoltDistX, ref List<double> pBoltDistY, ref System.Collections.ArrayList pBoltPositions)
		{
			if (_exportSelectBoltGroup == null)
			{
				_exportSelectBoltGroup = _instance.ExportSelectBoltGroup;
			}

			return _functionality.Invoke6rrrrrr(ref pNumberOfBolts, ref pDiameter, ref pBoltGroup, ref pBoltDistX, ref pBoltDistY, ref pBoltPositions, _exportSelectBoltGroup);
		}

		/// <summary>
		/// boltId and holeElevations both go by value through Invoke2vv. Unlike the ref lists
		/// elsewhere in this class, the target cannot rebind the caller's dictionary variable.
		/// </summary>
		public virtual int ExportGetBoltedPartsHoleElevations(int boltId, Dictionary<int, Tuple<double, double>> holeElevations)
		{
			if (_exportGetBoltedPartsHoleElevations == null)
			{
				_exportGetBoltedPartsHoleElevations = _instance.ExportGetBoltedPartsHoleElevations;
			}

			return _functionality.Invoke2vv(boltId, holeElevations, _exportGetBoltedPartsHoleElevations);
		}

		public virtual int ExportSelectBooleanPart(ref dotBooleanPart_t pBooleanPart)
		{
			if (_exportSelectBooleanPart == null)
			{
				_exportSelectBooleanPart = _instance.ExportSelectBooleanPart;
			}

			return _functionality.Invoke1r(ref pBooleanPart, _exportSelectBooleanPart);
		}

		public virtual int ExportSelectFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
		{
			if (_exportSelectFittingOrCutPlane == null)
			{
				_exportSelectFittingOrCutPlane = _instance.ExportSelectFittingOrCutPlane;
			}

			return _functionality.Invoke1r(ref pFittingOrCutPlane, _exportSelectFittingOrCutPlane);
		}

		public virtual int ExportSelectEdgeChamfer(ref dotEdgeChamfer_t pEdgeChamfer)
		{
			if (_exportSelectEdgeChamfer == null)
			{
				_exportSelectEdgeChamfer = _instance.ExportSelectEdgeChamfer;
			}

			return _functionality.Invoke1r(ref pEdgeChamfer, _exportSelectEdgeChamfer);
		}

		/// <summary>
		/// The treatment and its contour list both go by ref, following the same two-ref pattern as
		/// part selection with a contour.
		/// </summary>
		public virtual int ExportSelectSurfaceTreatment(ref dotSurfaceTreatment_t pTreatment, ref List<dotContourPoint_t> pContour)
		{
			if (_exportSelectSurfaceTreatment == null)
			{
				_exportSelectSurfaceTreatment = _instance.ExportSelectSurfaceTreatment;
			}

			return _functionality.Invoke2rr(ref pTreatment, ref pContour, _exportSelectSurfaceTreatment);
		}

		public virtual int ExportSelectWeld(ref dotWeld_t pWeld)
		{
			if (_exportSelectWeld == null)
			{
				_exportSelectWeld = _instance.ExportSelectWeld;
			}

			return _functionality.Invoke1r(ref pWeld, _exportSelectWeld);
		}

		/// <summary>
		/// The weld geometry struct is the only argument, by ref through Invoke1r, following the
		/// same path as ExportSelectWeld with a different target.
		/// </summary>
		public virtual int ExportGetWeldGeometry(ref dotWeldGeometry_t pWeldGeometry)
		{
			if (_exportGetWeldGeometry == null)
			{
				_exportGetWeldGeometry = _instance.ExportGetWeldGeometry;
			}

			return _functionality.Invoke1r(ref pWeldGeometry, _exportGetWeldGeometry);
		}

		public virtual int ExportSelectSingleRebar(ref dotSingleRebar_t pSingleRebar)
		{
			if (_exportSelectSingleRebar == null)
			{
				_exportSelectSingleRebar = _instance.ExportSelectSingleRebar;
			}

			return _functionality.Invoke1r(ref pSingleRebar, _exportSelectSingleRebar);
		}

		public virtual int ExportSelectRebarGroup(ref dotRebarGroup_t pRebarGroup)
		{
			if (_exportSelectRebarGroup == null)
			{
				_exportSelectRebarGroup = _instance.ExportSelectRebarGroup;
			}

			return _functionality.Invoke1r(ref pRebarGroup, _exportSelectRebarGroup);
		}

		public virtual int ExportSelectRebarBars(ref dotWire_t pWire)
		{
			if (_exportSelectRebarBars == null)
			{
				_exportSelectRebarBars = _instance.ExportSelectRebarBars;
			}

			return _functionality.Invoke1r(ref pWire, _exportSelectRebarBars);
		}

		/// <summary>
		/// The rebar data and a nested list of polycurves go by ref. The outer list can be replaced
		/// as a whole by the target.
		/// </summary>
		public virtual int ExportGetRebarComplexGeometries(ref dotRebarComplexGeometry_t pRebarData, ref List<List<dotPolycurvePoint_t>> pPolycurves)
		{
			if (_exportGetRebarComplexGeometries == null)
			{
				_exportGetRebarComplexGeometries = _instance.ExportGetRebarComplexGeometries;
			}

			return _functionality.Invoke2rr(ref pRebarData, ref pPolycurves, _exportGetRebarComplexGeometries);
		}

		/// <summary>
		/// The three IList&lt;double&gt; arguments are interface-typed and by ref together with
		/// data, giving Invoke4rrrr. The target may assign any list object that implements the
		/// interface.
		/// </summary>
		public virtual int ExportGetRebarPluginData(ref dotRebarPluginData_t data, ref IList<double> bendingRadii, ref IList<double> bendingAngles, ref IList<double> legLengths)
		{
			if (_exportGetRebarPluginData == null)
			{
				_exportGetRebarPluginData = _instance.ExportGetRebarPluginData;
			}

			return _functionality.Invoke4rrrr(ref data, ref bendingRadii, ref bendingAngles, ref legLengths, _exportGetRebarPluginData);
		}

		/// <summary>
		/// inputId also goes by ref through Invoke2rr, so the target could assign it as well as
		/// outputIds.
		/// </summary>
		public virtual int ExportGetVirtualBarIdentifiersByGuid(ref dotIdentifier_t inputId, ref IList<int> outputIds)
		{
			if (_exportGetVirtualBarIdentifiersByGuid == null)
			{
				_exportGetVirtualBarIdentifiersByGuid = _instance.ExportGetVirtualBarIdentifiersByGuid;
			}

			return _functionality.Invoke2rr(ref inputId, ref outputIds, _exportGetVirtualBarIdentifiersByGuid);
		}

		public virtual int ExportSelectRebarMesh(ref dotRebarMesh_t pRebarMesh)
		{
			if (_exportSelectRebarMesh == null)
			{
				_exportSelectRebarMesh = _instance.ExportSelectRebarMesh;
			}

			return _functionality.Invoke1r(ref pRebarMesh, _exportSelectRebarMesh);
		}

		public virtual int ExportSelectRebarStrand(ref dotRebarStrand_t pRebarStrand)
		{
			if (_exportSelectRebarStrand == null)
			{
				_exportSelectRebarStrand = _instance.ExportSelectRebarStrand;
			}

			return _functionality.Invoke1r(ref pRebarStrand, _exportSelectRebarStrand);
		}

		/// <summary>
		/// This follows the one-ref Invoke1r pattern of the other rebar selectors. It binds its own
		/// cached delegate, separate from the one ExportCreateRebarSplice uses.
		/// </summary>
		public virtual int ExportSelectRebarSplice(ref dotRebarSplice_t pRebarSplice)
		{
			if (_exportSelectRebarSplice == null)
			{
				_exportSelectRebarSplice = _instance.ExportSelectRebarSplice;
			}

			return _functionality.Invoke1r(ref pRebarSplice, _exportSelectRebarSplice);
		}
	}
}
