/*
 * Implements ICDelegate by answering every call with a value produced by the ReturnStrategy type
 * argument, and does nothing else. Each member constructs a new strategy through its parameterless
 * constructor and calls the strategy's generic Return for the member's own return type (int, bool,
 * double, string, byte array, list, tuple or serializable snapshot). The class has no fields, so
 * nothing is remembered from one call to the next and no call depends on an earlier one. No member
 * reads or assigns its arguments: ref structs, ref lists, strings and callback objects all reach
 * the caller again exactly as they were passed. The result family is therefore chosen by the
 * strategy type alone, and a subclass can override individual virtual members to give specific
 * results.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using GarlaDor.Datatype;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.Model.Internal;
using GarlaDor.Model.UI;
using GarlaDor.RemotingHelper;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
	/// <summary>
	/// Coverage tools skip this class because of the attribute. The constraint pairs
	/// IReturnStrategy with new(), and new() is what makes the new ReturnStrategy() in every body
	/// compile; a strategy type without a public parameterless constructor is rejected when the
	/// generic type is closed. Most members are virtual, so a subclass can override one answer and
	/// keep the strategy for the rest. A few members are not virtual. Calls made through ICDelegate
	/// reach those bodies even if a subclass hides them with new, unless that subclass
	/// re-implements the interface.
	/// </summary>
	[ExcludeFromCodeCoverage]
    public class GenericDelegateFake<ReturnStrategy> : ICDelegate
        where ReturnStrategy : IReturnStrategy, new()
    {
        /// <summary>
        /// The selector arrives by ref but is never assigned, so afterwards the caller's struct
        /// holds exactly what it held before. Only the int from the strategy carries any
        /// information.
        /// </summary>
        public virtual int ExportUIObjectSelect(ref dotUIModelObjectSelector_t pSelector)
        {
			// A fresh strategy is built for this single call and then dropped. Any per-instance
			// counter or setting inside the strategy therefore restarts from its constructed state
			// on every call.
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Single and multiple picking take the same picker type and have identical bodies. Under
        /// one strategy they produce the same kind of int, so a caller cannot tell them apart by
        /// their result.
        /// </summary>
        public virtual int ExportUIObjectPick(ref dotUIPickerWrapper_t pPicker)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportUIObjectsPick(ref dotUIPickerWrapper_t pPicker)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The parameter is called pSelector but its type is the task attacher struct. Either way
        /// it is left untouched, and no attachment state is recorded.
        /// </summary>
        public virtual int ExportTaskObjectAttach(ref dotTaskObjectAttacher_t pSelector)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Neither the part struct nor the contour list is touched. No points are added, removed or
        /// reordered, and the ref list variable still refers to the caller's own list, or to null
        /// if null was passed, since nothing dereferences it.
        /// </summary>
        public virtual int ExportCreatePart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The assembly struct comes back as sent, so no identifier is filled in on a result that
		/// looks successful.
		/// </summary>
		public virtual int ExportCreateAssembly(ref dotAssembly_t pAssembly)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// FaceType is taken by value and ignored. The nested base-curve lists keep their inner
        /// lists exactly as given, and even an empty or null outer list raises nothing here.
        /// </summary>
        public virtual int ExportCreateLoftedPlate(ref dotPart_t pPart, ref List<List<dotPolycurvePoint_t>> baseCurves, int FaceType)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The curves are never inspected, so the int depends only on the strategy. Valid and
        /// malformed curve sets get the same answer.
        /// </summary>
        public virtual int ExportValidateLoftedPlate(ref List<List<dotPolycurvePoint_t>> baseCurves)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Both object ids are ignored. Comparing an object with itself, or with any other id,
        /// yields the same strategy result.
        /// </summary>
        public virtual int ExportCompareObjects(int ObjectId, int ObjectToCompareId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// NumberOfPoints and Diameter go unused, so zero, negative or NaN values pass without
        /// complaint. Both distance lists keep their elements.
        /// </summary>
        public virtual int ExportCreateBoltGroup(double NumberOfPoints, double Diameter, ref dotBoltGroup_t pBoltGroup, ref List<double> BoltDistX, ref List<double> BoltDistY)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The signature matches ExportCreateBoltGroup and so does the body. Switching a caller
        /// between the two does not change what it gets back under the same strategy.
        /// </summary>
        public virtual int ExportCreateSplitBoltGroup(double NumberOfPoints, double Diameter, ref dotBoltGroup_t pBoltGroup, ref List<double> BoltDistX, ref List<double> BoltDistY)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Boolean parts, fitting or cut planes and edge chamfers each take a single ref struct.
        /// That struct is returned unchanged, with the int chosen by the strategy.
        /// </summary>
        public virtual int ExportCreateBooleanPart(ref dotBooleanPart_t pBooleanPart)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateEdgeChamfer(ref dotEdgeChamfer_t pEdgeChamfer)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Both the treatment struct and its contour list stay as passed. A contour with too few
        /// points is accepted like any other.
        /// </summary>
        public virtual int ExportCreateSurfaceTreatment(ref dotSurfaceTreatment_t pTreatment, ref List<dotContourPoint_t> pContour)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The weld struct is not read, so its part references are not checked against anything.
		/// </summary>
		public virtual int ExportCreateWeld(ref dotWeld_t pWeld)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Each rebar create member from here down to the splice takes one ref struct. None of them
		/// fills in an id or geometry, so reading the struct after the call yields the caller's own
		/// input.
		/// </summary>
		public virtual int ExportCreateSingleRebar(ref dotSingleRebar_t pSingleRebar)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportCreateRebarGroup(ref dotRebarGroup_t pRebarGroup)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateRebarMesh(ref dotRebarMesh_t pRebarMesh)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateRebarStrand(ref dotRebarStrand_t pRebarStrand)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateRebarSplice(ref dotRebarSplice_t pRebarSplice)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Control plane, polycurve and spline creation follow the same path. Only the int from the
        /// strategy differs from what was sent in.
        /// </summary>
        public virtual int ExportCreateControlPlane(ref dotControlObject_t pControlObject)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateControlPolycurve(ref dotControlObject_t pControlObject, ref List<dotPolycurvePoint_t> points)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The imagePoints and slopes lists are not compared or checked for matching length, so
        /// lists of different sizes are accepted together.
        /// </summary>
        public virtual int ExportCreateControlSpline(ref dotControlObject_t pControlObject, ref List<dotContourPoint_t> imagePoints, ref List<dotContourPoint_t> slopes)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Grid planes and grids are not linked here. Creating a grid does not make any grid plane
        /// visible to a later select.
        /// </summary>
        public virtual int ExportCreateGridPlane(ref dotGridPlane_t pGridPlane)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateGrid(ref dotGrid_t pGrid)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Reference models, attribute enumerators and attributes each return a strategy int. The
        /// enumerator struct is not advanced or filled.
        /// </summary>
        public virtual int ExportCreateReferenceModel(ref dotReferenceModel_t pReferenceModel)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateReferenceModelObjectAttributeEnumerator(ref dotReferenceModelObjectAttributeEnumerator_t pEnumerator)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateReferenceModelObjectAttribute(ref dotReferenceModelObjectAttribute_t pRMOAttribute)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Tasks, task dependencies and work types keep their structs as passed, so a dependency
        /// that names tasks never created is accepted.
        /// </summary>
        public virtual int ExportCreateTask(ref dotTask_t pTask)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateTaskDependency(ref dotTaskDependency_t pTaskDependency)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateTaskWorktype(ref dotTaskWorktype_t pTaskWorktype)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The common attributes struct and the class attributes struct are both left as passed,
        /// and nothing ties the two together in this body.
        /// </summary>
        public virtual int ExportCreateLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateLoadGroup(ref dotLoadGroup_t pLoadGroup)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The component struct is not registered anywhere. A later select or modify of the same
        /// component receives only a fresh strategy value.
        /// </summary>
        public virtual int ExportCreateComponent(ref dotBaseComponent_t pBaseComponent)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The help and auto-default display members open nothing. They only report the strategy's
		/// int.
		/// </summary>
		public virtual int ExportDisplayComponentHelp(ref dotBaseComponent_t pBaseComponent)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportDisplayAutoDefaultSettings(ref dotBaseComponent_t pBaseComponent)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// ComponentName is ignored, so a null or empty name is accepted without error.
		/// </summary>
		public virtual int ExportStartCustomComponentCreation(string ComponentName)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Plugin creation mirrors custom component creation in both its signature and its body,
		/// and its name argument is likewise unused.
		/// </summary>
		public virtual int ExportStartPluginCreation(string ComponentName)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The bool comes from Return&lt;bool&gt;. fileExtension is a ref string that is never
		/// assigned, so the caller keeps its prior value, null included.
		/// </summary>
		public virtual bool ExportComponentGetAttributeFileExtension(ref dotBaseComponent_t pBaseComponent, ref string fileExtension)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// fileName is neither opened nor checked, so no file is written whether the strategy
		/// answers true or false.
		/// </summary>
		public virtual bool ExportComponentSaveAppliedAttributes(ref dotBaseComponent_t pBaseComponent, string fileName)
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// No file is loaded from fileName, and the applied attributes of the component struct are
        /// left as they were.
        /// </summary>
        public virtual bool ExportComponentLoadAndSaveToAppliedAttributes(ref dotBaseComponent_t pBaseComponent, string fileName)
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// pNames and pValues are not populated, and ignoreDefaultValues affects neither list nor
        /// the bool.
        /// </summary>
        public virtual bool ExportComponentGetAppliedAttributes(ref dotBaseComponent_t pBaseComponent, ref List<object> pNames, ref List<object> pValues, bool ignoreDefaultValues)
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// addNewAttributes is ignored and neither list is read. Name and value lists of different
        /// lengths therefore go unnoticed.
        /// </summary>
        public virtual bool ExportComponentSetAppliedAttributes(ref dotBaseComponent_t pBaseComponent, ref List<object> pNames, ref List<object> pValues, bool addNewAttributes)
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// No entries are removed from pNames and no attribute is deleted anywhere. The bool alone
        /// reports the outcome.
        /// </summary>
        public virtual bool ExportComponentDeleteAttributes(ref dotBaseComponent_t pBaseComponent, ref List<string> pNames)
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// checkCriteria is unused and invalidInfo is not filled. A false result therefore carries
        /// no detail about what was invalid.
        /// </summary>
        public virtual bool ExportValidatePolymesh(int checkCriteria, ref dotPolymesh_t pPolymeshToValidate, ref dotPolymeshValidateInvalidInfo_t invalidInfo)
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// Nothing is copied from polymeshToClean into polymeshCleaned. After the call the latter
        /// still holds whatever the caller put there.
        /// </summary>
        public virtual bool ExportGetSolidBrep(ref dotPolymesh_t polymeshToClean, ref dotPolymesh_t polymeshCleaned)
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// The polymesh object is not stored, so a later ExportSelectPourBreak gets nothing that
        /// was created here.
        /// </summary>
        public virtual int ExportCreatePourBreak(ref dotPolymeshObject_t pPolymesh)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// PartId is ignored and pSplit is left as passed, so splitting a part that does not exist
        /// yields the same result as any other split.
        /// </summary>
        public virtual int ExportSplitPart(int PartId, ref dotPolymeshObject_t pSplit)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// bendShape is a plain int and is ignored, so out-of-range shape codes produce the same
        /// result as valid ones.
        /// </summary>
        public virtual int ExportCreateBentPlateByParts(int part1Id, int part2Id, int bendShape)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// A radius of zero or a negative radius is not rejected; the result depends only on the
        /// strategy.
        /// </summary>
        public virtual int ExportCreateBentPlateByPartsAndRadius(int part1Id, int part2Id, double radius)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Neither radius nor halfAperture is used. An aperture of zero behaves like any other
        /// value.
        /// </summary>
        public virtual int ExportCreateConicalBentPlateByPartsAndRadiusAperture(int part1Id, int part2Id, double radius, double halfAperture)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The order of the two radii makes no difference, since neither is read.
		/// </summary>
		public virtual int ExportCreateConicalBentPlateByPartsAndTwoRadiuses(int part1Id, int part2Id, double firstRadius, double secondRadius)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The two face polygons come back unchanged, and the part ids are not checked against the
		/// faces.
		/// </summary>
		public virtual int ExportCreateBentPlateByFaces(int part1Id, int part2Id, ref dotPolygon_t face1, ref dotPolygon_t face2, int bendShape)
		{
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Behaves like ExportCreateBentPlateByFaces with an unused radius in place of the unused
        /// shape code.
        /// </summary>
        public virtual int ExportCreateBentPlateByFacesAndRadius(int part1Id, int part2Id, ref dotPolygon_t face1, ref dotPolygon_t face2, double radius)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// largestRadius and halfAperture are both ignored, along with both part ids and both
        /// faces.
        /// </summary>
        public virtual int ExportCreateConicalBentPlateByFacesAndRadiusAperture(int part1Id, int part2Id, ref dotPolygon_t face1, ref dotPolygon_t face2, double largestRadius, double halfAperture)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// In each connect variant below, clientId is passed by ref but never assigned, so no
        /// client id is handed back to the caller.
        /// </summary>
        public virtual int ExportConnectGeometryTrees(ref dotClientId_t clientId, int bendShape)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The radius leads the parameter list here, unlike the by-points variants, and it is
        /// unused like every other argument.
        /// </summary>
        public virtual int ExportConnectGeometryTreesWithRadius(double radius, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportConnectGeometryTreesWithRadiusAperture(double largestRadius, double halfAperture, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The four side points are not checked for coincidence or order. Each ref point keeps its
        /// caller value.
        /// </summary>
        public virtual int ExportConnectGeometryTreesByPoints(ref dotPoint_t side1Start, ref dotPoint_t side1End, ref dotPoint_t side2Start, ref dotPoint_t side2End, ref dotClientId_t clientId, int bendShape)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Same as ExportConnectGeometryTreesByPoints, except that a leading radius replaces the
        /// trailing bendShape.
        /// </summary>
        public virtual int ExportConnectGeometryTreesByPointsWithRadius(double radius, ref dotPoint_t side1Start, ref dotPoint_t side1End, ref dotPoint_t side2Start, ref dotPoint_t side2End, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Seven arguments, none of them read; all the point and client structs are returned
        /// untouched.
        /// </summary>
        public virtual int ExportConnectGeometryTreesByPointsWithRadiusAperture(double largestRadius, double halfAperture, ref dotPoint_t side1Start, ref dotPoint_t side1End, ref dotPoint_t side2Start, ref dotPoint_t side2End, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// geometryNodeId is not looked up, so an unknown node id gives the same answer as a real
        /// one.
        /// </summary>
        public virtual int ExportModifyGeometryTreeCylindricalNodeRadius(int geometryNodeId, double radius, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}

        /// <summary>
        /// This member is not virtual, unlike its neighbours, so a subclass cannot override it.
        /// Calls through ICDelegate land here for every subclass that does not re-implement the
        /// interface.
        /// </summary>
        public int ExportModifyConicalNodeRadiuses(int geometryNodeId, double newMinRadius, double newMaxRadius, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
        }

        /// <summary>
        /// scale is unused, so zero or negative scale factors are not refused.
        /// </summary>
        public virtual int ExportModifyGeometryTreeConicalNodeByScale(int geometryNodeId, double scale, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// newCurveType is ignored; any int passes.
        /// </summary>
        public virtual int ExportModifyGeometryTreeCylindricalNodeCurveType(int geometryNodeId, int newCurveType, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// No root is changed, since there is no tree here to change.
        /// </summary>
        public virtual int ExportSetNewBentPlateRoot(int geometryNodeId, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// angle is unused, so zero, negative or NaN values all give the strategy's int. The curved
        /// node and moving section ids are not related to each other.
        /// </summary>
        public virtual int ExportModifyBendAngle(double angle, int curvedNodeId, int movingSectionId, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The contour struct comes back unchanged, and the node it should replace is never
        /// located.
        /// </summary>
        public virtual int ExportModifyGeometryTreePolygonNode(int geometryNodeId, ref dotContour_t contour, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The name lacks the Export prefix used by its neighbours, but the body and the path to
        /// the strategy are the same.
        /// </summary>
        public virtual int ExplodeBentPlate(int partId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// partId is ignored, so no component is consulted.
        /// </summary>
        public virtual int ExportExtractBentPlateFromComponent(int partId)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The boundary point counts are not compared with the size of surfacePoints, so
		/// inconsistent counts are accepted.
		/// </summary>
		public virtual int ExportModifyBendSurfaceNode(int geometryNodeId, int firstBoundaryPoints, int secondBoundaryPoints, ref dotContour_t surfacePoints, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The int from the strategy is widened to double on return, so only whole-number radii can
		/// come back from this member. A strategy returning 5, for example, gives 5.0.
		/// </summary>
		public virtual double ExportGetBentPlateMinimumRadius(int partId)
        {
			return new ReturnStrategy().Return<int>(); // int is OK
		}
		
        /// <summary>
        /// The tuple instance is whatever Return&lt;Tuple&lt;double, double&gt;&gt; produces. This
        /// body does not construct one, so both radii come entirely from the strategy.
        /// </summary>
        public virtual Tuple<double, double> ExportGetBentPlateMaximumRadiuses(int geometryNodeId, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<Tuple<double, double>>();
		}

		/// <summary>
		/// pEndPoint is never computed from the angle, rise, start, centre or axis. It keeps the
		/// caller's value while the bool comes from the strategy.
		/// </summary>
		public virtual bool ExportGetSpiralBeamEndPoint(double RotationAngle, double TotalRise, ref dotPoint_t pStartPoint, ref dotPoint_t pCenterPoint, ref dotVector_t pRotationAxisDirection, ref dotPoint_t pEndPoint)
		{
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// FatherComponentId is left as passed, so a caller that starts it at zero still reads zero
        /// afterwards.
        /// </summary>
        public virtual int ExportGetFatherComponent(int ObjectId, ref int FatherComponentId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Chamfered and SubId are ignored, and pX, pY and pZ are not set to any axis, so the three
        /// points keep their incoming coordinates.
        /// </summary>
        public virtual int ExportGetPolybeamCoordinateSystem(int Id, int SubId, int Chamfered, ref dotPoint_t pX, ref dotPoint_t pY, ref dotPoint_t pZ)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The polygon list is not filled from the contour. An empty contour yields the same int as
        /// a full one.
        /// </summary>
        public virtual int ExportCalculateContourPolygon(ref List<dotContourPoint_t> contour, ref List<dotPoint_t> polygon)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The part line struct is not filled; only the return value varies.
        /// </summary>
        public virtual int ExportGetPartLine(ref dotPartLine_t pPartLine)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Select members like this one do not load the selected object's data into their ref
		/// structs. They return whatever the strategy provides and leave each struct as passed.
		/// </summary>
		public virtual int ExportSelectPartWithGeometryTree(ref dotPart_t pPart)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportSelectPart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// FaceType is a ref int that is never assigned, so it keeps the caller's value instead of
        /// reporting the plate's face type.
        /// </summary>
        public virtual int ExportSelectLoftedPlate(ref dotPart_t pPart, ref List<List<dotPolycurvePoint_t>> baseCurves, ref int FaceType)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Formatting and parsing both leave the profile struct untouched. A parse followed by a
        /// format gives back the caller's own input, not a converted value.
        /// </summary>
        public virtual int ExportFormatProfile(ref dotProfile_t profile)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportParseProfile(ref dotProfile_t profile)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// NumberOfBolts and Diameter are ref doubles that keep their inputs. The distance lists
        /// and the boltPositions ArrayList gain no entries.
        /// </summary>
        public virtual int ExportSelectBoltGroup(ref double NumberOfBolts, ref double Diameter, ref dotBoltGroup_t pBoltGroup, ref List<double> boltDistX, ref List<double> boltDistY, ref System.Collections.ArrayList boltPositions)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// holeElevations is passed by value, not by ref. No entries are added to the dictionary,
		/// so it holds only what the caller put in.
		/// </summary>
		public virtual int ExportGetBoltedPartsHoleElevations(int boltId, Dictionary<int, Tuple<double, double>> holeElevations)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Boolean parts, cut planes, chamfers, treatments, welds and rebars are selected by the
		/// same path as parts.
		/// </summary>
		public virtual int ExportSelectBooleanPart(ref dotBooleanPart_t pBooleanPart)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectEdgeChamfer(ref dotEdgeChamfer_t pEdgeChamfer)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectSurfaceTreatment(ref dotSurfaceTreatment_t pTreatment, ref List<dotContourPoint_t> pContour)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportSelectWeld(ref dotWeld_t pWeld)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportSelectSingleRebar(ref dotSingleRebar_t pSingleRebar)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportSelectRebarGroup(ref dotRebarGroup_t pRebarGroup)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The wire struct is left as passed, so no bars are listed in it.
		/// </summary>
		public virtual int ExportSelectRebarBars(ref dotWire_t pWire)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// pPolycurves receives no curves; its inner lists stay as the caller built them.
		/// </summary>
		public virtual int ExportGetRebarComplexGeometries(ref dotRebarComplexGeometry_t pRebarData, ref List<List<dotPolycurvePoint_t>> pPolycurves)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The bending radii, angles and leg lengths lists are typed as IList&lt;double&gt;. None
		/// of them gains or loses an element.
		/// </summary>
		public virtual int ExportGetRebarPluginData(ref dotRebarPluginData_t data, ref System.Collections.Generic.IList<double> bendingRadii, ref System.Collections.Generic.IList<double> bendingAngles, ref System.Collections.Generic.IList<double> legLengths)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// outputIds is not filled from inputId, so a caller sees an empty list afterwards if it
		/// passed one in empty.
		/// </summary>
		public virtual int ExportGetVirtualBarIdentifiersByGuid(ref dotIdentifier_t inputId, ref System.Collections.Generic.IList<int> outputIds)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// From here through the pour break, every select returns only the strategy's int and
        /// leaves its ref struct as passed.
        /// </summary>
        public virtual int ExportSelectRebarMesh(ref dotRebarMesh_t pRebarMesh)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectRebarStrand(ref dotRebarStrand_t pRebarStrand)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectRebarSplice(ref dotRebarSplice_t pRebarSplice)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectControlPlane(ref dotControlObject_t pControlObject)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectControlPolycurve(ref dotControlObject_t pControlObject, ref List<dotPolycurvePoint_t> points)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectControlSpline(ref dotControlObject_t pControlObject, ref List<dotContourPoint_t> imagePoints, ref List<dotContourPoint_t> slopes)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectGridPlane(ref dotGridPlane_t pGridPlane)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectGrid(ref dotGrid_t pGrid)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectReferenceModel(ref dotReferenceModel_t pReferenceModel)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// pReferenceModelObject is not resolved against any reference model, so object ids that
        /// match no model are not rejected.
        /// </summary>
        public virtual int ExportSelectReferenceModelObject(ref dotReferenceModelObject_t pReferenceModelObject)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectTask(ref dotTask_t pTask)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectTaskDependency(ref dotTaskDependency_t pTaskDependency)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectTaskWorktype(ref dotTaskWorktype_t pTaskWorktype)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectLoadGroup(ref dotLoadGroup_t pLoadGroup)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Assembly and component selects give no member lists or attributes back.
		/// </summary>
		public virtual int ExportSelectAssembly(ref dotAssembly_t pAssembly)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportSelectComponent(ref dotBaseComponent_t pBaseComponent)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectPourObject(ref dotPourObject_t pPourObject)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectPourUnit(ref dotPourUnit_t pPourUnit)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSelectPourBreak(ref dotPolymeshObject_t pPourBreak)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The modify path for pour breaks does not check that ExportCreatePourBreak ran first;
        /// both answer independently.
        /// </summary>
        public virtual int ExportModifyPourBreak(ref dotPolymeshObject_t pPourBreak)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Modify members take the updated struct by ref and never write it back. Fields a caller
        /// expects to be refreshed after a modify stay as they were sent.
        /// </summary>
        public virtual int ExportModifyPart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportModifyPartWithGeometryTree(ref dotPart_t pPart)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// FaceType is by value here, while the matching select takes it by ref. Neither member
		/// reads it.
		/// </summary>
		public virtual int ExportModifyLoftedPlate(ref dotPart_t pPart, ref List<List<dotPolycurvePoint_t>> baseCurves, int FaceType)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Unlike create, the lists here are named pBoltDistX and pBoltDistY. They are likewise
        /// left unchanged.
        /// </summary>
        public virtual int ExportModifyBoltGroup(double NumberOfBolts, double Diameter, ref dotBoltGroup_t pBoltGroup, ref List<double> pBoltDistX, ref List<double> pBoltDistY)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyBooleanPart(ref dotBooleanPart_t pBooleanPart)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyEdgeChamfer(ref dotEdgeChamfer_t pEdgeChamfer)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifySurfaceTreatment(ref dotSurfaceTreatment_t pTreatment, ref List<dotContourPoint_t> pContour)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The weld through component modify members below all follow the same shape: one or two
		/// ref arguments, untouched, and an int from the strategy.
		/// </summary>
		public virtual int ExportModifyWeld(ref dotWeld_t pWeld)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifySingleRebar(ref dotSingleRebar_t pSingleRebar)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyRebarGroup(ref dotRebarGroup_t pRebarGroup)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyRebarMesh(ref dotRebarMesh_t pRebarMesh)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyRebarStrand(ref dotRebarStrand_t pRebarStrand)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyRebarSplice(ref dotRebarSplice_t pRebarSplice)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyControlPlane(ref dotControlObject_t pControlObject)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyControlPolycurve(ref dotControlObject_t pControlObject, ref List<dotPolycurvePoint_t> points)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyControlSpline(ref dotControlObject_t pControlObject, ref List<dotContourPoint_t> imagePoints, ref List<dotContourPoint_t> slopes)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyGridPlane(ref dotGridPlane_t pGridPlane)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyGrid(ref dotGrid_t pGrid)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyReferenceModel(ref dotReferenceModel_t pReferenceModel)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyTask(ref dotTask_t pTask)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyTaskDependency(ref dotTaskDependency_t pTaskDependency)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyTaskWorktype(ref dotTaskWorktype_t pTaskWorktype)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Both load structs come back unchanged, mirroring ExportCreateLoad and ExportSelectLoad.
        /// </summary>
        public virtual int ExportModifyLoad(ref dotLoadCommonAttributes_t pLoadCommonAttributes, ref dotLoadClassAttributes_t pLoadClassAttributes)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyLoadGroup(ref dotLoadGroup_t pLoadGroup)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportModifyAssembly(ref dotAssembly_t pAssembly)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportModifyComponent(ref dotBaseComponent_t pBaseComponent)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Pour objects and pour units are modified independently; neither call affects the other.
        /// </summary>
        public virtual int ExportModifyPourObject(ref dotPourObject_t pPourObject)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportModifyPourUnit(ref dotPourUnit_t pPourUnit)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The bool comes from the strategy, and the pour unit is not altered by adding anything to
        /// it.
        /// </summary>
        public virtual bool ExportAddToPourUnit(ref dotPourUnit_t inputPour, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// clientId is the only argument and it is not read, so nothing is removed.
        /// </summary>
        public virtual bool ExportRemoveFromPourUnit(ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// Takes no input. The bool depends only on the strategy, whether or not pour units were
        /// added or removed before.
        /// </summary>
        public virtual bool ExportCalculatePourUnits()
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// The guid is ignored, and a null or empty guid raises nothing.
        /// </summary>
        public virtual bool ExportAppendMetadata(string guid, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// Adding, updating and reading shape metadata go through separate strategy instances and
        /// share no storage. A value added here cannot be read back through
        /// ExportGetShapeMetadataVal.
        /// </summary>
        public virtual int ExportAddShapeMetadata(string guid, string key, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportUpdateShapeMetadata(string guid, string key, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// key is ignored, so requesting a key that was never added gives the same result as one
        /// that was.
        /// </summary>
        public virtual int ExportGetShapeMetadataVal(string guid, string key, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// No keys are returned through clientId; it keeps the caller's contents.
        /// </summary>
        public virtual int ExportGetShapeAllMetadataKeys(string guid, ref dotClientId_t clientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The bool does not reflect whether the key existed, since no metadata is held.
        /// </summary>
        public virtual bool ExportDeleteMetadata(string guid, string key)
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// clientId is passed by value here, unlike in most neighbours, and handlePoints gets no
        /// points.
        /// </summary>
        public virtual bool ExportGetHandlePoints(dotClientId_t clientId, string guid, ref List<Geometry3d.Point> handlePoints)
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// Handle points set here are not remembered by ExportGetHandlePoints.
        /// </summary>
        public virtual bool ExportSetHandlePoints(ref dotClientId_t clientId, string guid)
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// The reference model struct is not refreshed with new file data.
        /// </summary>
        public virtual int ExportRefreshReferenceFile(ref dotReferenceModel_t pReferenceModel)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// No revision ids are delivered through ClientId.
        /// </summary>
        public virtual int ExportGetReferenceModelRevisionIds(ref dotReferenceModel_t pReferenceModel, ref dotClientId_t ClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Neither modelId nor revisionId is looked up, and pRevision keeps its incoming contents.
        /// </summary>
        public virtual int ExportSelectReferenceModelRevision(int modelId, int revisionId, ref dotReferenceModelRevision_t pRevision)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Removing a revision and making one current share no state, so a removed revision can
        /// still be set current without error.
        /// </summary>
        public virtual int ExportRemoveReferenceModelRevision(int modelId, int revisionId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSetAsCurrentRevision(int modelId, int revisionId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Base point create, modify, select and delete each use their own strategy instance. A
        /// point created here is unknown to a later select by guid.
        /// </summary>
        public virtual int ExportGetBasePoints(ref dotClientId_t ClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// guid is ignored and pBasePoint is not filled, so an unknown guid returns the same result
        /// as a known one.
        /// </summary>
        public virtual int ExportSelectBasePoint(string guid, ref dotBasePointData_t pBasePoint)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateBasePoint(ref dotBasePointData_t pBasePoint)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyBasePoint(ref dotBasePointData_t pBasePoint)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportDeleteBasePoint(ref dotBasePointData_t pBasePoint)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// pPoint is not transformed in either direction. Converting to a base point and back
        /// yields the caller's original coordinates.
        /// </summary>
        public virtual int ExportConvertToBasePoint(string basePointGuid, ref dotPoint_t pPoint)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportConvertFromBasePoint(string basePointGuid, ref dotPoint_t pPoint)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// value is an int flag that is not read, so any number, including zero, is accepted.
        /// </summary>
        public virtual int ExportSetAsCurrentBasePoint(string basePointGuid, int value)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// pCoordSys is not set from id; its origin and axes stay as passed.
        /// </summary>
        public virtual int ExportGetCoordinateSystemAccordingToBasePoint(int id, ref dotCoordinateSystem_t pCoordSys)
        {
			return new ReturnStrategy().Return<int>();
		}

        /// <summary>
        /// The point cloud members from here through visibility setting are not virtual, so a
        /// subclass cannot override them. Calls made through ICDelegate still reach these bodies.
        /// </summary>
        public int ExportAttachPointCloud(ref dotPointCloud_t pPointCloud)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// pointCloudGuid is ignored, so detaching a cloud that was never attached gives the
		/// strategy's usual int.
		/// </summary>
		public int ExportDetachPointCloud(string pointCloudGuid)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public int ExportGetPointClouds(ref dotClientId_t ClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public int ExportGetPointCloudVisibleInViews(ref dotClientId_t ClientId, string pointCloudGuid)
        {
			return new ReturnStrategy().Return<int>();
		}

		public int ExportSelectPointCloud(string pointCloudGuid, ref dotPointCloud_t pPointCloud)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// viewObjectId and visible are unused, so a visibility flag outside zero and one passes
		/// unchecked.
		/// </summary>
		public int ExportSetPointCloudVisibility(string pointCloudGuid, int viewObjectId, int visible)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// parentId, type, name and position are all ignored. A negative position is not rejected.
		/// </summary>
		public virtual int ExportDaoFindObject(int parentId, string type, string name, int position)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Silent and BackupPath have no effect, and no drawing files are removed or backed up.
        /// </summary>
        public virtual int ExportCleanDrawingFiles(bool Silent, string BackupPath)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The hierarchic definition and object structs pass through unchanged, as does the
		/// children list operation below.
		/// </summary>
		public virtual int ExportHierarchicDefinition(ref dotHierarchicDefinition_t pHierarchicDefinition)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportHierarchicObject(ref dotHierarchicObject_t pHierarchicObject)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportHierarchicObjectChildrenOperation(ref dotHierarchicList_t pHierarchicList)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The operation struct is not filled with child guids.
		/// </summary>
		public virtual int ExportGetBuildingHierarchyChildObjectGuids(ref dotBuildingHierarchyOperation_t Operation)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportBuildingHierarchyOperation(ref dotBuildingHierarchyOperation_t Operation)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportBuildingHierarchySiteOperation(ref dotBuildingHierarchySiteOperation_t Site)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The building contour list gets no points and is not checked for closure.
        /// </summary>
        public virtual int ExportBuildingHierarchyBuildingOperation(ref dotBuildingHierarchyBuildingOperation_t Building, ref List<dotContourPoint_t> contour)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportBuildingHierarchyStoreyOperation(ref dotBuildingHierarchyStoreyOperation_t StoreyOperation)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportBuildingHierarchyOverrideOperation(ref dotBuildingHierarchyOverrideOperation_t OverrideOperation)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportBuildingHierarchyGetObjectsOperation(ref dotBuildingHierarchyGetObjectsOperation_t GetObjectsOperation)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The space operation and its contour behave the same way as the building operation.
		/// </summary>
		public virtual int ExportBuildingSpacesOperation(ref dotBuildingSpacesSpaceOperation_t operation, ref List<dotContourPoint_t> contour)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// No object is deleted. pIdentifier keeps its id and guid as passed.
		/// </summary>
		public virtual int ExportDeleteObject(ref dotIdentifier_t pIdentifier)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The enumerator struct is not advanced, so code looping over it until some field changes
		/// would not see a change come from this call.
		/// </summary>
		public virtual int ExportEnumerateObjects(ref dotEnumerator_t pEnumerator)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The solid and intersection structs below are not filled with geometry.
		/// </summary>
		public virtual int ExportGetSolid(ref dotSolid_t pSolid)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportGetIntersectionSolid(ref dotIntersectionSolid_t pSolid)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportGetIntersectionPoints(ref dotIntersectionPoints_t pIntersectionPoints)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Committing has no effect on any earlier create or modify call, since none of them stored
		/// anything.
		/// </summary>
		public virtual int ExportCommitChanges(ref dotModelCommit_t pModelCommit)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// RunningClashCheck is ignored, so start and stop requests give the same kind of result.
        /// </summary>
        public virtual int ExportRunOrStopClashCheck(bool RunningClashCheck)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The minimum distance and option flags are unused, so a negative minDistance is accepted.
		/// </summary>
		public virtual int ExportRunClashCheckWithOptions(int betweenReferenceModels, int betweenReferenceModelsAndComponents, int objectsInsideReferenceModels, double minDistance, int betweenParts)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Neither identifier is checked, and no bounding boxes are delivered through ClientId.
		/// </summary>
		public virtual int ExportGetIntersectionBoundingBoxes(ref dotIdentifier_t Identifier1, ref dotIdentifier_t Identifier2, ref dotClientId_t ClientId)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportGetDetectedClash(ref dotClash_t pClash)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// pClashes keeps its incoming count, so it does not report the number of clashes.
		/// </summary>
		public virtual int ExportGetNumberOfClashes(ref int pClashes)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// TSCommand, TSCommandParam and Status are all ref values left as passed. In particular
        /// Status is not set to reflect any command.
        /// </summary>
        public virtual int ExportGetCommandStatus(ref string TSCommand, ref string TSCommandParam, ref bool Status)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// category, eventName and eventContent keep their incoming strings, null included.
        /// </summary>
        public virtual int ExportGetTrackEvent(ref string category, ref string eventName, ref string eventContent)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// pViewId is not set from any event.
        /// </summary>
        public virtual int ExportGetViewIdFromCameraChangedEvent(ref int pViewId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// pId and all four ref ints stay as the caller set them.
        /// </summary>
        public virtual int ExportGetCommitData(ref dotIdentifier_t pId, ref int pObjectType, ref int pObjectSubType, ref int pCommitType, ref int pCommitSourceType)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The model object struct is not inspected, so every object yields the same type code
        /// under one strategy.
        /// </summary>
        public virtual int ExportGetDotType(ref dotModelObject_t pModelObject)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The part mark struct is not filled.
        /// </summary>
        public virtual int ExportGetPartMark(ref dotPartMark_t pPartMark)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// pCoordinateSystem keeps its incoming origin and axes.
        /// </summary>
        public virtual int ExportGetCoordinateSystem(ref dotModelObject_t pModelObject, ref dotCoordinateSystem_t pCoordinateSystem)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Setting a plane stores nothing, so a later ExportGetPlane does not see it. Both go
        /// straight to the strategy.
        /// </summary>
        public virtual int ExportGetPlane(ref dotPlane_t pPlane)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSetPlane(ref dotPlane_t pPlane)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Transformation planes follow the same pattern: a set followed by a get does not
        /// round-trip.
        /// </summary>
        public virtual int ExportGetTransformationPlane(ref dotTransformationPlane_t pPlane)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSetTransformationPlane(ref dotTransformationPlane_t pPlane)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// pPoints gains no points.
        /// </summary>
        public virtual int ExportGetPointInputChangedEvent(ref List<GarlaDor.Model.ContourPoint> pPoints)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The input geometry struct and its point list are both left as passed.
        /// </summary>
        public virtual int ExportStartPolyLineInputGeometry(ref dotInputGeometry_t pClientID, ref List<GarlaDor.Model.ContourPoint> pPoints)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The single property struct is not applied to any object.
        /// </summary>
        public virtual int ExportSetProperty(ref dotSetProperty_t pProperty)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Properties is passed by value, and its entries are not read.
        /// </summary>
        public virtual int ExportSetProperties(List<dotSetProperty_t> Properties)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// pProperties receives no report properties.
		/// </summary>
		public virtual int ExportGetAllReportProperties(ref List<dotGetProperties_t> pProperties)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// pNames and pValues are not filled. A caller pairing them by index finds only what it put
        /// in.
        /// </summary>
        public virtual int ExportGetAllProperties(ref dotGetProperties_t pProperties, ref List<object> pNames, ref List<object> pValues)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportGetProperties(ref dotGetProperties_t pProperties)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The model info struct serves both get and set, and neither direction changes it here.
        /// </summary>
        public virtual int ExportGetSetModelInfo(ref dotModelInfo_t pInfo)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Project and fabricator project info can be got and modified, but nothing modified is
        /// kept for the next get.
        /// </summary>
        public virtual int ExportGetProjectInfo(ref dotProjectInfo_t pInfo)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyProjectInfo(ref dotProjectInfo_t pInfo)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportGetFabricatorProject(ref dotFabricatorProject_t pInfo)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyFabricatorProject(ref dotFabricatorProject_t pInfo)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// No component stack exists in this class. Initializing, pushing attributes and pushing
        /// inputs keep nothing, and ExportGetComponentInput does not return anything added earlier.
        /// </summary>
        public virtual int ExportInitializeComponentStacks()
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportAddComponentAttributeToStack(ref dotComponentAttribute_t pAttr)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportAddComponentInputToStack(ref dotComponentInputObject_t pObj)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportGetComponentInput(ref dotComponentInputObject_t pObj)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Loading attributes leaves the component struct as passed.
        /// </summary>
        public virtual int ExportLoadComponentAttributes(ref dotBaseComponent_t pBaseComponent)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The attribute struct is not looked up by pIdentifier.
        /// </summary>
        public virtual int ExportGetComponentAttribute(ref dotIdentifier_t pIdentifier, ref dotComponentAttribute_t pAttribute)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The numbering query struct is not filled with any status.
        /// </summary>
        public virtual int ExportGetNumberingUpToDate(ref dotNumberingQuery_t pNumberingQuery)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Takes no input; the answer depends only on the strategy.
        /// </summary>
        public virtual int ExportGetIsNumberingAllowed()
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// No similar objects are delivered through pClientId.
        /// </summary>
        public virtual int ExportGetSimilarNumberedObjects(ref dotIdentifier_t pIdentifier, ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// cs1 and cs2 are not set from the two objects.
        /// </summary>
        public virtual int ExportNumGetObjectsTransformation(ref dotIdentifier_t object1Id, ref dotIdentifier_t object2Id, ref dotCoordinateSystem_t cs1, ref dotCoordinateSystem_t cs2)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// No report is produced from the struct, and FileName is not opened by
        /// ExportDisplayReport.
        /// </summary>
        public virtual int ExportCreateReport(ref dotCreateReportFromModel_t aReport)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportDisplayReport(string FileName)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// message is not shown anywhere.
        /// </summary>
        public virtual int ExportDisplayPrompt(string message)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// None of the three strings is read, so an unknown dialog or field name passes silently.
        /// </summary>
        public virtual int ExportSetComponentNameField(string parentDialog, string fieldName, string fieldValue)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// elementNumber is ignored.
        /// </summary>
        public virtual int ExportAutoConnectSetupConnectionBrowserCB(int elementNumber)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The attribute file request struct is not filled with file names, with or without a
        /// prefix.
        /// </summary>
        public virtual int ExportGetAttributeFiles(ref dotGetAttributeFiles_t data)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportGetAttributeFilesWithPrefix(ref dotGetAttributeFiles_t data)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The subdirectory struct is shared by the try-get and set members. Neither updates it,
		/// and ExportClearAttributeFileCache has no cache to clear.
		/// </summary>
		public virtual bool ExportTryGetSubdirectoryFromFileName(ref dotTryGetSubdirectoryFromFileName_t data)
        {
			return new ReturnStrategy().Return<bool>();
		}

		public virtual bool ExportSetAttributeFileSubdirectory(ref dotTryGetSubdirectoryFromFileName_t data)
        {
			return new ReturnStrategy().Return<bool>();
		}

		public virtual bool ExportClearAttributeFileCache()
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// Nothing is written to any log, whatever the message.
        /// </summary>
        public virtual int ExportWriteToSessionLog(string Message)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// This member is not virtual, so the error log variant cannot be overridden separately
		/// from the plain one.
		/// </summary>
		public int ExportWriteErrorToSessionLog(string message)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The NC request struct is not processed, and no output is produced.
        /// </summary>
        public virtual int ExportCreateNC(ref dotCreateNCFromModel_t aNC)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// None of the six structs after the request is filled in.
        /// </summary>
        public virtual int ExportCreateNCStructure(ref dotCreateNCFromModel_t aDotCreateNCFromModel, ref dotDstvHeader pDstvHeader, ref dotDstvContours pDstvContours, ref dotDstvHoles pDstvHoles, ref dotDstvMarks pDstvMarks, ref dotDstvBentLines pDstvBentLines, ref dotDstvNumerations pDstvNumeration)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// This member and the external reference model members that follow drop the Export prefix,
        /// but they reach the strategy by the same path.
        /// </summary>
        public virtual int ImportExternalRefenceModel(ref dotExternalReferenceModel_t aExternalReferenceModel)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// path is not opened, and the model struct keeps its contents.
		/// </summary>
		public virtual int GetOverlayModel(String path, ref dotExternalReferenceModel_t aExternalReferenceModel)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int GetImportedExternalReferenceModels(ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// aPath is not matched against anything, so removing a model that was never imported gives
		/// the usual result.
		/// </summary>
		public virtual int RemoveExternalReferenceModel(String aPath)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// restrictToWorkArea is ignored.
        /// </summary>
        public virtual int ShowExternalReferenceModel(String aPath, int restrictToWorkArea)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int HideExternalReferenceModel(String aPath)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// isVisible is an int that is not read, so any value passes.
        /// </summary>
        public virtual int SetExternalReferenceModelObjectVisibilities(String aPath, int isVisible, ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int SelectObjectsInExternalReferenceModel(String aPath, ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ZoomToExternalReferenceModel(String aPath)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ZoomViewToExternalReferenceModel(String aPath, int aViewId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int SetSelectedExternalReferenceModel(String aPath)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int GetExternalReferenceModelLayers(String aPath, ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int SetExternalReferenceModelLayerVisibilities(String aPath, ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// red, green, blue and alpha are not range-checked, since none is read.
        /// </summary>
        public virtual int SetExternalReferenceModelObjectColoring(String aPath, double red, double green, double blue, double alpha, ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ResetExternalReferenceModelColoring(String aPath, ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The version strings, the four flags and both titles are unused; change detection is not
        /// started.
        /// </summary>
        public virtual int StartExternalReferenceModelChangeDetection(string aCurrenVersion, string aNewVersion, int changed, int inserted, int deleted, int unchanged, string comparisonSetTitle, string tolerancesTitle)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Stopping does not depend on a prior start, since no detection state exists.
        /// </summary>
        public virtual int StopExternalReferenceModelChangeDetection()
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int GetExternalReferenceModelSelections(ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// guids keeps its entries as passed.
        /// </summary>
        public virtual int GetOverlayModelSelectedEntityGuids(string path, ref List<String> guids)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int SelectObjectsFromModel(int zoomTo, ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int LaunchExternalReferenceModelComparisonTolerancesDialog()
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int LaunchExternalReferenceModelComparisonSetsDialog()
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int GetExternalReferenceModelComparisonTolerances(ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int GetExternalReferenceModelComparisonSets(ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Init progress is not tracked, so this answer is unrelated to any start or cancel call.
        /// </summary>
        public virtual int ChangeDetectionInitInProgress()
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int GetHiddenExternalObjects(ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Hidden entity guids are not added to the list.
        /// </summary>
        public virtual int GetOverlayModelHiddenEntityGuids(string path, ref List<String> guids)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int CancelChangeDetectionInit()
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// aModelTsGuid is ignored, and no path comes back through pClientId.
        /// </summary>
        public virtual int GetExternalReferenceModelPath(string aModelTsGuid, ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int GetExternalReferenceModelEntitiesCount(String aPath)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Neither conversion transforms its input string, and the converted id is not delivered
        /// through pClientId.
        /// </summary>
        public virtual int ConvertTsGuidToIfcGuid(String aTsGuid, ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ConvertIfcGuidToTsGuid(String aIfcGuid, ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int GetReferenceModelObjectAttributes(int refererenceModelObjectId, ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// tcModelId and tcModelVersionId are ref strings left as passed.
        /// </summary>
        public virtual int GetOverlayModelTCIdAndVersionId(string path, ref string tcModelId, ref string tcModelVersionId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int GetAllowedReferenceModelFileExtensions(ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// maxFaceCount is ignored, so zero or negative limits are not refused.
        /// </summary>
        public virtual int GetReferenceModelObjectFaces(int maxFaceCount, ref dotIdentifier_t pReferenceObjectIdentifier, ref dotClientId_t pClientId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Returns an int rather than a bool. The profile string is not parsed, so an empty profile
        /// gets the same answer as a real one.
        /// </summary>
        public virtual int IsValidProfile(string aProfile)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// includeSpaces has no effect, and no hierarchy data is imported.
        /// </summary>
        public virtual int ImportBuildingHierarchyDataFromReferenceModel(string aReferenceModelFile, int referenceModelId, bool includeSpaces)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The offsets, base point guid and settings struct are all unused; no file at aPath is
        /// read.
        /// </summary>
        public virtual int ImportSemantic(string aPath, string aBasePointGuid, ref dotClientId_t pClientId, ref dotSemanticConversionSettings_t pSettings, double OffsetX, double OffsetY, double OffsetZ)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// progressCb is never invoked, so a caller waiting for progress reports receives none.
        /// selectedOnly is an int flag and is not read.
        /// </summary>
        public virtual int ExportModel(string aOutPath, string aBasePointGuid, string aBasePointExportType,
            string aExportType, string aPropertiesPath, int selectedOnly, ref dotCreateTrimBimFromModel_t info, IProgressReportCallback progressCb)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Takes no input; no reference models are converted.
		/// </summary>
		public virtual int ConvertReferenceModels()
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// selectedOnly is ignored, and the selection info struct is not filled.
		/// </summary>
		public virtual int CreateExportObjectList(string outPath, bool selectedOnly, ref dotExportSelectionInfo_t info)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// IFC, Revit, DGN and DWG creation each take a single request struct, produce no output
		/// and return the strategy int.
		/// </summary>
		public virtual int ExportCreateIFC(ref dotCreateIFCFromModel_t aIFC)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Neither path is opened or written.
        /// </summary>
        public virtual int ConvertIFC4toSemantic(string ifc4File, string outputPath)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateRevit(ref dotCreateRevitFromModel_t aRevit)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateDgn(ref dotCreateDgnFromModel_t aDgn)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportCreateDwg(ref dotCreateDwgFromModel_t aDwg)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// PartId is passed by value, unlike most identifier arguments, and pCoordinateSystem is
        /// not set.
        /// </summary>
        public virtual int GetDSTVCoordinateSystem(dotIdentifier_t PartId, ref dotCoordinateSystem_t pCoordinateSystem)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Running, editing and recording macros keep no state, so IsMacroRecording and
        /// IsMacroRunning reflect only the strategy.
        /// </summary>
        public virtual int ExportRunMacro(string FileName)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int EditMacro(string FileName)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int StartMacroRecording(string FileName)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int StopMacroRecording()
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int RefreshMacroList()
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int IsMacroRecording()
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int IsMacroRunning()
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The web model struct is not processed.
		/// </summary>
		public virtual int ExportSaveAsWebModel(ref dotSaveAsWebModel_t pSaveAsWebModel)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// newItemId keeps its incoming value, so it does not identify a new item.
        /// </summary>
        public virtual int ExportConvertPartToItem(int partId, ref int newItemId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// shapeName is not replaced by a generated name.
        /// </summary>
        public virtual int ExportCreateShapeFromGeometry(int partId, ref string shapeName)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The manipulation argument is not applied.
		/// </summary>
		public virtual int ExportManipulateObject(ref dotManipulateObject_t pArgument)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// No filter file is read, so matching results do not depend on FileName.
		/// </summary>
		public virtual int ExportObjectsMatchToFilter(ref dotClientId_t pClientId, string FileName)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportObjectMatchesToFilter(ref dotIdentifier_t pObjectId, string FileName)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// There is no filter cache here, so initializing and clearing it do nothing.
        /// </summary>
        public virtual int ExportInitFilterCache()
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportClearFilterCache()
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The progress bar struct is not shown or updated.
        /// </summary>
        public virtual int ExportProgressBarOperation(ref dotProgressBar_t pProgressBar)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Temporary text, polylines and polygon surfaces are not drawn or recorded.
		/// ExportRemoveTemporaryGraphicsObjects has nothing to remove.
		/// </summary>
		public virtual int ExportDrawTemporaryText(ref dotDrawText_t pArgument)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// ViewId is ignored, so an unknown view gives the same result.
        /// </summary>
        public virtual int ExportDrawTemporaryTextToView(ref dotDrawText_t pArgument, int ViewId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportDrawTemporaryPolyLine(ref dotDrawPolyLine_t pArgument)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportDrawTemporaryPolyLineWithId(ref dotGraphicPolyLine_t pArgument)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportRemoveTemporaryGraphicsObjects(ref dotClientId_t pArgument)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportDrawTemporaryPolygonSurface(ref dotDrawPolygonSurface_t pArgument)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Setting a phase does not affect ExportGetObjectPhase, which leaves its struct as passed.
		/// </summary>
		public virtual int ExportSetObjectPhase(ref dotPhase_t pArgument)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportSetGetPhaseProperty(ref dotSetGetProperty_t pArgument)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportGetObjectPhase(ref dotPhase_t pArgument)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// pTime and pLocallyModified keep their incoming values.
        /// </summary>
        public virtual int ExportGetObjectLastModified(ref dotIdentifier_t pIdentifier, ref int pTime, ref bool pLocallyModified)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// pLocallyNumbered is not set.
        /// </summary>
        public virtual int ExportGetObjectNumberedStatus(ref dotIdentifier_t pIdentifier, ref bool pLocallyNumbered)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The phase numbers struct is not filled.
        /// </summary>
        public virtual int ExportGetPhaseNumbers(ref dotPhaseNumbers_t pArgument)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Neither the stamp struct nor the two ref guid strings below are assigned.
        /// </summary>
        public virtual int ExportGetModificationStamp(ref dotModificationStamp_t pModStmp)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportGetModificationStampGuid(ref string pModStmp)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportGetWriteOutStampGuid(ref string pModStmp)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// OpenView and UseAppliedValues are unused ints, and the view struct is not filled.
        /// </summary>
        public virtual int ExportInsertView(int OpenView, int UseAppliedValues, ref dotView_t View)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// fileName is not read.
        /// </summary>
        public virtual int ExportInsertViewByStandardFile(string fileName, ref dotView_t View)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyView(ref dotView_t View)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// View select, list, current and active queries leave their structs as passed, so they
        /// report no view.
        /// </summary>
        public virtual int ExportSelectView(ref dotView_t pView)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportGetViews(ref dotViewSelector_t pViews)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportGetCurrentView(ref dotView_t pView)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportGetActiveView(ref dotView_t pDotView)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// pViewPoint keeps its coordinates.
        /// </summary>
        public virtual int ExportGetViewPointFromCurrentView(ref dotPoint_t pViewPoint)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Representation is ignored.
        /// </summary>
        public virtual int ExportSetRepresentation(string Representation)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// HideCompletely and DrawAsStick have no effect.
        /// </summary>
        public virtual int ExportViewHideUnselected(bool HideCompletely, bool DrawAsStick)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The clip planes struct is not populated.
        /// </summary>
        public virtual int ExportGetClipPlanes(ref dotView_t pDotView, ref dotGetClipPlanes_t pDotGetClipPlanes)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Not virtual; a subclass cannot change this member's answer through override.
		/// </summary>
		public int ExportGetObjectExtremaBoxData(ref dotGetObjectExtremaBoxData_t pGetObjectExtremaBoxData)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Clip plane create, delete and modify all leave both structs as passed. A created plane
		/// is unknown to a later delete.
		/// </summary>
		public virtual int ExportCreateClipPlane(ref dotView_t pDotView, ref dotClipPlane_t pDotClipPlane)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportDeleteClipPlane(ref dotView_t pDotView, ref dotClipPlane_t pDotClipPlane)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModifyClipPlane(ref dotView_t pDotView, ref dotClipPlane_t pDotClipPlane)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Takes no input.
        /// </summary>
        public virtual int ExportSetTransformPlaneAsWorkFloor()
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// pNewState is a ref enum that is never assigned, so it keeps the caller's value.
        /// </summary>
        public virtual int ExportSetTemporaryState(ref dotIdentifier_t pObjectId, ref dotTemporaryStatesEnum pNewState)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSetTemporaryStates(ref dotSetTemporaryStates_t pSetTemporaryStates)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The _FAST variants take a ref list of identifiers in addition to the struct. The list is
        /// neither read nor changed.
        /// </summary>
        public virtual int ExportSetTemporaryStates_FAST(ref List<Identifier> pObjects, ref dotSetTemporaryStates_t pSetTemporaryStates)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Setting a temporary colour keeps nothing, and ExportGetTemporaryColor does not report it
		/// back through pNewColor.
		/// </summary>
		public virtual int ExportSetTemporaryColor(ref dotIdentifier_t pObjectId, ref dotColor_t pNewColor)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportGetTemporaryColor(ref dotIdentifier_t pObjectId, ref dotColor_t pNewColor)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportSetTemporaryColors(ref dotSetTemporaryColors_t pSetTemporaryColors)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Not virtual, unlike the neighbouring colour members.
		/// </summary>
		public int ExportGetTemporaryColors(ref dotGetTemporaryColors_t pGetTemporaryColors)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportSetTemporaryColors_FAST(ref List<Identifier> pObjects, ref dotSetTemporaryColors_t pSetTemporaryColors)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Clearing a state or colour does not depend on an earlier set, since none is stored.
		/// </summary>
		public virtual int ExportClearTemporaryState(ref dotIdentifier_t pObjectId)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportClearTemporaryColor(ref dotIdentifier_t pObjectId)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportClearAllTemporaryStates()
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportUnhideParts()
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Camera get and set leave both structs as passed, so a set camera is not returned by a
		/// later get.
		/// </summary>
		public virtual int ExportGetViewCamera(ref dotView_t pDotView, ref dotCamera_t pDotCamera)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportSetViewCamera(ref dotView_t pDotView, ref dotCamera_t pDotCamera)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// allowed is ignored, as are the save and numbering flags below.
		/// </summary>
		public virtual int ExportAllowAutoSave(bool allowed)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportChangeManagerAllowSave(bool SaveFlag)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportChangeManagerAllowNumbering(bool NumberingFlag)
        {
			return new ReturnStrategy().Return<int>();      
		}
		
        /// <summary>
        /// The command or action name and its parameter are both unused, and nothing is started.
        /// </summary>
        public virtual int ExportDasStartCommand(string CommandName, string Parameter)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportDasStartAction(string ActionName, string Parameter)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The save and undo operation structs are not performed.
        /// </summary>
        public virtual int ExportSaveOperation(ref dotSaveOperation_t pOperation)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportUndoOperation(ref dotUndoOperation_t pOperation)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The model info struct receives no version data.
        /// </summary>
        public virtual int ExportGetDataBaseVersionInfoFromModel(ref dotModelInfo_t pInfo)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// moveVector is not applied, and the client id is not read.
        /// </summary>
        public virtual int ExportBhMoveObjects(ref dotClientId_t clientId, ref dotPoint_t moveVector)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// fingerprint is a ref string that is not computed from pInput, so it keeps the caller's
        /// value.
        /// </summary>
        public virtual int ExportFingerprint(ref dotPolymesh_t pInput, ref string fingerprint)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Neither string is compared, so identical and different fingerprints get the same bool
        /// under one strategy.
        /// </summary>
        public virtual bool ExportCompareFingerprints(string fingerprint1, string fingerprint2)
        {
			return new ReturnStrategy().Return<bool>();
		}
		
        /// <summary>
        /// No model is created from the info struct.
        /// </summary>
        public virtual int ExportCreateNewModel(ref dotModelInfo_t pInfo)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Sharing, model and external draw operation structs are passed through untouched.
        /// </summary>
        public virtual int ExportSharingOperation(ref dotSharingOperation_t pOperation)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportModel2Operation(ref dotModel2Operation_t pOperation)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportExternalDrawOperation(ref dotExternalDrawOperation_t pOperation)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The label struct is not translated.
        /// </summary>
        public virtual int ExportTranslateLabel(ref dotTranslateLabel_t pTranslateLabel)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The list handlers for ints, doubles, strings, paths, points and edges, in both the
        /// Export and Import directions, leave their list structs as passed, so no data moves
        /// either way.
        /// </summary>
        public virtual int ExportIntListHandler(ref dotnetIntList_t pIntList)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ImportIntListHandler(ref dotnetIntList_t pIntList)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportDoubleListHandler(ref dotnetDoubleList_t pDoubleList)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ImportDoubleListHandler(ref dotnetDoubleList_t pDoubleList)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportStringListHandler(ref dotnetStringList_t pStringList)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ImportStringListHandler(ref dotnetStringList_t pStringList)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ImportPathListHandler(ref dotnetPathList_t pPathList)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportPathListHandler(ref dotnetPathList_t pPathList)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportPointListHandler(ref dotnetPointList_t pPointList)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ImportPointListHandler(ref dotnetPointList_t pPointList)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ExportEdgeListHandler(ref dotnetEdgeList_t pEdgeList)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        public virtual int ImportEdgeListHandler(ref dotnetEdgeList_t pEdgeList)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Shadow area and its complement both leave the polygon struct unfilled.
		/// </summary>
		public virtual int ExportShadowArea(ref dotAreaPolygons_t pArgument)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportShadowAreaComplement(ref dotAreaPolygons_t pArgument)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// The weld geometry struct is not filled.
        /// </summary>
        public virtual int ExportGetWeldGeometry(ref dotWeldGeometry_t pWeldGeometry)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Not virtual, unlike the two fetch members below. The snapshot instance is whatever
        /// Return&lt;Serializable&lt;List&lt;ModelObject&gt;&gt;&gt; produces, and the enumerator
        /// struct is not advanced.
        /// </summary>
        public Serializable<List<ModelObject>> ExportGetSnapshotFromDatabase(ref dotEnumerator_t Enumerator, bool SelectInstances)
        {
			return new ReturnStrategy().Return<Serializable<List<ModelObject>>>();
		}
		
        /// <summary>
        /// The guid list is neither read nor narrowed, and SelectInstances is ignored. The
        /// serializable result comes entirely from the strategy.
        /// </summary>
        public virtual Serializable<List<ModelObject>> ExportFetchFromDatabase(ref List<string> Guids, bool SelectInstances)
        {
			return new ReturnStrategy().Return<Serializable<List<ModelObject>>>();
		}
		
        /// <summary>
        /// Same as the guid fetch, keyed by int ids instead.
        /// </summary>
        public virtual Serializable<List<ModelObject>> ExportFetchFromDatabaseWithIds(ref List<int> Ids, bool SelectInstances)
        {
			return new ReturnStrategy().Return<Serializable<List<ModelObject>>>();
		}

		/// <summary>
		/// Getting and setting string properties are not virtual. stringValues is neither filled
		/// nor consumed.
		/// </summary>
		public int ExportGetStringPropertyFromDatabase(ref dotStringProperty_t pProperty, ref List<string> stringValues)
        {
			return new ReturnStrategy().Return<int>();
		}

		public int ExportSetStringPropertyToDatabase(ref dotStringProperty_t pProperty, ref List<string> stringValues)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// None of the serialized face, vector, shell or origin lists gains entries.
        /// </summary>
        public virtual int ExportGetSolidSerialized(ref dotSolid_t dotSolid, ref List<List<List<dotPoint_t>>> serializedFaceList, ref List<dotPoint_t> serializedVectorList, ref List<int> serializedShellIndexList, ref List<int> serializedFaceOriginIdList)
        {
			return new ReturnStrategy().Return<int>();
		}
		
        /// <summary>
        /// Not virtual; polymeshes is not filled from the solid.
        /// </summary>
        public int ExportGetSolidMerged(ref dotSolid_t dotSolid, ref dotPolymesh_t polymeshes)
        {
			return new ReturnStrategy().Return<int>();
		}
		    
        /// <summary>
        /// Both solids and all seven output lists stay as passed.
        /// </summary>
        public int ExportGetCutSolidSerialized(ref dotSolid_t dotSolid1, ref dotSolid_t dotSolid2, ref List<List<List<dotPoint_t>>> serializedFaceList, ref List<dotPoint_t> serializedVectorList, ref List<int> serializedFaceOriginPartIdList, ref List<int> serializedShellIndexList, ref List<dotPoint_t> serializedEdgeVertexList, ref List<int> serializedEdgeTypeList, ref List<int> serializedEdgeShellIndexList)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The colour struct is not set, and pIdentifier is not looked up.
		/// </summary>
		public int ExportGetColorRepresentationForObject(ref dotIdentifier_t pIdentifier, ref dotColor_t pColor)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// referenceModelId is ignored, and externalGuid keeps its incoming contents.
		/// </summary>
		public int ExportGetReferenceModelObjectByExternalGuid(int referenceModelId, ref dotIdentifier_t externalGuid) {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The two identifiers are not compared by modification time; the int is the strategy's.
		/// </summary>
		public int ExportCheckObject1ModifiedAfterObject2(ref dotIdentifier_t object1, ref dotIdentifier_t object2)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Neither the single-object form nor the client id form below consults any copy or move
		/// operation.
		/// </summary>
		public int ExportObjectIncludedToCopyOrMoveOperation(ref dotIdentifier_t object1)
        {
			return new ReturnStrategy().Return<int>();
		}

		public int ExportObjectsIncludedToCopyOrMoveOperation(ref dotClientId_t object1)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The advanced option struct is not written back, even though its type name suggests a
		/// get.
		/// </summary>
		public virtual int ExportSetAdvancedOption(ref dotGetAdvancedOption_t pArgument)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The positioning box struct is not filled.
		/// </summary>
		public virtual int ExportGetBeamPositioningBox(ref dotBeamPositioningBox_t pBeamPositioningBox)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// DrawingId is ignored, and no drawing is shown.
		/// </summary>
		public virtual int GrdrShowPreviewDrawing(int DrawingId)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The rebar set and all five of its lists, covering leg faces, guidelines, contour points,
		/// spacing zones and spacing elements, stay as passed. The same holds for modify and select
		/// below.
		/// </summary>
		public virtual int ExportCreateRebarSet(ref dotRebarSet_t dotRebarSet, 
			ref System.Collections.Generic.List<dotLegFace_t> dotLegFaceList, 
			ref System.Collections.Generic.List<dotGuideline_t> dotGuidelineList, 
			ref System.Collections.Generic.List<dotContourPoint_t> dotContourPointList,
			ref System.Collections.Generic.List<dotSpacingZone_t> dotSpacingZoneList,
			ref System.Collections.Generic.List<dotSpacingElement_t> dotSpacingElementList)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportModifyRebarSet(ref dotRebarSet_t dotRebarSet,
			ref System.Collections.Generic.List<dotLegFace_t> dotLegFaceList,
			ref System.Collections.Generic.List<dotGuideline_t> dotGuidelineList,
			ref System.Collections.Generic.List<dotContourPoint_t> dotContourPointList,
			ref System.Collections.Generic.List<dotSpacingZone_t> dotSpacingZoneList,
			ref System.Collections.Generic.List<dotSpacingElement_t> dotSpacingElementList)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportSelectRebarSet(ref dotRebarSet_t dotRebarSet,
			ref System.Collections.Generic.List<dotLegFace_t> dotLegFaceList,
			ref System.Collections.Generic.List<dotGuideline_t> dotGuidelineList,
			ref System.Collections.Generic.List<dotContourPoint_t> dotContourPointList,
			ref System.Collections.Generic.List<dotSpacingZone_t> dotSpacingZoneList,
			ref System.Collections.Generic.List<dotSpacingElement_t> dotSpacingElementList)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The rebar set addition members are not virtual, so a subclass cannot override them.
		/// Their struct and both lists are untouched.
		/// </summary>
		public int ExportCreateRebarSetAddition(ref dotRebarSetAddition_t dotRebarSetAddition,
			ref System.Collections.Generic.List<dotLegFace_t> dotLegFaceList,
			ref System.Collections.Generic.List<dotContourPoint_t> dotContourPointList)
		{
			return new ReturnStrategy().Return<int>();
		}

		public int ExportModifyRebarSetAddition(ref dotRebarSetAddition_t dotRebarSetAddition,
			ref System.Collections.Generic.List<dotLegFace_t> dotLegFaceList,
			ref System.Collections.Generic.List<dotContourPoint_t> dotContourPointList)
		{
			return new ReturnStrategy().Return<int>();
		}

		public int ExportSelectRebarSetAddition(ref dotRebarSetAddition_t dotRebarSetAddition,
			ref System.Collections.Generic.List<dotLegFace_t> dotLegFaceList,
			ref System.Collections.Generic.List<dotContourPoint_t> dotContourPointList)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The mod stamp struct is not updated, and the compare struct is not evaluated.
		/// </summary>
		public virtual int ExportGetSetModstamp(ref dotModStamp_t ModStampData)
        {
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportModStampCompare(ref dotModStampCompare_t ModStampCompare)
        {
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Property strips, end detail strips and splitters each have create, modify and select
		/// members. None of them stores or returns strip data.
		/// </summary>
		public virtual int ExportCreateRebarPropertyStrip(ref dotRebarPropertyStrip_t pStrip, 
			ref System.Collections.Generic.List<dotSpacingElement_t> dotSpacingElementList)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportModifyRebarPropertyStrip(ref dotRebarPropertyStrip_t pStrip, 
			ref System.Collections.Generic.List<dotSpacingElement_t> dotSpacingElementList)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportSelectRebarPropertyStrip(ref dotRebarPropertyStrip_t pStrip,
			ref System.Collections.Generic.List<dotSpacingElement_t> dotSpacingElementList)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportCreateRebarEndDetailStrip(ref dotRebarEndDetailStrip_t pStrip)
		{
			return new ReturnStrategy().Return<int>();
		}
		
		public virtual int ExportModifyRebarEndDetailStrip(ref dotRebarEndDetailStrip_t pStrip)
		{
			return new ReturnStrategy().Return<int>();
		}
		
		public virtual int ExportSelectRebarEndDetailStrip(ref dotRebarEndDetailStrip_t pStrip)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportCreateRebarSplitter(ref dotRebarSplitter_t pStrip)
		{
			return new ReturnStrategy().Return<int>();
		}
		
		public virtual int ExportModifyRebarSplitter(ref dotRebarSplitter_t pStrip)
		{
			return new ReturnStrategy().Return<int>();
		}
		
		public virtual int ExportSelectRebarSplitter(ref dotRebarSplitter_t pStrip)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// singleRebarId is not resolved to any set.
		/// </summary>
		public virtual int ExportSingleRebarGetRebarSet(int singleRebarId)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Metadata for guid is not delivered through clientId.
		/// </summary>
		public virtual int ExportGetShapeMetadata(string guid, ref dotClientId_t clientId)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Surface and leg surface objects go through create, select and modify without being
		/// stored.
		/// </summary>
		public virtual int ExportCreateSurfaceObject(ref dotSurfaceObject_t pSurfaceObject)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportSelectSurfaceObject(ref dotSurfaceObject_t pSurfaceObject)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportModifySurfaceObject(ref dotSurfaceObject_t pSurfaceObject)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportCreateLegSurfaceObject(ref dotLegSurfaceObject_t pSurfaceObject)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportSelectLegSurfaceObject(ref dotLegSurfaceObject_t pSurfaceObject)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int ExportModifyLegSurfaceObject(ref dotLegSurfaceObject_t pSurfaceObject)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// hitPoint, faceNormal and id are unused, so a zero-length normal is accepted.
		/// </summary>
		public virtual int ExportCreateSurfaceByFace(ref dotPoint_t hitPoint, ref dotPoint_t faceNormal, int id)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// name and surfaceClass are ignored along with the geometry.
		/// </summary>
		public virtual int ExportCreateSurfaceByFaceAndAttrib(ref dotPoint_t hitPoint, ref dotPoint_t faceNormal, int id, string name, string surfaceClass)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// rebarSetId is not checked against any rebar set.
		/// </summary>
		public virtual int ExportCreateLegSurfaceByFace(ref dotPoint_t hitPoint, ref dotPoint_t faceNormal, int id, int rebarSetId)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The list instance comes from Return&lt;List&lt;int&gt;&gt;; this body does not build or
		/// fill one.
		/// </summary>
		public virtual List<int> ExportGetAssociateSurfaces(int id)
		{
			return new ReturnStrategy().Return<List<int>>();
		}

		/// <summary>
		/// surfaceId is not looked up, so no parent is derived from it.
		/// </summary>
		public virtual int ExportGetParentObject(int surfaceId)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// rootAssemblyIdentifier keeps its incoming value.
		/// </summary>
		public virtual int ExportGetAssemblyId(int identifier, ref int rootAssemblyIdentifier)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// objectAssemblyPrimaryId is left as passed.
		/// </summary>
		public virtual int ExportGetObjectAssemblyPrimary(int objectId, ref int objectAssemblyPrimaryId)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The geometry type is not derived from surfaceId.
		/// </summary>
		public virtual int ExportGetSurfaceGeometryType(int surfaceId)
		{
			return new ReturnStrategy().Return<int>();
		}

        /// <summary>
        /// The conversion link members are not virtual. Create, select and delete share no storage.
        /// </summary>
        public int ExportSelectConversionLink(ref dotConversionLink_t pConversionLink)
		{
			return new ReturnStrategy().Return<int>();
		}
        
        public int ExportCreateConversionLink(ref dotConversionLink_t pConversionLink)
		{
			return new ReturnStrategy().Return<int>();
		}
        
        public int ExportDeleteConversionLink(ref dotConversionLink_t pConversionLink)
		{
			return new ReturnStrategy().Return<int>();
		}
        
        /// <summary>
        /// version keeps the caller's value, so it does not carry a database version.
        /// </summary>
        public int ExportGetDatabaseVersion(ref int version)
		{
			return new ReturnStrategy().Return<int>();
		}
		/// <summary>
		/// parameter is ignored.
		/// </summary>
		public int ExportRunDataRetrieverCommand(string parameter)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The container id and all five graphic lists are left as passed, and nothing is rendered.
		/// </summary>
		public int ExportRenderGraphicContainer(ref dotGraphicObjectContainer_t Id,
			ref List<Geometry3d.Point> pPoints, ref List<GraphicLine> pLines,
			ref List<GraphicPolyLine> pPolyLines, ref List<GraphicFace> pSurfaces,
			ref List<GraphicText> pTexts)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Deleting one container or all of them acts on nothing, since none are held.
		/// </summary>
		public int ExportDeleteGraphicObjectContainer(ref dotGraphicObjectContainer_t Id)
		{
			return new ReturnStrategy().Return<int>();
		}

		public int ExportDeleteAllGraphicObjectContainers(ref dotGraphicObjectContainer_t Id)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// objectId is not marked anywhere.
		/// </summary>
		public int ExportMarkObjectModifiedForOrganizer(int objectId)
		{
			return new ReturnStrategy().Return<int>();
		}

        /// <summary>
        /// The query struct is not executed or filled with results.
        /// </summary>
        public int RunTqlQuery(ref dotUseTql_t tql)
		{
			return new ReturnStrategy().Return<int>();
		}

        /// <summary>
        /// CurvePoints gets no points for PartId.
        /// </summary>
        public int ExportGetPartContour(int PartId, ref List<dotPolycurvePoint_t> CurvePoints)
        {
			return new ReturnStrategy().Return<int>();
		}

        /// <summary>
        /// The testing handler struct passes through unchanged.
        /// </summary>
        public virtual int ExportModelTestingFeaturesHandler(ref dotModelTestingFeaturesHandler_t pHandler)
        {
			return new ReturnStrategy().Return<int>();
		}

        /// <summary>
        /// pMin and pMax keep their incoming coordinates, so they do not bound the part.
        /// </summary>
        public virtual bool ExportGetPartExtrema(int PartId, ref dotPoint_t pMin, ref dotPoint_t pMax)
		{
			return new ReturnStrategy().Return<bool>();
		}

        /// <summary>
        /// Batch editor and fabrication handler structs are not acted on.
        /// </summary>
        public virtual int ExportBatchEditorHandler(ref dotBatchEditorHandler_t pHandler)
		{
			return new ReturnStrategy().Return<int>();
		}

        public virtual int ExportFabricationHandler(ref dotFabricationHandler_t pHandler)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The controller passed in is not stored, so ExportGetPrintingController does not hand it
		/// back.
		/// </summary>
		public virtual int ExportSetPrintingController(IPrintingController PrintingController)
		{
			return new ReturnStrategy().Return<int>();
		}
        
		/// <summary>
		/// PrintingController is a ref interface value left as passed; a null stays null.
		/// </summary>
		public virtual int ExportGetPrintingController(ref IPrintingController PrintingController)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// CurvePoints is not derived from the contour points.
		/// </summary>
		public virtual int ExportCalculateContourPolycurve(ref List<dotContourPoint_t> DotContourPoints, ref List<dotPolycurvePoint_t> CurvePoints)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// attributeName is ignored, and no value comes back through clientId.
		/// </summary>
		public virtual int ExportGetObjectAttribute(int objectId, string attributeName, ref dotClientId_t clientId)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The highlighter struct is not applied.
		/// </summary>
		public virtual int ExportUIObjectHighlight(ref dotUIModelObjectHighlighter_t pHighlightor)
		{
			return new ReturnStrategy().Return<int>();
		}
        
		/// <summary>
		/// testMessage is not broadcast anywhere.
		/// </summary>
		public virtual int AutomatedTesting_BroadcastMessage(string testMessage)
		{
			return new ReturnStrategy().Return<int>();
		}
        
		public virtual int WriteTrbCreatedEvent()
		{
			return new ReturnStrategy().Return<int>();
		}
		
		/// <summary>
		/// No profiles or materials are delivered through pClientId, and profileName is ignored.
		/// </summary>
		public virtual int GetAvailableProfiles(ref dotClientId_t pClientId)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int GetAvailableMaterials(string profileName, ref dotClientId_t pClientId)
		{
			return new ReturnStrategy().Return<int>();
		}

        /// <summary>
        /// filePath, viewId, settings and overwrite are unused; no snapshot file is written.
        /// </summary>
        public virtual bool ExportCreateViewSnapshotToFile(string filePath, int viewId, SnapshotSettings settings, bool overwrite)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// The live sharing and change set members are not virtual. The callback is neither stored
		/// nor invoked, so no change sets are reported through it.
		/// </summary>
		public bool StartLiveSharing(IChangeSetCreatedCallback callback)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public bool StopLiveSharing()
		{
			return new ReturnStrategy().Return<bool>();
		}

		public bool CreateBaseline(string trimbimFilePath)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// The byte array is whatever Return&lt;byte[]&gt; produces for eventName; no pending sets
		/// are read.
		/// </summary>
		public byte [] GetPendingChangeSets(string eventName)
		{
			return new ReturnStrategy().Return<byte []>();
		}

		/// <summary>
		/// trimbimBlob is not stored, so RemoveChangeSet does not depend on a matching add.
		/// </summary>
		public bool AddChangeSet(string changeSetName, string baseModelPath, byte[] trimbimBlob)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public bool RemoveChangeSet(string changeSetName)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// The string comes from Return&lt;string&gt; and is not derived from eventName.
		/// </summary>
		public string GetEventTimeGuid(string eventName)
		{
			return new ReturnStrategy().Return<string>();
		}

		/// <summary>
		/// The two event names are not compared, so swapping them gives the same bool.
		/// </summary>
		public bool EventsDbTimeOrdered(string olderEvent, string newerEvent)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// No event is written, and renaming acts on no stored name.
		/// </summary>
		public bool WriteEventToDatabase(string eventName)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public bool RenameEvent(string oldEventName, string newEventName)
		{
			return new ReturnStrategy().Return<bool>();
		}
		/// <summary>
		/// boltID is ignored, and nothing is highlighted.
		/// </summary>
		public virtual bool HighlightSelectedBoltParts(int boltID)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// PartIds keeps its entries. Unhighlighting does not depend on an earlier highlight.
		/// </summary>
		public virtual bool HighlightConnectedObjects(ref List<int> PartIds)
		{
			return new ReturnStrategy().Return<bool>();
		}
		public virtual bool UnhighlightConnectedObjects()
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// The culture string is produced by the strategy, not read from any setting.
		/// </summary>
		public string GetTSLanguageCultureString()
		{
			return new ReturnStrategy().Return<string>();
		}

		/// <summary>
		/// The byte array comes from the strategy and is not read from any record list.
		/// </summary>
		public virtual byte[] GetNumberingTemporaryRecordList()
		{
			return new ReturnStrategy().Return<byte[]>();
		}
		
		/// <summary>
		/// The numbering settings struct is not filled.
		/// </summary>
		public virtual bool GetNumberingSettings(ref dotNumberingSettingsType_t pNumberingSettings)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// The callback is not kept, so assert events never reach it.
		/// </summary>
		public bool RegisterAssertCallback(IAssertEventCallback callback)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// Running numbering with a preview and then accepting or rejecting it share no pending
		/// results. Each call answers on its own.
		/// </summary>
		public virtual int RunNumberingCommandWithPreview(bool NumberSelectedSeries, bool IsFullNumbering)
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int AcceptNumberingResults()
		{
			return new ReturnStrategy().Return<int>();
		}

		public virtual int RejectNumberingResults()
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// checkResults gets no entries, whatever the bool.
		/// </summary>
		public virtual bool CheckABMNumbering(ref List<dotCheckABMResult_t> checkResults)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// FilePath is not read.
		/// </summary>
		public virtual int GetDeletedSubmittedPartsCount(string FilePath)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The id list is passed by value and not read, here and in the unnumbering member below.
		/// </summary>
		public virtual bool ProcessABMNumbering(List<int> selectedModelObjects)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public virtual bool UnnumberProcurementParts(List<int> partIds)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// changesFilePath and allHistoryFilePath keep the caller's strings. propertiesPath is
		/// ignored.
		/// </summary>
		public virtual bool SendCustomPartsToABMNumbering(List<int> partIds, string propertiesPath, ref string changesFilePath, ref string allHistoryFilePath)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// Get and set of the settings struct do not round-trip, since neither changes it.
		/// </summary>
		public virtual bool GetAbmSettings(ref dotAbmSettings_t pAbmSettings)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public virtual bool SetAbmSettings(ref dotAbmSettings_t pAbmSettings)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// Takes no input.
		/// </summary>
		public virtual int ClearOldFabricatorSettings()
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// numOfDimensions is ignored, and profile keeps its incoming string.
		/// </summary>
		public virtual bool GetNormalizedPlateProfileName(int objectId, int numOfDimensions, ref string profile)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// Validity checks for fabricator profiles, materials and finishes read none of their
		/// names.
		/// </summary>
		public virtual bool IsValidFabricatorProfile(string profileName)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public virtual bool IsValidFabricatorMaterial(string profileName, string materialName)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public virtual bool IsValidFabricatorFinish(string finishName)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// The accepted lists are not kept. Adding a profile, material or finish and then checking
		/// it gives the strategy's answer, not true by construction, and deleting does not depend
		/// on an earlier add.
		/// </summary>
		public virtual bool IsProfileAccepted(string profileName)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public virtual bool IsMaterialAccepted(string profileName, string materialName)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public virtual bool IsFinishAccepted(string finishName)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public virtual bool AddAcceptedProfile(string profileName)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public virtual bool AddAcceptedMaterial(string profileName, string materialName)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public virtual bool AddAcceptedFinish(string finishName)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public virtual bool DeleteAcceptedProfile(string profileName)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public virtual bool DeleteAcceptedMaterial(string profileName, string materialName)
		{
			return new ReturnStrategy().Return<bool>();
		}

		public virtual bool DeleteAcceptedFinish(string finishName)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// There is no virtual bar cache here to clear.
		/// </summary>
		public virtual int ClearVirtualBarCache()
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// Setting and resetting temporary visibility are not virtual and share no state.
		/// </summary>
		public int ExportSetTemporaryVisibility(ref dotSetTemporaryStates_t pSetTemporaryState)
		{
			return new ReturnStrategy().Return<int>();
		}

		public int ExportResetTemporaryVisibility(ref dotSetTemporaryStates_t pSetTemporaryState)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// property and type are ignored, and no value comes back through pDotClientId.
		/// </summary>
		public virtual bool GetReportProperty(string property, int type, ref dotClientId_t pDotClientId)
		{
			return new ReturnStrategy().Return<bool>();
		}

		/// <summary>
		/// ints gains no hidden object ids.
		/// </summary>
		public int GetHiddenObjects(ref List<int> ints)
		{
			return new ReturnStrategy().Return<int>();
		}

		/// <summary>
		/// The guid list and id list are not mapped onto each other in either direction, so the ref
		/// output lists keep their incoming entries.
		/// </summary>
		public int GetOverlayModelEntityIdsFromIfcGuids(string path, List<string> guids, ref List<int> ints)
		{
			return new ReturnStrategy().Return<int>();
		}

		public int GetOverlayModelEntitiesIfcGuidsFromIds(string path, List<int> ints, ref List<string> guids)
		{
			return new ReturnStrategy().Return<int>();
		}
    
        /// <summary>
        /// The user-defined coordinate system is not stored on the assembly. The has-query and
        /// delete below answer independently of any earlier set.
        /// </summary>
        public virtual int ExportSetUserDefinedAssemblyCoordSys(ref dotAssembly_t pAssembly, ref dotCoordinateSystem_t pCoordinateSystem)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportHasUserDefinedAssemblyCoordSys(ref dotAssembly_t pAssembly)
        {
            return new ReturnStrategy().Return<int>();
        }

        public virtual int ExportDeleteUserDefinedAssemblyCoordSys(ref dotAssembly_t pAssembly)
        {
            return new ReturnStrategy().Return<int>();
        }
}
}
