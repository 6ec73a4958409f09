/*
 * Forwards every ICDelegate call to a wrapped ICDelegate instance, routing each call through a
 * shared WrapperFunctionalityBase helper instead of calling the target directly. Each method
 * builds a typed delegate bound to the same-named member of _instance on its first call, caches it
 * in a per-method field, and passes its arguments plus that delegate to an Invoke helper. The
 * helper's name gives the argument count and the kind of each argument, r for by-reference and v
 * for by-value, and its last type argument is the return type. The constructor must set _instance
 * and _functionality before any method runs, and both stay fixed afterwards. Because the class
 * derives from MarshalByRefObject, callers in another application domain reach it through a proxy
 * rather than a copy.
 */
using System;
using System.Collections.Generic;

using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    public partial class CDelegateWrapper : MarshalByRefObject, ICDelegate
    {
        /// <summary>
        /// Keeps the target and the invocation helper for every later forwarded call. Neither
        /// argument is checked here, so a null one only shows up as an exception on the first
        /// forwarded call.
        /// </summary>
        public CDelegateWrapper(ICDelegate instance, WrapperFunctionalityBase functionality)
        {
            this._instance = instance;
            this._functionality = functionality;
        }
        /// <summary>
        /// Each forwarding method follows the same steps. It checks its cache field, creates the
        /// delegate if the field is still null, and returns whatever the Invoke helper returns.
        /// </summary>
        public virtual int ExportUIObjectSelect(ref dotUIModelObjectSelector_t pSelector)
        {
            // The delegate is created on the first call only. Later calls reuse the cached field,
            // so the method group on _instance is bound once for each wrapper object.
            if (this._exportUIObjectSelect == null)
            {
                this._exportUIObjectSelect = new WrapperFunctionalityBase.TargetMethod1r<dotUIModelObjectSelector_t, int>(this._instance.ExportUIObjectSelect);
            }
            // pSelector is passed by ref through both the helper and the delegate, so any change
            // the target makes to the struct reaches the caller's variable.
            return this._functionality.Invoke1r<dotUIModelObjectSelector_t, int>(ref pSelector, this._exportUIObjectSelect);
        }
        /// <summary>
        /// Uses the same one-argument by-ref pattern as ExportUIObjectSelect, but for a highlighter
        /// struct. The helper's int result is returned unchanged.
        /// </summary>
        public virtual int ExportUIObjectHighlight(ref dotUIModelObjectHighlighter_t pHighlightor)
        {
            if (this._exportUIObjectHighlight == null)
            {
                this._exportUIObjectHighlight = new WrapperFunctionalityBase.TargetMethod1r<dotUIModelObjectHighlighter_t, int>(this._instance.ExportUIObjectHighlight);
            }
            return this._functionality.Invoke1r<dotUIModelObjectHighlighter_t, int>(ref pHighlightor, this._exportUIObjectHighlight);
        }
        /// <summary>
        /// Single-object pick: the picker struct is passed by ref, so a result the target writes
        /// into it is visible to the caller after the call.
        /// </summary>
        public virtual int ExportUIObjectPick(ref dotUIPickerWrapper_t pPicker)
        {
            if (this._exportUIObjectPick == null)
            {
                this._exportUIObjectPick = new WrapperFunctionalityBase.TargetMethod1r<dotUIPickerWrapper_t, int>(this._instance.ExportUIObjectPick);
            }
            return this._functionality.Invoke1r<dotUIPickerWrapper_t, int>(ref pPicker, this._exportUIObjectPick);
        }
        /// <summary>
        /// Takes the same picker type as ExportUIObjectPick but is bound to ExportUIObjectsPick on
        /// the target. Each method has its own cache field, so the two delegates never get mixed
        /// up.
        /// </summary>
        public virtual int ExportUIObjectsPick(ref dotUIPickerWrapper_t pPicker)
        {
            if (this._exportUIObjectsPick == null)
            {
                this._exportUIObjectsPick = new WrapperFunctionalityBase.TargetMethod1r<dotUIPickerWrapper_t, int>(this._instance.ExportUIObjectsPick);
            }
            return this._functionality.Invoke1r<dotUIPickerWrapper_t, int>(ref pPicker, this._exportUIObjectsPick);
        }

        /// <summary>
        /// The parameter is named pSelector but has the attacher type. Its delegate type
        /// TargetMethod1r takes one ref argument and an int result, as the generic arguments show.
        /// </summary>
        public virtual int ExportTaskObjectAttach(ref dotTaskObjectAttacher_t pSelector)
        {
            if (this._exportTaskObjectAttach == null)
            {
                this._exportTaskObjectAttach = new WrapperFunctionalityBase.TargetMethod1r<dotTaskObjectAttacher_t, int>(this._instance.ExportTaskObjectAttach);
            }
            return this._functionality.Invoke1r<dotTaskObjectAttacher_t, int>(ref pSelector, this._exportTaskObjectAttach);
        }

        /// <summary>
        /// Passes two by-ref arguments through Invoke2rr: the part struct and the contour list.
        /// Because the list reference itself is passed by ref, the target could even replace it
        /// with a different list instance, and the caller would see that.
        /// </summary>
        public virtual int ExportCreatePart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
        {
            if (this._exportCreatePart == null)
            {
                this._exportCreatePart = new WrapperFunctionalityBase.TargetMethod2rr<dotPart_t, List<dotContourPoint_t>, int>(this._instance.ExportCreatePart);
            }
            return this._functionality.Invoke2rr<dotPart_t, List<dotContourPoint_t>, int>(ref pPart, ref contour, this._exportCreatePart);
        }

        /// <summary>
        /// One by-ref argument with an int result, the same shape as the UI methods. The assembly
        /// struct is handed to the target through the helper.
        /// </summary>
        public virtual int ExportCreateAssembly(ref dotAssembly_t pAssembly)
        {
            if (this._exportCreateAssembly == null)
            {
                this._exportCreateAssembly = new WrapperFunctionalityBase.TargetMethod1r<dotAssembly_t, int>(this._instance.ExportCreateAssembly);
            }
            return this._functionality.Invoke1r<dotAssembly_t, int>(ref pAssembly, this._exportCreateAssembly);
        }

        /// <summary>
        /// The name 3rrv matches the call: pPart and baseCurves are passed by ref, FaceType by
        /// value, and the last generic argument, int, is the result. Changing a parameter's kind
        /// would need a different delegate type and Invoke helper.
        /// </summary>
        public virtual int ExportCreateLoftedPlate(ref dotPart_t pPart, ref List<List<dotPolycurvePoint_t>> baseCurves, int FaceType)
        {
            if (this._exportCreateLoftedPlate == null)
            {
                this._exportCreateLoftedPlate = new WrapperFunctionalityBase.TargetMethod3rrv<dotPart_t, List<List<dotPolycurvePoint_t>>, int, int>(this._instance.ExportCreateLoftedPlate);
            }
            return this._functionality.Invoke3rrv<dotPart_t, List<List<dotPolycurvePoint_t>>, int, int>(ref pPart, ref baseCurves, FaceType, this._exportCreateLoftedPlate);
        }

        /// <summary>
        /// Passes only the nested curve list, by ref, with no part struct. The int result comes
        /// back from the target's ExportValidateLoftedPlate through Invoke1r.
        /// </summary>
        public virtual int ExportValidateLoftedPlate(ref List<List<dotPolycurvePoint_t>> baseCurves)
        {
            if (this._exportValidateLoftedPlate == null)
            {
                this._exportValidateLoftedPlate = new WrapperFunctionalityBase.TargetMethod1r<List<List<dotPolycurvePoint_t>>, int>(this._instance.ExportValidateLoftedPlate);
            }
            return this._functionality.Invoke1r<List<List<dotPolycurvePoint_t>>, int>(ref baseCurves, this._exportValidateLoftedPlate);
        }



        /// <summary>
        /// All three arguments are plain ints passed by value, hence TargetMethod3vvv with &lt;int,
        /// int, int, int&gt;. The first three type arguments are the parameters and the fourth is
        /// the return type.
        /// </summary>
        public virtual int ExportCreateBentPlateByParts(int part1Id, int part2Id, int bendShape)
        {
            if (this._exportCreateBentPlateByParts == null)
            {
                this._exportCreateBentPlateByParts = new WrapperFunctionalityBase.TargetMethod3vvv<int, int, int, int>(this._instance.ExportCreateBentPlateByParts);
            }
            return this._functionality.Invoke3vvv<int, int, int, int>(part1Id, part2Id, bendShape, this._exportCreateBentPlateByParts);
        }

        /// <summary>
        /// Same shape as ExportCreateBentPlateByParts except that the third argument is a double
        /// radius. It uses the same 3vvv helper with a different third type argument.
        /// </summary>
        public virtual int ExportCreateBentPlateByPartsAndRadius(int part1Id, int part2Id, double radius)
        {
            if (this._exportCreateBentPlateByPartsAndRadius == null)
            {
                this._exportCreateBentPlateByPartsAndRadius = new WrapperFunctionalityBase.TargetMethod3vvv<int, int, double, int>(this._instance.ExportCreateBentPlateByPartsAndRadius);
            }
            return this._functionality.Invoke3vvv<int, int, double, int>(part1Id, part2Id, radius, this._exportCreateBentPlateByPartsAndRadius);
        }

        /// <summary>
        /// Four by-value arguments, two part ids and two doubles, go through Invoke4vvvv. The
        /// generic list &lt;int, int, double, double, int&gt; ends with the int result.
        /// </summary>
        public virtual int ExportCreateConicalBentPlateByPartsAndRadiusAperture(int part1Id, int part2Id, double radius, double halfAperture)
        {
            if (this._exportCreateConicalBentPlateByPartsAndRadiusAperture == null)
            {
                this._exportCreateConicalBentPlateByPartsAndRadiusAperture = new WrapperFunctionalityBase.TargetMethod4vvvv<int, int, double, double, int>(this._instance.ExportCreateConicalBentPlateByPartsAndRadiusAperture);
            }
            return this._functionality.Invoke4vvvv<int, int, double, double, int>(part1Id, part2Id, radius, halfAperture, this._exportCreateConicalBentPlateByPartsAndRadiusAperture);
        }

        /// <summary>
        /// Has the same delegate and helper signature as the radius-and-aperture variant, but binds
        /// to ExportCreateConicalBentPlateByPartsAndTwoRadiuses on the target. It keeps its own
        /// cache field.
        /// </summary>
        public virtual int ExportCreateConicalBentPlateByPartsAndTwoRadiuses(int part1Id, int part2Id, double firstRadius, double secondRadius)
        {
            if (this._exportCreateConicalBentPlateByPartsAndTwoRadiuses == null)
            {
                this._exportCreateConicalBentPlateByPartsAndTwoRadiuses = new WrapperFunctionalityBase.TargetMethod4vvvv<int, int, double, double, int>(this._instance.ExportCreateConicalBentPlateByPartsAndTwoRadiuses);
            }
            return this._functionality.Invoke4vvvv<int, int, double, double, int>(part1Id, part2Id, firstRadius, secondRadius, this._exportCreateConicalBentPlateByPartsAndTwoRadiuses);
        }

        /// <summary>
        /// Worked example of the naming: 5vvrrv means part1Id and part2Id by value, face1 and face2
        /// by ref, and bendShape by value. The sixth type argument, int, is the return type.
        /// </summary>
        public virtual int ExportCreateBentPlateByFaces(int part1Id, int part2Id, ref dotPolygon_t face1, ref dotPolygon_t face2, int bendShape)
        {
            if (this._exportCreateBentPlateByFaces == null)
            {
                this._exportCreateBentPlateByFaces = new WrapperFunctionalityBase.TargetMethod5vvrrv<int, int, dotPolygon_t, dotPolygon_t, int, int>(this._instance.ExportCreateBentPlateByFaces);
            }
            return this._functionality.Invoke5vvrrv<int, int, dotPolygon_t, dotPolygon_t, int, int>(part1Id, part2Id, ref face1, ref face2, bendShape, this._exportCreateBentPlateByFaces);
        }

        /// <summary>
        /// Mirrors ExportCreateBentPlateByFaces, but the fifth by-value argument is a double radius
        /// instead of an int. That is why the fifth type argument is double.
        /// </summary>
        public virtual int ExportCreateBentPlateByFacesAndRadius(int part1Id, int part2Id, ref dotPolygon_t face1, ref dotPolygon_t face2, double radius)
        {
            if (this._exportCreateBentPlateByFacesAndRadius == null)
            {
                this._exportCreateBentPlateByFacesAndRadius = new WrapperFunctionalityBase.TargetMethod5vvrrv<int, int, dotPolygon_t, dotPolygon_t, double, int>(this._instance.ExportCreateBentPlateByFacesAndRadius);
            }
            return this._functionality.Invoke5vvrrv<int, int, dotPolygon_t, dotPolygon_t, double, int>(part1Id, part2Id, ref face1, ref face2, radius, this._exportCreateBentPlateByFacesAndRadius);
        }
        
        /// <summary>
        /// Six arguments: two ids by value, two polygons by ref, then two doubles by value. This
        /// gives the 6vvrrvv helper, with int as the seventh type argument.
        /// </summary>
        public virtual int ExportCreateConicalBentPlateByFacesAndRadiusAperture(int part1Id, int part2Id, ref dotPolygon_t face1, ref dotPolygon_t face2, double largestRadius, double halfAperture)
        {
            if (this._exportCreateConicalBentPlateByFacesAndRadiusAperture == null)
            {
                this._exportCreateConicalBentPlateByFacesAndRadiusAperture = new WrapperFunctionalityBase.TargetMethod6vvrrvv<int, int, dotPolygon_t, dotPolygon_t, double, double, int>(this._instance.ExportCreateConicalBentPlateByFacesAndRadiusAperture);
            }
            return this._functionality.Invoke6vvrrvv<int, int, dotPolygon_t, dotPolygon_t, double, double, int>(part1Id, part2Id, ref face1, ref face2, largestRadius, halfAperture, this._exportCreateConicalBentPlateByFacesAndRadiusAperture);
        }

        /// <summary>
        /// The client id struct comes first and is passed by ref, and bendShape follows by value.
        /// The order of r and v in the helper name follows the parameter order.
        /// </summary>
        public virtual int ExportConnectGeometryTrees(ref dotClientId_t clientId, int bendShape)
        {
            if (this._exportConnectGeometryTrees == null)
            {
                this._exportConnectGeometryTrees = new WrapperFunctionalityBase.TargetMethod2rv<dotClientId_t, int, int>(this._instance.ExportConnectGeometryTrees);
            }
            return this._functionality.Invoke2rv<dotClientId_t, int, int>(ref clientId, bendShape, this._exportConnectGeometryTrees);
        }

        /// <summary>
        /// Here the value argument comes first and the ref struct second, so the helper is 2vr
        /// rather than 2rv. The argument order must match the target method's signature.
        /// </summary>
        public virtual int ExportConnectGeometryTreesWithRadius(double radius, ref dotClientId_t clientId)
        {
            if (this._exportConnectGeometryTreesWithRadius == null)
            {
                this._exportConnectGeometryTreesWithRadius = new WrapperFunctionalityBase.TargetMethod2vr<double, dotClientId_t, int>(this._instance.ExportConnectGeometryTreesWithRadius);
            }
            return this._functionality.Invoke2vr<double, dotClientId_t, int>(radius, ref clientId, this._exportConnectGeometryTreesWithRadius);
        }

        /// <summary>
        /// Two by-value doubles come before the by-ref client id, giving 3vvr with &lt;double,
        /// double, dotClientId_t, int&gt;.
        /// </summary>
        public virtual int ExportConnectGeometryTreesWithRadiusAperture(double largestRadius, double halfAperture, ref dotClientId_t clientId)
        {
            if (this._exportConnectGeometryTreesWithRadiusAperture == null)
            {
                this._exportConnectGeometryTreesWithRadiusAperture = new WrapperFunctionalityBase.TargetMethod3vvr<double, double, dotClientId_t, int>(this._instance.ExportConnectGeometryTreesWithRadiusAperture);
            }
            return this._functionality.Invoke3vvr<double, double, dotClientId_t, int>(largestRadius, halfAperture, ref clientId, this._exportConnectGeometryTreesWithRadiusAperture);
        }

        /// <summary>
        /// Five by-ref arguments, four points and the client id, are followed by one by-value
        /// bendShape. This is the 6rrrrrv helper, and any of the points can be changed by the
        /// target through the ref chain.
        /// </summary>
        public virtual int ExportConnectGeometryTreesByPoints(ref dotPoint_t side1Start, ref dotPoint_t side1End, ref dotPoint_t side2Start, ref dotPoint_t side2End, ref dotClientId_t clientId, int bendShape)
        {
            if (this._exportConnectGeometryTreesByPoints == null)
            {
                this._exportConnectGeometryTreesByPoints = new WrapperFunctionalityBase.TargetMethod6rrrrrv<dotPoint_t, dotPoint_t, dotPoint_t, dotPoint_t, dotClientId_t, int, int>(this._instance.ExportConnectGeometryTreesByPoints);
            }
            return this._functionality.Invoke6rrrrrv<dotPoint_t, dotPoint_t, dotPoint_t, dotPoint_t, dotClientId_t, int, int>(ref side1Start, ref side1End, ref side2Start, ref side2End, ref clientId, bendShape, this._exportConnectGeometryTreesByPoints);
        }

        /// <summary>
        /// Radius moves to the front as the only by-value argument, followed by five refs. This
        /// gives 6vrrrrr, the reverse layout of ExportConnectGeometryTreesByPoints.
        /// </summary>
        public virtual int ExportConnectGeometryTreesByPointsWithRadius(double radius, ref dotPoint_t side1Start, ref dotPoint_t side1End, ref dotPoint_t side2Start, ref dotPoint_t side2End, ref dotClientId_t clientId)
        {
            if (this._exportConnectGeometryTreesByPointsWithRadius == null)
            {
                this._exportConnectGeometryTreesByPointsWithRadius = new WrapperFunctionalityBase.TargetMethod6vrrrrr<double, dotPoint_t, dotPoint_t, dotPoint_t, dotPoint_t, dotClientId_t, int>(this._instance.ExportConnectGeometryTreesByPointsWithRadius);
            }
            return this._functionality.Invoke6vrrrrr<double, dotPoint_t, dotPoint_t, dotPoint_t, dotPoint_t, dotClientId_t, int>(radius, ref side1Start, ref side1End, ref side2Start, ref side2End, ref clientId, this._exportConnectGeometryTreesByPointsWithRadius);
        }

        /// <summary>
        /// Seven arguments: the two leading doubles by value and five refs after them. This needs
        /// the 7vvrrrrr helper and delegate, whose eighth type argument is the int result.
        /// </summary>
        public virtual int ExportConnectGeometryTreesByPointsWithRadiusAperture(double largestRadius, double halfAperture, ref dotPoint_t side1Start, ref dotPoint_t side1End, ref dotPoint_t side2Start, ref dotPoint_t side2End, ref dotClientId_t clientId)
        {
            if (this._exportConnectGeometryTreesByPointsWithRadiusAperture == null)
            {
                this._exportConnectGeometryTreesByPointsWithRadiusAperture = new WrapperFunctionalityBase.TargetMethod7vvrrrrr<double, double, dotPoint_t, dotPoint_t, dotPoint_t, dotPoint_t, dotClientId_t, int>(this._instance.ExportConnectGeometryTreesByPointsWithRadiusAperture);
            }
            return this._functionality.Invoke7vvrrrrr<double, double, dotPoint_t, dotPoint_t, dotPoint_t, dotPoint_t, dotClientId_t, int>(largestRadius, halfAperture, ref side1Start, ref side1End, ref side2Start, ref side2End, ref clientId, this._exportConnectGeometryTreesByPointsWithRadiusAperture);
        }

        /// <summary>
        /// The node id and radius go by value and the client id by ref, through the shared 3vvr
        /// helper typed &lt;int, double, dotClientId_t, int&gt;.
        /// </summary>
        public virtual int ExportModifyGeometryTreeCylindricalNodeRadius(int geometryNodeId, double radius, ref dotClientId_t clientId)
        {
            if (this._exportModifyGeometryTreeCylindricalNodeRadius == null)
            {
                this._exportModifyGeometryTreeCylindricalNodeRadius = new WrapperFunctionalityBase.TargetMethod3vvr<int, double, dotClientId_t, int>(this._instance.ExportModifyGeometryTreeCylindricalNodeRadius);
            }
            return this._functionality.Invoke3vvr<int, double, dotClientId_t, int>(geometryNodeId, radius,ref clientId, this._exportModifyGeometryTreeCylindricalNodeRadius);
        }

        /// <summary>
        /// Three by-value arguments, the node id and two doubles, come before the by-ref client id,
        /// giving 4vvvr. The helper passes newMinRadius and newMaxRadius to the target in that
        /// order.
        /// </summary>
        public virtual int ExportModifyConicalNodeRadiuses(int geometryNodeId, double newMinRadius, double newMaxRadius, ref dotClientId_t clientId)
        {
            if (this._exportModifyConicalNodeRadiuses == null)
            {
                this._exportModifyConicalNodeRadiuses = new WrapperFunctionalityBase.TargetMethod4vvvr<int, double, double, dotClientId_t, int>(this._instance.ExportModifyConicalNodeRadiuses);
            }
            return this._functionality.Invoke4vvvr<int, double, double, dotClientId_t, int>(geometryNodeId, newMinRadius, newMaxRadius, ref clientId, this._exportModifyConicalNodeRadiuses);
        }

        /// <summary>
        /// Has the same helper shape as ExportModifyGeometryTreeCylindricalNodeRadius, &lt;int,
        /// double, dotClientId_t, int&gt;, but the double is a scale factor and the target member
        /// is different.
        /// </summary>
        public virtual int ExportModifyGeometryTreeConicalNodeByScale(int geometryNodeId, double scale, ref dotClientId_t clientId)
        {
            if (this._exportModifyGeometryTreeConicalNodeByScale == null)
            {
                this._exportModifyGeometryTreeConicalNodeByScale = new WrapperFunctionalityBase.TargetMethod3vvr<int, double, dotClientId_t, int>(this._instance.ExportModifyGeometryTreeConicalNodeByScale);
            }
            return this._functionality.Invoke3vvr<int, double, dotClientId_t, int>(geometryNodeId, scale, ref clientId, this._exportModifyGeometryTreeConicalNodeByScale);
        }

        /// <summary>
        /// Uses the 3vvr pattern with an int in the second slot instead of a double, so the type
        /// arguments read &lt;int, int, dotClientId_t, int&gt;.
        /// </summary>
        public virtual int ExportModifyGeometryTreeCylindricalNodeCurveType(int geometryNodeId, int newCurveType, ref dotClientId_t clientId)
        {
            if (this._exportModifyGeometryTreeCylindricalNodeCurveType == null)
            {
                this._exportModifyGeometryTreeCylindricalNodeCurveType = new WrapperFunctionalityBase.TargetMethod3vvr<int, int, dotClientId_t, int>(this._instance.ExportModifyGeometryTreeCylindricalNodeCurveType);
            }
            return this._functionality.Invoke3vvr<int, int, dotClientId_t, int>(geometryNodeId, newCurveType,ref clientId, this._exportModifyGeometryTreeCylindricalNodeCurveType);
        }
        
        /// <summary>
        /// Both the contour and the client id are passed by ref after a by-value node id, giving
        /// 3vrr. Changes the target makes to either struct reach the caller.
        /// </summary>
        public virtual int ExportModifyGeometryTreePolygonNode(int geometryNodeId, ref dotContour_t contour, ref dotClientId_t clientId)
        {
            if (this._exportModifyGeometryTreePolygonNode == null)
            {
                this._exportModifyGeometryTreePolygonNode = new WrapperFunctionalityBase.TargetMethod3vrr<int, dotContour_t, dotClientId_t, int>(this._instance.ExportModifyGeometryTreePolygonNode);
            }
            return this._functionality.Invoke3vrr<int, dotContour_t, dotClientId_t, int>(geometryNodeId, ref contour, ref clientId, this._exportModifyGeometryTreePolygonNode);
        }

        /// <summary>
        /// Three ints by value, then the contour and client id by ref, give the 5vvvrr helper.
        /// firstBoundaryPoints and secondBoundaryPoints are forwarded as they are, without any
        /// checks here.
        /// </summary>
        public virtual int ExportModifyBendSurfaceNode(int geometryNodeId, int firstBoundaryPoints, int secondBoundaryPoints, ref dotContour_t surfacePoints, ref dotClientId_t clientId)
        {
            if (this._exportModifyBendSurfaceNode == null)
            {
                this._exportModifyBendSurfaceNode = new WrapperFunctionalityBase.TargetMethod5vvvrr<int, int, int, dotContour_t, dotClientId_t, int>(this._instance.ExportModifyBendSurfaceNode);
            }
            return this._functionality.Invoke5vvvrr<int, int, int, dotContour_t, dotClientId_t, int>(geometryNodeId, firstBoundaryPoints,secondBoundaryPoints,ref surfacePoints, ref clientId, this._exportModifyBendSurfaceNode);
        }

        /// <summary>
        /// The by-value node id is followed by the by-ref client id through Invoke2vr, with an int
        /// result.
        /// </summary>
        public virtual int ExportSetNewBentPlateRoot(int geometryNodeId, ref dotClientId_t clientId)
        {
            if (this._exportSetNewBentPlateRoot == null)
            {
                this._exportSetNewBentPlateRoot = new WrapperFunctionalityBase.TargetMethod2vr<int, dotClientId_t, int>(this._instance.ExportSetNewBentPlateRoot);
            }
            return this._functionality.Invoke2vr<int, dotClientId_t, int>(geometryNodeId, ref clientId, this._exportSetNewBentPlateRoot);
        }

        /// <summary>
        /// The double angle comes first, then the two node ids by value, then the client id by ref,
        /// giving 4vvvr with &lt;double, int, int, dotClientId_t, int&gt;.
        /// </summary>
        public virtual int ExportModifyBendAngle(double angle, int curvedNodeId, int movingNodeId, ref dotClientId_t clientId)
        {
            if (this._exportModifyBendAngle == null)
            {
                this._exportModifyBendAngle = new WrapperFunctionalityBase.TargetMethod4vvvr<double, int, int, dotClientId_t, int>(this._instance.ExportModifyBendAngle);
            }
            return this._functionality.Invoke4vvvr<double, int, int, dotClientId_t, int>(angle, curvedNodeId, movingNodeId, ref clientId, this._exportModifyBendAngle);
        }

        /// <summary>
        /// The only member of this group whose name has no Export prefix. It still uses the same
        /// cache-then-invoke pattern with one by-value int through Invoke1v.
        /// </summary>
        public virtual int ExplodeBentPlate(int partId)
        {
            if (this._explodeBentPlate == null)
            {
                this._explodeBentPlate = new WrapperFunctionalityBase.TargetMethod1v<int, int>(this._instance.ExplodeBentPlate);
            }
            return this._functionality.Invoke1v<int, int>(partId, this._explodeBentPlate);
        }

        /// <summary>
        /// One by-value part id and an int result, the same helper shape as ExplodeBentPlate but
        /// bound to a different target member.
        /// </summary>
        public virtual int ExportExtractBentPlateFromComponent(int partId)
        {
            if (this._exportExtractBentPlateFromComponent == null)
            {
                this._exportExtractBentPlateFromComponent = new WrapperFunctionalityBase.TargetMethod1v<int, int>(this._instance.ExportExtractBentPlateFromComponent);
            }
            return this._functionality.Invoke1v<int, int>(partId, this._exportExtractBentPlateFromComponent);
        }

        /// <summary>
        /// The last type argument of TargetMethod1v and Invoke1v is double here, so the target's
        /// double result is returned unchanged.
        /// </summary>
        public virtual double ExportGetBentPlateMinimumRadius(int partId)
        {
            if (this._exportGetBentPlateMinimumRadius == null)
            {
                this._exportGetBentPlateMinimumRadius = new WrapperFunctionalityBase.TargetMethod1v<int, double>(this._instance.ExportGetBentPlateMinimumRadius);
            }
            return this._functionality.Invoke1v<int, double>(partId, this._exportGetBentPlateMinimumRadius);
        }

        /// <summary>
        /// The result type is Tuple&lt;double, double&gt;, which becomes the last type argument of
        /// both the delegate and Invoke2vr. The cache field _exportGetBentPlateMaximumRadius holds
        /// the delegate for ExportGetBentPlateMaximumRadiuses.
        /// </summary>
        public virtual Tuple<double, double> ExportGetBentPlateMaximumRadiuses(int geometryNodeId, ref dotClientId_t clientId)
        {
            if (this._exportGetBentPlateMaximumRadius == null)
            {
                this._exportGetBentPlateMaximumRadius = new WrapperFunctionalityBase.TargetMethod2vr<int, dotClientId_t, Tuple<double, double>>(this._instance.ExportGetBentPlateMaximumRadiuses);
            }
            return this._functionality.Invoke2vr<int, dotClientId_t, Tuple<double, double>>(geometryNodeId, ref clientId, this._exportGetBentPlateMaximumRadius);
        }

        /// <summary>
        /// Returns bool rather than int. The two doubles go by value, and the three points and the
        /// vector go by ref, so pEndPoint, or any of the others, can come back changed from the
        /// target.
        /// </summary>
        public virtual bool ExportGetSpiralBeamEndPoint(double RotationAngle, double TotalRise, ref dotPoint_t pStartPoint, ref dotPoint_t pCenterPoint, ref dotVector_t pRotationAxisDirection, ref dotPoint_t pEndPoint)
        {
            if (this._exportGetSpiralBeamEndPoint == null)
            {
                this._exportGetSpiralBeamEndPoint = new WrapperFunctionalityBase.TargetMethod6vvrrrr<double, double, dotPoint_t, dotPoint_t, dotVector_t, dotPoint_t, bool>(this._instance.ExportGetSpiralBeamEndPoint);
            }
            return this._functionality.Invoke6vvrrrr<double, double, dotPoint_t, dotPoint_t, dotVector_t, dotPoint_t, bool>(RotationAngle, TotalRise, ref pStartPoint, ref pCenterPoint, ref pRotationAxisDirection, ref pEndPoint, this._exportGetSpiralBeamEndPoint);
        }
        /// <summary>
        /// Both object ids are passed by value through Invoke2vv, and the int result comes back
        /// from the target's ExportCompareObjects.
        /// </summary>
        public virtual int ExportCompareObjects(int ObjectId, int ObjectToCompareId)
        {
            if (this._exportCompareObjects == null)
            {
                this._exportCompareObjects = new WrapperFunctionalityBase.TargetMethod2vv<int, int, int>(this._instance.ExportCompareObjects);
            }
            return this._functionality.Invoke2vv<int, int, int>(ObjectId, ObjectToCompareId, this._exportCompareObjects);
        }
        /// <summary>
        /// NumberOfBolts and Diameter are doubles passed by value, and the bolt group struct and
        /// both distance lists are passed by ref. This gives 5vvrrr, with int as the sixth type
        /// argument.
        /// </summary>
        public virtual int ExportCreateBoltGroup(double NumberOfBolts, double Diameter, ref dotBoltGroup_t pBoltGroup, ref List<double> BoltDistX, ref List<double> BoltDistY)
        {
            if (this._exportCreateBoltGroup == null)
            {
                this._exportCreateBoltGroup = new WrapperFunctionalityBase.TargetMethod5vvrrr<double, double, dotBoltGroup_t, List<double>, List<double>, int>(this._instance.ExportCreateBoltGroup);
            }
            return this._functionality.Invoke5vvrrr<double, double, dotBoltGroup_t, List<double>, List<double>, int>(NumberOfBolts, Diameter, ref pBoltGroup, ref BoltDistX, ref BoltDistY, this._exportCreateBoltGroup);
        }
        /// <summary>
        /// Has the same signature and helper as ExportCreateBoltGroup but binds to
        /// ExportCreateSplitBoltGroup. A separate cache field keeps the two targets apart.
        /// </summary>
        public virtual int ExportCreateSplitBoltGroup(double NumberOfBolts, double Diameter, ref dotBoltGroup_t pBoltGroup, ref List<double> BoltDistX, ref List<double> BoltDistY)
        {
            if (this._exportCreateSplitBoltGroup == null)
            {
                this._exportCreateSplitBoltGroup = new WrapperFunctionalityBase.TargetMethod5vvrrr<double, double, dotBoltGroup_t, List<double>, List<double>, int>(this._instance.ExportCreateSplitBoltGroup);
            }
            return this._functionality.Invoke5vvrrr<double, double, dotBoltGroup_t, List<double>, List<double>, int>(NumberOfBolts, Diameter, ref pBoltGroup, ref BoltDistX, ref BoltDistY, this._exportCreateSplitBoltGroup);
        }

        /// <summary>
        /// One by-ref struct and an int result through Invoke1r, like the other single-struct
        /// create methods below.
        /// </summary>
        public virtual int ExportCreateBooleanPart(ref dotBooleanPart_t pBooleanPart)
        {
            if (this._exportCreateBooleanPart == null)
            {
                this._exportCreateBooleanPart = new WrapperFunctionalityBase.TargetMethod1r<dotBooleanPart_t, int>(this._instance.ExportCreateBooleanPart);
            }
            return this._functionality.Invoke1r<dotBooleanPart_t, int>(ref pBooleanPart, this._exportCreateBooleanPart);
        }

        /// <summary>
        /// Passes the fitting-or-cut-plane struct by ref, so the caller sees any changes the target
        /// makes to it.
        /// </summary>
        public virtual int ExportCreateFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
        {
            if (this._exportCreateFittingOrCutPlane == null)
            {
                this._exportCreateFittingOrCutPlane = new WrapperFunctionalityBase.TargetMethod1r<dotFittingOrCutPlane_t, int>(this._instance.ExportCreateFittingOrCutPlane);
            }
            return this._functionality.Invoke1r<dotFittingOrCutPlane_t, int>(ref pFittingOrCutPlane, this._exportCreateFittingOrCutPlane);
        }

        /// <summary>
        /// Follows the same by-ref single-struct pattern for the edge chamfer.
        /// </summary>
        public virtual int ExportCreateEdgeChamfer(ref dotEdgeChamfer_t pEdgeChamfer)
        {
            if (this._exportCreateEdgeChamfer == null)
            {
                this._exportCreateEdgeChamfer = new WrapperFunctionalityBase.TargetMethod1r<dotEdgeChamfer_t, int>(this._instance.ExportCreateEdgeChamfer);
            }
            return this._functionality.Invoke1r<dotEdgeChamfer_t, int>(ref pEdgeChamfer, this._exportCreateEdgeChamfer);
        }

        /// <summary>
        /// Two by-ref arguments, a treatment struct and a contour-point list, go through Invoke2rr,
        /// the same helper shape as ExportCreatePart.
        /// </summary>
        public virtual int ExportCreateSurfaceTreatment(ref dotSurfaceTreatment_t pTreatment, ref List<dotContourPoint_t> pContour)
        {
            if (this._exportCreateSurfaceTreatment == null)
            {
                this._exportCreateSurfaceTreatment = new WrapperFunctionalityBase.TargetMethod2rr<dotSurfaceTreatment_t, List<dotContourPoint_t>, int>(this._instance.ExportCreateSurfaceTreatment);
            }
            return this._functionality.Invoke2rr<dotSurfaceTreatment_t, List<dotContourPoint_t>, int>(ref pTreatment, ref pContour, this._exportCreateSurfaceTreatment);
        }

        /// <summary>
        /// Forwards a weld struct by ref and returns the target's int result through the helper.
        /// </summary>
        public virtual int ExportCreateWeld(ref dotWeld_t pWeld)
        {
            if (this._exportCreateWeld == null)
            {
                this._exportCreateWeld = new WrapperFunctionalityBase.TargetMethod1r<dotWeld_t, int>(this._instance.ExportCreateWeld);
            }
            return this._functionality.Invoke1r<dotWeld_t, int>(ref pWeld, this._exportCreateWeld);
        }

        /// <summary>
        /// Single rebar: one by-ref struct through Invoke1r, with its own cache field.
        /// </summary>
        public virtual int ExportCreateSingleRebar(ref dotSingleRebar_t pSingleRebar)
        {
            if (this._exportCreateSingleRebar == null)
            {
                this._exportCreateSingleRebar = new WrapperFunctionalityBase.TargetMethod1r<dotSingleRebar_t, int>(this._instance.ExportCreateSingleRebar);
            }
            return this._functionality.Invoke1r<dotSingleRebar_t, int>(ref pSingleRebar, this._exportCreateSingleRebar);
        }

        /// <summary>
        /// Rebar group: one by-ref struct through Invoke1r, bound to ExportCreateRebarGroup on the
        /// target.
        /// </summary>
        public virtual int ExportCreateRebarGroup(ref dotRebarGroup_t pRebarGroup)
        {
            if (this._exportCreateRebarGroup == null)
            {
                this._exportCreateRebarGroup = new WrapperFunctionalityBase.TargetMethod1r<dotRebarGroup_t, int>(this._instance.ExportCreateRebarGroup);
            }
            return this._functionality.Invoke1r<dotRebarGroup_t, int>(ref pRebarGroup, this._exportCreateRebarGroup);
        }

        /// <summary>
        /// Rebar mesh: the struct is passed by ref and the int result comes back from the helper
        /// unchanged.
        /// </summary>
        public virtual int ExportCreateRebarMesh(ref dotRebarMesh_t pRebarMesh)
        {
            if (this._exportCreateRebarMesh == null)
            {
                this._exportCreateRebarMesh = new WrapperFunctionalityBase.TargetMethod1r<dotRebarMesh_t, int>(this._instance.ExportCreateRebarMesh);
            }
            return this._functionality.Invoke1r<dotRebarMesh_t, int>(ref pRebarMesh, this._exportCreateRebarMesh);
        }

        /// <summary>
        /// Rebar strand: the last forwarding method in this part of the class, using the same
        /// lazily cached Invoke1r pattern as the others.
        /// </summary>
        public virtual int ExportCreateRebarStrand(ref dotRebarStrand_t pRebarStrand)
        {
            if (this._exportCreateRebarStrand == null)
            {
                this._exportCreateRebarStrand = new WrapperFunctionalityBase.TargetMethod1r<dotRebarStrand_t, int>(this._instance.ExportCreateRebarStrand);
            }
            return this._functionality.Invoke1r<dotRebarStrand_t, int>(ref pRebarStrand, this._exportCreateRebarStrand);
        }
    }
}
